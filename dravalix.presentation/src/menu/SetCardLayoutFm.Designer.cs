namespace dravalix.presentation.view.menu
{
    partial class SetCardLayoutFm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grbCardInfo = new System.Windows.Forms.GroupBox();
            this.rdbType1 = new System.Windows.Forms.RadioButton();
            this.rdbType0 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCardSector = new System.Windows.Forms.Label();
            this.lblCardType = new System.Windows.Forms.Label();
            this.lblCardCapacity = new System.Windows.Forms.Label();
            this.txtCardSector = new dravalix.controls.TextBoxEx();
            this.cbbCardCapacity = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_data = new System.Windows.Forms.TabPage();
            this.grbDT_SectorInfo = new System.Windows.Forms.GroupBox();
            this.lsvData = new System.Windows.Forms.ListView();
            this.col_dataSector = new System.Windows.Forms.ColumnHeader();
            this.col_dataBlock = new System.Windows.Forms.ColumnHeader();
            this.col_dataStart = new System.Windows.Forms.ColumnHeader();
            this.col_dataLength = new System.Windows.Forms.ColumnHeader();
            this.col_dataKeyType = new System.Windows.Forms.ColumnHeader();
            this.col_dataKeyValue = new System.Windows.Forms.ColumnHeader();
            this.col_dataAIDCode = new System.Windows.Forms.ColumnHeader();
            this.btnDT_Init = new dravalix.controls.AeroButton();
            this.btnDT_Delete = new dravalix.controls.AeroButton();
            this.btnDT_Add = new dravalix.controls.AeroButton();
            this.lblDT_AppCode = new System.Windows.Forms.Label();
            this.lblDT_CardSize = new System.Windows.Forms.Label();
            this.txtDT_CardDataSize = new System.Windows.Forms.Label();
            this.rdbDT_KeyType1 = new System.Windows.Forms.RadioButton();
            this.rdbDT_KeyType0 = new System.Windows.Forms.RadioButton();
            this.txtDT_DataLength = new System.Windows.Forms.TextBox();
            this.txtDT_KeyValue6 = new System.Windows.Forms.TextBox();
            this.txtDT_KeyValue5 = new System.Windows.Forms.TextBox();
            this.txtDT_KeyValue4 = new System.Windows.Forms.TextBox();
            this.txtDT_KeyValue3 = new System.Windows.Forms.TextBox();
            this.txtDT_AidCode2 = new System.Windows.Forms.TextBox();
            this.txtDT_KeyValue2 = new System.Windows.Forms.TextBox();
            this.txtDT_AidCode1 = new System.Windows.Forms.TextBox();
            this.txtDT_KeyValue1 = new System.Windows.Forms.TextBox();
            this.txtDT_DataStart = new System.Windows.Forms.TextBox();
            this.cbbDT_Block = new System.Windows.Forms.ComboBox();
            this.cbbDT_Sector = new System.Windows.Forms.ComboBox();
            this.lblDT_DataLength = new System.Windows.Forms.Label();
            this.lblDT_Block = new System.Windows.Forms.Label();
            this.lblDT_KeyValue = new System.Windows.Forms.Label();
            this.lblDT_KeyType = new System.Windows.Forms.Label();
            this.lblDT_DataStart = new System.Windows.Forms.Label();
            this.lblDT_Sector = new System.Windows.Forms.Label();
            this.grbDT_SerialType = new System.Windows.Forms.GroupBox();
            this.rdbDT_SerialType3 = new System.Windows.Forms.RadioButton();
            this.rdbDT_SerialType2 = new System.Windows.Forms.RadioButton();
            this.rdbDT_SerialType1 = new System.Windows.Forms.RadioButton();
            this.rdbDT_SerialType0 = new System.Windows.Forms.RadioButton();
            this.grbDT_ReadType = new System.Windows.Forms.GroupBox();
            this.rdbDT_ReadType2 = new System.Windows.Forms.RadioButton();
            this.rdbDT_ReadType1 = new System.Windows.Forms.RadioButton();
            this.rdbDT_ReadType0 = new System.Windows.Forms.RadioButton();
            this.tab_fingerprint = new System.Windows.Forms.TabPage();
            this.grbFP_SectorInfo = new System.Windows.Forms.GroupBox();
            this.lsvFP = new System.Windows.Forms.ListView();
            this.col_sector = new System.Windows.Forms.ColumnHeader();
            this.col_keytype = new System.Windows.Forms.ColumnHeader();
            this.col_keyvalue = new System.Windows.Forms.ColumnHeader();
            this.btnFP_Init = new dravalix.controls.AeroButton();
            this.btnFP_Delete = new dravalix.controls.AeroButton();
            this.btnFP_Add = new dravalix.controls.AeroButton();
            this.lblFP_KeyValue = new System.Windows.Forms.Label();
            this.lblFP_KeyType = new System.Windows.Forms.Label();
            this.lblFP_SectorNum = new System.Windows.Forms.Label();
            this.txtFP_KeyValue6 = new System.Windows.Forms.TextBox();
            this.txtFP_KeyValue5 = new System.Windows.Forms.TextBox();
            this.txtFP_KeyValue4 = new System.Windows.Forms.TextBox();
            this.txtFP_KeyValue3 = new System.Windows.Forms.TextBox();
            this.txtFP_KeyValue2 = new System.Windows.Forms.TextBox();
            this.txtFP_KeyValue1 = new System.Windows.Forms.TextBox();
            this.rdbFP_KeyType1 = new System.Windows.Forms.RadioButton();
            this.rdbFP_KeyType0 = new System.Windows.Forms.RadioButton();
            this.cbbFP_SectorNum = new System.Windows.Forms.ComboBox();
            this.grbFPInfo = new System.Windows.Forms.GroupBox();
            this.lblFP_TemplateCount = new System.Windows.Forms.Label();
            this.txtFP_SectorCount = new System.Windows.Forms.Label();
            this.lblFP_SectorCount = new System.Windows.Forms.Label();
            this.lblFP_MinSector = new System.Windows.Forms.Label();
            this.lblFP_TemplateSize = new System.Windows.Forms.Label();
            this.txtFP_MinSector = new System.Windows.Forms.TextBox();
            this.cbbFP_TemplateCount = new System.Windows.Forms.ComboBox();
            this.cbbFP_TemplateSize = new System.Windows.Forms.ComboBox();
            this.btnApply = new dravalix.controls.ColorButton();
            this.btnClose = new dravalix.controls.ColorButton();
            this.btnSendToTerminal = new dravalix.controls.ColorButton();
            this.grbCardInfo.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_data.SuspendLayout();
            this.grbDT_SectorInfo.SuspendLayout();
            this.grbDT_SerialType.SuspendLayout();
            this.grbDT_ReadType.SuspendLayout();
            this.tab_fingerprint.SuspendLayout();
            this.grbFP_SectorInfo.SuspendLayout();
            this.grbFPInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbCardInfo
            // 
            this.grbCardInfo.Controls.Add(this.rdbType1);
            this.grbCardInfo.Controls.Add(this.rdbType0);
            this.grbCardInfo.Controls.Add(this.label1);
            this.grbCardInfo.Controls.Add(this.lblCardSector);
            this.grbCardInfo.Controls.Add(this.lblCardType);
            this.grbCardInfo.Controls.Add(this.lblCardCapacity);
            this.grbCardInfo.Controls.Add(this.txtCardSector);
            this.grbCardInfo.Controls.Add(this.cbbCardCapacity);
            this.grbCardInfo.Location = new System.Drawing.Point(40, 125);
            this.grbCardInfo.Name = "grbCardInfo";
            this.grbCardInfo.Size = new System.Drawing.Size(529, 74);
            this.grbCardInfo.TabIndex = 8;
            this.grbCardInfo.TabStop = false;
            this.grbCardInfo.Text = "#카드 정보";
            // 
            // rdbType1
            // 
            this.rdbType1.AutoSize = true;
            this.rdbType1.Location = new System.Drawing.Point(239, 48);
            this.rdbType1.Name = "rdbType1";
            this.rdbType1.Size = new System.Drawing.Size(81, 16);
            this.rdbType1.TabIndex = 4;
            this.rdbType1.TabStop = true;
            this.rdbType1.Text = "#지문 카드";
            this.rdbType1.UseVisualStyleBackColor = true;
            this.rdbType1.CheckedChanged += new System.EventHandler(this.rdbType1_CheckedChanged);
            // 
            // rdbType0
            // 
            this.rdbType0.AutoSize = true;
            this.rdbType0.Location = new System.Drawing.Point(130, 48);
            this.rdbType0.Name = "rdbType0";
            this.rdbType0.Size = new System.Drawing.Size(81, 16);
            this.rdbType0.TabIndex = 3;
            this.rdbType0.TabStop = true;
            this.rdbType0.Text = "#일반 카드";
            this.rdbType0.UseVisualStyleBackColor = true;
            this.rdbType0.CheckedChanged += new System.EventHandler(this.rdbType0_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(436, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "ea";
            // 
            // lblCardSector
            // 
            this.lblCardSector.AutoSize = true;
            this.lblCardSector.Location = new System.Drawing.Point(234, 23);
            this.lblCardSector.Name = "lblCardSector";
            this.lblCardSector.Size = new System.Drawing.Size(79, 12);
            this.lblCardSector.TabIndex = 2;
            this.lblCardSector.Text = "#카드 섹터 수";
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Location = new System.Drawing.Point(15, 50);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(103, 12);
            this.lblCardType.TabIndex = 2;
            this.lblCardType.Text = "#설정할 카드 종류";
            // 
            // lblCardCapacity
            // 
            this.lblCardCapacity.AutoSize = true;
            this.lblCardCapacity.Location = new System.Drawing.Point(15, 23);
            this.lblCardCapacity.Name = "lblCardCapacity";
            this.lblCardCapacity.Size = new System.Drawing.Size(91, 12);
            this.lblCardCapacity.TabIndex = 2;
            this.lblCardCapacity.Text = "#카드 용량 선택";
            // 
            // txtCardSector
            // 
            this.txtCardSector.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.All;
            this.txtCardSector.ExceptChar = null;
            this.txtCardSector.Location = new System.Drawing.Point(330, 20);
            this.txtCardSector.Name = "txtCardSector";
            this.txtCardSector.ReadOnly = true;
            this.txtCardSector.Size = new System.Drawing.Size(100, 21);
            this.txtCardSector.TabIndex = 1;
            this.txtCardSector.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtCardSector.WaterMarkContensText = "";
            // 
            // cbbCardCapacity
            // 
            this.cbbCardCapacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbCardCapacity.FormattingEnabled = true;
            this.cbbCardCapacity.Location = new System.Drawing.Point(112, 20);
            this.cbbCardCapacity.Name = "cbbCardCapacity";
            this.cbbCardCapacity.Size = new System.Drawing.Size(116, 20);
            this.cbbCardCapacity.TabIndex = 0;
            this.cbbCardCapacity.SelectedIndexChanged += new System.EventHandler(this.cbbCardCapacity_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_data);
            this.tabControl1.Controls.Add(this.tab_fingerprint);
            this.tabControl1.Location = new System.Drawing.Point(40, 205);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(529, 475);
            this.tabControl1.TabIndex = 9;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_data
            // 
            this.tab_data.Controls.Add(this.grbDT_SectorInfo);
            this.tab_data.Controls.Add(this.grbDT_SerialType);
            this.tab_data.Controls.Add(this.grbDT_ReadType);
            this.tab_data.Location = new System.Drawing.Point(4, 22);
            this.tab_data.Name = "tab_data";
            this.tab_data.Padding = new System.Windows.Forms.Padding(3);
            this.tab_data.Size = new System.Drawing.Size(521, 449);
            this.tab_data.TabIndex = 0;
            this.tab_data.Text = "#일반 카드";
            this.tab_data.UseVisualStyleBackColor = true;
            // 
            // grbDT_SectorInfo
            // 
            this.grbDT_SectorInfo.Controls.Add(this.lsvData);
            this.grbDT_SectorInfo.Controls.Add(this.btnDT_Init);
            this.grbDT_SectorInfo.Controls.Add(this.btnDT_Delete);
            this.grbDT_SectorInfo.Controls.Add(this.btnDT_Add);
            this.grbDT_SectorInfo.Controls.Add(this.lblDT_AppCode);
            this.grbDT_SectorInfo.Controls.Add(this.lblDT_CardSize);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_CardDataSize);
            this.grbDT_SectorInfo.Controls.Add(this.rdbDT_KeyType1);
            this.grbDT_SectorInfo.Controls.Add(this.rdbDT_KeyType0);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_DataLength);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_KeyValue6);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_KeyValue5);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_KeyValue4);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_KeyValue3);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_AidCode2);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_KeyValue2);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_AidCode1);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_KeyValue1);
            this.grbDT_SectorInfo.Controls.Add(this.txtDT_DataStart);
            this.grbDT_SectorInfo.Controls.Add(this.cbbDT_Block);
            this.grbDT_SectorInfo.Controls.Add(this.cbbDT_Sector);
            this.grbDT_SectorInfo.Controls.Add(this.lblDT_DataLength);
            this.grbDT_SectorInfo.Controls.Add(this.lblDT_Block);
            this.grbDT_SectorInfo.Controls.Add(this.lblDT_KeyValue);
            this.grbDT_SectorInfo.Controls.Add(this.lblDT_KeyType);
            this.grbDT_SectorInfo.Controls.Add(this.lblDT_DataStart);
            this.grbDT_SectorInfo.Controls.Add(this.lblDT_Sector);
            this.grbDT_SectorInfo.Location = new System.Drawing.Point(3, 119);
            this.grbDT_SectorInfo.Name = "grbDT_SectorInfo";
            this.grbDT_SectorInfo.Size = new System.Drawing.Size(510, 325);
            this.grbDT_SectorInfo.TabIndex = 2;
            this.grbDT_SectorInfo.TabStop = false;
            this.grbDT_SectorInfo.Text = "#섹터 정보";
            // 
            // lsvData
            // 
            this.lsvData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_dataSector,
            this.col_dataBlock,
            this.col_dataStart,
            this.col_dataLength,
            this.col_dataKeyType,
            this.col_dataKeyValue,
            this.col_dataAIDCode});
            this.lsvData.FullRowSelect = true;
            this.lsvData.GridLines = true;
            this.lsvData.Location = new System.Drawing.Point(6, 174);
            this.lsvData.MultiSelect = false;
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(493, 145);
            this.lsvData.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lsvData.TabIndex = 6;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = System.Windows.Forms.View.Details;
            this.lsvData.SelectedIndexChanged += new System.EventHandler(this.lsvData_SelectedIndexChanged);
            // 
            // col_dataSector
            // 
            this.col_dataSector.Text = "#섹터";
            this.col_dataSector.Width = 48;
            // 
            // col_dataBlock
            // 
            this.col_dataBlock.Text = "#블록";
            this.col_dataBlock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_dataBlock.Width = 54;
            // 
            // col_dataStart
            // 
            this.col_dataStart.Text = "#시작";
            this.col_dataStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_dataStart.Width = 66;
            // 
            // col_dataLength
            // 
            this.col_dataLength.Text = "#길이";
            this.col_dataLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_dataLength.Width = 80;
            // 
            // col_dataKeyType
            // 
            this.col_dataKeyType.Text = "#키타입";
            this.col_dataKeyType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_dataKeyType.Width = 80;
            // 
            // col_dataKeyValue
            // 
            this.col_dataKeyValue.Text = "#사이트키";
            this.col_dataKeyValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_dataKeyValue.Width = 80;
            // 
            // col_dataAIDCode
            // 
            this.col_dataAIDCode.Text = "AID Code";
            this.col_dataAIDCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.col_dataAIDCode.Width = 80;
            // 
            // btnDT_Init
            // 
            this.btnDT_Init.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.btnDT_Init.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnDT_Init.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDT_Init.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDT_Init.Location = new System.Drawing.Point(424, 81);
            this.btnDT_Init.Name = "btnDT_Init";
            this.btnDT_Init.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnDT_Init.ShineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDT_Init.Size = new System.Drawing.Size(75, 23);
            this.btnDT_Init.TabIndex = 5;
            this.btnDT_Init.Text = "#초기화";
            this.btnDT_Init.Click += new System.EventHandler(this.btnDT_Init_Click);
            // 
            // btnDT_Delete
            // 
            this.btnDT_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.btnDT_Delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnDT_Delete.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDT_Delete.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDT_Delete.Location = new System.Drawing.Point(424, 52);
            this.btnDT_Delete.Name = "btnDT_Delete";
            this.btnDT_Delete.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnDT_Delete.ShineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDT_Delete.Size = new System.Drawing.Size(75, 23);
            this.btnDT_Delete.TabIndex = 5;
            this.btnDT_Delete.Text = "#삭제";
            this.btnDT_Delete.Click += new System.EventHandler(this.btnDT_Delete_Click);
            // 
            // btnDT_Add
            // 
            this.btnDT_Add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.btnDT_Add.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnDT_Add.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDT_Add.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDT_Add.Location = new System.Drawing.Point(424, 23);
            this.btnDT_Add.Name = "btnDT_Add";
            this.btnDT_Add.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnDT_Add.ShineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnDT_Add.Size = new System.Drawing.Size(75, 23);
            this.btnDT_Add.TabIndex = 5;
            this.btnDT_Add.Text = "#추가";
            this.btnDT_Add.Click += new System.EventHandler(this.btnDT_Add_Click);
            // 
            // lblDT_AppCode
            // 
            this.lblDT_AppCode.AutoSize = true;
            this.lblDT_AppCode.Location = new System.Drawing.Point(8, 150);
            this.lblDT_AppCode.Name = "lblDT_AppCode";
            this.lblDT_AppCode.Size = new System.Drawing.Size(64, 12);
            this.lblDT_AppCode.TabIndex = 4;
            this.lblDT_AppCode.Text = "#AID Code";
            // 
            // lblDT_CardSize
            // 
            this.lblDT_CardSize.AutoSize = true;
            this.lblDT_CardSize.Location = new System.Drawing.Point(8, 126);
            this.lblDT_CardSize.Name = "lblDT_CardSize";
            this.lblDT_CardSize.Size = new System.Drawing.Size(143, 12);
            this.lblDT_CardSize.TabIndex = 4;
            this.lblDT_CardSize.Text = "#조합한 카드 데이타 크기";
            // 
            // txtDT_CardDataSize
            // 
            this.txtDT_CardDataSize.AutoSize = true;
            this.txtDT_CardDataSize.Location = new System.Drawing.Point(201, 126);
            this.txtDT_CardDataSize.Name = "txtDT_CardDataSize";
            this.txtDT_CardDataSize.Size = new System.Drawing.Size(17, 12);
            this.txtDT_CardDataSize.TabIndex = 4;
            this.txtDT_CardDataSize.Text = "#0";
            // 
            // rdbDT_KeyType1
            // 
            this.rdbDT_KeyType1.AutoSize = true;
            this.rdbDT_KeyType1.Location = new System.Drawing.Point(203, 74);
            this.rdbDT_KeyType1.Name = "rdbDT_KeyType1";
            this.rdbDT_KeyType1.Size = new System.Drawing.Size(59, 16);
            this.rdbDT_KeyType1.TabIndex = 13;
            this.rdbDT_KeyType1.TabStop = true;
            this.rdbDT_KeyType1.Text = "KEY B";
            this.rdbDT_KeyType1.UseVisualStyleBackColor = true;
            // 
            // rdbDT_KeyType0
            // 
            this.rdbDT_KeyType0.AutoSize = true;
            this.rdbDT_KeyType0.Location = new System.Drawing.Point(86, 74);
            this.rdbDT_KeyType0.Name = "rdbDT_KeyType0";
            this.rdbDT_KeyType0.Size = new System.Drawing.Size(59, 16);
            this.rdbDT_KeyType0.TabIndex = 12;
            this.rdbDT_KeyType0.TabStop = true;
            this.rdbDT_KeyType0.Text = "KEY A";
            this.rdbDT_KeyType0.UseVisualStyleBackColor = true;
            // 
            // txtDT_DataLength
            // 
            this.txtDT_DataLength.Location = new System.Drawing.Point(306, 47);
            this.txtDT_DataLength.Name = "txtDT_DataLength";
            this.txtDT_DataLength.Size = new System.Drawing.Size(61, 21);
            this.txtDT_DataLength.TabIndex = 11;
            // 
            // txtDT_KeyValue6
            // 
            this.txtDT_KeyValue6.Location = new System.Drawing.Point(301, 96);
            this.txtDT_KeyValue6.MaxLength = 2;
            this.txtDT_KeyValue6.Name = "txtDT_KeyValue6";
            this.txtDT_KeyValue6.Size = new System.Drawing.Size(37, 21);
            this.txtDT_KeyValue6.TabIndex = 19;
            // 
            // txtDT_KeyValue5
            // 
            this.txtDT_KeyValue5.Location = new System.Drawing.Point(258, 96);
            this.txtDT_KeyValue5.MaxLength = 2;
            this.txtDT_KeyValue5.Name = "txtDT_KeyValue5";
            this.txtDT_KeyValue5.Size = new System.Drawing.Size(37, 21);
            this.txtDT_KeyValue5.TabIndex = 18;
            // 
            // txtDT_KeyValue4
            // 
            this.txtDT_KeyValue4.Location = new System.Drawing.Point(215, 96);
            this.txtDT_KeyValue4.MaxLength = 2;
            this.txtDT_KeyValue4.Name = "txtDT_KeyValue4";
            this.txtDT_KeyValue4.Size = new System.Drawing.Size(37, 21);
            this.txtDT_KeyValue4.TabIndex = 17;
            // 
            // txtDT_KeyValue3
            // 
            this.txtDT_KeyValue3.Location = new System.Drawing.Point(172, 96);
            this.txtDT_KeyValue3.MaxLength = 2;
            this.txtDT_KeyValue3.Name = "txtDT_KeyValue3";
            this.txtDT_KeyValue3.Size = new System.Drawing.Size(37, 21);
            this.txtDT_KeyValue3.TabIndex = 16;
            // 
            // txtDT_AidCode2
            // 
            this.txtDT_AidCode2.Location = new System.Drawing.Point(129, 147);
            this.txtDT_AidCode2.Name = "txtDT_AidCode2";
            this.txtDT_AidCode2.Size = new System.Drawing.Size(37, 21);
            this.txtDT_AidCode2.TabIndex = 21;
            // 
            // txtDT_KeyValue2
            // 
            this.txtDT_KeyValue2.Location = new System.Drawing.Point(129, 96);
            this.txtDT_KeyValue2.MaxLength = 2;
            this.txtDT_KeyValue2.Name = "txtDT_KeyValue2";
            this.txtDT_KeyValue2.Size = new System.Drawing.Size(37, 21);
            this.txtDT_KeyValue2.TabIndex = 15;
            // 
            // txtDT_AidCode1
            // 
            this.txtDT_AidCode1.Location = new System.Drawing.Point(86, 147);
            this.txtDT_AidCode1.Name = "txtDT_AidCode1";
            this.txtDT_AidCode1.Size = new System.Drawing.Size(37, 21);
            this.txtDT_AidCode1.TabIndex = 20;
            // 
            // txtDT_KeyValue1
            // 
            this.txtDT_KeyValue1.Location = new System.Drawing.Point(86, 96);
            this.txtDT_KeyValue1.MaxLength = 2;
            this.txtDT_KeyValue1.Name = "txtDT_KeyValue1";
            this.txtDT_KeyValue1.Size = new System.Drawing.Size(37, 21);
            this.txtDT_KeyValue1.TabIndex = 14;
            // 
            // txtDT_DataStart
            // 
            this.txtDT_DataStart.Location = new System.Drawing.Point(86, 47);
            this.txtDT_DataStart.Name = "txtDT_DataStart";
            this.txtDT_DataStart.Size = new System.Drawing.Size(61, 21);
            this.txtDT_DataStart.TabIndex = 10;
            this.txtDT_DataStart.Text = "10";
            // 
            // cbbDT_Block
            // 
            this.cbbDT_Block.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDT_Block.FormattingEnabled = true;
            this.cbbDT_Block.Location = new System.Drawing.Point(306, 20);
            this.cbbDT_Block.Name = "cbbDT_Block";
            this.cbbDT_Block.Size = new System.Drawing.Size(61, 20);
            this.cbbDT_Block.TabIndex = 9;
            // 
            // cbbDT_Sector
            // 
            this.cbbDT_Sector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDT_Sector.FormattingEnabled = true;
            this.cbbDT_Sector.Location = new System.Drawing.Point(86, 20);
            this.cbbDT_Sector.Name = "cbbDT_Sector";
            this.cbbDT_Sector.Size = new System.Drawing.Size(61, 20);
            this.cbbDT_Sector.TabIndex = 8;
            this.cbbDT_Sector.SelectedIndexChanged += new System.EventHandler(this.cbbDT_Sector_SelectedIndexChanged);
            // 
            // lblDT_DataLength
            // 
            this.lblDT_DataLength.AutoSize = true;
            this.lblDT_DataLength.Location = new System.Drawing.Point(201, 50);
            this.lblDT_DataLength.Name = "lblDT_DataLength";
            this.lblDT_DataLength.Size = new System.Drawing.Size(35, 12);
            this.lblDT_DataLength.TabIndex = 0;
            this.lblDT_DataLength.Text = "#길이";
            // 
            // lblDT_Block
            // 
            this.lblDT_Block.AutoSize = true;
            this.lblDT_Block.Location = new System.Drawing.Point(201, 23);
            this.lblDT_Block.Name = "lblDT_Block";
            this.lblDT_Block.Size = new System.Drawing.Size(35, 12);
            this.lblDT_Block.TabIndex = 0;
            this.lblDT_Block.Text = "#블록";
            // 
            // lblDT_KeyValue
            // 
            this.lblDT_KeyValue.AutoSize = true;
            this.lblDT_KeyValue.Location = new System.Drawing.Point(8, 99);
            this.lblDT_KeyValue.Name = "lblDT_KeyValue";
            this.lblDT_KeyValue.Size = new System.Drawing.Size(59, 12);
            this.lblDT_KeyValue.TabIndex = 0;
            this.lblDT_KeyValue.Text = "#사이드키";
            // 
            // lblDT_KeyType
            // 
            this.lblDT_KeyType.AutoSize = true;
            this.lblDT_KeyType.Location = new System.Drawing.Point(8, 76);
            this.lblDT_KeyType.Name = "lblDT_KeyType";
            this.lblDT_KeyType.Size = new System.Drawing.Size(47, 12);
            this.lblDT_KeyType.TabIndex = 0;
            this.lblDT_KeyType.Text = "#키타입";
            // 
            // lblDT_DataStart
            // 
            this.lblDT_DataStart.AutoSize = true;
            this.lblDT_DataStart.Location = new System.Drawing.Point(8, 50);
            this.lblDT_DataStart.Name = "lblDT_DataStart";
            this.lblDT_DataStart.Size = new System.Drawing.Size(35, 12);
            this.lblDT_DataStart.TabIndex = 0;
            this.lblDT_DataStart.Text = "#시작";
            // 
            // lblDT_Sector
            // 
            this.lblDT_Sector.AutoSize = true;
            this.lblDT_Sector.Location = new System.Drawing.Point(8, 23);
            this.lblDT_Sector.Name = "lblDT_Sector";
            this.lblDT_Sector.Size = new System.Drawing.Size(35, 12);
            this.lblDT_Sector.TabIndex = 0;
            this.lblDT_Sector.Text = "#섹터";
            // 
            // grbDT_SerialType
            // 
            this.grbDT_SerialType.Controls.Add(this.rdbDT_SerialType3);
            this.grbDT_SerialType.Controls.Add(this.rdbDT_SerialType2);
            this.grbDT_SerialType.Controls.Add(this.rdbDT_SerialType1);
            this.grbDT_SerialType.Controls.Add(this.rdbDT_SerialType0);
            this.grbDT_SerialType.Location = new System.Drawing.Point(3, 61);
            this.grbDT_SerialType.Name = "grbDT_SerialType";
            this.grbDT_SerialType.Size = new System.Drawing.Size(510, 52);
            this.grbDT_SerialType.TabIndex = 1;
            this.grbDT_SerialType.TabStop = false;
            this.grbDT_SerialType.Text = "#시리얼 번호 형식";
            // 
            // rdbDT_SerialType3
            // 
            this.rdbDT_SerialType3.AutoSize = true;
            this.rdbDT_SerialType3.Location = new System.Drawing.Point(391, 20);
            this.rdbDT_SerialType3.Name = "rdbDT_SerialType3";
            this.rdbDT_SerialType3.Size = new System.Drawing.Size(89, 16);
            this.rdbDT_SerialType3.TabIndex = 7;
            this.rdbDT_SerialType3.TabStop = true;
            this.rdbDT_SerialType3.Text = "3.5 Decimal";
            this.rdbDT_SerialType3.UseVisualStyleBackColor = true;
            // 
            // rdbDT_SerialType2
            // 
            this.rdbDT_SerialType2.AutoSize = true;
            this.rdbDT_SerialType2.Location = new System.Drawing.Point(248, 20);
            this.rdbDT_SerialType2.Name = "rdbDT_SerialType2";
            this.rdbDT_SerialType2.Size = new System.Drawing.Size(105, 16);
            this.rdbDT_SerialType2.TabIndex = 6;
            this.rdbDT_SerialType2.TabStop = true;
            this.rdbDT_SerialType2.Text = "Decimal String";
            this.rdbDT_SerialType2.UseVisualStyleBackColor = true;
            // 
            // rdbDT_SerialType1
            // 
            this.rdbDT_SerialType1.AutoSize = true;
            this.rdbDT_SerialType1.Location = new System.Drawing.Point(122, 20);
            this.rdbDT_SerialType1.Name = "rdbDT_SerialType1";
            this.rdbDT_SerialType1.Size = new System.Drawing.Size(88, 16);
            this.rdbDT_SerialType1.TabIndex = 5;
            this.rdbDT_SerialType1.TabStop = true;
            this.rdbDT_SerialType1.Text = "Hexa String";
            this.rdbDT_SerialType1.UseVisualStyleBackColor = true;
            // 
            // rdbDT_SerialType0
            // 
            this.rdbDT_SerialType0.AutoSize = true;
            this.rdbDT_SerialType0.Location = new System.Drawing.Point(23, 20);
            this.rdbDT_SerialType0.Name = "rdbDT_SerialType0";
            this.rdbDT_SerialType0.Size = new System.Drawing.Size(61, 16);
            this.rdbDT_SerialType0.TabIndex = 4;
            this.rdbDT_SerialType0.TabStop = true;
            this.rdbDT_SerialType0.Text = "Default";
            this.rdbDT_SerialType0.UseVisualStyleBackColor = true;
            // 
            // grbDT_ReadType
            // 
            this.grbDT_ReadType.Controls.Add(this.rdbDT_ReadType2);
            this.grbDT_ReadType.Controls.Add(this.rdbDT_ReadType1);
            this.grbDT_ReadType.Controls.Add(this.rdbDT_ReadType0);
            this.grbDT_ReadType.Location = new System.Drawing.Point(3, 6);
            this.grbDT_ReadType.Name = "grbDT_ReadType";
            this.grbDT_ReadType.Size = new System.Drawing.Size(510, 49);
            this.grbDT_ReadType.TabIndex = 0;
            this.grbDT_ReadType.TabStop = false;
            this.grbDT_ReadType.Text = "#인증 방식";
            // 
            // rdbDT_ReadType2
            // 
            this.rdbDT_ReadType2.AutoSize = true;
            this.rdbDT_ReadType2.Location = new System.Drawing.Point(294, 20);
            this.rdbDT_ReadType2.Name = "rdbDT_ReadType2";
            this.rdbDT_ReadType2.Size = new System.Drawing.Size(50, 16);
            this.rdbDT_ReadType2.TabIndex = 3;
            this.rdbDT_ReadType2.TabStop = true;
            this.rdbDT_ReadType2.Text = "MAD";
            this.rdbDT_ReadType2.UseVisualStyleBackColor = true;
            this.rdbDT_ReadType2.CheckedChanged += new System.EventHandler(this.rdbDT_ReadType2_CheckedChanged);
            // 
            // rdbDT_ReadType1
            // 
            this.rdbDT_ReadType1.AutoSize = true;
            this.rdbDT_ReadType1.Location = new System.Drawing.Point(160, 20);
            this.rdbDT_ReadType1.Name = "rdbDT_ReadType1";
            this.rdbDT_ReadType1.Size = new System.Drawing.Size(121, 16);
            this.rdbDT_ReadType1.TabIndex = 2;
            this.rdbDT_ReadType1.TabStop = true;
            this.rdbDT_ReadType1.Text = "#카드 데이터 인식";
            this.rdbDT_ReadType1.UseVisualStyleBackColor = true;
            this.rdbDT_ReadType1.CheckedChanged += new System.EventHandler(this.rdbDT_ReadType1_CheckedChanged);
            // 
            // rdbDT_ReadType0
            // 
            this.rdbDT_ReadType0.AutoSize = true;
            this.rdbDT_ReadType0.Location = new System.Drawing.Point(23, 20);
            this.rdbDT_ReadType0.Name = "rdbDT_ReadType0";
            this.rdbDT_ReadType0.Size = new System.Drawing.Size(121, 16);
            this.rdbDT_ReadType0.TabIndex = 1;
            this.rdbDT_ReadType0.TabStop = true;
            this.rdbDT_ReadType0.Text = "#카드 시리얼 인식";
            this.rdbDT_ReadType0.UseVisualStyleBackColor = true;
            this.rdbDT_ReadType0.CheckedChanged += new System.EventHandler(this.rdbDT_ReadType0_CheckedChanged);
            // 
            // tab_fingerprint
            // 
            this.tab_fingerprint.Controls.Add(this.grbFP_SectorInfo);
            this.tab_fingerprint.Controls.Add(this.grbFPInfo);
            this.tab_fingerprint.Location = new System.Drawing.Point(4, 22);
            this.tab_fingerprint.Name = "tab_fingerprint";
            this.tab_fingerprint.Padding = new System.Windows.Forms.Padding(3);
            this.tab_fingerprint.Size = new System.Drawing.Size(521, 449);
            this.tab_fingerprint.TabIndex = 1;
            this.tab_fingerprint.Text = "#지문 카드";
            this.tab_fingerprint.UseVisualStyleBackColor = true;
            // 
            // grbFP_SectorInfo
            // 
            this.grbFP_SectorInfo.Controls.Add(this.lsvFP);
            this.grbFP_SectorInfo.Controls.Add(this.btnFP_Init);
            this.grbFP_SectorInfo.Controls.Add(this.btnFP_Delete);
            this.grbFP_SectorInfo.Controls.Add(this.btnFP_Add);
            this.grbFP_SectorInfo.Controls.Add(this.lblFP_KeyValue);
            this.grbFP_SectorInfo.Controls.Add(this.lblFP_KeyType);
            this.grbFP_SectorInfo.Controls.Add(this.lblFP_SectorNum);
            this.grbFP_SectorInfo.Controls.Add(this.txtFP_KeyValue6);
            this.grbFP_SectorInfo.Controls.Add(this.txtFP_KeyValue5);
            this.grbFP_SectorInfo.Controls.Add(this.txtFP_KeyValue4);
            this.grbFP_SectorInfo.Controls.Add(this.txtFP_KeyValue3);
            this.grbFP_SectorInfo.Controls.Add(this.txtFP_KeyValue2);
            this.grbFP_SectorInfo.Controls.Add(this.txtFP_KeyValue1);
            this.grbFP_SectorInfo.Controls.Add(this.rdbFP_KeyType1);
            this.grbFP_SectorInfo.Controls.Add(this.rdbFP_KeyType0);
            this.grbFP_SectorInfo.Controls.Add(this.cbbFP_SectorNum);
            this.grbFP_SectorInfo.Location = new System.Drawing.Point(3, 117);
            this.grbFP_SectorInfo.Name = "grbFP_SectorInfo";
            this.grbFP_SectorInfo.Size = new System.Drawing.Size(510, 326);
            this.grbFP_SectorInfo.TabIndex = 2;
            this.grbFP_SectorInfo.TabStop = false;
            this.grbFP_SectorInfo.Text = "#섹터 정보";
            // 
            // lsvFP
            // 
            this.lsvFP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_sector,
            this.col_keytype,
            this.col_keyvalue});
            this.lsvFP.FullRowSelect = true;
            this.lsvFP.Location = new System.Drawing.Point(6, 122);
            this.lsvFP.Name = "lsvFP";
            this.lsvFP.Size = new System.Drawing.Size(498, 198);
            this.lsvFP.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lsvFP.TabIndex = 13;
            this.lsvFP.UseCompatibleStateImageBehavior = false;
            this.lsvFP.View = System.Windows.Forms.View.Details;
            this.lsvFP.SelectedIndexChanged += new System.EventHandler(this.lsvFP_SelectedIndexChanged);
            // 
            // col_sector
            // 
            this.col_sector.Text = "#섹터";
            // 
            // col_keytype
            // 
            this.col_keytype.Text = "#키타입";
            this.col_keytype.Width = 106;
            // 
            // col_keyvalue
            // 
            this.col_keyvalue.Text = "#사이트키";
            this.col_keyvalue.Width = 183;
            // 
            // btnFP_Init
            // 
            this.btnFP_Init.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.btnFP_Init.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnFP_Init.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFP_Init.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFP_Init.Location = new System.Drawing.Point(424, 81);
            this.btnFP_Init.Name = "btnFP_Init";
            this.btnFP_Init.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnFP_Init.ShineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFP_Init.Size = new System.Drawing.Size(75, 23);
            this.btnFP_Init.TabIndex = 12;
            this.btnFP_Init.Text = "#초기화";
            this.btnFP_Init.Click += new System.EventHandler(this.btnFP_Init_Click);
            // 
            // btnFP_Delete
            // 
            this.btnFP_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.btnFP_Delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnFP_Delete.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFP_Delete.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFP_Delete.Location = new System.Drawing.Point(424, 52);
            this.btnFP_Delete.Name = "btnFP_Delete";
            this.btnFP_Delete.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnFP_Delete.ShineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFP_Delete.Size = new System.Drawing.Size(75, 23);
            this.btnFP_Delete.TabIndex = 11;
            this.btnFP_Delete.Text = "#삭제";
            this.btnFP_Delete.Click += new System.EventHandler(this.btnFP_Delete_Click);
            // 
            // btnFP_Add
            // 
            this.btnFP_Add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(208)))), ((int)(((byte)(208)))));
            this.btnFP_Add.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnFP_Add.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFP_Add.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFP_Add.Location = new System.Drawing.Point(424, 23);
            this.btnFP_Add.Name = "btnFP_Add";
            this.btnFP_Add.OuterBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnFP_Add.ShineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnFP_Add.Size = new System.Drawing.Size(75, 23);
            this.btnFP_Add.TabIndex = 10;
            this.btnFP_Add.Text = "#추가";
            this.btnFP_Add.Click += new System.EventHandler(this.btnFP_Add_Click);
            // 
            // lblFP_KeyValue
            // 
            this.lblFP_KeyValue.AutoSize = true;
            this.lblFP_KeyValue.Location = new System.Drawing.Point(8, 89);
            this.lblFP_KeyValue.Name = "lblFP_KeyValue";
            this.lblFP_KeyValue.Size = new System.Drawing.Size(59, 12);
            this.lblFP_KeyValue.TabIndex = 9;
            this.lblFP_KeyValue.Text = "#사이트키";
            // 
            // lblFP_KeyType
            // 
            this.lblFP_KeyType.AutoSize = true;
            this.lblFP_KeyType.Location = new System.Drawing.Point(8, 57);
            this.lblFP_KeyType.Name = "lblFP_KeyType";
            this.lblFP_KeyType.Size = new System.Drawing.Size(47, 12);
            this.lblFP_KeyType.TabIndex = 9;
            this.lblFP_KeyType.Text = "#키타입";
            // 
            // lblFP_SectorNum
            // 
            this.lblFP_SectorNum.AutoSize = true;
            this.lblFP_SectorNum.Location = new System.Drawing.Point(8, 23);
            this.lblFP_SectorNum.Name = "lblFP_SectorNum";
            this.lblFP_SectorNum.Size = new System.Drawing.Size(63, 12);
            this.lblFP_SectorNum.TabIndex = 9;
            this.lblFP_SectorNum.Text = "#섹터 번호";
            // 
            // txtFP_KeyValue6
            // 
            this.txtFP_KeyValue6.Location = new System.Drawing.Point(327, 86);
            this.txtFP_KeyValue6.MaxLength = 2;
            this.txtFP_KeyValue6.Name = "txtFP_KeyValue6";
            this.txtFP_KeyValue6.Size = new System.Drawing.Size(37, 21);
            this.txtFP_KeyValue6.TabIndex = 33;
            // 
            // txtFP_KeyValue5
            // 
            this.txtFP_KeyValue5.Location = new System.Drawing.Point(284, 86);
            this.txtFP_KeyValue5.MaxLength = 2;
            this.txtFP_KeyValue5.Name = "txtFP_KeyValue5";
            this.txtFP_KeyValue5.Size = new System.Drawing.Size(37, 21);
            this.txtFP_KeyValue5.TabIndex = 32;
            // 
            // txtFP_KeyValue4
            // 
            this.txtFP_KeyValue4.Location = new System.Drawing.Point(241, 86);
            this.txtFP_KeyValue4.MaxLength = 2;
            this.txtFP_KeyValue4.Name = "txtFP_KeyValue4";
            this.txtFP_KeyValue4.Size = new System.Drawing.Size(37, 21);
            this.txtFP_KeyValue4.TabIndex = 31;
            // 
            // txtFP_KeyValue3
            // 
            this.txtFP_KeyValue3.Location = new System.Drawing.Point(198, 86);
            this.txtFP_KeyValue3.MaxLength = 2;
            this.txtFP_KeyValue3.Name = "txtFP_KeyValue3";
            this.txtFP_KeyValue3.Size = new System.Drawing.Size(37, 21);
            this.txtFP_KeyValue3.TabIndex = 30;
            // 
            // txtFP_KeyValue2
            // 
            this.txtFP_KeyValue2.Location = new System.Drawing.Point(155, 86);
            this.txtFP_KeyValue2.MaxLength = 2;
            this.txtFP_KeyValue2.Name = "txtFP_KeyValue2";
            this.txtFP_KeyValue2.Size = new System.Drawing.Size(37, 21);
            this.txtFP_KeyValue2.TabIndex = 29;
            // 
            // txtFP_KeyValue1
            // 
            this.txtFP_KeyValue1.Location = new System.Drawing.Point(112, 86);
            this.txtFP_KeyValue1.MaxLength = 2;
            this.txtFP_KeyValue1.Name = "txtFP_KeyValue1";
            this.txtFP_KeyValue1.Size = new System.Drawing.Size(37, 21);
            this.txtFP_KeyValue1.TabIndex = 28;
            // 
            // rdbFP_KeyType1
            // 
            this.rdbFP_KeyType1.AutoSize = true;
            this.rdbFP_KeyType1.Location = new System.Drawing.Point(229, 55);
            this.rdbFP_KeyType1.Name = "rdbFP_KeyType1";
            this.rdbFP_KeyType1.Size = new System.Drawing.Size(59, 16);
            this.rdbFP_KeyType1.TabIndex = 27;
            this.rdbFP_KeyType1.TabStop = true;
            this.rdbFP_KeyType1.Text = "KEY B";
            this.rdbFP_KeyType1.UseVisualStyleBackColor = true;
            // 
            // rdbFP_KeyType0
            // 
            this.rdbFP_KeyType0.AutoSize = true;
            this.rdbFP_KeyType0.Location = new System.Drawing.Point(112, 55);
            this.rdbFP_KeyType0.Name = "rdbFP_KeyType0";
            this.rdbFP_KeyType0.Size = new System.Drawing.Size(59, 16);
            this.rdbFP_KeyType0.TabIndex = 26;
            this.rdbFP_KeyType0.TabStop = true;
            this.rdbFP_KeyType0.Text = "KEY A";
            this.rdbFP_KeyType0.UseVisualStyleBackColor = true;
            // 
            // cbbFP_SectorNum
            // 
            this.cbbFP_SectorNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFP_SectorNum.FormattingEnabled = true;
            this.cbbFP_SectorNum.Location = new System.Drawing.Point(112, 20);
            this.cbbFP_SectorNum.Name = "cbbFP_SectorNum";
            this.cbbFP_SectorNum.Size = new System.Drawing.Size(61, 20);
            this.cbbFP_SectorNum.TabIndex = 25;
            // 
            // grbFPInfo
            // 
            this.grbFPInfo.Controls.Add(this.lblFP_TemplateCount);
            this.grbFPInfo.Controls.Add(this.txtFP_SectorCount);
            this.grbFPInfo.Controls.Add(this.lblFP_SectorCount);
            this.grbFPInfo.Controls.Add(this.lblFP_MinSector);
            this.grbFPInfo.Controls.Add(this.lblFP_TemplateSize);
            this.grbFPInfo.Controls.Add(this.txtFP_MinSector);
            this.grbFPInfo.Controls.Add(this.cbbFP_TemplateCount);
            this.grbFPInfo.Controls.Add(this.cbbFP_TemplateSize);
            this.grbFPInfo.Location = new System.Drawing.Point(3, 6);
            this.grbFPInfo.Name = "grbFPInfo";
            this.grbFPInfo.Size = new System.Drawing.Size(510, 105);
            this.grbFPInfo.TabIndex = 1;
            this.grbFPInfo.TabStop = false;
            this.grbFPInfo.Text = "#지문 정보";
            // 
            // lblFP_TemplateCount
            // 
            this.lblFP_TemplateCount.AutoSize = true;
            this.lblFP_TemplateCount.Location = new System.Drawing.Point(224, 23);
            this.lblFP_TemplateCount.Name = "lblFP_TemplateCount";
            this.lblFP_TemplateCount.Size = new System.Drawing.Size(103, 12);
            this.lblFP_TemplateCount.TabIndex = 2;
            this.lblFP_TemplateCount.Text = "#지문 템플릿 갯수";
            // 
            // txtFP_SectorCount
            // 
            this.txtFP_SectorCount.AutoSize = true;
            this.txtFP_SectorCount.Location = new System.Drawing.Point(110, 78);
            this.txtFP_SectorCount.Name = "txtFP_SectorCount";
            this.txtFP_SectorCount.Size = new System.Drawing.Size(44, 12);
            this.txtFP_SectorCount.TabIndex = 2;
            this.txtFP_SectorCount.Text = "label13";
            // 
            // lblFP_SectorCount
            // 
            this.lblFP_SectorCount.AutoSize = true;
            this.lblFP_SectorCount.Location = new System.Drawing.Point(6, 78);
            this.lblFP_SectorCount.Name = "lblFP_SectorCount";
            this.lblFP_SectorCount.Size = new System.Drawing.Size(75, 12);
            this.lblFP_SectorCount.TabIndex = 2;
            this.lblFP_SectorCount.Text = "#설정된 갯수";
            // 
            // lblFP_MinSector
            // 
            this.lblFP_MinSector.AutoSize = true;
            this.lblFP_MinSector.Location = new System.Drawing.Point(6, 49);
            this.lblFP_MinSector.Name = "lblFP_MinSector";
            this.lblFP_MinSector.Size = new System.Drawing.Size(187, 12);
            this.lblFP_MinSector.TabIndex = 2;
            this.lblFP_MinSector.Text = "#지문 저장에 필요한 최소 섹터 수";
            // 
            // lblFP_TemplateSize
            // 
            this.lblFP_TemplateSize.AutoSize = true;
            this.lblFP_TemplateSize.Location = new System.Drawing.Point(6, 23);
            this.lblFP_TemplateSize.Name = "lblFP_TemplateSize";
            this.lblFP_TemplateSize.Size = new System.Drawing.Size(103, 12);
            this.lblFP_TemplateSize.TabIndex = 2;
            this.lblFP_TemplateSize.Text = "#지문 템플릿 크기";
            // 
            // txtFP_MinSector
            // 
            this.txtFP_MinSector.Location = new System.Drawing.Point(226, 46);
            this.txtFP_MinSector.Name = "txtFP_MinSector";
            this.txtFP_MinSector.Size = new System.Drawing.Size(82, 21);
            this.txtFP_MinSector.TabIndex = 24;
            // 
            // cbbFP_TemplateCount
            // 
            this.cbbFP_TemplateCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFP_TemplateCount.FormattingEnabled = true;
            this.cbbFP_TemplateCount.Location = new System.Drawing.Point(341, 20);
            this.cbbFP_TemplateCount.Name = "cbbFP_TemplateCount";
            this.cbbFP_TemplateCount.Size = new System.Drawing.Size(61, 20);
            this.cbbFP_TemplateCount.TabIndex = 23;
            this.cbbFP_TemplateCount.SelectedIndexChanged += new System.EventHandler(this.cbbFP_TemplateCount_SelectedIndexChanged);
            // 
            // cbbFP_TemplateSize
            // 
            this.cbbFP_TemplateSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFP_TemplateSize.FormattingEnabled = true;
            this.cbbFP_TemplateSize.Location = new System.Drawing.Point(112, 20);
            this.cbbFP_TemplateSize.Name = "cbbFP_TemplateSize";
            this.cbbFP_TemplateSize.Size = new System.Drawing.Size(61, 20);
            this.cbbFP_TemplateSize.TabIndex = 22;
            this.cbbFP_TemplateSize.SelectedIndexChanged += new System.EventHandler(this.cbbFP_TemplateSize_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.AccessibleDescription = "";
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(70)))), ((int)(((byte)(123)))));
            this.btnApply.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(70)))), ((int)(((byte)(123)))));
            this.btnApply.ButtonDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(60)))), ((int)(((byte)(123)))));
            this.btnApply.ButtonText = "#적용";
            this.btnApply.ButtonTextColor = System.Drawing.Color.White;
            this.btnApply.ButtonTextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(205)))), ((int)(((byte)(25)))));
            this.btnApply.Location = new System.Drawing.Point(379, 687);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 25);
            this.btnApply.TabIndex = 50;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = "";
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnClose.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.btnClose.ButtonDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(116)))));
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(205)))), ((int)(((byte)(25)))));
            this.btnClose.Location = new System.Drawing.Point(475, 687);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 49;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSendToTerminal
            // 
            this.btnSendToTerminal.AccessibleDescription = "";
            this.btnSendToTerminal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(70)))), ((int)(((byte)(123)))));
            this.btnSendToTerminal.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(70)))), ((int)(((byte)(123)))));
            this.btnSendToTerminal.ButtonDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(80)))), ((int)(((byte)(133)))));
            this.btnSendToTerminal.ButtonText = "#단말로 전송";
            this.btnSendToTerminal.ButtonTextColor = System.Drawing.Color.White;
            this.btnSendToTerminal.ButtonTextDownColor = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(205)))), ((int)(((byte)(25)))));
            this.btnSendToTerminal.Location = new System.Drawing.Point(40, 687);
            this.btnSendToTerminal.Name = "btnSendToTerminal";
            this.btnSendToTerminal.Size = new System.Drawing.Size(120, 25);
            this.btnSendToTerminal.TabIndex = 49;
            this.btnSendToTerminal.Click += new System.EventHandler(this.btnSendToTerminal_Click);
            // 
            // SetCardLayoutFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "마스터 권한이 필요한 메뉴로, 카드의 레이아웃을 설정합니다.";
            this.BasicStyleTopSize = new System.Drawing.Size(527, 65);
            this.ClientSize = new System.Drawing.Size(607, 737);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.grbCardInfo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnSendToTerminal);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SetCardLayoutFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CardLayoutFm";
            this.Load += new System.EventHandler(this.CardLayoutFm_Load);
            this.Controls.SetChildIndex(this.btnSendToTerminal, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.grbCardInfo, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.grbCardInfo.ResumeLayout(false);
            this.grbCardInfo.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tab_data.ResumeLayout(false);
            this.grbDT_SectorInfo.ResumeLayout(false);
            this.grbDT_SectorInfo.PerformLayout();
            this.grbDT_SerialType.ResumeLayout(false);
            this.grbDT_SerialType.PerformLayout();
            this.grbDT_ReadType.ResumeLayout(false);
            this.grbDT_ReadType.PerformLayout();
            this.tab_fingerprint.ResumeLayout(false);
            this.grbFP_SectorInfo.ResumeLayout(false);
            this.grbFP_SectorInfo.PerformLayout();
            this.grbFPInfo.ResumeLayout(false);
            this.grbFPInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbCardInfo;
        private System.Windows.Forms.ComboBox cbbCardCapacity;
        private System.Windows.Forms.RadioButton rdbType1;
        private System.Windows.Forms.RadioButton rdbType0;
        private System.Windows.Forms.Label lblCardSector;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.Label lblCardCapacity;
        private dravalix.controls.TextBoxEx txtCardSector;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_data;
        private System.Windows.Forms.TabPage tab_fingerprint;
        private System.Windows.Forms.GroupBox grbDT_SectorInfo;
        private System.Windows.Forms.GroupBox grbDT_SerialType;
        private System.Windows.Forms.RadioButton rdbDT_SerialType3;
        private System.Windows.Forms.RadioButton rdbDT_SerialType2;
        private System.Windows.Forms.RadioButton rdbDT_SerialType1;
        private System.Windows.Forms.RadioButton rdbDT_SerialType0;
        private System.Windows.Forms.GroupBox grbDT_ReadType;
        private System.Windows.Forms.RadioButton rdbDT_ReadType2;
        private System.Windows.Forms.RadioButton rdbDT_ReadType1;
        private System.Windows.Forms.RadioButton rdbDT_ReadType0;
        private System.Windows.Forms.Label lblDT_AppCode;
        private System.Windows.Forms.Label lblDT_CardSize;
        private System.Windows.Forms.Label txtDT_CardDataSize;
        private System.Windows.Forms.RadioButton rdbDT_KeyType1;
        private System.Windows.Forms.RadioButton rdbDT_KeyType0;
        private System.Windows.Forms.TextBox txtDT_DataLength;
        private System.Windows.Forms.TextBox txtDT_KeyValue6;
        private System.Windows.Forms.TextBox txtDT_KeyValue5;
        private System.Windows.Forms.TextBox txtDT_KeyValue4;
        private System.Windows.Forms.TextBox txtDT_KeyValue3;
        private System.Windows.Forms.TextBox txtDT_AidCode2;
        private System.Windows.Forms.TextBox txtDT_KeyValue2;
        private System.Windows.Forms.TextBox txtDT_AidCode1;
        private System.Windows.Forms.TextBox txtDT_KeyValue1;
        private System.Windows.Forms.TextBox txtDT_DataStart;
        private System.Windows.Forms.ComboBox cbbDT_Block;
        private System.Windows.Forms.ComboBox cbbDT_Sector;
        private System.Windows.Forms.Label lblDT_DataLength;
        private System.Windows.Forms.Label lblDT_Block;
        private System.Windows.Forms.Label lblDT_KeyValue;
        private System.Windows.Forms.Label lblDT_KeyType;
        private System.Windows.Forms.Label lblDT_DataStart;
        private System.Windows.Forms.Label lblDT_Sector;
        private dravalix.controls.AeroButton btnDT_Add;
        private dravalix.controls.AeroButton btnDT_Init;
        private dravalix.controls.AeroButton btnDT_Delete;
        private System.Windows.Forms.ListView lsvData;
        private System.Windows.Forms.GroupBox grbFPInfo;
        private System.Windows.Forms.Label lblFP_MinSector;
        private System.Windows.Forms.Label lblFP_TemplateSize;
        private System.Windows.Forms.TextBox txtFP_MinSector;
        private System.Windows.Forms.ComboBox cbbFP_TemplateCount;
        private System.Windows.Forms.ComboBox cbbFP_TemplateSize;
        private System.Windows.Forms.GroupBox grbFP_SectorInfo;
        private System.Windows.Forms.ListView lsvFP;
        private dravalix.controls.AeroButton btnFP_Init;
        private dravalix.controls.AeroButton btnFP_Delete;
        private dravalix.controls.AeroButton btnFP_Add;
        private System.Windows.Forms.Label lblFP_KeyValue;
        private System.Windows.Forms.Label lblFP_KeyType;
        private System.Windows.Forms.Label lblFP_SectorNum;
        private System.Windows.Forms.TextBox txtFP_KeyValue6;
        private System.Windows.Forms.TextBox txtFP_KeyValue5;
        private System.Windows.Forms.TextBox txtFP_KeyValue4;
        private System.Windows.Forms.TextBox txtFP_KeyValue3;
        private System.Windows.Forms.TextBox txtFP_KeyValue2;
        private System.Windows.Forms.TextBox txtFP_KeyValue1;
        private System.Windows.Forms.RadioButton rdbFP_KeyType1;
        private System.Windows.Forms.RadioButton rdbFP_KeyType0;
        private System.Windows.Forms.ComboBox cbbFP_SectorNum;
        private System.Windows.Forms.Label lblFP_TemplateCount;
        private System.Windows.Forms.Label txtFP_SectorCount;
        private System.Windows.Forms.Label lblFP_SectorCount;
        private System.Windows.Forms.ColumnHeader col_dataSector;
        private System.Windows.Forms.ColumnHeader col_dataBlock;
        private System.Windows.Forms.ColumnHeader col_dataStart;
        private System.Windows.Forms.ColumnHeader col_dataLength;
        private System.Windows.Forms.ColumnHeader col_dataKeyType;
        private System.Windows.Forms.ColumnHeader col_dataKeyValue;
        private System.Windows.Forms.ColumnHeader col_dataAIDCode;
        private System.Windows.Forms.ColumnHeader col_sector;
        private System.Windows.Forms.ColumnHeader col_keytype;
        private System.Windows.Forms.ColumnHeader col_keyvalue;
        private System.Windows.Forms.Label label1;
        private dravalix.controls.ColorButton btnSendToTerminal;
        private dravalix.controls.ColorButton btnApply;
        private dravalix.controls.ColorButton btnClose;
    }
}
