/*
 * Lets an operator choose an admin employee, edit the terminals that admin manages, and save the
 * result to the iTerminalAdmin table. The constructor fills cbbAdmin through RefreshData with
 * employees whose authority reads L_mgrTerminal as 1. Choosing one runs
 * cbbAdmin_SelectedIndexChanged, which fills lsvAble with the terminals the admin's L_MgrScope
 * allows and moves those already stored for the user into lsvSelect. The four arrow handlers only
 * shift items between the two list views in memory. btnApply_Click deletes the user's rows, writes
 * one row per lsvSelect item, then queues a download job and an audit log entry.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.controls;

namespace dravalix.presentation.view.terminal
{
    /// <summary>
    /// 관리 단말기 지정
    /// </summary>
    public class SetAdminTerminalFm : BasicStyle3Fm
    {
        private System.ComponentModel.IContainer components;
        private ComboBox cbbAdmin;
        private Label lblAdmin;
        private GroupBox grbSetTerminal;
        private Label lblPossibeTid;
        private ListViewEx lsvSelect;
        private Label lblSelectionTid;
        private ColumnHeader col_check;
        private ColumnHeader col_ableID;
        private ColumnHeader col_check1;
        private ColumnHeader col_selectID;
        private ColumnHeader col_ableName;
        private ColumnHeader col_selectName;
        private PictureBoxEx btnApply;
        private PictureBoxEx btnClose;
        private PictureBoxEx btnLeftAll;
        private PictureBoxEx btnRightAll;
        private PictureBoxEx btnLeft;
        private PictureBoxEx btnRight;
        private ListViewEx lsvAble;
        /// <summary>
        /// Each database failure in the handlers below is logged here, and the handler then returns
        /// or ends without showing any message to the user.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        public SetAdminTerminalFm()
        {
            // This must run before RefreshData, which adds items to cbbAdmin and so needs the
            // control created here.
            InitializeComponent();

            // This only fills the combo box. Both lists stay empty until an admin is picked.
            RefreshData();
        }

        /// <summary>
        /// 컨트롤 텍스트를 초기화하는 함수
        /// </summary>
        public override void InitControlText()
        {
            // The localized texts set below replace the "#"-prefixed placeholder texts from
            // InitializeComponent, and each is looked up by its MultiLanUnique key.
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.M13517);
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.M13633);
            this.lblAdmin.Text = MultiLanguage.GetText(MultiLanUnique.M1050);
            this.lblPossibeTid.Text = MultiLanguage.GetText(MultiLanUnique.M1556);
            this.lblSelectionTid.Text = MultiLanguage.GetText(MultiLanUnique.M1557);
            this.btnApply.ButtonText = MultiLanguage.GetText(MultiLanUnique.M310);
            this.btnClose.ButtonText = MultiLanguage.GetText(MultiLanUnique.M150);
            this.grbSetTerminal.Text = MultiLanguage.GetText(MultiLanUnique.M2201);
            // Both list views get the same three header keys, so the left and right lists read
            // alike.
            this.col_check.Text = MultiLanguage.GetText(MultiLanUnique.M4555);
            this.col_ableID.Text = MultiLanguage.GetText(MultiLanUnique.M4020);
            this.col_ableName.Text = MultiLanguage.GetText(MultiLanUnique.M1330);
            this.col_check1.Text = MultiLanguage.GetText(MultiLanUnique.M4555);
            this.col_selectID.Text = MultiLanguage.GetText(MultiLanUnique.M4020);
            this.col_selectName.Text = MultiLanguage.GetText(MultiLanUnique.M1330);
        }

        /// <summary>
        /// 폰트를 초기화하는 함수
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            // This runs after base.InitFont, so the group box and both buttons take the font it
            // settled on.
            this.Font = base.Font;
            grbSetTerminal.Font = base.Font;
            btnApply.Font = this.Font;
            btnClose.Font = this.Font;
        }

        /// <summary>
        /// 데이터 새로 고침
        /// </summary>
        private void RefreshData()
        {
            string query;
            byte result;
            // These are 4-byte buffers for UD_INT columns, read back with BitConverter.ToInt32.
            // They are reused for every read below.
            byte[] ContentsUID = new byte[4];
            byte[] ContentsMaxLen = new byte[4];

            // Employees whose Authority is "****" are left out before the loop, and only the
            // values of the rebuilt dictionary are used.
            Employee[] Employeearr = SystemConfig.EmployeeInfo.GetEmployees().Where(c => c.Value.Authority != "****").ToDictionary(c => c.Key, c => c.Value).Values.ToArray();
            // Each remaining employee costs one cAuthority read, even when several employees share
            // the same authority code.
            for (int i = 0; i < Employeearr.Length; i++)
            {
                if (Employeearr[i].Authority != "****")
                {
                    //권한에 관한 정보를 읽음.
                    query = string.Format("where c_code = '{0}'", (Employeearr[i].Authority ?? "").Replace("'", "''"));
                    //Read
                    result = SocketManager.UDBClient.dbRecordRead("cAuthority", 1, query, "L_mgrTerminal", UDBClient.DefColType.COL_LONG, ContentsUID, ContentsUID.Length, ContentsMaxLen);
                    // A single failed read stops the fill. Admins added before it stay in the
                    // combo box, and later ones are not listed.
                    if (result != 0)
                    {
                        log.Error("[R:cAuthority] Fail to get Admin Authority");
                        return;
                    }

                    //관리자 여부 체크.
                    if (BitConverter.ToInt32(ContentsUID, 0) == 1)
                    {
                        // Only employees whose authority has L_mgrTerminal equal to 1 are offered
                        // as admins.
                        User user = SystemConfig.UserInfo.GetUser(Employeearr[i].ID);
                        // The ID before ':' is parsed back by cbbAdmin_SelectedIndexChanged and
                        // btnApply_Click, so this format must keep the ID first. For example, with
                        // uidCipher 6, ID 42 shows as "000042 : name", which Convert.ToInt32 reads
                        // as 42.
                        string cbItem = string.Format("{0} : {1}", Employeearr[i].ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), user.Name);
                        // RefreshData only adds to cbbAdmin and never clears it, so it relies on
                        // running once, from the constructor. A second call would list each admin
                        // twice.
                        this.cbbAdmin.Items.Add(cbItem);
                    }
                }
            }
        }

        /// <summary>
        /// 관리자 콤보박스 선택 변화시 해당 유저가 가지고 있는 데이터와 전체 데이터 비교.
        /// </summary>
        private void cbbAdmin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both lists are rebuilt from the database, so unsaved moves for the previous admin
            // are lost.
            lsvAble.Items.Clear();
            // Clearing both lists first means an early return on a failed read leaves them empty
            // rather than still showing the previous admin's terminals.
            lsvSelect.Items.Clear();

            string query;

            //관리자 권한에 관한 데이터 얻기.
            Employee emp = SystemConfig.EmployeeInfo.GetEmployee(Convert.ToInt32(cbbAdmin.Text.Split(':')[0].Trim()));
            // A null authority code is sent as an empty string in the query below.
            string empCode = emp.Authority;

            // ContentsUID first holds L_MgrScope, which the terminal loop rereads on every pass.
            // The fetch later overwrites it with L_TID values, so the terminal loop must stay
            // before the fetch.
            byte[] ContentsUID = new byte[4];
            byte[] ContentsMaxLen = new byte[4];
            // Doubling single quotes keeps the authority code inside the string literal.
            query = string.Format("where C_Code = '{0}'", (empCode ?? "").Replace("'", "''"));
            byte result = SocketManager.UDBClient.dbRecordRead("cAuthority", 1, query, "L_MgrScope", UDBClient.DefColType.COL_LONG, ContentsUID, ContentsUID.Length, ContentsMaxLen);
            if (result != 0)
            {
                log.Error("[R:cAuthority] Fail to get admin mgrScope");
                return;
            }

            //관리 범위가 지점인 경우에는 해당 지점의 범주내에 있는 Terminal 데이터만 가져온다.
            string officeID = "";
            // A L_MgrScope of 1 limits the list to the admin's office. Any other value lists every
            // terminal.
            if (BitConverter.ToInt32(ContentsUID, 0) == 1)
            {
                // For any other scope officeID stays empty and is never compared, because the else
                // branch below takes every terminal.
                officeID = emp.Office;
            }

            //Terminal에 있는 데이터 전부 가져오기.
            int TerminalId;
            string TerminalCipherId, TerminalName, TerminalOffice;
            // lsvAble is filled in the order GetTerminals returns.
            foreach (Terminal terminal in SystemConfig.TerminalInfo.GetTerminals())
            {
                TerminalId = terminal.ID;
                // PadLeft only adds zeros, so an ID wider than tidCipher is kept whole. For
                // example, with tidCipher 4, ID 35 becomes "0035" and ID 12345 stays "12345".
                TerminalCipherId = TerminalId.ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                TerminalName = terminal.Name;
                TerminalOffice = terminal.Office;
                if (BitConverter.ToInt32(ContentsUID, 0) == 1)
                {
                    // Terminals whose office equals "****" are offered to every branch-scoped
                    // admin as well.
                    if (officeID == TerminalOffice || TerminalOffice == "****")
                    {
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.SubItems.Add(TerminalCipherId);
                        lvItem.SubItems.Add(TerminalName);
                        // Text (column 0, the checkbox column) carries the padded ID only so the
                        // FindItemWithText lookup below can find it. SubItems[1] is the ID and
                        // SubItems[2] is the name.
                        lvItem.Text = TerminalCipherId;
                        lsvAble.Items.Add(lvItem);
                    }
                }
                else
                {
                    // This builds the same three-part item as the branch above, so a change to the
                    // item layout must be made in both places.
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.SubItems.Add(TerminalCipherId);
                    lvItem.SubItems.Add(TerminalName);
                    lvItem.Text = TerminalCipherId;
                    lsvAble.Items.Add(lvItem);
                }
            }

            //관리 대상 단말기 얻어오기.
            query = string.Format("where L_UID = {0}", emp.ID);
            try
            {
                // dbFetchRead only opens the fetch, and ContentsUID is read only after each
                // dbFetchGet that returns 0.
                result = SocketManager.UDBClient.dbFetchRead("iTerminalAdmin", 1, query, "L_TID", UDBClient.DefColType.COL_LONG, ContentsUID, ContentsUID.Length, ContentsMaxLen);
                // dbFetchGet fills ContentsUID one row at a time. Any nonzero result ends the
                // loop, and only 153 is logged as an error.
                while (result == 0)
                {
                    result = SocketManager.UDBClient.dbFetchGet();
                    if (result == 0)
                    {
                        // This uses the same padding as the list items, because FindItemWithText
                        // matches by prefix and equal widths make it an exact match. For example,
                        // with tidCipher 4, TID 7 becomes "0007".
                        query = BitConverter.ToInt32(ContentsUID, 0).ToString().PadLeft(SystemConfig.ServerConfig.tidCipher, '0');
                        
                        //Selection에 있는 Terminal ID로 Possible 데이터 검색.
                        ListViewItem lvAble = lsvAble.FindItemWithText(query);
                        // Assignments whose terminal is not in lsvAble, such as one outside the
                        // admin's branch, are never shown in lsvSelect. btnApply_Click deletes
                        // every row for this user and writes back only what lsvSelect holds, so
                        // saving drops those assignments.
                        if (lvAble != null)
                        {
                            // Text stays empty here, as in the arrow handlers, so only SubItems[1]
                            // and SubItems[2] carry data in lsvSelect.
                            ListViewItem lvItem = new ListViewItem();
                            lvItem.SubItems.Add(lvAble.SubItems[1].Text);
                            lvItem.SubItems.Add(lvAble.SubItems[2].Text);
                            lsvSelect.Items.Add(lvItem);
                            // Removing the match keeps each terminal in one list only. A second
                            // row with the same TID then finds nothing and is skipped, so
                            // lsvSelect shows that terminal once.
                            lsvAble.Items.Remove(lvAble);
                        }
                    }
                }

                if (result == (byte)UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:iTerminal] Fail to get selected List.!!!");
                }
            }
            finally
            {
                // This runs even if reading or list handling throws, so the fetch is always
                // closed.
                SocketManager.UDBClient.dbFetchEnd();
            }
        }

        /// <summary>
        /// 확인 버튼 클릭.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // Without a selected admin there is no user ID to parse, so nothing is saved.
            if (cbbAdmin.SelectedIndex < 0)
            {
                return;
            }

            //Terminal Admin 가져오기.
            int UserId = Convert.ToInt32(cbbAdmin.Text.Split(':')[0].Trim());

            //삭제.
            string query = string.Format("where L_UID = {0}", UserId);
            // Delete-then-insert. If a write below fails, only the terminals written so far stay
            // assigned, and no download entry or audit log is made.
            byte result = SocketManager.UDBClient.dbRecordDelete("iTerminalAdmin", query);
            // A failed delete returns before any write, so the stored assignments stay unchanged.
            if (result != 0)
            {
                log.Error("[D:iTerminalAdmin] Fail to set Terminal Admin");
                return;
            }

            //다시 넣어주기.
            int TerminalId;
            string TerminalIds = "";
            // Rows are written in lsvSelect's display order, which also sets the order of the IDs
            // in the audit text.
            for (int i = 0; i < lsvSelect.Items.Count; i++)
            {
                // SubItems[1] holds the zero-padded ID, and Convert.ToInt32 drops the leading
                // zeros.
                TerminalId = Convert.ToInt32(lsvSelect.Items[i].SubItems[1].Text);
                // Each row pairs this terminal with UserId, both written as 4-byte COL_LONG
                // values.
                result = SocketManager.UDBClient.dbRecordWrite("iTerminalAdmin", 2, "L_TID", UDBClient.DefColType.COL_LONG, TerminalId, 4, "L_UID", UDBClient.DefColType.COL_LONG, UserId, 4);
                if (result != 0)
                {
                    log.Error("[W:iTerminalAdmin] Fail to set Terminal Admin");
                    return;
                }

                // The audit text keeps a trailing comma, for example "3,17,". It is empty when
                // lsvSelect is empty, and then the user is left with no terminals.
                TerminalIds += TerminalId.ToString() + ",";
            }

            // This blocks the UI thread before the download entry is queued, for longer when
            // dbType is 1.
            if (SocketManager.UDBClient.dbType == (int)UDBClient.DefDB.DB_ACCESS)
            {
                Thread.Sleep(500);
            }
            else
            {
                Thread.Sleep(100);
            }

            // One DBFunction instance serves both the download entry and the audit log below.
            DBFunction dbf = new DBFunction();
            // The device update is queued only after every row was written.
            dbf.InsertAutoDownList(JOB.ADMIN_TERMINAL, JOB.ADD_ADMIN_TERMINAL, UserId, "****", "****");

            //로그 쓰기
            dbf.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TERMINAL, LOG.DETAIL_ASSIGN_ADMIN, LOG.PROC_APPLY, UserId.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'), TerminalIds);

            //성공 메세지.
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.M6435));
        }

        /// <summary>
        /// 닫기 버튼 클릭.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing writes nothing, so moves made since the last Apply are discarded.
            this.Close();
        }

        /// <summary>
        /// 오른쪽으로 선택 이동.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            // Only checked items move. An empty list, or one with nothing checked, leaves both
            // views as they were.
            for (int i = 0; i < this.lsvAble.Items.Count; i++)
            {
                if (lsvAble.Items[i].Checked == true)
                {
                    // Text is left empty and Checked is not copied, so moved items arrive
                    // unchecked.
                    ListViewItem lvItem = new ListViewItem();
                    // SubItems[1] is what btnApply_Click converts back to the terminal ID, so the
                    // ID must stay in this position.
                    lvItem.SubItems.Add(lsvAble.Items[i].SubItems[1].Text);
                    lvItem.SubItems.Add(lsvAble.Items[i].SubItems[2].Text);
                    lsvSelect.Items.Add(lvItem);
                }
            }

            // Removal runs backwards so that RemoveAt does not shift the items still to be
            // checked. Copying happens in a separate pass first so that the order is kept.
            for (int i = lsvAble.Items.Count - 1; i >= 0; i--)
            {
                if (lsvAble.Items[i].Checked == true)
                {
                    // Items[i].Index equals i here, so this removes the item at position i.
                    lsvAble.Items.RemoveAt(this.lsvAble.Items[i].Index);
                }
            }
        }

        /// <summary>
        /// 왼쪽으로 선택 이동.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // This mirrors btnRight_Click, moving checked items from lsvSelect back to lsvAble.
            for (int i = 0; i < lsvSelect.Items.Count; i++)
            {
                if (lsvSelect.Items[i].Checked == true)
                {
                    // Items moved back also get empty Text. FindItemWithText only runs right after
                    // lsvAble is rebuilt, so this does not affect that lookup.
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.SubItems.Add(lsvSelect.Items[i].SubItems[1].Text);
                    lvItem.SubItems.Add(lsvSelect.Items[i].SubItems[2].Text);
                    lsvAble.Items.Add(lvItem);
                }
            }

            // This runs backwards for the same reason as in btnRight_Click.
            for (int i = this.lsvSelect.Items.Count - 1; i >= 0; i--)
            {
                if (this.lsvSelect.Items[i].Checked == true)
                {
                    this.lsvSelect.Items.RemoveAt(this.lsvSelect.Items[i].Index);
                }
            }
        }

        /// <summary>
        /// 오른쪽으로 전체 이동.
        /// </summary>
        private void btnRightAll_Click(object sender, EventArgs e)
        {
            if (this.lsvAble.Items.Count > 0)
            {
                // Every item moves, checked or not, and is appended after whatever lsvSelect
                // already holds, keeping lsvAble's order.
                for (int i = 0; i < this.lsvAble.Items.Count; i++)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.SubItems.Add(lsvAble.Items[i].SubItems[1].Text);
                    lvItem.SubItems.Add(lsvAble.Items[i].SubItems[2].Text);
                    lsvSelect.Items.Add(lvItem);
                }

                // This is cleared only after every item was copied, since the loop reads from
                // lsvAble.
                this.lsvAble.Items.Clear();
            }
        }

        /// <summary>
        /// 왼쪽으로 전체 이동.
        /// </summary>
        private void btnLeftAll_Click(object sender, EventArgs e)
        {
            if (this.lsvSelect.Items.Count > 0)
            {
                // This is btnRightAll_Click in the other direction: items land after those already
                // in lsvAble.
                for (int i = 0; i < lsvSelect.Items.Count; i++)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.SubItems.Add(lsvSelect.Items[i].SubItems[1].Text);
                    lvItem.SubItems.Add(lsvSelect.Items[i].SubItems[2].Text);
                    lsvAble.Items.Add(lvItem);
                }

                this.lsvSelect.Items.Clear();
            }
        }

        #region Dispose
        /// <summary>
        /// 사용되는 모든 자원을 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스가 삭제되어야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, and base.Dispose runs in either
            // case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbbAdmin = new System.Windows.Forms.ComboBox();
            this.lblAdmin = new System.Windows.Forms.Label();
            this.grbSetTerminal = new System.Windows.Forms.GroupBox();
            this.btnLeftAll = new dravalix.controls.PictureBoxEx();
            this.btnRightAll = new dravalix.controls.PictureBoxEx();
            this.btnLeft = new dravalix.controls.PictureBoxEx();
            this.btnRight = new dravalix.controls.PictureBoxEx();
            this.lblSelectionTid = new System.Windows.Forms.Label();
            this.lblPossibeTid = new System.Windows.Forms.Label();
            this.lsvSelect = new dravalix.controls.ListViewEx();
            this.col_check1 = new System.Windows.Forms.ColumnHeader();
            this.col_selectID = new System.Windows.Forms.ColumnHeader();
            this.col_selectName = new System.Windows.Forms.ColumnHeader();
            this.lsvAble = new dravalix.controls.ListViewEx();
            this.col_check = new System.Windows.Forms.ColumnHeader();
            this.col_ableID = new System.Windows.Forms.ColumnHeader();
            this.col_ableName = new System.Windows.Forms.ColumnHeader();
            this.btnApply = new dravalix.controls.PictureBoxEx();
            this.btnClose = new dravalix.controls.PictureBoxEx();
            this.grbSetTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeftAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRightAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // cbbAdmin
            // 
            this.cbbAdmin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAdmin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbAdmin.FormattingEnabled = true;
            this.cbbAdmin.Location = new System.Drawing.Point(105, 127);
            this.cbbAdmin.Name = "cbbAdmin";
            this.cbbAdmin.Size = new System.Drawing.Size(370, 20);
            this.cbbAdmin.TabIndex = 5;
            this.cbbAdmin.SelectedIndexChanged += new System.EventHandler(this.cbbAdmin_SelectedIndexChanged);
            // 
            // lblAdmin
            // 
            this.lblAdmin.AutoSize = true;
            this.lblAdmin.Location = new System.Drawing.Point(51, 131);
            this.lblAdmin.Name = "lblAdmin";
            this.lblAdmin.Size = new System.Drawing.Size(47, 12);
            this.lblAdmin.TabIndex = 6;
            this.lblAdmin.Text = "#관리자";
            // 
            // grbSetTerminal
            // 
            this.grbSetTerminal.Controls.Add(this.btnLeftAll);
            this.grbSetTerminal.Controls.Add(this.btnRightAll);
            this.grbSetTerminal.Controls.Add(this.btnLeft);
            this.grbSetTerminal.Controls.Add(this.btnRight);
            this.grbSetTerminal.Controls.Add(this.lblSelectionTid);
            this.grbSetTerminal.Controls.Add(this.lblPossibeTid);
            this.grbSetTerminal.Controls.Add(this.lsvSelect);
            this.grbSetTerminal.Controls.Add(this.lsvAble);
            this.grbSetTerminal.Location = new System.Drawing.Point(39, 164);
            this.grbSetTerminal.Name = "grbSetTerminal";
            this.grbSetTerminal.Size = new System.Drawing.Size(445, 299);
            this.grbSetTerminal.TabIndex = 7;
            this.grbSetTerminal.TabStop = false;
            this.grbSetTerminal.Text = "#관리 단말기 지정";
            // 
            // btnLeftAll
            // 
            this.btnLeftAll.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftAll.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_04;
            this.btnLeftAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeftAll.ButtonDown = null;
            this.btnLeftAll.ButtonEnter = null;
            this.btnLeftAll.ButtonLeave = null;
            this.btnLeftAll.ButtonText = "";
            this.btnLeftAll.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLeftAll.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnLeftAll.ButtonTextSize = 1;
            this.btnLeftAll.ButtonUp = null;
            this.btnLeftAll.Location = new System.Drawing.Point(207, 180);
            this.btnLeftAll.Name = "btnLeftAll";
            this.btnLeftAll.Size = new System.Drawing.Size(31, 23);
            this.btnLeftAll.TabIndex = 6;
            this.btnLeftAll.TabStop = false;
            this.btnLeftAll.Click += new System.EventHandler(this.btnLeftAll_Click);
            // 
            // btnRightAll
            // 
            this.btnRightAll.BackColor = System.Drawing.Color.Transparent;
            this.btnRightAll.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_03;
            this.btnRightAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRightAll.ButtonDown = null;
            this.btnRightAll.ButtonEnter = null;
            this.btnRightAll.ButtonLeave = null;
            this.btnRightAll.ButtonText = "";
            this.btnRightAll.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRightAll.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnRightAll.ButtonTextSize = 1;
            this.btnRightAll.ButtonUp = null;
            this.btnRightAll.Location = new System.Drawing.Point(207, 154);
            this.btnRightAll.Name = "btnRightAll";
            this.btnRightAll.Size = new System.Drawing.Size(31, 23);
            this.btnRightAll.TabIndex = 7;
            this.btnRightAll.TabStop = false;
            this.btnRightAll.Click += new System.EventHandler(this.btnRightAll_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_02;
            this.btnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLeft.ButtonDown = null;
            this.btnLeft.ButtonEnter = null;
            this.btnLeft.ButtonLeave = null;
            this.btnLeft.ButtonText = "";
            this.btnLeft.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLeft.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnLeft.ButtonTextSize = 1;
            this.btnLeft.ButtonUp = null;
            this.btnLeft.Location = new System.Drawing.Point(207, 122);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(31, 23);
            this.btnLeft.TabIndex = 4;
            this.btnLeft.TabStop = false;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_arw_01;
            this.btnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRight.ButtonDown = null;
            this.btnRight.ButtonEnter = null;
            this.btnRight.ButtonLeave = null;
            this.btnRight.ButtonText = "";
            this.btnRight.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRight.ButtonTextColor = System.Drawing.Color.Empty;
            this.btnRight.ButtonTextSize = 1;
            this.btnRight.ButtonUp = null;
            this.btnRight.Location = new System.Drawing.Point(207, 96);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(31, 23);
            this.btnRight.TabIndex = 5;
            this.btnRight.TabStop = false;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // lblSelectionTid
            // 
            this.lblSelectionTid.AutoSize = true;
            this.lblSelectionTid.Location = new System.Drawing.Point(242, 17);
            this.lblSelectionTid.Name = "lblSelectionTid";
            this.lblSelectionTid.Size = new System.Drawing.Size(103, 12);
            this.lblSelectionTid.TabIndex = 1;
            this.lblSelectionTid.Text = "#관리 대상 단말기";
            // 
            // lblPossibeTid
            // 
            this.lblPossibeTid.AutoSize = true;
            this.lblPossibeTid.Location = new System.Drawing.Point(6, 17);
            this.lblPossibeTid.Name = "lblPossibeTid";
            this.lblPossibeTid.Size = new System.Drawing.Size(115, 12);
            this.lblPossibeTid.TabIndex = 1;
            this.lblPossibeTid.Text = "#관리 가능한 단말기";
            // 
            // lsvSelect
            // 
            this.lsvSelect.CheckBoxes = true;
            this.lsvSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_check1,
            this.col_selectID,
            this.col_selectName});
            this.lsvSelect.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvSelect.GridLines = true;
            this.lsvSelect.GridLinesColor = System.Drawing.Color.White;
            this.lsvSelect.Location = new System.Drawing.Point(244, 32);
            this.lsvSelect.Message = null;
            this.lsvSelect.Name = "lsvSelect";
            this.lsvSelect.Size = new System.Drawing.Size(192, 261);
            this.lsvSelect.SortList = false;
            this.lsvSelect.TabIndex = 0;
            this.lsvSelect.UseCompatibleStateImageBehavior = false;
            this.lsvSelect.View = System.Windows.Forms.View.Details;
            // 
            // col_check1
            // 
            this.col_check1.Width = 25;
            // 
            // lsvAble
            // 
            this.lsvAble.CheckBoxes = true;
            this.lsvAble.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_check,
            this.col_ableID,
            this.col_ableName});
            this.lsvAble.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvAble.GridLines = true;
            this.lsvAble.GridLinesColor = System.Drawing.Color.White;
            this.lsvAble.Location = new System.Drawing.Point(8, 32);
            this.lsvAble.Message = null;
            this.lsvAble.Name = "lsvAble";
            this.lsvAble.Size = new System.Drawing.Size(192, 261);
            this.lsvAble.SortList = false;
            this.lsvAble.TabIndex = 0;
            this.lsvAble.UseCompatibleStateImageBehavior = false;
            this.lsvAble.View = System.Windows.Forms.View.Details;
            // 
            // col_check
            // 
            this.col_check.Width = 25;
            // 
            // btnApply
            // 
            this.btnApply.BackColor = System.Drawing.Color.Transparent;
            this.btnApply.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnApply.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_blue_click;
            this.btnApply.ButtonEnter = null;
            this.btnApply.ButtonLeave = null;
            this.btnApply.ButtonText = "#적용";
            this.btnApply.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnApply.ButtonTextColor = System.Drawing.Color.White;
            this.btnApply.ButtonTextSize = 9;
            this.btnApply.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_blue;
            this.btnApply.Location = new System.Drawing.Point(298, 472);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 25);
            this.btnApply.TabIndex = 11;
            this.btnApply.TabStop = false;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_gry_click;
            this.btnClose.ButtonEnter = null;
            this.btnClose.ButtonLeave = null;
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.ButtonTextColor = System.Drawing.Color.White;
            this.btnClose.ButtonTextSize = 9;
            this.btnClose.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_gry;
            this.btnClose.Location = new System.Drawing.Point(394, 472);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 10;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SetAdminTerminalFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleTopSize = new System.Drawing.Size(442, 65);
            this.ClientSize = new System.Drawing.Size(522, 522);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grbSetTerminal);
            this.Controls.Add(this.lblAdmin);
            this.Controls.Add(this.cbbAdmin);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "SetAdminTerminalFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetAdminTerminalFm";
            this.Controls.SetChildIndex(this.cbbAdmin, 0);
            this.Controls.SetChildIndex(this.lblAdmin, 0);
            this.Controls.SetChildIndex(this.grbSetTerminal, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.grbSetTerminal.ResumeLayout(false);
            this.grbSetTerminal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeftAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRightAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
