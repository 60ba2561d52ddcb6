using dravalix.controls;
namespace dravalix.presentation.view
{
    partial class ucSiteMapView
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSiteMapView));
            this.btnTerminal = new dravalix.controls.LabelEx();
            this.btnTerminal_add = new dravalix.controls.LabelEx();
            this.btnTerminal_del = new dravalix.controls.LabelEx();
            this.btnTerminal_sendFirm = new dravalix.controls.LabelEx();
            this.btnTerminal_setOption = new dravalix.controls.LabelEx();
            this.btnTerminal_setAdmin = new dravalix.controls.LabelEx();
            this.btnTerminal_sendFile = new dravalix.controls.LabelEx();
            this.btnMonitor = new dravalix.controls.LabelEx();
            this.btnEmployee = new dravalix.controls.LabelEx();
            this.btnEmp_add = new dravalix.controls.LabelEx();
            this.btnEmp_del = new dravalix.controls.LabelEx();
            this.btnEmp_sendTerminal = new dravalix.controls.LabelEx();
            this.btnEmp_userMngr = new dravalix.controls.LabelEx();
            this.btnEmp_searchType = new dravalix.controls.LabelEx();
            this.btnVisitor = new dravalix.controls.LabelEx();
            this.btnVisit_add = new dravalix.controls.LabelEx();
            this.btnVisit_del = new dravalix.controls.LabelEx();
            this.btnVisit_searchType = new dravalix.controls.LabelEx();
            this.btnBlacklist = new dravalix.controls.LabelEx();
            this.btnBlacklist_del = new dravalix.controls.LabelEx();
            this.btnBlacklist_download = new dravalix.controls.LabelEx();
            this.btnAccess = new dravalix.controls.LabelEx();
            this.btnAccess_addTimeZone = new dravalix.controls.LabelEx();
            this.btnAccess_addAccessTime = new dravalix.controls.LabelEx();
            this.btnAccess_addArea = new dravalix.controls.LabelEx();
            this.btnAccess_addGroup = new dravalix.controls.LabelEx();
            this.btnAccess_sendTerminal = new dravalix.controls.LabelEx();
            this.btnMap = new dravalix.controls.LabelEx();
            this.btnMap_setTerminalLoc = new dravalix.controls.LabelEx();
            this.btnMap_setMapLoc = new dravalix.controls.LabelEx();
            this.btnTNA = new dravalix.controls.LabelEx();
            this.btnTNA_specialShift = new dravalix.controls.LabelEx();
            this.btnTNA_ProcEmpWork = new dravalix.controls.LabelEx();
            this.btnTNA_ModWorkResult = new dravalix.controls.LabelEx();
            this.btnTNA_SearchPeriodResult = new dravalix.controls.LabelEx();
            this.btnTNA_SearchPersonResult = new dravalix.controls.LabelEx();
            this.btnTNA_workState = new dravalix.controls.LabelEx();
            this.btnTNA_exceptResult = new dravalix.controls.LabelEx();
            this.btnTNA_ProcWorkSummary = new dravalix.controls.LabelEx();
            this.btnTNA_ModWorkSummary = new dravalix.controls.LabelEx();
            this.btnTNA_SearchPeriodSummary = new dravalix.controls.LabelEx();
            this.btnTNA_SearchPersonSummary = new dravalix.controls.LabelEx();
            this.btnTNA_SendResult = new dravalix.controls.LabelEx();
            this.btnMeal = new dravalix.controls.LabelEx();
            this.btnMeal_searchHistory = new dravalix.controls.LabelEx();
            this.btnMeal_searchDept = new dravalix.controls.LabelEx();
            this.btnMeal_searchPerson = new dravalix.controls.LabelEx();
            this.btnMeal_setCode = new dravalix.controls.LabelEx();
            this.btnMeal_regMealsCode = new dravalix.controls.LabelEx();
            this.btnMeal_mealPay = new dravalix.controls.LabelEx();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnShwoSlideMenu = new dravalix.controls.PictureBoxEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnHome = new dravalix.controls.PictureBoxEx();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.picEnter = new System.Windows.Forms.PictureBox();
            this.txtSearch = new dravalix.controls.TextBoxEx();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.pnlSiteMap = new System.Windows.Forms.Panel();
            this.btnTNA_RegPayMoney = new dravalix.controls.LabelEx();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.btnTNA_SetEmployeeWork = new dravalix.controls.LabelEx();
            this.btnTNA_RegWorkType = new dravalix.controls.LabelEx();
            this.btnTNA_RegWorkShift = new dravalix.controls.LabelEx();
            this.btnTNA_Wizard = new dravalix.controls.LabelEx();
            this.btnAccess_wizard = new dravalix.controls.LabelEx();
            this.btnEmp_mobileIssueKey = new dravalix.controls.LabelEx();
            this.btnMeal_wizard = new dravalix.controls.LabelEx();
            this.btnMap_wizard = new dravalix.controls.LabelEx();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShwoSlideMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHome)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEnter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.pnlSiteMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTerminal
            // 
            this.btnTerminal.AutoSize = true;
            this.btnTerminal.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnTerminal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnTerminal.Location = new System.Drawing.Point(229, 45);
            this.btnTerminal.Name = "btnTerminal";
            this.btnTerminal.Size = new System.Drawing.Size(64, 15);
            this.btnTerminal.TabIndex = 0;
            this.btnTerminal.TabStop = true;
            this.btnTerminal.Text = "#단말기";
            this.btnTerminal.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnTerminal.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTerminal.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTerminal.TextLength = 11.25F;
            this.btnTerminal.Click += new System.EventHandler(this.btnTerminal_Click);
            // 
            // btnTerminal_add
            // 
            this.btnTerminal_add.AutoSize = true;
            this.btnTerminal_add.ForeColor = System.Drawing.Color.White;
            this.btnTerminal_add.Location = new System.Drawing.Point(229, 79);
            this.btnTerminal_add.Name = "btnTerminal_add";
            this.btnTerminal_add.Size = new System.Drawing.Size(75, 12);
            this.btnTerminal_add.TabIndex = 0;
            this.btnTerminal_add.TabStop = true;
            this.btnTerminal_add.Text = "#단말기 추가";
            this.btnTerminal_add.TextColor = System.Drawing.Color.White;
            this.btnTerminal_add.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTerminal_add.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTerminal_add.TextLength = 9F;
            this.btnTerminal_add.Click += new System.EventHandler(this.btnTerminal_Add_Click);
            // 
            // btnTerminal_del
            // 
            this.btnTerminal_del.AutoSize = true;
            this.btnTerminal_del.ForeColor = System.Drawing.Color.White;
            this.btnTerminal_del.Location = new System.Drawing.Point(229, 103);
            this.btnTerminal_del.Name = "btnTerminal_del";
            this.btnTerminal_del.Size = new System.Drawing.Size(75, 12);
            this.btnTerminal_del.TabIndex = 0;
            this.btnTerminal_del.TabStop = true;
            this.btnTerminal_del.Text = "#단말기 삭제";
            this.btnTerminal_del.TextColor = System.Drawing.Color.White;
            this.btnTerminal_del.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTerminal_del.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTerminal_del.TextLength = 9F;
            this.btnTerminal_del.Click += new System.EventHandler(this.btnTerminal_del_Click);
            // 
            // btnTerminal_sendFirm
            // 
            this.btnTerminal_sendFirm.AutoSize = true;
            this.btnTerminal_sendFirm.ForeColor = System.Drawing.Color.White;
            this.btnTerminal_sendFirm.Location = new System.Drawing.Point(229, 127);
            this.btnTerminal_sendFirm.Name = "btnTerminal_sendFirm";
            this.btnTerminal_sendFirm.Size = new System.Drawing.Size(75, 12);
            this.btnTerminal_sendFirm.TabIndex = 0;
            this.btnTerminal_sendFirm.TabStop = true;
            this.btnTerminal_sendFirm.Text = "#펌웨어 전송";
            this.btnTerminal_sendFirm.TextColor = System.Drawing.Color.White;
            this.btnTerminal_sendFirm.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTerminal_sendFirm.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTerminal_sendFirm.TextLength = 9F;
            this.btnTerminal_sendFirm.Click += new System.EventHandler(this.btnTerminal_sendFirm_Click);
            // 
            // btnTerminal_setOption
            // 
            this.btnTerminal_setOption.AutoSize = true;
            this.btnTerminal_setOption.ForeColor = System.Drawing.Color.White;
            this.btnTerminal_setOption.Location = new System.Drawing.Point(229, 151);
            this.btnTerminal_setOption.Name = "btnTerminal_setOption";
            this.btnTerminal_setOption.Size = new System.Drawing.Size(99, 12);
            this.btnTerminal_setOption.TabIndex = 0;
            this.btnTerminal_setOption.TabStop = true;
            this.btnTerminal_setOption.Text = "#단말기 옵션설정";
            this.btnTerminal_setOption.TextColor = System.Drawing.Color.White;
            this.btnTerminal_setOption.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTerminal_setOption.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTerminal_setOption.TextLength = 9F;
            this.btnTerminal_setOption.Click += new System.EventHandler(this.btnTerminal_setOption_Click);
            // 
            // btnTerminal_setAdmin
            // 
            this.btnTerminal_setAdmin.AutoSize = true;
            this.btnTerminal_setAdmin.ForeColor = System.Drawing.Color.White;
            this.btnTerminal_setAdmin.Location = new System.Drawing.Point(229, 175);
            this.btnTerminal_setAdmin.Name = "btnTerminal_setAdmin";
            this.btnTerminal_setAdmin.Size = new System.Drawing.Size(115, 12);
            this.btnTerminal_setAdmin.TabIndex = 0;
            this.btnTerminal_setAdmin.TabStop = true;
            this.btnTerminal_setAdmin.Text = "#단말기 관리자 지정";
            this.btnTerminal_setAdmin.TextColor = System.Drawing.Color.White;
            this.btnTerminal_setAdmin.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTerminal_setAdmin.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTerminal_setAdmin.TextLength = 9F;
            this.btnTerminal_setAdmin.Click += new System.EventHandler(this.btnTerminal_setAdmin_Click);
            // 
            // btnTerminal_sendFile
            // 
            this.btnTerminal_sendFile.AutoSize = true;
            this.btnTerminal_sendFile.ForeColor = System.Drawing.Color.White;
            this.btnTerminal_sendFile.Location = new System.Drawing.Point(229, 199);
            this.btnTerminal_sendFile.Name = "btnTerminal_sendFile";
            this.btnTerminal_sendFile.Size = new System.Drawing.Size(103, 12);
            this.btnTerminal_sendFile.TabIndex = 0;
            this.btnTerminal_sendFile.TabStop = true;
            this.btnTerminal_sendFile.Text = "#사용자 파일 전송";
            this.btnTerminal_sendFile.TextColor = System.Drawing.Color.White;
            this.btnTerminal_sendFile.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTerminal_sendFile.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTerminal_sendFile.TextLength = 9F;
            this.btnTerminal_sendFile.Click += new System.EventHandler(this.btnTerminal_sendFile_Click);
            // 
            // btnMonitor
            // 
            this.btnMonitor.AutoSize = true;
            this.btnMonitor.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMonitor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnMonitor.Location = new System.Drawing.Point(37, 45);
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.Size = new System.Drawing.Size(80, 15);
            this.btnMonitor.TabIndex = 0;
            this.btnMonitor.TabStop = true;
            this.btnMonitor.Text = "#모니터링";
            this.btnMonitor.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnMonitor.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMonitor.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMonitor.TextLength = 11.25F;
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            // 
            // btnEmployee
            // 
            this.btnEmployee.AutoSize = true;
            this.btnEmployee.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnEmployee.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnEmployee.Location = new System.Drawing.Point(406, 45);
            this.btnEmployee.Name = "btnEmployee";
            this.btnEmployee.Size = new System.Drawing.Size(86, 15);
            this.btnEmployee.TabIndex = 0;
            this.btnEmployee.TabStop = true;
            this.btnEmployee.Text = "#사원 관리";
            this.btnEmployee.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnEmployee.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnEmployee.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnEmployee.TextLength = 11.25F;
            this.btnEmployee.Click += new System.EventHandler(this.btnEmployee_Click);
            // 
            // btnEmp_add
            // 
            this.btnEmp_add.AutoSize = true;
            this.btnEmp_add.ForeColor = System.Drawing.Color.White;
            this.btnEmp_add.Location = new System.Drawing.Point(406, 79);
            this.btnEmp_add.Name = "btnEmp_add";
            this.btnEmp_add.Size = new System.Drawing.Size(63, 12);
            this.btnEmp_add.TabIndex = 0;
            this.btnEmp_add.TabStop = true;
            this.btnEmp_add.Text = "#사원 추가";
            this.btnEmp_add.TextColor = System.Drawing.Color.White;
            this.btnEmp_add.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnEmp_add.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnEmp_add.TextLength = 9F;
            this.btnEmp_add.Click += new System.EventHandler(this.btnEmp_add_Click);
            // 
            // btnEmp_del
            // 
            this.btnEmp_del.AutoSize = true;
            this.btnEmp_del.ForeColor = System.Drawing.Color.White;
            this.btnEmp_del.Location = new System.Drawing.Point(406, 103);
            this.btnEmp_del.Name = "btnEmp_del";
            this.btnEmp_del.Size = new System.Drawing.Size(63, 12);
            this.btnEmp_del.TabIndex = 0;
            this.btnEmp_del.TabStop = true;
            this.btnEmp_del.Text = "#사원 삭제";
            this.btnEmp_del.TextColor = System.Drawing.Color.White;
            this.btnEmp_del.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnEmp_del.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnEmp_del.TextLength = 9F;
            this.btnEmp_del.Click += new System.EventHandler(this.btnEmp_del_Click);
            // 
            // btnEmp_sendTerminal
            // 
            this.btnEmp_sendTerminal.AutoSize = true;
            this.btnEmp_sendTerminal.ForeColor = System.Drawing.Color.White;
            this.btnEmp_sendTerminal.Location = new System.Drawing.Point(406, 127);
            this.btnEmp_sendTerminal.Name = "btnEmp_sendTerminal";
            this.btnEmp_sendTerminal.Size = new System.Drawing.Size(75, 12);
            this.btnEmp_sendTerminal.TabIndex = 0;
            this.btnEmp_sendTerminal.TabStop = true;
            this.btnEmp_sendTerminal.Text = "#단말로 전송";
            this.btnEmp_sendTerminal.TextColor = System.Drawing.Color.White;
            this.btnEmp_sendTerminal.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnEmp_sendTerminal.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnEmp_sendTerminal.TextLength = 9F;
            this.btnEmp_sendTerminal.Click += new System.EventHandler(this.btnEmp_sendTerminal_Click);
            // 
            // btnEmp_userMngr
            // 
            this.btnEmp_userMngr.AutoSize = true;
            this.btnEmp_userMngr.ForeColor = System.Drawing.Color.White;
            this.btnEmp_userMngr.Location = new System.Drawing.Point(406, 151);
            this.btnEmp_userMngr.Name = "btnEmp_userMngr";
            this.btnEmp_userMngr.Size = new System.Drawing.Size(115, 12);
            this.btnEmp_userMngr.TabIndex = 0;
            this.btnEmp_userMngr.TabStop = true;
            this.btnEmp_userMngr.Text = "#단말기 사용자 관리";
            this.btnEmp_userMngr.TextColor = System.Drawing.Color.White;
            this.btnEmp_userMngr.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnEmp_userMngr.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnEmp_userMngr.TextLength = 9F;
            this.btnEmp_userMngr.Click += new System.EventHandler(this.btnEmp_userMngr_Click);
            // 
            // btnEmp_searchType
            // 
            this.btnEmp_searchType.AutoSize = true;
            this.btnEmp_searchType.ForeColor = System.Drawing.Color.White;
            this.btnEmp_searchType.Location = new System.Drawing.Point(406, 199);
            this.btnEmp_searchType.Name = "btnEmp_searchType";
            this.btnEmp_searchType.Size = new System.Drawing.Size(127, 12);
            this.btnEmp_searchType.TabIndex = 0;
            this.btnEmp_searchType.TabStop = true;
            this.btnEmp_searchType.Text = "#사용자 인증수단 조회";
            this.btnEmp_searchType.TextColor = System.Drawing.Color.White;
            this.btnEmp_searchType.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnEmp_searchType.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnEmp_searchType.TextLength = 9F;
            this.btnEmp_searchType.Visible = false;
            this.btnEmp_searchType.Click += new System.EventHandler(this.btnEmp_searchType_Click);
            // 
            // btnVisitor
            // 
            this.btnVisitor.AutoSize = true;
            this.btnVisitor.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnVisitor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnVisitor.Location = new System.Drawing.Point(604, 45);
            this.btnVisitor.Name = "btnVisitor";
            this.btnVisitor.Size = new System.Drawing.Size(102, 15);
            this.btnVisitor.TabIndex = 0;
            this.btnVisitor.TabStop = true;
            this.btnVisitor.Text = "#방문객 관리";
            this.btnVisitor.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnVisitor.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnVisitor.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnVisitor.TextLength = 11.25F;
            this.btnVisitor.Click += new System.EventHandler(this.btnVisitor_Click);
            // 
            // btnVisit_add
            // 
            this.btnVisit_add.AutoSize = true;
            this.btnVisit_add.ForeColor = System.Drawing.Color.White;
            this.btnVisit_add.Location = new System.Drawing.Point(603, 79);
            this.btnVisit_add.Name = "btnVisit_add";
            this.btnVisit_add.Size = new System.Drawing.Size(75, 12);
            this.btnVisit_add.TabIndex = 0;
            this.btnVisit_add.TabStop = true;
            this.btnVisit_add.Text = "#방문객 추가";
            this.btnVisit_add.TextColor = System.Drawing.Color.White;
            this.btnVisit_add.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnVisit_add.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnVisit_add.TextLength = 9F;
            this.btnVisit_add.Click += new System.EventHandler(this.btnVisit_add_Click);
            // 
            // btnVisit_del
            // 
            this.btnVisit_del.AutoSize = true;
            this.btnVisit_del.ForeColor = System.Drawing.Color.White;
            this.btnVisit_del.Location = new System.Drawing.Point(603, 103);
            this.btnVisit_del.Name = "btnVisit_del";
            this.btnVisit_del.Size = new System.Drawing.Size(75, 12);
            this.btnVisit_del.TabIndex = 0;
            this.btnVisit_del.TabStop = true;
            this.btnVisit_del.Text = "#방문객 삭제";
            this.btnVisit_del.TextColor = System.Drawing.Color.White;
            this.btnVisit_del.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnVisit_del.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnVisit_del.TextLength = 9F;
            this.btnVisit_del.Click += new System.EventHandler(this.btnVisit_del_Click);
            // 
            // btnVisit_searchType
            // 
            this.btnVisit_searchType.AutoSize = true;
            this.btnVisit_searchType.ForeColor = System.Drawing.Color.White;
            this.btnVisit_searchType.Location = new System.Drawing.Point(603, 127);
            this.btnVisit_searchType.Name = "btnVisit_searchType";
            this.btnVisit_searchType.Size = new System.Drawing.Size(127, 12);
            this.btnVisit_searchType.TabIndex = 0;
            this.btnVisit_searchType.TabStop = true;
            this.btnVisit_searchType.Text = "#방문객 인증수단 조회";
            this.btnVisit_searchType.TextColor = System.Drawing.Color.White;
            this.btnVisit_searchType.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnVisit_searchType.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnVisit_searchType.TextLength = 9F;
            this.btnVisit_searchType.Visible = false;
            this.btnVisit_searchType.Click += new System.EventHandler(this.btnVisit_searchType_Click);
            // 
            // btnBlacklist
            // 
            this.btnBlacklist.AutoSize = true;
            this.btnBlacklist.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnBlacklist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnBlacklist.Location = new System.Drawing.Point(815, 45);
            this.btnBlacklist.Name = "btnBlacklist";
            this.btnBlacklist.Size = new System.Drawing.Size(134, 15);
            this.btnBlacklist.TabIndex = 0;
            this.btnBlacklist.TabStop = true;
            this.btnBlacklist.Text = "#블랙리스트 관리";
            this.btnBlacklist.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnBlacklist.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnBlacklist.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnBlacklist.TextLength = 11.25F;
            this.btnBlacklist.Click += new System.EventHandler(this.btnBlacklist_Click);
            // 
            // btnBlacklist_del
            // 
            this.btnBlacklist_del.AutoSize = true;
            this.btnBlacklist_del.ForeColor = System.Drawing.Color.White;
            this.btnBlacklist_del.Location = new System.Drawing.Point(815, 79);
            this.btnBlacklist_del.Name = "btnBlacklist_del";
            this.btnBlacklist_del.Size = new System.Drawing.Size(99, 12);
            this.btnBlacklist_del.TabIndex = 0;
            this.btnBlacklist_del.TabStop = true;
            this.btnBlacklist_del.Text = "#블랙리스트 삭제";
            this.btnBlacklist_del.TextColor = System.Drawing.Color.White;
            this.btnBlacklist_del.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnBlacklist_del.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnBlacklist_del.TextLength = 9F;
            this.btnBlacklist_del.Click += new System.EventHandler(this.btnBlacklist_del_Click);
            // 
            // btnBlacklist_download
            // 
            this.btnBlacklist_download.AutoSize = true;
            this.btnBlacklist_download.ForeColor = System.Drawing.Color.White;
            this.btnBlacklist_download.Location = new System.Drawing.Point(815, 103);
            this.btnBlacklist_download.Name = "btnBlacklist_download";
            this.btnBlacklist_download.Size = new System.Drawing.Size(123, 12);
            this.btnBlacklist_download.TabIndex = 0;
            this.btnBlacklist_download.TabStop = true;
            this.btnBlacklist_download.Text = "#블랙리스트 다운로드";
            this.btnBlacklist_download.TextColor = System.Drawing.Color.White;
            this.btnBlacklist_download.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnBlacklist_download.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnBlacklist_download.TextLength = 9F;
            this.btnBlacklist_download.Click += new System.EventHandler(this.btnBlacklist_download_Click);
            // 
            // btnAccess
            // 
            this.btnAccess.AutoSize = true;
            this.btnAccess.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnAccess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnAccess.Location = new System.Drawing.Point(37, 261);
            this.btnAccess.Name = "btnAccess";
            this.btnAccess.Size = new System.Drawing.Size(118, 15);
            this.btnAccess.TabIndex = 0;
            this.btnAccess.TabStop = true;
            this.btnAccess.Text = "#출입통제 관리";
            this.btnAccess.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnAccess.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnAccess.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnAccess.TextLength = 11.25F;
            this.btnAccess.Click += new System.EventHandler(this.btnAccess_Click);
            // 
            // btnAccess_addTimeZone
            // 
            this.btnAccess_addTimeZone.AutoSize = true;
            this.btnAccess_addTimeZone.ForeColor = System.Drawing.Color.White;
            this.btnAccess_addTimeZone.Location = new System.Drawing.Point(37, 294);
            this.btnAccess_addTimeZone.Name = "btnAccess_addTimeZone";
            this.btnAccess_addTimeZone.Size = new System.Drawing.Size(75, 12);
            this.btnAccess_addTimeZone.TabIndex = 0;
            this.btnAccess_addTimeZone.TabStop = true;
            this.btnAccess_addTimeZone.Text = "#타임존 추가";
            this.btnAccess_addTimeZone.TextColor = System.Drawing.Color.White;
            this.btnAccess_addTimeZone.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnAccess_addTimeZone.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnAccess_addTimeZone.TextLength = 9F;
            this.btnAccess_addTimeZone.Click += new System.EventHandler(this.btnAccess_addTimeZone_Click);
            // 
            // btnAccess_addAccessTime
            // 
            this.btnAccess_addAccessTime.AutoSize = true;
            this.btnAccess_addAccessTime.ForeColor = System.Drawing.Color.White;
            this.btnAccess_addAccessTime.Location = new System.Drawing.Point(37, 318);
            this.btnAccess_addAccessTime.Name = "btnAccess_addAccessTime";
            this.btnAccess_addAccessTime.Size = new System.Drawing.Size(87, 12);
            this.btnAccess_addAccessTime.TabIndex = 0;
            this.btnAccess_addAccessTime.TabStop = true;
            this.btnAccess_addAccessTime.Text = "#출입시간 추가";
            this.btnAccess_addAccessTime.TextColor = System.Drawing.Color.White;
            this.btnAccess_addAccessTime.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnAccess_addAccessTime.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnAccess_addAccessTime.TextLength = 9F;
            this.btnAccess_addAccessTime.Click += new System.EventHandler(this.btnAccess_addAccessTime_Click);
            // 
            // btnAccess_addArea
            // 
            this.btnAccess_addArea.AutoSize = true;
            this.btnAccess_addArea.ForeColor = System.Drawing.Color.White;
            this.btnAccess_addArea.Location = new System.Drawing.Point(37, 342);
            this.btnAccess_addArea.Name = "btnAccess_addArea";
            this.btnAccess_addArea.Size = new System.Drawing.Size(87, 12);
            this.btnAccess_addArea.TabIndex = 0;
            this.btnAccess_addArea.TabStop = true;
            this.btnAccess_addArea.Text = "#출입구역 추가";
            this.btnAccess_addArea.TextColor = System.Drawing.Color.White;
            this.btnAccess_addArea.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnAccess_addArea.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnAccess_addArea.TextLength = 9F;
            this.btnAccess_addArea.Click += new System.EventHandler(this.btnAccess_addArea_Click);
            // 
            // btnAccess_addGroup
            // 
            this.btnAccess_addGroup.AutoSize = true;
            this.btnAccess_addGroup.ForeColor = System.Drawing.Color.White;
            this.btnAccess_addGroup.Location = new System.Drawing.Point(37, 366);
            this.btnAccess_addGroup.Name = "btnAccess_addGroup";
            this.btnAccess_addGroup.Size = new System.Drawing.Size(87, 12);
            this.btnAccess_addGroup.TabIndex = 0;
            this.btnAccess_addGroup.TabStop = true;
            this.btnAccess_addGroup.Text = "#출입그룹 추가";
            this.btnAccess_addGroup.TextColor = System.Drawing.Color.White;
            this.btnAccess_addGroup.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnAccess_addGroup.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnAccess_addGroup.TextLength = 9F;
            this.btnAccess_addGroup.Click += new System.EventHandler(this.btnAccess_addGroup_Click);
            // 
            // btnAccess_sendTerminal
            // 
            this.btnAccess_sendTerminal.AutoSize = true;
            this.btnAccess_sendTerminal.ForeColor = System.Drawing.Color.White;
            this.btnAccess_sendTerminal.Location = new System.Drawing.Point(37, 391);
            this.btnAccess_sendTerminal.Name = "btnAccess_sendTerminal";
            this.btnAccess_sendTerminal.Size = new System.Drawing.Size(75, 12);
            this.btnAccess_sendTerminal.TabIndex = 0;
            this.btnAccess_sendTerminal.TabStop = true;
            this.btnAccess_sendTerminal.Text = "#단말로 전송";
            this.btnAccess_sendTerminal.TextColor = System.Drawing.Color.White;
            this.btnAccess_sendTerminal.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnAccess_sendTerminal.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnAccess_sendTerminal.TextLength = 9F;
            this.btnAccess_sendTerminal.Click += new System.EventHandler(this.btnAccess_sendTerminal_Click);
            // 
            // btnMap
            // 
            this.btnMap.AutoSize = true;
            this.btnMap.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnMap.Location = new System.Drawing.Point(229, 261);
            this.btnMap.Name = "btnMap";
            this.btnMap.Size = new System.Drawing.Size(102, 15);
            this.btnMap.TabIndex = 0;
            this.btnMap.TabStop = true;
            this.btnMap.Text = "#위치 형상화";
            this.btnMap.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnMap.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMap.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMap.TextLength = 11.25F;
            this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
            // 
            // btnMap_setTerminalLoc
            // 
            this.btnMap_setTerminalLoc.AutoSize = true;
            this.btnMap_setTerminalLoc.ForeColor = System.Drawing.Color.White;
            this.btnMap_setTerminalLoc.Location = new System.Drawing.Point(230, 294);
            this.btnMap_setTerminalLoc.Name = "btnMap_setTerminalLoc";
            this.btnMap_setTerminalLoc.Size = new System.Drawing.Size(103, 12);
            this.btnMap_setTerminalLoc.TabIndex = 0;
            this.btnMap_setTerminalLoc.TabStop = true;
            this.btnMap_setTerminalLoc.Text = "#단말기 위치 설정";
            this.btnMap_setTerminalLoc.TextColor = System.Drawing.Color.White;
            this.btnMap_setTerminalLoc.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMap_setTerminalLoc.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMap_setTerminalLoc.TextLength = 9F;
            this.btnMap_setTerminalLoc.Click += new System.EventHandler(this.btnMap_setTerminalLoc_Click);
            // 
            // btnMap_setMapLoc
            // 
            this.btnMap_setMapLoc.AutoSize = true;
            this.btnMap_setMapLoc.ForeColor = System.Drawing.Color.White;
            this.btnMap_setMapLoc.Location = new System.Drawing.Point(230, 318);
            this.btnMap_setMapLoc.Name = "btnMap_setMapLoc";
            this.btnMap_setMapLoc.Size = new System.Drawing.Size(91, 12);
            this.btnMap_setMapLoc.TabIndex = 0;
            this.btnMap_setMapLoc.TabStop = true;
            this.btnMap_setMapLoc.Text = "#도면 위치 설정";
            this.btnMap_setMapLoc.TextColor = System.Drawing.Color.White;
            this.btnMap_setMapLoc.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMap_setMapLoc.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMap_setMapLoc.TextLength = 9F;
            this.btnMap_setMapLoc.Click += new System.EventHandler(this.btnMap_setMapLoc_Click);
            // 
            // btnTNA
            // 
            this.btnTNA.AutoSize = true;
            this.btnTNA.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnTNA.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnTNA.Location = new System.Drawing.Point(406, 261);
            this.btnTNA.Name = "btnTNA";
            this.btnTNA.Size = new System.Drawing.Size(86, 15);
            this.btnTNA.TabIndex = 0;
            this.btnTNA.TabStop = true;
            this.btnTNA.Text = "#근태 관리";
            this.btnTNA.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnTNA.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA.TextLength = 11.25F;
            this.btnTNA.Click += new System.EventHandler(this.btnTNA_Click);
            // 
            // btnTNA_specialShift
            // 
            this.btnTNA_specialShift.AutoSize = true;
            this.btnTNA_specialShift.ForeColor = System.Drawing.Color.White;
            this.btnTNA_specialShift.Location = new System.Drawing.Point(406, 294);
            this.btnTNA_specialShift.Name = "btnTNA_specialShift";
            this.btnTNA_specialShift.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_specialShift.TabIndex = 0;
            this.btnTNA_specialShift.TabStop = true;
            this.btnTNA_specialShift.Text = "#특별 근무 지정";
            this.btnTNA_specialShift.TextColor = System.Drawing.Color.White;
            this.btnTNA_specialShift.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_specialShift.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_specialShift.TextLength = 9F;
            this.btnTNA_specialShift.Click += new System.EventHandler(this.btnTNA_specialShift_Click);
            // 
            // btnTNA_ProcEmpWork
            // 
            this.btnTNA_ProcEmpWork.AutoSize = true;
            this.btnTNA_ProcEmpWork.ForeColor = System.Drawing.Color.White;
            this.btnTNA_ProcEmpWork.Location = new System.Drawing.Point(406, 318);
            this.btnTNA_ProcEmpWork.Name = "btnTNA_ProcEmpWork";
            this.btnTNA_ProcEmpWork.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_ProcEmpWork.TabIndex = 0;
            this.btnTNA_ProcEmpWork.TabStop = true;
            this.btnTNA_ProcEmpWork.Text = "#사원 근태 처리";
            this.btnTNA_ProcEmpWork.TextColor = System.Drawing.Color.White;
            this.btnTNA_ProcEmpWork.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_ProcEmpWork.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_ProcEmpWork.TextLength = 9F;
            this.btnTNA_ProcEmpWork.Click += new System.EventHandler(this.btnTNA_ProcEmpWork_Click);
            // 
            // btnTNA_ModWorkResult
            // 
            this.btnTNA_ModWorkResult.AutoSize = true;
            this.btnTNA_ModWorkResult.ForeColor = System.Drawing.Color.White;
            this.btnTNA_ModWorkResult.Location = new System.Drawing.Point(406, 342);
            this.btnTNA_ModWorkResult.Name = "btnTNA_ModWorkResult";
            this.btnTNA_ModWorkResult.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_ModWorkResult.TabIndex = 0;
            this.btnTNA_ModWorkResult.TabStop = true;
            this.btnTNA_ModWorkResult.Text = "#근태 결과 수정";
            this.btnTNA_ModWorkResult.TextColor = System.Drawing.Color.White;
            this.btnTNA_ModWorkResult.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_ModWorkResult.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_ModWorkResult.TextLength = 9F;
            this.btnTNA_ModWorkResult.Click += new System.EventHandler(this.btnTNA_ModWorkResult_Click);
            // 
            // btnTNA_SearchPeriodResult
            // 
            this.btnTNA_SearchPeriodResult.AutoSize = true;
            this.btnTNA_SearchPeriodResult.ForeColor = System.Drawing.Color.White;
            this.btnTNA_SearchPeriodResult.Location = new System.Drawing.Point(406, 366);
            this.btnTNA_SearchPeriodResult.Name = "btnTNA_SearchPeriodResult";
            this.btnTNA_SearchPeriodResult.Size = new System.Drawing.Size(103, 12);
            this.btnTNA_SearchPeriodResult.TabIndex = 0;
            this.btnTNA_SearchPeriodResult.TabStop = true;
            this.btnTNA_SearchPeriodResult.Text = "#기간별 근태 조회";
            this.btnTNA_SearchPeriodResult.TextColor = System.Drawing.Color.White;
            this.btnTNA_SearchPeriodResult.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_SearchPeriodResult.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_SearchPeriodResult.TextLength = 9F;
            this.btnTNA_SearchPeriodResult.Click += new System.EventHandler(this.btnTNA_SearchPeriodResult_Click);
            // 
            // btnTNA_SearchPersonResult
            // 
            this.btnTNA_SearchPersonResult.AutoSize = true;
            this.btnTNA_SearchPersonResult.ForeColor = System.Drawing.Color.White;
            this.btnTNA_SearchPersonResult.Location = new System.Drawing.Point(406, 390);
            this.btnTNA_SearchPersonResult.Name = "btnTNA_SearchPersonResult";
            this.btnTNA_SearchPersonResult.Size = new System.Drawing.Size(103, 12);
            this.btnTNA_SearchPersonResult.TabIndex = 0;
            this.btnTNA_SearchPersonResult.TabStop = true;
            this.btnTNA_SearchPersonResult.Text = "#개인별 근태 조회";
            this.btnTNA_SearchPersonResult.TextColor = System.Drawing.Color.White;
            this.btnTNA_SearchPersonResult.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_SearchPersonResult.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_SearchPersonResult.TextLength = 9F;
            this.btnTNA_SearchPersonResult.Click += new System.EventHandler(this.btnTNA_SearchPersonResult_Click);
            // 
            // btnTNA_workState
            // 
            this.btnTNA_workState.AutoSize = true;
            this.btnTNA_workState.ForeColor = System.Drawing.Color.White;
            this.btnTNA_workState.Location = new System.Drawing.Point(406, 414);
            this.btnTNA_workState.Name = "btnTNA_workState";
            this.btnTNA_workState.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_workState.TabIndex = 0;
            this.btnTNA_workState.TabStop = true;
            this.btnTNA_workState.Text = "#근무 현황 조회";
            this.btnTNA_workState.TextColor = System.Drawing.Color.White;
            this.btnTNA_workState.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_workState.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_workState.TextLength = 9F;
            this.btnTNA_workState.Click += new System.EventHandler(this.btnTNA_workState_Click);
            // 
            // btnTNA_exceptResult
            // 
            this.btnTNA_exceptResult.AutoSize = true;
            this.btnTNA_exceptResult.ForeColor = System.Drawing.Color.White;
            this.btnTNA_exceptResult.Location = new System.Drawing.Point(406, 438);
            this.btnTNA_exceptResult.Name = "btnTNA_exceptResult";
            this.btnTNA_exceptResult.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_exceptResult.TabIndex = 0;
            this.btnTNA_exceptResult.TabStop = true;
            this.btnTNA_exceptResult.Text = "#제외 기록 조회";
            this.btnTNA_exceptResult.TextColor = System.Drawing.Color.White;
            this.btnTNA_exceptResult.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_exceptResult.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_exceptResult.TextLength = 9F;
            this.btnTNA_exceptResult.Click += new System.EventHandler(this.btnTNA_exceptResult_Click);
            // 
            // btnTNA_ProcWorkSummary
            // 
            this.btnTNA_ProcWorkSummary.AutoSize = true;
            this.btnTNA_ProcWorkSummary.ForeColor = System.Drawing.Color.White;
            this.btnTNA_ProcWorkSummary.Location = new System.Drawing.Point(406, 462);
            this.btnTNA_ProcWorkSummary.Name = "btnTNA_ProcWorkSummary";
            this.btnTNA_ProcWorkSummary.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_ProcWorkSummary.TabIndex = 0;
            this.btnTNA_ProcWorkSummary.TabStop = true;
            this.btnTNA_ProcWorkSummary.Text = "#근태 집계 처리";
            this.btnTNA_ProcWorkSummary.TextColor = System.Drawing.Color.White;
            this.btnTNA_ProcWorkSummary.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_ProcWorkSummary.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_ProcWorkSummary.TextLength = 9F;
            this.btnTNA_ProcWorkSummary.Click += new System.EventHandler(this.btnTNA_ProcWorkSummary_Click);
            // 
            // btnTNA_ModWorkSummary
            // 
            this.btnTNA_ModWorkSummary.AutoSize = true;
            this.btnTNA_ModWorkSummary.ForeColor = System.Drawing.Color.White;
            this.btnTNA_ModWorkSummary.Location = new System.Drawing.Point(406, 486);
            this.btnTNA_ModWorkSummary.Name = "btnTNA_ModWorkSummary";
            this.btnTNA_ModWorkSummary.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_ModWorkSummary.TabIndex = 0;
            this.btnTNA_ModWorkSummary.TabStop = true;
            this.btnTNA_ModWorkSummary.Text = "#근태 집계 수정";
            this.btnTNA_ModWorkSummary.TextColor = System.Drawing.Color.White;
            this.btnTNA_ModWorkSummary.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_ModWorkSummary.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_ModWorkSummary.TextLength = 9F;
            this.btnTNA_ModWorkSummary.Click += new System.EventHandler(this.btnTNA_ModWorkSummary_Click);
            // 
            // btnTNA_SearchPeriodSummary
            // 
            this.btnTNA_SearchPeriodSummary.AutoSize = true;
            this.btnTNA_SearchPeriodSummary.ForeColor = System.Drawing.Color.White;
            this.btnTNA_SearchPeriodSummary.Location = new System.Drawing.Point(406, 508);
            this.btnTNA_SearchPeriodSummary.Name = "btnTNA_SearchPeriodSummary";
            this.btnTNA_SearchPeriodSummary.Size = new System.Drawing.Size(103, 12);
            this.btnTNA_SearchPeriodSummary.TabIndex = 0;
            this.btnTNA_SearchPeriodSummary.TabStop = true;
            this.btnTNA_SearchPeriodSummary.Text = "#기간별 집계 조회";
            this.btnTNA_SearchPeriodSummary.TextColor = System.Drawing.Color.White;
            this.btnTNA_SearchPeriodSummary.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_SearchPeriodSummary.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_SearchPeriodSummary.TextLength = 9F;
            this.btnTNA_SearchPeriodSummary.Click += new System.EventHandler(this.btnTNA_SearchPeriodSummary_Click);
            // 
            // btnTNA_SearchPersonSummary
            // 
            this.btnTNA_SearchPersonSummary.AutoSize = true;
            this.btnTNA_SearchPersonSummary.ForeColor = System.Drawing.Color.White;
            this.btnTNA_SearchPersonSummary.Location = new System.Drawing.Point(406, 532);
            this.btnTNA_SearchPersonSummary.Name = "btnTNA_SearchPersonSummary";
            this.btnTNA_SearchPersonSummary.Size = new System.Drawing.Size(103, 12);
            this.btnTNA_SearchPersonSummary.TabIndex = 0;
            this.btnTNA_SearchPersonSummary.TabStop = true;
            this.btnTNA_SearchPersonSummary.Text = "#개인별 집계 조회";
            this.btnTNA_SearchPersonSummary.TextColor = System.Drawing.Color.White;
            this.btnTNA_SearchPersonSummary.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_SearchPersonSummary.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_SearchPersonSummary.TextLength = 9F;
            this.btnTNA_SearchPersonSummary.Click += new System.EventHandler(this.btnTNA_SearchPersonSummary_Click);
            // 
            // btnTNA_SendResult
            // 
            this.btnTNA_SendResult.AutoSize = true;
            this.btnTNA_SendResult.ForeColor = System.Drawing.Color.White;
            this.btnTNA_SendResult.Location = new System.Drawing.Point(406, 556);
            this.btnTNA_SendResult.Name = "btnTNA_SendResult";
            this.btnTNA_SendResult.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_SendResult.TabIndex = 0;
            this.btnTNA_SendResult.TabStop = true;
            this.btnTNA_SendResult.Text = "#근태 결과 전송";
            this.btnTNA_SendResult.TextColor = System.Drawing.Color.White;
            this.btnTNA_SendResult.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_SendResult.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_SendResult.TextLength = 9F;
            this.btnTNA_SendResult.Visible = false;
            this.btnTNA_SendResult.Click += new System.EventHandler(this.btnTNA_SendResult_Click);
            // 
            // btnMeal
            // 
            this.btnMeal.AutoSize = true;
            this.btnMeal.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMeal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnMeal.Location = new System.Drawing.Point(603, 261);
            this.btnMeal.Name = "btnMeal";
            this.btnMeal.Size = new System.Drawing.Size(86, 15);
            this.btnMeal.TabIndex = 0;
            this.btnMeal.TabStop = true;
            this.btnMeal.Text = "#식수 관리";
            this.btnMeal.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(132)))), ((int)(((byte)(33)))));
            this.btnMeal.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMeal.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMeal.TextLength = 11.25F;
            this.btnMeal.Click += new System.EventHandler(this.btnMeal_Click);
            // 
            // btnMeal_searchHistory
            // 
            this.btnMeal_searchHistory.AutoSize = true;
            this.btnMeal_searchHistory.ForeColor = System.Drawing.Color.White;
            this.btnMeal_searchHistory.Location = new System.Drawing.Point(603, 294);
            this.btnMeal_searchHistory.Name = "btnMeal_searchHistory";
            this.btnMeal_searchHistory.Size = new System.Drawing.Size(91, 12);
            this.btnMeal_searchHistory.TabIndex = 0;
            this.btnMeal_searchHistory.TabStop = true;
            this.btnMeal_searchHistory.Text = "#식수 기록 조회";
            this.btnMeal_searchHistory.TextColor = System.Drawing.Color.White;
            this.btnMeal_searchHistory.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMeal_searchHistory.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMeal_searchHistory.TextLength = 9F;
            this.btnMeal_searchHistory.Click += new System.EventHandler(this.btnMeal_searchHistory_Click);
            // 
            // btnMeal_searchDept
            // 
            this.btnMeal_searchDept.AutoSize = true;
            this.btnMeal_searchDept.ForeColor = System.Drawing.Color.White;
            this.btnMeal_searchDept.Location = new System.Drawing.Point(603, 318);
            this.btnMeal_searchDept.Name = "btnMeal_searchDept";
            this.btnMeal_searchDept.Size = new System.Drawing.Size(99, 12);
            this.btnMeal_searchDept.TabIndex = 0;
            this.btnMeal_searchDept.TabStop = true;
            this.btnMeal_searchDept.Text = "#부서별 식수조회";
            this.btnMeal_searchDept.TextColor = System.Drawing.Color.White;
            this.btnMeal_searchDept.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMeal_searchDept.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMeal_searchDept.TextLength = 9F;
            this.btnMeal_searchDept.Click += new System.EventHandler(this.btnMeal_searchDept_Click);
            // 
            // btnMeal_searchPerson
            // 
            this.btnMeal_searchPerson.AutoSize = true;
            this.btnMeal_searchPerson.ForeColor = System.Drawing.Color.White;
            this.btnMeal_searchPerson.Location = new System.Drawing.Point(603, 342);
            this.btnMeal_searchPerson.Name = "btnMeal_searchPerson";
            this.btnMeal_searchPerson.Size = new System.Drawing.Size(99, 12);
            this.btnMeal_searchPerson.TabIndex = 0;
            this.btnMeal_searchPerson.TabStop = true;
            this.btnMeal_searchPerson.Text = "#개인별 식수조회";
            this.btnMeal_searchPerson.TextColor = System.Drawing.Color.White;
            this.btnMeal_searchPerson.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMeal_searchPerson.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMeal_searchPerson.TextLength = 9F;
            this.btnMeal_searchPerson.Click += new System.EventHandler(this.btnMeal_searchPerson_Click);
            // 
            // btnMeal_setCode
            // 
            this.btnMeal_setCode.AutoSize = true;
            this.btnMeal_setCode.ForeColor = System.Drawing.Color.White;
            this.btnMeal_setCode.Location = new System.Drawing.Point(603, 392);
            this.btnMeal_setCode.Name = "btnMeal_setCode";
            this.btnMeal_setCode.Size = new System.Drawing.Size(63, 12);
            this.btnMeal_setCode.TabIndex = 0;
            this.btnMeal_setCode.TabStop = true;
            this.btnMeal_setCode.Text = "#끼니 코드";
            this.btnMeal_setCode.TextColor = System.Drawing.Color.White;
            this.btnMeal_setCode.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMeal_setCode.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMeal_setCode.TextLength = 9F;
            this.btnMeal_setCode.Click += new System.EventHandler(this.btnMeal_setCode_Click);
            // 
            // btnMeal_regMealsCode
            // 
            this.btnMeal_regMealsCode.AutoSize = true;
            this.btnMeal_regMealsCode.ForeColor = System.Drawing.Color.White;
            this.btnMeal_regMealsCode.Location = new System.Drawing.Point(603, 416);
            this.btnMeal_regMealsCode.Name = "btnMeal_regMealsCode";
            this.btnMeal_regMealsCode.Size = new System.Drawing.Size(63, 12);
            this.btnMeal_regMealsCode.TabIndex = 0;
            this.btnMeal_regMealsCode.TabStop = true;
            this.btnMeal_regMealsCode.Text = "#식수 코드";
            this.btnMeal_regMealsCode.TextColor = System.Drawing.Color.White;
            this.btnMeal_regMealsCode.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMeal_regMealsCode.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMeal_regMealsCode.TextLength = 9F;
            this.btnMeal_regMealsCode.Click += new System.EventHandler(this.btnMeal_regMealsCode_Click);
            // 
            // btnMeal_mealPay
            // 
            this.btnMeal_mealPay.AutoSize = true;
            this.btnMeal_mealPay.ForeColor = System.Drawing.Color.White;
            this.btnMeal_mealPay.Location = new System.Drawing.Point(603, 440);
            this.btnMeal_mealPay.Name = "btnMeal_mealPay";
            this.btnMeal_mealPay.Size = new System.Drawing.Size(75, 12);
            this.btnMeal_mealPay.TabIndex = 0;
            this.btnMeal_mealPay.TabStop = true;
            this.btnMeal_mealPay.Text = "#식단가 설정";
            this.btnMeal_mealPay.TextColor = System.Drawing.Color.White;
            this.btnMeal_mealPay.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMeal_mealPay.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMeal_mealPay.TextLength = 9F;
            this.btnMeal_mealPay.Click += new System.EventHandler(this.btnMeal_mealPay_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.btnShwoSlideMenu);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.btnHome);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1017, 60);
            this.pnlTop.TabIndex = 2;
            this.pnlTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTop_Paint);
            // 
            // btnShwoSlideMenu
            // 
            this.btnShwoSlideMenu.BackColor = System.Drawing.Color.Transparent;
            this.btnShwoSlideMenu.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_right_nev;
            this.btnShwoSlideMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnShwoSlideMenu.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_right_nev_click;
            this.btnShwoSlideMenu.ButtonEnter = null;
            this.btnShwoSlideMenu.ButtonLeave = null;
            this.btnShwoSlideMenu.ButtonText = "";
            this.btnShwoSlideMenu.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShwoSlideMenu.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnShwoSlideMenu.ButtonTextSize = 1;
            this.btnShwoSlideMenu.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_right_nev;
            this.btnShwoSlideMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnShwoSlideMenu.Location = new System.Drawing.Point(967, 0);
            this.btnShwoSlideMenu.Name = "btnShwoSlideMenu";
            this.btnShwoSlideMenu.Size = new System.Drawing.Size(50, 60);
            this.btnShwoSlideMenu.TabIndex = 10;
            this.btnShwoSlideMenu.TabStop = false;
            this.btnShwoSlideMenu.Click += new System.EventHandler(this.btnShwoSlideMenu_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("굴림", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(50, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(82, 19);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "SITEMAP";
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.Transparent;
            this.btnHome.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_icon_home;
            this.btnHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHome.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_icon_home_click;
            this.btnHome.ButtonEnter = null;
            this.btnHome.ButtonLeave = null;
            this.btnHome.ButtonText = "";
            this.btnHome.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnHome.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnHome.ButtonTextSize = 1;
            this.btnHome.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_icon_home;
            this.btnHome.Location = new System.Drawing.Point(3, 7);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(40, 40);
            this.btnHome.TabIndex = 5;
            this.btnHome.TabStop = false;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(46)))), ((int)(((byte)(55)))));
            this.pnlMain.Controls.Add(this.picEnter);
            this.pnlMain.Controls.Add(this.pnlSearch);
            this.pnlMain.Controls.Add(this.txtSearch);
            this.pnlMain.Controls.Add(this.picSearch);
            this.pnlMain.Controls.Add(this.pnlSiteMap);
            this.pnlMain.Location = new System.Drawing.Point(0, 60);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1011, 584);
            this.pnlMain.TabIndex = 3;
            this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMain_Paint);
            // 
            // picEnter
            // 
            this.picEnter.BackColor = System.Drawing.Color.White;
            this.picEnter.Image = global::dravalix.presentation.Properties.Resources.enter_key1600;
            this.picEnter.Location = new System.Drawing.Point(227, 16);
            this.picEnter.Name = "picEnter";
            this.picEnter.Size = new System.Drawing.Size(19, 18);
            this.picEnter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEnter.TabIndex = 5;
            this.picEnter.TabStop = false;
            this.picEnter.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picEnter_MouseClick);
            // 
            // txtSearch
            // 
            this.txtSearch.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.All;
            this.txtSearch.ExceptChar = null;
            this.txtSearch.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtSearch.Location = new System.Drawing.Point(34, 14);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(213, 22);
            this.txtSearch.TabIndex = 3;
            this.txtSearch.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtSearch.WaterMarkContensText = "Search";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // picSearch
            // 
            this.picSearch.Image = global::dravalix.presentation.Properties.Resources.list_search;
            this.picSearch.Location = new System.Drawing.Point(10, 15);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(20, 20);
            this.picSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSearch.TabIndex = 2;
            this.picSearch.TabStop = false;
            // 
            // pnlSiteMap
            // 
            this.pnlSiteMap.AutoScroll = true;
            this.pnlSiteMap.Controls.Add(this.btnTNA_RegPayMoney);
            this.pnlSiteMap.Controls.Add(this.btnTNA_SetEmployeeWork);
            this.pnlSiteMap.Controls.Add(this.btnTNA_RegWorkType);
            this.pnlSiteMap.Controls.Add(this.btnTNA_RegWorkShift);
            this.pnlSiteMap.Controls.Add(this.btnTNA_Wizard);
            this.pnlSiteMap.Controls.Add(this.btnMonitor);
            this.pnlSiteMap.Controls.Add(this.btnMeal_mealPay);
            this.pnlSiteMap.Controls.Add(this.btnTerminal);
            this.pnlSiteMap.Controls.Add(this.btnTNA_workState);
            this.pnlSiteMap.Controls.Add(this.btnEmployee);
            this.pnlSiteMap.Controls.Add(this.btnTNA_ModWorkSummary);
            this.pnlSiteMap.Controls.Add(this.btnVisitor);
            this.pnlSiteMap.Controls.Add(this.btnTNA_SendResult);
            this.pnlSiteMap.Controls.Add(this.btnBlacklist);
            this.pnlSiteMap.Controls.Add(this.btnAccess_wizard);
            this.pnlSiteMap.Controls.Add(this.btnAccess);
            this.pnlSiteMap.Controls.Add(this.btnAccess_sendTerminal);
            this.pnlSiteMap.Controls.Add(this.btnMap);
            this.pnlSiteMap.Controls.Add(this.btnTerminal_sendFile);
            this.pnlSiteMap.Controls.Add(this.btnTNA);
            this.pnlSiteMap.Controls.Add(this.btnMeal_regMealsCode);
            this.pnlSiteMap.Controls.Add(this.btnMeal);
            this.pnlSiteMap.Controls.Add(this.btnTNA_SearchPersonResult);
            this.pnlSiteMap.Controls.Add(this.btnTerminal_add);
            this.pnlSiteMap.Controls.Add(this.btnTNA_ProcWorkSummary);
            this.pnlSiteMap.Controls.Add(this.btnEmp_add);
            this.pnlSiteMap.Controls.Add(this.btnTNA_SearchPersonSummary);
            this.pnlSiteMap.Controls.Add(this.btnVisit_add);
            this.pnlSiteMap.Controls.Add(this.btnEmp_mobileIssueKey);
            this.pnlSiteMap.Controls.Add(this.btnBlacklist_del);
            this.pnlSiteMap.Controls.Add(this.btnEmp_searchType);
            this.pnlSiteMap.Controls.Add(this.btnAccess_addTimeZone);
            this.pnlSiteMap.Controls.Add(this.btnTerminal_setAdmin);
            this.pnlSiteMap.Controls.Add(this.btnTNA_specialShift);
            this.pnlSiteMap.Controls.Add(this.btnMeal_wizard);
            this.pnlSiteMap.Controls.Add(this.btnMeal_searchHistory);
            this.pnlSiteMap.Controls.Add(this.btnMeal_setCode);
            this.pnlSiteMap.Controls.Add(this.btnTerminal_del);
            this.pnlSiteMap.Controls.Add(this.btnTNA_SearchPeriodResult);
            this.pnlSiteMap.Controls.Add(this.btnEmp_del);
            this.pnlSiteMap.Controls.Add(this.btnTNA_exceptResult);
            this.pnlSiteMap.Controls.Add(this.btnVisit_del);
            this.pnlSiteMap.Controls.Add(this.btnTNA_SearchPeriodSummary);
            this.pnlSiteMap.Controls.Add(this.btnBlacklist_download);
            this.pnlSiteMap.Controls.Add(this.btnAccess_addGroup);
            this.pnlSiteMap.Controls.Add(this.btnAccess_addAccessTime);
            this.pnlSiteMap.Controls.Add(this.btnEmp_userMngr);
            this.pnlSiteMap.Controls.Add(this.btnMap_setTerminalLoc);
            this.pnlSiteMap.Controls.Add(this.btnTerminal_setOption);
            this.pnlSiteMap.Controls.Add(this.btnTNA_ProcEmpWork);
            this.pnlSiteMap.Controls.Add(this.btnMeal_searchPerson);
            this.pnlSiteMap.Controls.Add(this.btnMeal_searchDept);
            this.pnlSiteMap.Controls.Add(this.btnTNA_ModWorkResult);
            this.pnlSiteMap.Controls.Add(this.btnTerminal_sendFirm);
            this.pnlSiteMap.Controls.Add(this.btnMap_wizard);
            this.pnlSiteMap.Controls.Add(this.btnEmp_sendTerminal);
            this.pnlSiteMap.Controls.Add(this.btnMap_setMapLoc);
            this.pnlSiteMap.Controls.Add(this.btnVisit_searchType);
            this.pnlSiteMap.Controls.Add(this.btnAccess_addArea);
            this.pnlSiteMap.Location = new System.Drawing.Point(3, 53);
            this.pnlSiteMap.Name = "pnlSiteMap";
            this.pnlSiteMap.Size = new System.Drawing.Size(1005, 528);
            this.pnlSiteMap.TabIndex = 1;
            this.pnlSiteMap.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSiteMap_Paint);
            // 
            // btnTNA_RegPayMoney
            // 
            this.btnTNA_RegPayMoney.AutoSize = true;
            this.btnTNA_RegPayMoney.ForeColor = System.Drawing.Color.White;
            this.btnTNA_RegPayMoney.Location = new System.Drawing.Point(406, 671);
            this.btnTNA_RegPayMoney.Name = "btnTNA_RegPayMoney";
            this.btnTNA_RegPayMoney.Size = new System.Drawing.Size(103, 12);
            this.btnTNA_RegPayMoney.TabIndex = 6;
            this.btnTNA_RegPayMoney.TabStop = true;
            this.btnTNA_RegPayMoney.Text = "#근태 지급액 지정";
            this.btnTNA_RegPayMoney.TextColor = System.Drawing.Color.White;
            this.btnTNA_RegPayMoney.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_RegPayMoney.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_RegPayMoney.TextLength = 9F;
            this.btnTNA_RegPayMoney.Visible = false;
            this.btnTNA_RegPayMoney.Click += new System.EventHandler(this.btnTNA_RegPayMoney_Click);
            // 
            // pnlSearch
            // 
            this.pnlSearch.AutoScroll = true;
            this.pnlSearch.Location = new System.Drawing.Point(687, 17);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(278, 231);
            this.pnlSearch.TabIndex = 4;
            // 
            // btnTNA_SetEmployeeWork
            // 
            this.btnTNA_SetEmployeeWork.AutoSize = true;
            this.btnTNA_SetEmployeeWork.ForeColor = System.Drawing.Color.White;
            this.btnTNA_SetEmployeeWork.Location = new System.Drawing.Point(406, 649);
            this.btnTNA_SetEmployeeWork.Name = "btnTNA_SetEmployeeWork";
            this.btnTNA_SetEmployeeWork.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_SetEmployeeWork.TabIndex = 5;
            this.btnTNA_SetEmployeeWork.TabStop = true;
            this.btnTNA_SetEmployeeWork.Text = "#사원 근태 지정";
            this.btnTNA_SetEmployeeWork.TextColor = System.Drawing.Color.White;
            this.btnTNA_SetEmployeeWork.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_SetEmployeeWork.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_SetEmployeeWork.TextLength = 9F;
            this.btnTNA_SetEmployeeWork.Visible = false;
            this.btnTNA_SetEmployeeWork.Click += new System.EventHandler(this.btnTNA_SetEmployeeWork_Click);
            // 
            // btnTNA_RegWorkType
            // 
            this.btnTNA_RegWorkType.AutoSize = true;
            this.btnTNA_RegWorkType.ForeColor = System.Drawing.Color.White;
            this.btnTNA_RegWorkType.Location = new System.Drawing.Point(406, 628);
            this.btnTNA_RegWorkType.Name = "btnTNA_RegWorkType";
            this.btnTNA_RegWorkType.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_RegWorkType.TabIndex = 4;
            this.btnTNA_RegWorkType.TabStop = true;
            this.btnTNA_RegWorkType.Text = "#근태 형태 등록";
            this.btnTNA_RegWorkType.TextColor = System.Drawing.Color.White;
            this.btnTNA_RegWorkType.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_RegWorkType.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_RegWorkType.TextLength = 9F;
            this.btnTNA_RegWorkType.Visible = false;
            this.btnTNA_RegWorkType.Click += new System.EventHandler(this.btnTNA_RegWorkType_Click);
            // 
            // btnTNA_RegWorkShift
            // 
            this.btnTNA_RegWorkShift.AutoSize = true;
            this.btnTNA_RegWorkShift.ForeColor = System.Drawing.Color.White;
            this.btnTNA_RegWorkShift.Location = new System.Drawing.Point(406, 605);
            this.btnTNA_RegWorkShift.Name = "btnTNA_RegWorkShift";
            this.btnTNA_RegWorkShift.Size = new System.Drawing.Size(91, 12);
            this.btnTNA_RegWorkShift.TabIndex = 3;
            this.btnTNA_RegWorkShift.TabStop = true;
            this.btnTNA_RegWorkShift.Text = "#근태 시간 등록";
            this.btnTNA_RegWorkShift.TextColor = System.Drawing.Color.White;
            this.btnTNA_RegWorkShift.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_RegWorkShift.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_RegWorkShift.TextLength = 9F;
            this.btnTNA_RegWorkShift.Visible = false;
            this.btnTNA_RegWorkShift.Click += new System.EventHandler(this.btnTNA_RegWorkShift_Click);
            // 
            // btnTNA_Wizard
            // 
            this.btnTNA_Wizard.AutoSize = true;
            this.btnTNA_Wizard.ForeColor = System.Drawing.Color.White;
            this.btnTNA_Wizard.Location = new System.Drawing.Point(406, 581);
            this.btnTNA_Wizard.Name = "btnTNA_Wizard";
            this.btnTNA_Wizard.Size = new System.Drawing.Size(47, 12);
            this.btnTNA_Wizard.TabIndex = 2;
            this.btnTNA_Wizard.TabStop = true;
            this.btnTNA_Wizard.Text = "#마법사";
            this.btnTNA_Wizard.TextColor = System.Drawing.Color.White;
            this.btnTNA_Wizard.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnTNA_Wizard.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnTNA_Wizard.TextLength = 9F;
            this.btnTNA_Wizard.Visible = false;
            this.btnTNA_Wizard.Click += new System.EventHandler(this.btnTNA_Wizard_Click);
            // 
            // btnAccess_wizard
            // 
            this.btnAccess_wizard.AutoSize = true;
            this.btnAccess_wizard.ForeColor = System.Drawing.Color.White;
            this.btnAccess_wizard.Location = new System.Drawing.Point(37, 414);
            this.btnAccess_wizard.Name = "btnAccess_wizard";
            this.btnAccess_wizard.Size = new System.Drawing.Size(75, 12);
            this.btnAccess_wizard.TabIndex = 0;
            this.btnAccess_wizard.TabStop = true;
            this.btnAccess_wizard.Text = "#설정 마법사";
            this.btnAccess_wizard.TextColor = System.Drawing.Color.White;
            this.btnAccess_wizard.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnAccess_wizard.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnAccess_wizard.TextLength = 9F;
            this.btnAccess_wizard.Click += new System.EventHandler(this.btnAccess_wizard_Click);
            // 
            // btnEmp_mobileIssueKey
            // 
            this.btnEmp_mobileIssueKey.AutoSize = true;
            this.btnEmp_mobileIssueKey.ForeColor = System.Drawing.Color.White;
            this.btnEmp_mobileIssueKey.Location = new System.Drawing.Point(406, 175);
            this.btnEmp_mobileIssueKey.Name = "btnEmp_mobileIssueKey";
            this.btnEmp_mobileIssueKey.Size = new System.Drawing.Size(87, 12);
            this.btnEmp_mobileIssueKey.TabIndex = 0;
            this.btnEmp_mobileIssueKey.TabStop = true;
            this.btnEmp_mobileIssueKey.Text = "#모바일키 관리";
            this.btnEmp_mobileIssueKey.TextColor = System.Drawing.Color.White;
            this.btnEmp_mobileIssueKey.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnEmp_mobileIssueKey.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnEmp_mobileIssueKey.TextLength = 9F;
            this.btnEmp_mobileIssueKey.Click += new System.EventHandler(this.btnEmp_mobileKeyIssueMgr_Click);
            // 
            // btnMeal_wizard
            // 
            this.btnMeal_wizard.AutoSize = true;
            this.btnMeal_wizard.ForeColor = System.Drawing.Color.White;
            this.btnMeal_wizard.Location = new System.Drawing.Point(603, 366);
            this.btnMeal_wizard.Name = "btnMeal_wizard";
            this.btnMeal_wizard.Size = new System.Drawing.Size(75, 12);
            this.btnMeal_wizard.TabIndex = 0;
            this.btnMeal_wizard.TabStop = true;
            this.btnMeal_wizard.Text = "#설정 마법사";
            this.btnMeal_wizard.TextColor = System.Drawing.Color.White;
            this.btnMeal_wizard.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMeal_wizard.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMeal_wizard.TextLength = 9F;
            this.btnMeal_wizard.Click += new System.EventHandler(this.btnMeal_wizard_Click);
            // 
            // btnMap_wizard
            // 
            this.btnMap_wizard.AutoSize = true;
            this.btnMap_wizard.ForeColor = System.Drawing.Color.White;
            this.btnMap_wizard.Location = new System.Drawing.Point(230, 342);
            this.btnMap_wizard.Name = "btnMap_wizard";
            this.btnMap_wizard.Size = new System.Drawing.Size(75, 12);
            this.btnMap_wizard.TabIndex = 0;
            this.btnMap_wizard.TabStop = true;
            this.btnMap_wizard.Text = "#설정 마법사";
            this.btnMap_wizard.TextColor = System.Drawing.Color.White;
            this.btnMap_wizard.TextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(115)))), ((int)(((byte)(181)))));
            this.btnMap_wizard.TextEnterColor = System.Drawing.Color.DarkCyan;
            this.btnMap_wizard.TextLength = 9F;
            this.btnMap_wizard.Click += new System.EventHandler(this.btnMap_setMapLoc_Click);
            // 
            // ucSiteMapView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucSiteMapView";
            this.Size = new System.Drawing.Size(1017, 644);
            this.Resize += new System.EventHandler(this.ucSiteMapView_Resize);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnShwoSlideMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHome)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEnter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.pnlSiteMap.ResumeLayout(false);
            this.pnlSiteMap.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private LabelEx btnTerminal;
        private LabelEx btnMonitor;
        private LabelEx btnEmployee;
        private LabelEx btnEmp_add;
        private LabelEx btnTerminal_add;
        private LabelEx btnTerminal_del;
        private LabelEx btnEmp_del;
        private LabelEx btnTerminal_sendFirm;
        private LabelEx btnEmp_sendTerminal;
        private LabelEx btnTerminal_setOption;
        private LabelEx btnEmp_userMngr;
        private LabelEx btnTerminal_setAdmin;
        private LabelEx btnEmp_searchType;
        private LabelEx btnVisitor;
        private LabelEx btnVisit_add;
        private LabelEx btnVisit_del;
        private LabelEx btnVisit_searchType;
        private LabelEx btnBlacklist;
        private LabelEx btnBlacklist_del;
        private LabelEx btnBlacklist_download;
        private LabelEx btnAccess;
        private LabelEx btnAccess_addTimeZone;
        private LabelEx btnAccess_addAccessTime;
        private LabelEx btnAccess_addArea;
        private LabelEx btnAccess_addGroup;
        private LabelEx btnAccess_sendTerminal;
        private LabelEx btnMap;
        private LabelEx btnMap_setTerminalLoc;
        private LabelEx btnMap_setMapLoc;
        private LabelEx btnTNA;
        private LabelEx btnTNA_specialShift;
        private LabelEx btnTNA_ProcEmpWork;
        private LabelEx btnTNA_ModWorkResult;
        private LabelEx btnTNA_SearchPeriodResult;
        private LabelEx btnTNA_SearchPersonResult;
        private LabelEx btnTNA_workState;
        private LabelEx btnTNA_exceptResult;
        private LabelEx btnTNA_ProcWorkSummary;
        private LabelEx btnTNA_ModWorkSummary;
        private LabelEx btnTNA_SearchPeriodSummary;
        private LabelEx btnTNA_SearchPersonSummary;
        private LabelEx btnTNA_SendResult;
        private LabelEx btnMeal;
        private LabelEx btnMeal_searchHistory;
        private LabelEx btnMeal_searchDept;
        private LabelEx btnMeal_searchPerson;
        private LabelEx btnMeal_setCode;
        private LabelEx btnMeal_regMealsCode;
        private LabelEx btnMeal_mealPay;
        private System.Windows.Forms.Panel pnlTop;
        private PictureBoxEx btnHome;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlSiteMap;
        private LabelEx btnTerminal_sendFile;
        private TextBoxEx txtSearch;
        private System.Windows.Forms.PictureBox picSearch;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Label lblTitle;
        private PictureBoxEx btnShwoSlideMenu;
        private System.Windows.Forms.PictureBox picEnter;
        private LabelEx btnTNA_Wizard;
        private LabelEx btnAccess_wizard;
        private LabelEx btnTNA_SetEmployeeWork;
        private LabelEx btnTNA_RegWorkType;
        private LabelEx btnTNA_RegWorkShift;
        private LabelEx btnTNA_RegPayMoney;
        private LabelEx btnEmp_mobileIssueKey;
        private LabelEx btnMeal_wizard;
        private LabelEx btnMap_wizard;
    }
}
