/*
 * Collects a new work-time entry: a two-digit code, a name and a commute authentication mode.
 * SetWorkInfo must run first. It stores the WorkSetInfo, probes the wWorkShift table through
 * SocketManager.UDBClient to choose a code number, lists the existing entries, and appends a
 * placeholder row that the code and name boxes keep mirroring. The add button checks the code
 * against that WorkSetInfo and SystemConfig.WorkShiftInfo, requires a name, and then raises
 * onRegistry, which leaves storing the entry to the subscriber. The delete button removes the
 * selected entry from the WorkSetInfo and from the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using dravalix.socket;
using dravalix.socket.client;
using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;


namespace dravalix.presentation.view.work.wizard
{
    /// <summary>
    /// 근무시간을 설정하는 컨트롤
    /// </summary>
    public class ucSpecificTime : UserControl, IBasicStyle
    {
        #region 이벤트 처리
        /// <summary>
        /// Raised by the add button only after the duplicate-code and name checks pass; this
        /// control adds nothing to the WorkSetInfo itself.
        /// </summary>
        public delegate void UpdateDelegate(string code, string name, int authMode);
        public event UpdateDelegate onRegistry;
        #endregion

        /// <summary>
        /// Holds the code number chosen by SetWorkInfo; InitData resets it to -1.
        /// </summary>
        public int m_workCodeIndex = 0;
        /// <summary>
        /// Stores the WorkSetInfo given to SetWorkInfo; the add and delete handlers read it, and
        /// delete removes entries from it.
        /// </summary>
        private WorkSetInfo m_workinfo;

        #region --- Windows Form Designer generated code ---

        private IContainer components = null;
        private Label lblWorkTimeName;
        private Label lblInoutMode;
        public TextBox txtName;
        private ListView lsvWork;
        private ColumnHeader col_code;
        private ColumnHeader col_name;
        public CustomComboBox cbbInoutMode;
        private ucSubBtn btnDelete;
        private ucSubBtn btnRegist;
        public TextBoxEx txtCode;
        private Label lblWorkTimeCode;


        public ucSpecificTime()
        {
            this.InitializeComponent();

            // 출퇴근 인증 모드 기본 설정
            cbbInoutMode.Items.Clear();
            // Item order fixes the authMode value sent through onRegistry: PIM is index 0 and dual
            // is index 1.
            cbbInoutMode.Items.Add(MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_PIM)); // pim모드
            cbbInoutMode.Items.Add(MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Dual)); // 듀얼

            cbbInoutMode.SelectedIndex = 0;
        }

        public void InitControlText()
        {
            lblWorkTimeName.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Worktime_Name);
            lblInoutMode.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_CommuteUserMode);
            lblWorkTimeCode.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Worktime_Code);

            btnRegist.Text = MultiLanguage.GetText(MultiLanUnique.BTN_ADD);
            btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.BTN_DELETE);

            col_code.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Code);
            col_name.Text = MultiLanguage.GetText((MultiLanUnique)CommonKey.Term_Name);
        }

        public void InitFont(Font font)
        {
            btnRegist.Font = font;
            btnDelete.Font = font;
        }

        /// <summary>
        /// Resets only the name, the mode and the code index; txtCode and the list keep their
        /// contents until the next SetWorkInfo call.
        /// </summary>
        public void InitData()
        {
            txtName.Text = "";
            cbbInoutMode.SelectedIndex = 0;
            m_workCodeIndex = -1;
        }

        public void Destroy()
        { }


        public bool SetWorkInfo(WorkSetInfo info, int count)
        {
            m_workinfo = info;

            #region 코드번호 찾기
            // 코드를 찾아낸다
            for (int i = count; i < 100; i++)
            {
                byte[] code = new byte[5];
                byte[] ret = new byte[4];
                // The candidate is zero-padded to two digits, so 5 gives where c_code ='05'.
                string conditional = string.Format("where c_code ='{0}'", i.ToString().PadLeft(2, '0'));
                byte bRet = SocketManager.UDBClient.dbRecordRead("wWorkShift",
                                                        1,
                                                        conditional,
                                                                 new object[]{
                                                                                 "C_Code", UDBClient.DefColType.COL_CHAR, code, code.Length,
                                                                                    ret
                                                                             });
                if (bRet == 0) // DB에 코드가 존재하지 않는 경우
                {
                    // A free code is recorded, but the loop keeps going, so a later candidate can
                    // overwrite it.
                    m_workCodeIndex = i;
                }
                else if (bRet == 1) // 코드가 존재하는 경우 (자기 DB가 아니고 다른 DB에 존재하는지 확인)
                {
                    // The loop stops early only when the database has the code and info does not;
                    // "{0:d2}" gives the same "05" form as the query. Otherwise m_workCodeIndex
                    // ends as the last candidate that returned 0 or 1.
                    m_workCodeIndex = i;
                    if (!info.Contains(string.Format("{0:d2}", i)))
                    {
                        break;
                    }
                }
            }
            // On this path it returns false before the list is rebuilt, so the view keeps its
            // previous rows.
            if (m_workCodeIndex > 99)
            {
                MessageBoxEx.Show("You have exceeded the maximum number of wizard generated.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            #endregion

            // View에 리스트를 다시 보여준다.
            lsvWork.Items.Clear();
            foreach (WorkSet set in info.Gets())
            {
                // Entries with an empty code are not listed.
                if (string.IsNullOrEmpty(set.Code) == false)
                {
                    ListViewItem lvi = new ListViewItem(set.Code);
                    // Setting Name to the code makes the code also serve as the item's key in
                    // lsvWork.Items.
                    lvi.Name = set.Code.ToString();
                    lvi.SubItems.Add(set.Name);
                    lsvWork.Items.Add(lvi);
                }
            }

            #region 다음 코드번호 설정
            // 다음 코드번호 보여준다.
            string strCode = string.Format("{0:00}", m_workCodeIndex);
            // Keeps at most two characters to match txtCode's MaxLength of 2; 7 gives "07", and a
            // three-character result such as "100" is cut to "10".
            if (strCode.Length > 2) strCode = strCode.Remove(2);
            ListViewItem lvi1 = new ListViewItem(strCode);

            // 빈칸을 넣어준다.
            lvi1.SubItems.Add("");
            // This trailing row is the placeholder that the two TextChanged handlers rewrite,
            // because they always target the last row.
            lsvWork.Items.Add(lvi1);
            // Setting the text fires txtCode_TextChanged, which copies the same code into the
            // placeholder just added.
            txtCode.Text = strCode;
            #endregion

            return true;
        }

        #region 이벤트 처리 코드
        /// <summary>
        /// 근무시간 등록/수정 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // DB에 동일한 코드가 있는지 체크해준다.
            if (m_workinfo.Contains(txtCode.Text) == true ||
                SystemConfig.WorkShiftInfo.Contains(txtCode.Text) == true)
            {
                // If either source already holds the code, registration is blocked and focus goes
                // back to the code box.
                MessageBoxEx.Show(MultiLanguage.GetText((MultiLanUnique)CommonKey.RegistedCode), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCode.Focus();
                return;
            }

            // 이름이 없으면 보여주기
            if (string.IsNullOrEmpty(txtName.Text) == true)
            {
                MessageBoxEx.Show(MultiLanguage.GetText((MultiLanUnique)CommonKey.InputName), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }

            // With no subscriber, the click does nothing more after the checks pass.
            if (onRegistry != null)
            {
                onRegistry(txtCode.Text, txtName.Text, cbbInoutMode.SelectedIndex);
            }
        }

        /// <summary>
        /// 근무시간 삭제 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lsvWork.SelectedItems.Count < 1)
            {
                MessageBoxEx.Show(MultiLanguage.GetText((MultiLanUnique)CommonKey.SelectNotItem));
                return;
            }

            // 삭제해준다.
            if (m_workinfo.Contains(lsvWork.SelectedItems[0].SubItems[0].Text) == true)
            {
                // Only the first selected row is used; a row whose code is not in m_workinfo, such
                // as the placeholder, stays in the list.
                m_workinfo.Remove(lsvWork.SelectedItems[0].SubItems[0].Text);
                lsvWork.Items.Remove(lsvWork.SelectedItems[0]);
            }
        }

        /// <summary>
        /// 근무시간 명칭 TEXT 변경 이벤트 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWorkName_TextChanged(object sender, EventArgs e)
        {
            // Column 1 of the last row, the placeholder added by SetWorkInfo, mirrors the typed
            // name; this relies on the list having at least one row.
            lsvWork.Items[lsvWork.Items.Count - 1].SubItems[1].Text = txtName.Text;
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            // Column 0 of the same placeholder row mirrors the typed code.
            lsvWork.Items[lsvWork.Items.Count - 1].SubItems[0].Text = txtCode.Text;
        }
        #endregion

        /// <summary>
        /// Disposes the designer components container when disposing, then lets the base class
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblWorkTimeName = new System.Windows.Forms.Label();
            this.lblInoutMode = new System.Windows.Forms.Label();
            this.lsvWork = new System.Windows.Forms.ListView();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.lblWorkTimeCode = new System.Windows.Forms.Label();
            this.btnDelete = new ucSubBtn();
            this.btnRegist = new ucSubBtn();
            this.cbbInoutMode = new dravalix.controls.CustomComboBox();
            this.txtCode = new dravalix.controls.TextBoxEx();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(271, 40);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(232, 21);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.txtWorkName_TextChanged);
            // 
            // lblWorkTimeName
            // 
            this.lblWorkTimeName.AutoSize = true;
            this.lblWorkTimeName.Location = new System.Drawing.Point(114, 43);
            this.lblWorkTimeName.Name = "lblWorkTimeName";
            this.lblWorkTimeName.Size = new System.Drawing.Size(91, 12);
            this.lblWorkTimeName.TabIndex = 0;
            this.lblWorkTimeName.Text = "#근무 시간 명칭";
            // 
            // lblInoutMode
            // 
            this.lblInoutMode.AutoSize = true;
            this.lblInoutMode.Location = new System.Drawing.Point(114, 69);
            this.lblInoutMode.Name = "lblInoutMode";
            this.lblInoutMode.Size = new System.Drawing.Size(103, 12);
            this.lblInoutMode.TabIndex = 0;
            this.lblInoutMode.Text = "#출퇴근 인증 모드";
            // 
            // lsvWork
            // 
            this.lsvWork.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_name});
            this.lsvWork.FullRowSelect = true;
            this.lsvWork.GridLines = true;
            this.lsvWork.Location = new System.Drawing.Point(111, 146);
            this.lsvWork.Name = "lsvWork";
            this.lsvWork.Size = new System.Drawing.Size(462, 148);
            this.lsvWork.TabIndex = 6;
            this.lsvWork.UseCompatibleStateImageBehavior = false;
            this.lsvWork.View = System.Windows.Forms.View.Details;
            // 
            // col_code
            // 
            this.col_code.Text = "#근무 시간 코드";
            this.col_code.Width = 124;
            // 
            // col_name
            // 
            this.col_name.Text = "#근무시간 명칭";
            this.col_name.Width = 272;
            // 
            // lblWorkTimeCode
            // 
            this.lblWorkTimeCode.AutoSize = true;
            this.lblWorkTimeCode.Location = new System.Drawing.Point(114, 15);
            this.lblWorkTimeCode.Name = "lblWorkTimeCode";
            this.lblWorkTimeCode.Size = new System.Drawing.Size(119, 12);
            this.lblWorkTimeCode.TabIndex = 0;
            this.lblWorkTimeCode.Text = "#근무 시간 등록 코드";
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(23, 23, 23);
            this.btnDelete.ButtonDownColor = System.Drawing.Color.Empty;
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnDelete.ButtonTextFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.btnDelete.Location = new System.Drawing.Point(493, 115);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 25);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRegist
            // 
            this.btnRegist.BackColor = System.Drawing.Color.FromArgb(20, 121, 231);
            this.btnRegist.ButtonColor = System.Drawing.Color.FromArgb(20, 121, 231);
            this.btnRegist.ButtonDownColor = System.Drawing.Color.Empty;
            this.btnRegist.ButtonText = "#추가 등록";
            this.btnRegist.ButtonTextColor = System.Drawing.Color.White;
            this.btnRegist.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnRegist.ButtonTextFont = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 129);
            this.btnRegist.Location = new System.Drawing.Point(377, 115);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(110, 25);
            this.btnRegist.TabIndex = 4;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // cbbInoutMode
            // 
            this.cbbInoutMode.BackColor = System.Drawing.Color.White;
            this.cbbInoutMode.CheckText = "";
            this.cbbInoutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cbbInoutMode.Location = new System.Drawing.Point(271, 67);
            this.cbbInoutMode.Name = "cbbInoutMode";
            this.cbbInoutMode.SelectedIndex = -1;
            this.cbbInoutMode.Size = new System.Drawing.Size(232, 20);
            this.cbbInoutMode.TabIndex = 3;
            this.cbbInoutMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // txtCode
            // 
            this.txtCode.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtCode.ExceptChar = null;
            this.txtCode.Location = new System.Drawing.Point(271, 13);
            this.txtCode.MaxLength = 2;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(232, 21);
            this.txtCode.TabIndex = 2;
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // ucSpecificTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.lsvWork);
            this.Controls.Add(this.lblInoutMode);
            this.Controls.Add(this.lblWorkTimeCode);
            this.Controls.Add(this.lblWorkTimeName);
            this.Controls.Add(this.cbbInoutMode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.txtName);
            this.Name = "ucSpecificTime";
            this.Size = new System.Drawing.Size(690, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
