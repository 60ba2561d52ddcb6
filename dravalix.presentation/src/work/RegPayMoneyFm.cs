/*
 * Manages pay-rate items in the tMoney table from one Windows Forms dialog. Each item has a code,
 * a name, a pay unit index and six amounts. The constructor builds the controls and fills lsvData
 * from the SystemConfig.WorkMoneyInfo cache, and choosing a row reads the remaining seven columns
 * from the server into the input boxes. Register and Modify run in the same order:
 * CheckValidation, then GetItemIndex against the list, then GetMoneyInfoValue to build the mi
 * field, and last the server write. Delete only refuses "****" and checks the list before writing.
 * The code typed in txtCode, not the selected row, decides which item is written, and selecting a
 * row overwrites that box.
 */
namespace dravalix.presentation.view.work
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.controls;
    using dravalix.datamodel;
    using dravalix.socket;
    using dravalix.socket.client;

    /// <summary>
    /// Dialog that edits tMoney rows and keeps three things in step after each successful write:
    /// the list view, the SystemConfig.WorkMoneyInfo cache, and other clients through a broadcast.
    /// The list shows only code and name. The amounts are read from the server when a row is
    /// selected.
    /// </summary>
    public class RegPayMoneyFm : BasicStyle3Fm
    {
        /// <summary>
        /// Built again by each GetMoneyInfoValue call, even one that later fails, and read straight
        /// after by Register and Modify for both the server write and the cache entry. It stays
        /// null until the first such call.
        /// </summary>
        private MoneyInfo mi;
        private IContainer components;
        private GroupBox grbInputInfo;
        private Label lblName;
        private Label lblCode;
        private TextBox txtName;
        private TextBox txtCode;
        private GroupBox grbPayUnit;
        private RadioButton rdbPayUnit0;
        private RadioButton rdbPayUnit4;
        private RadioButton rdbPayUnit3;
        private RadioButton rdbPayUnit2;
        private RadioButton rdbPayUnit1;
        private ListView lsvData;
        private GroupBox grbMoney;
        private TextBoxEx txtMoney1;
        private TextBoxEx txtMoney2;
        private TextBoxEx txtMoney3;
        private TextBoxEx txtMoney4;
        private Label lblWorkTime6;
        private Label lblWorkTime5;
        private Label lblWorkTime4;
        private Label lblWorkTime3;
        private Label lblWorkTime2;
        private Label lblWorkTime1;
        private TextBoxEx txtMoney6;
        private TextBoxEx txtMoney5;
        private ColumnHeader col_code;
        private ColumnHeader col_name;
        private ColorButton btnClose;
        private ColorButton btnDelete;
        private ColorButton btnModify;
        private ColorButton btnRegistry;
        /// <summary>
        /// Failed server writes are only logged here. A failed Register or Modify write shows the
        /// user no message, while failed reads and validation errors do.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);

        public RegPayMoneyFm()
        {
            this.InitializeComponent();
            // RefreshData adds rows without clearing the list, so it runs once here, after
            // InitializeComponent has created lsvData and while the list is still empty.
            this.RefreshData();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Deletes the item whose code is typed in txtCode. Pressing Cancel in the confirm box
        /// leaves the server, list and cache untouched.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // "****" is the code that employees fall back to when their item is deleted, so it can
            // never be deleted itself. RefreshData also keeps it out of the list.
            if (this.txtCode.Text == "****")
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.cComm_NotAllowedDefCode));
            }
            else
            {
                // Whether the code exists is decided by the list, not by the server. A code that
                // is in the table but missing from the list is reported as not found, and nothing
                // is sent.
                int itemIndex = this.GetItemIndex(this.txtCode.Text);
                if (itemIndex < 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.cComm_NotFoundDelData));
                }
                else if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.cComm_IsDelete), "", MessageBoxButtons.OKCancel) != DialogResult.Cancel)
                {
                    // flag starts true, and either failed server call below sets it to false.
                    bool flag = true;
                    // Both writes below are issued after dbSetTransactMode(0) and settled together
                    // by dbExecuteTransact. Mode 1 is set again on both paths, so neither branch
                    // may return before that.
                    SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
                    // Single quotes are doubled for the SQL literal, so a code such as A'B is sent
                    // as 'A''B'.
                    string strCondi = string.Format("where C_Money = '{0}'", this.txtCode.Text.Replace("'", "''"));
                    // Employees that use this code are moved to "****" before the item row is
                    // deleted. That way no employee row is left pointing at a missing code if both
                    // writes are committed.
                    byte res = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, strCondi, new object[] { "C_Money", UDBClient.DefColType.COL_CHAR, "****", Common.GetLength("****") });
                    if (res != 0)
                    {
                        this.log.Error("[U:tEmploye] Fail to Delete Money");
                        flag = false;
                    }
                    // The delete is still sent when the employee update has already failed. The
                    // shared rollback below then settles both calls at once.
                    strCondi = string.Format("where c_code = '{0}'", this.txtCode.Text.Replace("'", "''"));
                    // This condition uses c_code in tMoney, while the update above used C_Money in
                    // tEmploye. Both are built from the same typed code.
                    res = SocketManager.UDBClient.dbRecordDelete("tMoney", strCondi);
                    if (res != 0)
                    {
                        this.log.Error("[D:tMoney] Fail to Delete Money");
                        flag = false;
                    }
                    // flag stays true only if both server calls returned 0. The list, cache, audit
                    // log and broadcast change only on that path.
                    if (flag)
                    {
                        SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                        // itemIndex is still correct here because nothing has changed the list
                        // since it was looked up before the confirm box.
                        this.lsvData.Items.RemoveAt(itemIndex);
                        // Delete works on the typed code, not on the selected row. itemIndex was
                        // looked up from the same text.
                        SystemConfig.WorkMoneyInfo.Remove(this.txtCode.Text);
                        DBFunction dbFunction = new DBFunction();
                        // The audit entry and the broadcast are sent only after the commit, so
                        // other clients never hear of a change that was rolled back.
                        dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_RATEOFPAY, LOG.PROC_DELETE, this.txtCode.Text, "");
                        SocketFunction socketFunction = new SocketFunction();
                        socketFunction.BroadcastClientModify(JOB.JOB_TNAPAYMENT, JOB.DELETE, this.txtCode.Text, new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2());
                    }
                    else
                    {
                        // After a rollback the list, the cache and other clients are left as they
                        // were. The logged error lines are the only trace.
                        SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the name, pay unit and six amounts of an existing item. The code cannot be
        /// changed this way, because it is used only to find the row.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (this.CheckValidation())
            {
                // A code that passes validation but is not in the list is refused here, before the
                // confirm box and before any server call.
                int itemIndex = this.GetItemIndex(this.txtCode.Text);
                if (itemIndex < 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.cComm_NotFoundDelData));
                    this.txtCode.Focus();
                }
                else if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.cComm_IsModify), "", MessageBoxButtons.OKCancel) != DialogResult.Cancel)
                {
                    // GetMoneyInfoValue shows its own message when an amount has too many
                    // decimals, and then nothing is written.
                    if (this.GetMoneyInfoValue())
                    {
                        string strCondi = string.Format("where c_code = '{0}'", this.txtCode.Text.Replace("'", "''"));
                        // The count 8 must match the number of name/type/value/length groups that
                        // follow. The code column is not in the list because the where clause
                        // selects the row by it.
                        byte res = SocketManager.UDBClient.dbRecordUpdate("tMoney", 8, strCondi, new object[] { "c_name", UDBClient.DefColType.COL_VCHAR, this.txtName.Text, Common.GetLength(this.txtName.Text), "L_PayUnit", UDBClient.DefColType.COL_LONG, this.mi.PayUnit, 4, "D_WT1Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT1, 8, "D_WT2Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT2, 8, "D_WT3Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT3, 8, "D_WT4Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT4, 8, "D_WT5Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT5, 8, "D_WT6Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT6, 8 });
                        // Unlike Delete, this single update sets no transaction mode. A non-zero
                        // result only writes to the log.
                        if (res == 0)
                        {
                            // Only the name column is shown, so only the name needs updating in
                            // the list.
                            this.lsvData.Items[itemIndex].SubItems[1].Text = this.txtName.Text;
                            CodeName o = new CodeName();
                            o.Code = this.txtCode.Text;
                            o.Name = this.txtName.Text;
                            o.ExInfo = this.mi;
                            // The cache entry is replaced by a new CodeName that carries the
                            // freshly built mi.
                            SystemConfig.WorkMoneyInfo.Update(o);
                            // The audit entry and the broadcast get only the code and new property
                            // objects, in the same form that Register and Delete use with ADD and
                            // DELETE.
                            DBFunction dbFunction = new DBFunction();
                            dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_RATEOFPAY, LOG.PROC_MODIFY, this.txtCode.Text, "");
                            SocketFunction socketFunction = new SocketFunction();
                            socketFunction.BroadcastClientModify(JOB.JOB_TNAPAYMENT, JOB.MODIFY, this.txtCode.Text, new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2());
                        }
                        else
                        {
                            this.log.Error("[U:tMoney] Fail to Modify Money");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new item. Validation runs first, then the duplicate check against the list, then
        /// the amount parsing, and finally a single server write. No confirm box is shown.
        /// </summary>
        private void btnRegistry_Click(object sender, EventArgs e)
        {
            if (this.CheckValidation())
            {
                int itemIndex = this.GetItemIndex(this.txtCode.Text);
                // The duplicate check looks only at the list, which mirrors the cache without
                // "****". CheckValidation has already rejected "****".
                if (itemIndex >= 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.eMoney_AlreadyUsedCode));
                    this.txtCode.Focus();
                }
                else if (this.GetMoneyInfoValue())
                {
                    // The count 9 must match the groups that follow. Here c_code is written as
                    // well, because this call creates the row.
                    byte res = SocketManager.UDBClient.dbRecordWrite("tMoney", 9, new object[] { "c_code", UDBClient.DefColType.COL_CHAR, this.txtCode.Text, Common.GetLength(this.txtCode.Text), "c_name", UDBClient.DefColType.COL_VCHAR, this.txtName.Text, Common.GetLength(this.txtName.Text), "L_PayUnit", UDBClient.DefColType.COL_LONG, this.mi.PayUnit, 4, "D_WT1Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT1, 8, "D_WT2Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT2, 8, "D_WT3Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT3, 8, "D_WT4Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT4, 8, "D_WT5Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT5, 8, "D_WT6Money", UDBClient.DefColType.COL_DOUBLE, this.mi.WT6, 8 });
                    // On success the new row is added at the end of the list whatever its code.
                    // The list sets no sort order, so rows stay in the order they were added.
                    if (res == 0)
                    {
                        ListViewItem item = new ListViewItem(this.txtCode.Text);
                        item.SubItems.Add(this.txtName.Text);
                        this.lsvData.Items.Add(item);
                        CodeName o = new CodeName();
                        o.Code = this.txtCode.Text;
                        o.Name = this.txtName.Text;
                        o.ExInfo = this.mi;
                        // The list and the cache both gain the entry here, so a second Register
                        // with the same code is caught by GetItemIndex without reloading anything.
                        SystemConfig.WorkMoneyInfo.Add(o);
                        DBFunction dbFunction = new DBFunction();
                        dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_RATEOFPAY, LOG.PROC_INSERT, this.txtCode.Text, "");
                        SocketFunction socketFunction = new SocketFunction();
                        socketFunction.BroadcastClientModify(JOB.JOB_TNAPAYMENT, JOB.ADD, this.txtCode.Text, new CHANGED_USERDATA_PROPERTY_1(), new CHANGED_USERDATA_PROPERTY_2());
                    }
                    else
                    {
                        this.log.Error("[W:tMoney] Fail to Regist Money");
                    }
                }
            }
        }

        /// <summary>
        /// Returns false at the first rule that fails, after showing a message and focusing the box
        /// concerned. The code is checked before the name, and the amounts are left to
        /// GetMoneyInfoValue. Example: "ab1" has 3 characters and is rejected by the length test.
        /// </summary>
        private bool CheckValidation()
        {
            if (this.txtCode.Text == "****")
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.cComm_NotAllowedDefCode));
                this.txtCode.Focus();
                return false;
            }
            // The "****" test above runs first so that it gets its own message. This test allows 4
            // to 30 characters, but txtCode.MaxLength is 4, so a code typed into the box has
            // exactly 4 characters.
            if ((this.txtCode.Text.Length > 30) || ((this.txtCode.Text.Length < 4) || !Common.IsRightCode(this.txtCode.Text, 0)))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.cComm_WrongCharacterCode));
                this.txtCode.Focus();
                return false;
            }
            // Only an empty name is rejected. A name of spaces passes.
            if (this.txtName.Text.Length == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.cComm_CantEmptyName));
                this.txtName.Focus();
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Exact, case-sensitive match on the code column. Returns -1 when no row matches.
        /// </summary>
        private int GetItemIndex(string code)
        {
            // A linear scan from the top of the list. If a code appeared twice, the first row
            // would be returned.
            for (int i = 0; i < this.lsvData.Items.Count; i++)
            {
                if (this.lsvData.Items[i].SubItems[0].Text == code)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Fills mi from the pay unit buttons and the six amount boxes. True means every amount
        /// passed IsRightFloatDigit and was converted.
        /// </summary>
        private bool GetMoneyInfoValue()
        {
            // A new MoneyInfo is built on every call, so an object already handed to the cache as
            // ExInfo is not altered by later edits.
            this.mi = new MoneyInfo();
            // PayUnit is the index of the checked radio button, 0 to 4, and is 0 if none is
            // checked. lsvData_SelectedIndexChanged maps the stored value back with the same
            // numbering, so both places must change together.
            int num = 0;
            if (this.rdbPayUnit0.Checked)
            {
                num = 0;
            }
            else if (this.rdbPayUnit1.Checked)
            {
                num = 1;
            }
            else if (this.rdbPayUnit2.Checked)
            {
                num = 2;
            }
            else if (this.rdbPayUnit3.Checked)
            {
                num = 3;
            }
            else if (this.rdbPayUnit4.Checked)
            {
                num = 4;
            }
            // PayUnit is stored on mi even when an amount check below fails. In that case the
            // callers write nothing and leave the list and the cache alone.
            this.mi.PayUnit = num;
            // All six boxes are checked before any of them is converted. A failure has already
            // shown its own message, and the caller then writes nothing.
            if (!this.IsRightFloatDigit(this.txtMoney1, SystemConfig.ServerConfig.TNA.moneyDigit, MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT1)))
            {
                return false;
            }
            if (!this.IsRightFloatDigit(this.txtMoney2, SystemConfig.ServerConfig.TNA.moneyDigit, MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT2)))
            {
                return false;
            }
            if (!this.IsRightFloatDigit(this.txtMoney3, SystemConfig.ServerConfig.TNA.moneyDigit, MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT3)))
            {
                return false;
            }
            if (!this.IsRightFloatDigit(this.txtMoney4, SystemConfig.ServerConfig.TNA.moneyDigit, MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT4)))
            {
                return false;
            }
            if (!this.IsRightFloatDigit(this.txtMoney5, SystemConfig.ServerConfig.TNA.moneyDigit, MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT5)))
            {
                return false;
            }
            if (!this.IsRightFloatDigit(this.txtMoney6, SystemConfig.ServerConfig.TNA.moneyDigit, MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT6)))
            {
                return false;
            }
            this.mi.WT1 = Convert.ToDouble(this.txtMoney1.Text);
            this.mi.WT2 = Convert.ToDouble(this.txtMoney2.Text);
            this.mi.WT3 = Convert.ToDouble(this.txtMoney3.Text);
            this.mi.WT4 = Convert.ToDouble(this.txtMoney4.Text);
            this.mi.WT5 = Convert.ToDouble(this.txtMoney5.Text);
            this.mi.WT6 = Convert.ToDouble(this.txtMoney6.Text);
            return true;
        }

        /// <summary>
        /// Sets every caption from MultiLanguage, replacing the placeholder texts assigned in
        /// InitializeComponent. The two column headers use the same keys as the code and name
        /// labels.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            base.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_Title);
            base.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.ePayMoney_Msg);
            this.lblCode.Text = MultiLanguage.GetText(MultiLanUnique.cComm_Code);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.cComm_Name);
            this.btnRegistry.Text = MultiLanguage.GetText(MultiLanUnique.cComm_Regist);
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.cComm_Change);
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.cComm_Delete);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.cComm_Close);
            this.rdbPayUnit0.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_PayTimeUnit0);
            this.rdbPayUnit1.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_PayTimeUnit1);
            this.rdbPayUnit2.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_PayTimeUnit2);
            this.rdbPayUnit3.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_PayTimeUnit3);
            this.rdbPayUnit4.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_PayTimeUnit4);
            this.lblWorkTime1.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT1);
            this.lblWorkTime2.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT2);
            this.lblWorkTime3.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT3);
            this.lblWorkTime4.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT4);
            this.lblWorkTime5.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT5);
            this.lblWorkTime6.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_WT6);
            this.grbInputInfo.Text = MultiLanguage.GetText(MultiLanUnique.cComm_InputInfo);
            this.grbPayUnit.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_PayTimeUnit);
            this.grbMoney.Text = MultiLanguage.GetText(MultiLanUnique.ePayMoney_WTInfo);
            this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.cComm_Code);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.cComm_Name);
        }

        /// <summary>
        /// The buttons copy this.Font after it has been set from base.Font, so they end up with the
        /// same font as the form and the group boxes.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            this.Font = base.Font;
            this.grbInputInfo.Font = base.Font;
            this.grbPayUnit.Font = base.Font;
            this.grbMoney.Font = base.Font;
            this.btnRegistry.Font = this.Font;
            this.btnModify.Font = this.Font;
            this.btnDelete.Font = this.Font;
            this.btnClose.Font = this.Font;
        }

        /// <summary>
        /// Creates and places the controls and wires lsvData's SelectedIndexChanged event and the
        /// four button Click events. txtCode gets MaxLength 4, txtName gets 30, and each amount box
        /// gets 10 and starts as "0". rdbPayUnit0 starts checked, so a new item defaults to PayUnit
        /// 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbInputInfo = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.grbPayUnit = new System.Windows.Forms.GroupBox();
            this.rdbPayUnit4 = new System.Windows.Forms.RadioButton();
            this.rdbPayUnit3 = new System.Windows.Forms.RadioButton();
            this.rdbPayUnit2 = new System.Windows.Forms.RadioButton();
            this.rdbPayUnit1 = new System.Windows.Forms.RadioButton();
            this.rdbPayUnit0 = new System.Windows.Forms.RadioButton();
            this.lsvData = new System.Windows.Forms.ListView();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.grbMoney = new System.Windows.Forms.GroupBox();
            this.lblWorkTime6 = new System.Windows.Forms.Label();
            this.lblWorkTime5 = new System.Windows.Forms.Label();
            this.lblWorkTime4 = new System.Windows.Forms.Label();
            this.lblWorkTime3 = new System.Windows.Forms.Label();
            this.lblWorkTime2 = new System.Windows.Forms.Label();
            this.lblWorkTime1 = new System.Windows.Forms.Label();
            this.txtMoney6 = new TextBoxEx();
            this.txtMoney5 = new TextBoxEx();
            this.txtMoney4 = new TextBoxEx();
            this.txtMoney3 = new TextBoxEx();
            this.txtMoney2 = new TextBoxEx();
            this.txtMoney1 = new TextBoxEx();
            this.btnModify = new ColorButton();
            this.btnRegistry = new ColorButton();
            this.btnDelete = new ColorButton();
            this.btnClose = new ColorButton();
            this.grbInputInfo.SuspendLayout();
            this.grbPayUnit.SuspendLayout();
            this.grbMoney.SuspendLayout();
            base.SuspendLayout();
            this.grbInputInfo.Controls.Add(this.lblName);
            this.grbInputInfo.Controls.Add(this.lblCode);
            this.grbInputInfo.Controls.Add(this.txtName);
            this.grbInputInfo.Controls.Add(this.txtCode);
            this.grbInputInfo.Location = new System.Drawing.Point(0x2b, 130);
            this.grbInputInfo.Name = "grbInputInfo";
            this.grbInputInfo.Size = new System.Drawing.Size(0xd0, 80);
            this.grbInputInfo.TabIndex = 8;
            this.grbInputInfo.TabStop = false;
            this.grbInputInfo.Text = "#입력 정보";
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0x23, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "#이름";
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(15, 0x17);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(0x23, 12);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "#코드";
            this.txtName.Location = new System.Drawing.Point(0x57, 0x2f);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(110, 0x15);
            this.txtName.TabIndex = 1;
            this.txtCode.Location = new System.Drawing.Point(0x57, 20);
            this.txtCode.MaxLength = 4;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(110, 0x15);
            this.txtCode.TabIndex = 0;
            this.grbPayUnit.Controls.Add(this.rdbPayUnit4);
            this.grbPayUnit.Controls.Add(this.rdbPayUnit3);
            this.grbPayUnit.Controls.Add(this.rdbPayUnit2);
            this.grbPayUnit.Controls.Add(this.rdbPayUnit1);
            this.grbPayUnit.Controls.Add(this.rdbPayUnit0);
            this.grbPayUnit.Location = new System.Drawing.Point(0x101, 130);
            this.grbPayUnit.Name = "grbPayUnit";
            this.grbPayUnit.Size = new System.Drawing.Size(200, 0x86);
            this.grbPayUnit.TabIndex = 9;
            this.grbPayUnit.TabStop = false;
            this.grbPayUnit.Text = "#지급액 정산 단위";
            this.rdbPayUnit4.AutoSize = true;
            this.rdbPayUnit4.Location = new System.Drawing.Point(14, 0x6c);
            this.rdbPayUnit4.Name = "rdbPayUnit4";
            this.rdbPayUnit4.Size = new System.Drawing.Size(0x45, 0x10);
            this.rdbPayUnit4.TabIndex = 6;
            this.rdbPayUnit4.TabStop = true;
            this.rdbPayUnit4.Text = "1분 단위";
            this.rdbPayUnit4.UseVisualStyleBackColor = true;
            this.rdbPayUnit3.AutoSize = true;
            this.rdbPayUnit3.Location = new System.Drawing.Point(14, 0x56);
            this.rdbPayUnit3.Name = "rdbPayUnit3";
            this.rdbPayUnit3.Size = new System.Drawing.Size(0x51, 0x10);
            this.rdbPayUnit3.TabIndex = 5;
            this.rdbPayUnit3.TabStop = true;
            this.rdbPayUnit3.Text = "#10분 단위";
            this.rdbPayUnit3.UseVisualStyleBackColor = true;
            this.rdbPayUnit2.AutoSize = true;
            this.rdbPayUnit2.Location = new System.Drawing.Point(14, 0x40);
            this.rdbPayUnit2.Name = "rdbPayUnit2";
            this.rdbPayUnit2.Size = new System.Drawing.Size(0x51, 0x10);
            this.rdbPayUnit2.TabIndex = 4;
            this.rdbPayUnit2.TabStop = true;
            this.rdbPayUnit2.Text = "#15분 단위";
            this.rdbPayUnit2.UseVisualStyleBackColor = true;
            this.rdbPayUnit1.AutoSize = true;
            this.rdbPayUnit1.Location = new System.Drawing.Point(14, 0x2a);
            this.rdbPayUnit1.Name = "rdbPayUnit1";
            this.rdbPayUnit1.Size = new System.Drawing.Size(0x51, 0x10);
            this.rdbPayUnit1.TabIndex = 3;
            this.rdbPayUnit1.TabStop = true;
            this.rdbPayUnit1.Text = "#30분 단위";
            this.rdbPayUnit1.UseVisualStyleBackColor = true;
            this.rdbPayUnit0.AutoSize = true;
            this.rdbPayUnit0.Checked = true;
            this.rdbPayUnit0.Location = new System.Drawing.Point(14, 20);
            this.rdbPayUnit0.Name = "rdbPayUnit0";
            this.rdbPayUnit0.Size = new System.Drawing.Size(0x51, 0x10);
            this.rdbPayUnit0.TabIndex = 2;
            this.rdbPayUnit0.TabStop = true;
            this.rdbPayUnit0.Text = "#시간 단위";
            this.rdbPayUnit0.UseVisualStyleBackColor = true;
            this.lsvData.Columns.AddRange(new ColumnHeader[] { this.col_code, this.col_name });
            this.lsvData.FullRowSelect = true;
            this.lsvData.Location = new System.Drawing.Point(40, 0xd8);
            this.lsvData.Name = "lsvData";
            this.lsvData.Size = new System.Drawing.Size(0xd3, 0xf2);
            this.lsvData.TabIndex = 10;
            this.lsvData.UseCompatibleStateImageBehavior = false;
            this.lsvData.View = View.Details;
            this.lsvData.SelectedIndexChanged += new EventHandler(this.lsvData_SelectedIndexChanged);
            this.grbMoney.Controls.Add(this.lblWorkTime6);
            this.grbMoney.Controls.Add(this.lblWorkTime5);
            this.grbMoney.Controls.Add(this.lblWorkTime4);
            this.grbMoney.Controls.Add(this.lblWorkTime3);
            this.grbMoney.Controls.Add(this.lblWorkTime2);
            this.grbMoney.Controls.Add(this.lblWorkTime1);
            this.grbMoney.Controls.Add(this.txtMoney6);
            this.grbMoney.Controls.Add(this.txtMoney5);
            this.grbMoney.Controls.Add(this.txtMoney4);
            this.grbMoney.Controls.Add(this.txtMoney3);
            this.grbMoney.Controls.Add(this.txtMoney2);
            this.grbMoney.Controls.Add(this.txtMoney1);
            this.grbMoney.Location = new System.Drawing.Point(0x101, 270);
            this.grbMoney.Name = "grbMoney";
            this.grbMoney.Size = new System.Drawing.Size(200, 0xbc);
            this.grbMoney.TabIndex = 11;
            this.grbMoney.TabStop = false;
            this.grbMoney.Text = "#근무시간 별 지급액";
            this.lblWorkTime6.Location = new System.Drawing.Point(6, 0x9e);
            this.lblWorkTime6.Name = "lblWorkTime6";
            this.lblWorkTime6.Size = new System.Drawing.Size(0x66, 0x10);
            this.lblWorkTime6.TabIndex = 1;
            this.lblWorkTime6.Text = "#초과 근무";
            this.lblWorkTime5.Location = new System.Drawing.Point(6, 0x83);
            this.lblWorkTime5.Name = "lblWorkTime5";
            this.lblWorkTime5.Size = new System.Drawing.Size(0x66, 0x10);
            this.lblWorkTime5.TabIndex = 1;
            this.lblWorkTime5.Text = "#휴일 근무";
            this.lblWorkTime4.Location = new System.Drawing.Point(6, 0x68);
            this.lblWorkTime4.Name = "lblWorkTime4";
            this.lblWorkTime4.Size = new System.Drawing.Size(0x66, 0x10);
            this.lblWorkTime4.TabIndex = 1;
            this.lblWorkTime4.Text = "#야간 근무";
            this.lblWorkTime3.Location = new System.Drawing.Point(6, 0x4d);
            this.lblWorkTime3.Name = "lblWorkTime3";
            this.lblWorkTime3.Size = new System.Drawing.Size(0x66, 0x10);
            this.lblWorkTime3.TabIndex = 1;
            this.lblWorkTime3.Text = "#연장 근무";
            this.lblWorkTime2.Location = new System.Drawing.Point(6, 50);
            this.lblWorkTime2.Name = "lblWorkTime2";
            this.lblWorkTime2.Size = new System.Drawing.Size(0x66, 0x10);
            this.lblWorkTime2.TabIndex = 1;
            this.lblWorkTime2.Text = "#조기 근무";
            this.lblWorkTime1.Location = new System.Drawing.Point(6, 0x17);
            this.lblWorkTime1.Name = "lblWorkTime1";
            this.lblWorkTime1.Size = new System.Drawing.Size(0x66, 0x10);
            this.lblWorkTime1.TabIndex = 1;
            this.lblWorkTime1.Text = "#기본 근무";
            this.txtMoney6.AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtMoney6.ExceptChar = null;
            this.txtMoney6.Location = new System.Drawing.Point(0x72, 0x9b);
            this.txtMoney6.MaxLength = 10;
            this.txtMoney6.Name = "txtMoney6";
            this.txtMoney6.Size = new System.Drawing.Size(0x4e, 0x15);
            this.txtMoney6.TabIndex = 12;
            this.txtMoney6.Text = "0";
            this.txtMoney6.TextAlign = HorizontalAlignment.Right;
            this.txtMoney6.WaterMarkColor = Color.Gray;
            this.txtMoney6.WaterMarkContensText = "";
            this.txtMoney5.AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtMoney5.ExceptChar = null;
            this.txtMoney5.Location = new System.Drawing.Point(0x72, 0x80);
            this.txtMoney5.MaxLength = 10;
            this.txtMoney5.Name = "txtMoney5";
            this.txtMoney5.Size = new System.Drawing.Size(0x4e, 0x15);
            this.txtMoney5.TabIndex = 11;
            this.txtMoney5.Text = "0";
            this.txtMoney5.TextAlign = HorizontalAlignment.Right;
            this.txtMoney5.WaterMarkColor = Color.Gray;
            this.txtMoney5.WaterMarkContensText = "";
            this.txtMoney4.AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtMoney4.ExceptChar = null;
            this.txtMoney4.Location = new System.Drawing.Point(0x72, 0x65);
            this.txtMoney4.MaxLength = 10;
            this.txtMoney4.Name = "txtMoney4";
            this.txtMoney4.Size = new System.Drawing.Size(0x4e, 0x15);
            this.txtMoney4.TabIndex = 10;
            this.txtMoney4.Text = "0";
            this.txtMoney4.TextAlign = HorizontalAlignment.Right;
            this.txtMoney4.WaterMarkColor = Color.Gray;
            this.txtMoney4.WaterMarkContensText = "";
            this.txtMoney3.AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtMoney3.ExceptChar = null;
            this.txtMoney3.Location = new System.Drawing.Point(0x72, 0x4a);
            this.txtMoney3.MaxLength = 10;
            this.txtMoney3.Name = "txtMoney3";
            this.txtMoney3.Size = new System.Drawing.Size(0x4e, 0x15);
            this.txtMoney3.TabIndex = 9;
            this.txtMoney3.Text = "0";
            this.txtMoney3.TextAlign = HorizontalAlignment.Right;
            this.txtMoney3.WaterMarkColor = Color.Gray;
            this.txtMoney3.WaterMarkContensText = "";
            this.txtMoney2.AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtMoney2.ExceptChar = null;
            this.txtMoney2.Location = new System.Drawing.Point(0x72, 0x2f);
            this.txtMoney2.MaxLength = 10;
            this.txtMoney2.Name = "txtMoney2";
            this.txtMoney2.Size = new System.Drawing.Size(0x4e, 0x15);
            this.txtMoney2.TabIndex = 8;
            this.txtMoney2.Text = "0";
            this.txtMoney2.TextAlign = HorizontalAlignment.Right;
            this.txtMoney2.WaterMarkColor = Color.Gray;
            this.txtMoney2.WaterMarkContensText = "";
            this.txtMoney1.AllowedChar = TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtMoney1.ExceptChar = null;
            this.txtMoney1.Location = new System.Drawing.Point(0x72, 20);
            this.txtMoney1.MaxLength = 10;
            this.txtMoney1.Name = "txtMoney1";
            this.txtMoney1.Size = new System.Drawing.Size(0x4e, 0x15);
            this.txtMoney1.TabIndex = 7;
            this.txtMoney1.Text = "0";
            this.txtMoney1.TextAlign = HorizontalAlignment.Right;
            this.txtMoney1.WaterMarkColor = Color.Gray;
            this.txtMoney1.WaterMarkContensText = "";
            this.btnModify.BackColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnModify.ButtonColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnModify.ButtonDownColor = Color.FromArgb(0x6d, 60, 0x7b);
            this.btnModify.ButtonText = "#변경";
            this.btnModify.ButtonTextColor = Color.White;
            this.btnModify.ButtonTextDownColor = Color.FromArgb(0x92, 200, 0x18);
            this.btnModify.ForeColor = Color.White;
            this.btnModify.Location = new System.Drawing.Point(0xcd, 0x1de);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(80, 0x1b);
            this.btnModify.TabIndex = 14;
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            this.btnRegistry.BackColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnRegistry.ButtonColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnRegistry.ButtonDownColor = Color.FromArgb(0x6d, 60, 0x7b);
            this.btnRegistry.ButtonText = "#등록";
            this.btnRegistry.ButtonTextColor = Color.White;
            this.btnRegistry.ButtonTextDownColor = Color.FromArgb(0x92, 200, 0x18);
            this.btnRegistry.ForeColor = Color.White;
            this.btnRegistry.Location = new System.Drawing.Point(0x77, 0x1de);
            this.btnRegistry.Name = "btnRegistry";
            this.btnRegistry.Size = new System.Drawing.Size(80, 0x1b);
            this.btnRegistry.TabIndex = 13;
            this.btnRegistry.Click += new EventHandler(this.btnRegistry_Click);
            this.btnDelete.BackColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnDelete.ButtonColor = Color.FromArgb(0x6d, 70, 0x7b);
            this.btnDelete.ButtonDownColor = Color.FromArgb(0x6d, 60, 0x7b);
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = Color.White;
            this.btnDelete.ButtonTextDownColor = Color.FromArgb(0x92, 200, 0x18);
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new System.Drawing.Point(0x123, 0x1de);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 0x1b);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.BackColor = Color.FromArgb(0x5c, 0x5c, 0x5c);
            this.btnClose.ButtonColor = Color.FromArgb(0x5c, 0x5c, 0x5c);
            this.btnClose.ButtonDownColor = Color.FromArgb(0x5c, 0x52, 0x5c);
            this.btnClose.ButtonText = "#닫기";
            this.btnClose.ButtonTextColor = Color.White;
            this.btnClose.ButtonTextDownColor = Color.FromArgb(0x92, 200, 0x18);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new System.Drawing.Point(0x179, 0x1de);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 0x1b);
            this.btnClose.TabIndex = 14;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            base.BasicStyleMessage = "근무 시간별 지급액 및 정산 단위를 설정 합니다.";
            base.BasicStyleTopSize = new Size(0x1a1, 0x41);
            base.ClientSize = new Size(0x1f1, 0x216);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnModify);
            base.Controls.Add(this.btnRegistry);
            base.Controls.Add(this.grbInputInfo);
            base.Controls.Add(this.grbPayUnit);
            base.Controls.Add(this.lsvData);
            base.Controls.Add(this.grbMoney);
            this.Font = new Font("굴림", 9f);
            this.ForeColor = SystemColors.ControlText;
            base.Name = "RegPayMoneyFm";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "RegPayMoneyFm";
            base.Controls.SetChildIndex(this.grbMoney, 0);
            base.Controls.SetChildIndex(this.lsvData, 0);
            base.Controls.SetChildIndex(this.grbPayUnit, 0);
            base.Controls.SetChildIndex(this.grbInputInfo, 0);
            base.Controls.SetChildIndex(this.btnRegistry, 0);
            base.Controls.SetChildIndex(this.btnModify, 0);
            base.Controls.SetChildIndex(this.btnClose, 0);
            base.Controls.SetChildIndex(this.btnDelete, 0);
            this.grbInputInfo.ResumeLayout(false);
            this.grbInputInfo.PerformLayout();
            this.grbPayUnit.ResumeLayout(false);
            this.grbPayUnit.PerformLayout();
            this.grbMoney.ResumeLayout(false);
            this.grbMoney.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Counts the characters after the first '.'. Example: "12.345" with digitPoint 2 gives 6 -
        /// 2 - 1 = 3 &gt; 2 and is rejected. Text without a '.' or starting with '.' always passes.
        /// Only the decimal places are limited here.
        /// </summary>
        private bool IsRightFloatDigit(System.Windows.Forms.TextBox wnd, long digitPoint, string strName)
        {
            string text = wnd.Text;
            int index = text.IndexOf('.');
            int length = text.Length;
            double value;
            // The parse check runs first. Empty text or text such as "abc" fails here with its
            // message before any decimal places are counted. strName is appended in parentheses so
            // the user can see which amount box is meant.
            if (!double.TryParse(text, out value))
            {
                MessageBoxEx.Show(string.Format("{0}({1})", MultiLanguage.GetText(MultiLanUnique.cComm_need_integer), strName));
                wnd.Focus();
                return false;
            }
            if ((index > 0) && (((length - index) - 1) > digitPoint))
            {
                text = string.Format("{0}({1}) \n{2}", MultiLanguage.GetText(MultiLanUnique.cComm_need_integer), strName, MultiLanguage.GetText(MultiLanUnique.eTNASetting_DecimaIntDigitSizeonCount));
                MessageBoxEx.Show(text);
                wnd.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the chosen item's pay unit and six amounts from tMoney. This event also fires when
        /// the selection is cleared, and the count check below ignores that case.
        /// </summary>
        private void lsvData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lsvData.SelectedItems.Count >= 1)
            {
                // The code and name come from the list row, not from the server. Only the other
                // seven columns are read.
                string code = this.lsvData.SelectedItems[0].SubItems[0].Text;
                string name = this.lsvData.SelectedItems[0].SubItems[1].Text;
                // Each column takes five entries: name, type, value buffer, its size, and one more
                // 4-byte buffer. Only the value buffers (payUnitBuf, wt1MoneyBuf to wt6MoneyBuf)
                // are decoded below.
                byte[] payUnitBuf = new byte[4];
                byte[] payUnitLen = new byte[4];
                byte[] wt1MoneyBuf = new byte[8];
                byte[] wt1MoneyLen = new byte[4];
                byte[] wt2MoneyBuf = new byte[8];
                byte[] wt2MoneyLen = new byte[4];
                byte[] wt3MoneyBuf = new byte[8];
                byte[] wt3MoneyLen = new byte[4];
                byte[] wt4MoneyBuf = new byte[8];
                byte[] wt4MoneyLen = new byte[4];
                byte[] wt5MoneyBuf = new byte[8];
                byte[] wt5MoneyLen = new byte[4];
                byte[] wt6MoneyBuf = new byte[8];
                byte[] wt6MoneyLen = new byte[4];
                string strCondi = string.Format("where c_code = '{0}'", code.Replace("'", "''"));
                byte res = SocketManager.UDBClient.dbRecordRead("tMoney", 7, strCondi, new object[] { "L_PayUnit", UDBClient.DefColType.COL_LONG, payUnitBuf, payUnitBuf.Length, payUnitLen, "D_WT1Money", UDBClient.DefColType.COL_DOUBLE, wt1MoneyBuf, 8, wt1MoneyLen, "D_WT2Money", UDBClient.DefColType.COL_DOUBLE, wt2MoneyBuf, 8, wt2MoneyLen, "D_WT3Money", UDBClient.DefColType.COL_DOUBLE, wt3MoneyBuf, 8, wt3MoneyLen, "D_WT4Money", UDBClient.DefColType.COL_DOUBLE, wt4MoneyBuf, 8, wt4MoneyLen, "D_WT5Money", UDBClient.DefColType.COL_DOUBLE, wt5MoneyBuf, 8, wt5MoneyLen, "D_WT6Money", UDBClient.DefColType.COL_DOUBLE, wt6MoneyBuf, 8, wt6MoneyLen });
                if (res == 0)
                {
                    int payUnit = BitConverter.ToInt32(payUnitBuf, 0);
                    // A stored value outside 0 to 4 leaves the radio button that was already
                    // checked.
                    if (payUnit == 0)
                    {
                        this.rdbPayUnit0.Checked = true;
                    }
                    else if (payUnit == 1)
                    {
                        this.rdbPayUnit1.Checked = true;
                    }
                    else if (payUnit == 2)
                    {
                        this.rdbPayUnit2.Checked = true;
                    }
                    else if (payUnit == 3)
                    {
                        this.rdbPayUnit3.Checked = true;
                    }
                    else if (payUnit == 4)
                    {
                        this.rdbPayUnit4.Checked = true;
                    }
                    // The boxes are filled only after a successful read. txtCode is overwritten
                    // here, so a following Modify or Delete targets the selected item.
                    this.txtCode.Text = code;
                    this.txtName.Text = name;
                    // The amounts are formatted with the current culture. For example, a stored
                    // 1500.5 is shown as "1500.5" where '.' is the decimal separator.
                    this.txtMoney1.Text = BitConverter.ToDouble(wt1MoneyBuf, 0).ToString();
                    this.txtMoney2.Text = BitConverter.ToDouble(wt2MoneyBuf, 0).ToString();
                    this.txtMoney3.Text = BitConverter.ToDouble(wt3MoneyBuf, 0).ToString();
                    this.txtMoney4.Text = BitConverter.ToDouble(wt4MoneyBuf, 0).ToString();
                    this.txtMoney5.Text = BitConverter.ToDouble(wt5MoneyBuf, 0).ToString();
                    this.txtMoney6.Text = BitConverter.ToDouble(wt6MoneyBuf, 0).ToString();
                }
                else
                {
                    this.log.Error("[R:tMoney] Fail to Get Money Info.!!!");
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.cComm_NotFoundDelData));
                    // A failed read is treated as the item no longer existing, and it is dropped
                    // from the cache and the list.
                    SystemConfig.WorkMoneyInfo.Remove(code);
                    int index = this.GetItemIndex(code);
                    this.lsvData.Items.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Called only from the constructor. Rows are added in the order GetCodeNames returns them,
        /// and lsvData is not cleared first.
        /// </summary>
        private void RefreshData()
        {
            // The list is filled from the cache, not from the server. "****" stays in the cache
            // but is never shown, so it cannot be selected.
            foreach (CodeName name in SystemConfig.WorkMoneyInfo.GetCodeNames())
            {
                if (name.Code != "****")
                {
                    ListViewItem item = new ListViewItem(name.Code);
                    item.SubItems.Add(name.Name);
                    this.lsvData.Items.Add(item);
                }
            }
        }
    }
}
