/*
 * A window for keeping the meal code table iMeal: it lists every stored code and lets the user
 * insert, update or delete one row at a time through the socket database client. The constructor
 * loads the list through RefreshData. Choosing a row copies its values into the edit boxes. Apply
 * checks the input and then inserts or updates, depending on whether the typed code is already in
 * the list. Delete removes the code together with its tMealInfo rows in one transaction. The list
 * view is both the display and the lookup used to find existing codes, the meal type is stored as
 * the combo box index, and times are stored as five-character strings.
 */
namespace dravalix.presentation.view.meal
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using dravalix.common;
    using dravalix.controls;
    using dravalix.datamodel;
    using dravalix.presentation;
    using dravalix.presentation.Properties;
    using dravalix.socket;
    using dravalix.socket.client;
    using System.Linq;

    /// <summary>
    /// The form's look comes from BasicStyle3Fm; this class supplies the controls, their texts and
    /// the database work behind the buttons.
    /// </summary>
    public class RegMealCodeFm : BasicStyle3Fm
    {
        /// <summary>
        /// Container for designer components; Dispose releases it when it has been set.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Holds one row per iMeal record, refilled by RefreshData. GetItemIndex uses these rows to
        /// decide between insert and update, and lsvMeal_SelectedIndexChanged reads them back into
        /// the edit boxes.
        /// </summary>
        private dravalix.controls.ListViewEx lsvMeal;
        private ColumnHeader col_code;
        private ColumnHeader col_name;
        private ColumnHeader col_meal;
        private ColumnHeader col_time;
        private GroupBox grbMealInfo;
        private Label lblFromTo;
        private Label lblMealLimit;
        private Label lblTime;
        private Label lblName;
        private Label lblMeal;
        private Label lblCode;
        /// <summary>
        /// Its selected index is the number written to L_MealType, so the item order set in
        /// InitControlText is part of the stored data.
        /// </summary>
        private ComboBox cbbMeal;
        private TextBox txtName;
        /// <summary>
        /// Accepts up to six characters so that a next-day value such as "+01:00" fits.
        /// </summary>
        private TextBox txtEndTime;
        /// <summary>
        /// Set in InitializeComponent to accept only digits, up to three of them, so the limit is
        /// at most 999.
        /// </summary>
        private TextBoxEx txtMealLimit;
        private TextBox txtStartTime;
        /// <summary>
        /// Limited to four characters; its text is the key used by Apply, Modify and Delete.
        /// </summary>
        private TextBox txtCode;
        private ColumnHeader col_limit;
        private PictureBoxEx btnClose;
        private ColorButton btnApply;
        private ColorButton btnDelete;

        public RegMealCodeFm()
        {
            // The controls must exist before RefreshData fills the list and resets the edit boxes.
            this.InitializeComponent();
            this.RefreshData();
        }

        public void ShowButton()
        {
            // Only sets the three buttons visible; nothing in this class hides them again.
            this.btnApply.Visible = true;
            this.btnDelete.Visible = true;
            this.btnClose.Visible = true;
        }

        public int GetItemsCount
        {
            // The number of rows loaded by the last RefreshData, which is the number of meal codes
            // fetched from iMeal.
            get
            {
                return this.lsvMeal.Items.Count;
            }
        }

        /// <summary>
        /// The combo box items are added in the same order RefreshData maps type numbers to text,
        /// because the selected index is saved as L_MealType. Adding items here again on a second
        /// call would duplicate them.
        /// </summary>
        public override void InitControlText()
        {
            // The window title and the banner message under it come from the language table,
            // replacing the designer's fixed text.
            base.Text = MultiLanguage.GetText(MultiLanUnique.TDT_REG_MEAL_CODE1);
            base.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.TDE_MEAL_CODE1);
            this.lblCode.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CODE);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.TDS_NAME);
            this.grbMealInfo.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_MEAL_INFO);
            this.lblMealLimit.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_MEAL_LIMIT);
            this.lblTime.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_MEAL_TIME);
            this.lblMeal.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MEAL);
            this.btnApply.ButtonText = MultiLanguage.GetText(MultiLanUnique.TDC_SET);
            this.btnDelete.ButtonText = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE);
            this.btnClose.ButtonText = MultiLanguage.GetText(MultiLanUnique.TDC_CLOSE);
            this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.TDS_CODE);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.TDS_NAME);
            this.col_meal.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MEAL);
            this.col_limit.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_MEAL_LIMIT);
            this.col_time.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_MEAL_TIME);
            this.cbbMeal.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_BREAKFAST));
            this.cbbMeal.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_LUNCH));
            this.cbbMeal.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_DINNER));
            this.cbbMeal.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_LATESNACK));
            this.cbbMeal.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_SNACK));
            // Preselects the first item, the type with number 0.
            this.cbbMeal.SelectedIndex = 0;
        }

        public override void InitFont()
        {
            base.InitFont();
            // The base sets the form font first, and the three custom buttons are then given that
            // same font.
            this.btnApply.Font = this.Font;
            this.btnDelete.Font = this.Font;
            this.btnClose.Font = this.Font;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // A code already in the list is updated, and any other code is inserted. The check
            // uses the list from the last RefreshData, not the server.
            if (this.GetItemIndex(this.txtCode.Text) >= 0)
            {
                this.Modify();
            }
            else
            {
                this.Add();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete acts on the code in txtCode, so deleting a row means selecting it or typing
            // its code first.
            this.Delete();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the form without saving. Edits not applied are lost.
            base.Close();
        }

        public void RefreshData()
        {
            // The list is emptied first so that a reload replaces the rows instead of adding to
            // them.
            this.lsvMeal.Items.Clear();
            // Rows arrive sorted by code, so the list opens in code order.
            string strWhere = " ORDER BY C_Code ";
            // One receive buffer and one length slot for each of the six columns, passed in pairs
            // in the same order as the column names below.
            byte[] caCode = new byte[5];
            byte[] nSize1 = new byte[4];
            byte[] caName = new byte[0x1f];
            byte[] nSize2 = new byte[4];
            byte[] mealType = new byte[4];
            byte[] nSize3 = new byte[4];
            byte[] mealLimit = new byte[4];
            byte[] nSize4 = new byte[4];
            byte[] mealTime1 = new byte[6];
            byte[] nSize5 = new byte[4];
            byte[] mealTime2 = new byte[6];
            byte[] nSize6 = new byte[4];
            try
            {
                // Each column binds a receive buffer and a 4-byte length slot; the length slot
                // holds the bytes actually returned, so only that many buffer bytes are turned
                // into text for each row.
                if (SocketManager.UDBClient.dbFetchRead("iMeal", 6, strWhere, new object[] { "C_Code", UDBClient.DefColType.COL_CHAR, caCode, caCode.Length, nSize1, "C_Name", UDBClient.DefColType.COL_VCHAR, caName, caName.Length, nSize2, "L_MealType", UDBClient.DefColType.COL_LONG, mealType, 4, nSize3, "L_MealLimit", UDBClient.DefColType.COL_LONG, mealLimit, 4, nSize4, "C_MealTime1", UDBClient.DefColType.COL_VCHAR, mealTime1, mealTime1.Length, nSize5, "C_MealTime2", UDBClient.DefColType.COL_VCHAR, mealTime2, mealTime2.Length, nSize6 }) == 0)
                {
                    // Each successful dbFetchGet fills the bound buffers with the next row, and a
                    // nonzero result ends the loop. The buffers are reused, so each row's values
                    // are turned into strings before the next call.
                    while (SocketManager.UDBClient.dbFetchGet() == 0)
                    {
                        // The length slot keeps only the bytes actually received, so bytes left
                        // over from a longer earlier row are not included.
                        string code = Common.GetString(caCode, 0, BitConverter.ToInt32(nSize1, 0));
                        string name = Common.GetString(caName, 0, BitConverter.ToInt32(nSize2, 0));
                        // L_MealType and L_MealLimit arrive as 4-byte integers and are read
                        // directly from their buffers.
                        int mealType1 = BitConverter.ToInt32(mealType, 0);
                        string mealTypeText = "";
                        int limit = BitConverter.ToInt32(mealLimit, 0);
                        string time1;
                        string time2 = time1 = "";
                        string time3;
                        string time4 = time3 = "";
                        // Stored times are five characters: "0HHMM" for the same day or "+HHMM"
                        // for the next day, as written by Add and Modify.
                        string strFull = Common.GetString(mealTime1, 0, BitConverter.ToInt32(nSize5, 0));
                        string strFull2 = Common.GetString(mealTime2, 0, BitConverter.ToInt32(nSize6, 0));
                        time1 = strFull.Substring(0, 1);
                        time2 = strFull2.Substring(0, 1);
                        // A leading "0" is only a same-day marker and is dropped, so "00730" shows
                        // as "0730"; a "+" value is kept whole, so "+0100" shows as "+0100".
                        if (time1.CompareTo("0") == 0)
                        {
                            time3 = strFull.Substring(1);
                        }
                        else
                        {
                            // Reads the same bytes as strFull, so a value starting with "+" is
                            // shown exactly as stored.
                            time3 = Common.GetString(mealTime1, 0, BitConverter.ToInt32(nSize5, 0));
                        }
                        if (time2.CompareTo("0") == 0)
                        {
                            time4 = strFull2.Substring(1);
                        }
                        else
                        {
                            time4 = Common.GetString(mealTime2, 0, BitConverter.ToInt32(nSize6, 0));
                        }
                        // The type number is the combo box index saved by Add and Modify, so these
                        // cases must follow the item order in InitControlText; any other number
                        // leaves the type column empty.
                        switch (mealType1)
                        {
                            case 0:
                                mealTypeText = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_BREAKFAST);
                                break;

                            case 1:
                                mealTypeText = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_LUNCH);
                                break;

                            case 2:
                                mealTypeText = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_DINNER);
                                break;

                            case 3:
                                mealTypeText = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_LATESNACK);
                                break;

                            case 4:
                                mealTypeText = MultiLanguage.GetText(MultiLanUnique.TDS_MEAL_SNACK);
                                break;
                        }
                        // The subitems are added in the column order code, name, type, limit,
                        // time. lsvMeal_SelectedIndexChanged reads them back by these positions,
                        // so the two must change together.
                        ListViewItem item = new ListViewItem(code);
                        item.SubItems.Add(name);
                        item.SubItems.Add(mealTypeText);
                        item.SubItems.Add(limit.ToString());
                        // Start and end are joined with "~", for example "0730~+0100", and the
                        // selection handler splits on that character.
                        item.SubItems.Add(string.Format("{0}~{1}", time3, time4));
                        this.lsvMeal.Items.Add(item);
                    }
                }
            }
            finally
            {
                // The fetch is closed in every case: after a failed dbFetchRead, after the last
                // row, or after an exception while reading.
                SocketManager.UDBClient.dbFetchEnd();
            }
            // Clearing the inputs after every reload means Apply on a blank form falls through to
            // Add.
            this.txtCode.Text = "";
            this.txtName.Text = "";
            this.cbbMeal.Text = "";
            // The time boxes are reset to "00:00" rather than emptied. Equal start and end times
            // still fail CheckValidInput until one of them is changed.
            this.txtStartTime.Text = "00:00";
            this.txtEndTime.Text = "00:00";
            this.txtMealLimit.Text = "0";
        }

        /// <summary>
        /// Rebuilds the edit fields from the displayed row, turning "0730~+0100" back into "07:30"
        /// and "+01:00".
        /// </summary>
        private void lsvMeal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first selected row is used. When the selection is cleared, the boxes keep
            // their current values.
            if (this.lsvMeal.SelectedItems.Count >= 1)
            {
                this.txtCode.Text = this.lsvMeal.SelectedItems[0].SubItems[0].Text;
                this.txtName.Text = this.lsvMeal.SelectedItems[0].SubItems[1].Text;
                // The type is looked up by its displayed text. An empty type column gives -1,
                // which leaves nothing selected.
                this.cbbMeal.SelectedIndex = this.cbbMeal.FindStringExact(this.lsvMeal.SelectedItems[0].SubItems[2].Text, 0);
                this.txtMealLimit.Text = this.lsvMeal.SelectedItems[0].SubItems[3].Text;
                string timeline = this.lsvMeal.SelectedItems[0].SubItems[4].Text;
                // The "~" added in RefreshData gives two parts: the start time first, then the end
                // time.
                string[] strMealTime = timeline.Split(new char[] { '~' });
                this.txtStartTime.Text = strMealTime[0].Trim();
                // A same-day value longer than four characters keeps only its last four; a "+"
                // value keeps its sign.
                if ((this.txtStartTime.Text.Length > 4) && !this.txtStartTime.Text.Contains<char>('+'))
                {
                    this.txtStartTime.Text = this.txtStartTime.Text.Remove(0, this.txtStartTime.Text.Length - 4);
                }
                // The colon goes before the last two digits, so "0730" becomes "07:30" and "+0100"
                // becomes "+01:00".
                this.txtStartTime.Text = this.txtStartTime.Text.Insert(this.txtStartTime.Text.Length - 2, ":");
                // The end time goes through the same trimming and colon insertion as the start
                // time.
                this.txtEndTime.Text = strMealTime[1].Trim();
                if ((this.txtEndTime.Text.Length > 4) && !this.txtEndTime.Text.Contains<char>('+'))
                {
                    this.txtEndTime.Text = this.txtEndTime.Text.Remove(0, this.txtEndTime.Text.Length - 4);
                }
                this.txtEndTime.Text = this.txtEndTime.Text.Insert(this.txtEndTime.Text.Length - 2, ":");
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the code column of the list as last loaded; returns -1
        /// when the code is absent.
        /// </summary>
        private int GetItemIndex(string code)
        {
            // A straight scan of the loaded rows, so a code added elsewhere after the last reload
            // is not found here.
            for (int i = 0; i < this.lsvMeal.Items.Count; i++)
            {
                if (this.lsvMeal.Items[i].SubItems[0].Text == code)
                {
                    return i;
                }
            }
            return -1;
        }

        public void Add()
        {
            // Nothing is written when validation fails. CheckValidInput has already shown the
            // reason.
            if (this.CheckValidInput())
            {
                // The combo index is saved as the type number, for example 2 for the third item.
                int mealType = this.cbbMeal.SelectedIndex;
                // Same-day times get a "0" prefix so both kinds are five characters: "07:30"
                // becomes "00730", while "+01:00" becomes "+0100".
                string mealTime1 = this.txtStartTime.Text.Trim().Replace(":", "");
                string mealTime2 = this.txtEndTime.Text.Trim().Replace(":", "");
                // Remove(1) keeps only the first character. CheckValidInput has already rejected
                // empty times, so there is at least one character here.
                if (mealTime1.Remove(1) != "+")
                {
                    mealTime1 = "0" + mealTime1;
                }
                if (mealTime2.Remove(1) != "+")
                {
                    mealTime2 = "0" + mealTime2;
                }
                // Single quotes are doubled so that text stays inside its SQL string literal. The
                // meal limit goes in unquoted because its box accepts only digits and
                // CheckValidInput turns an empty value into "0".
                string strQuery = string.Format("INSERT INTO iMeal (C_Code, C_Name, L_MealType, L_MealLimit, C_MealTime1, C_MealTime2) VALUES ('{0}', '{1}', {2}, {3}, '{4}', '{5}') ", new object[] { this.txtCode.Text.Replace("'", "''"), this.txtName.Text.Replace("'", "''"), mealType, this.txtMealLimit.Text, mealTime1, mealTime2 });
                // A result of 0 means the server accepted the insert. For example, a code that
                // already exists but was not in the loaded list fails here.
                if (SocketManager.UDBClient.dbExecuteQuery(strQuery) == 0)
                {
                    DBFunction cls2 = new DBFunction();
                    // The audit entry and the reload happen only after the server reports success.
                    // Add logs action code 1 and Modify logs action code 2 under the same detail
                    // code.
                    cls2.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_MEAL_CODE1, LOG.PROC_INSERT, this.txtCode.Text, "");
                    // The success message comes before RefreshData, so the user confirms it before
                    // the list reloads and the boxes are cleared.
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_REGIST), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.RefreshData();
                }
                else
                {
                    // On failure the form is not reloaded, so the typed values stay in place for
                    // another try.
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_SETTING));
                }
            }
        }

        /// <summary>
        /// Apply calls this method when the code is already in the list. It validates and encodes
        /// the times the same way Add does, and differs only in the SQL statement and the audit
        /// action.
        /// </summary>
        public void Modify()
        {
            if (this.CheckValidInput())
            {
                // Stores the combo index as the type number, like Add.
                int mealType = this.cbbMeal.SelectedIndex;
                string mealTime1 = this.txtStartTime.Text.Trim().Replace(":", "");
                string mealTime2 = this.txtEndTime.Text.Trim().Replace(":", "");
                if (mealTime1.Remove(1) != "+")
                {
                    mealTime1 = "0" + mealTime1;
                }
                if (mealTime2.Remove(1) != "+")
                {
                    mealTime2 = "0" + mealTime2;
                }
                // The code is the key of the row and is never changed here; typing a new code
                // makes Apply take the Add path instead.
                string strQuery = string.Format("UPDATE iMeal SET C_Name = '{0}', L_MealType = {1}, L_MealLimit = {2}, C_MealTime1 = '{3}', C_MealTime2 = '{4}' WHERE C_Code ='{5}' ", new object[] { this.txtName.Text.Replace("'", "''"), mealType, this.txtMealLimit.Text, mealTime1, mealTime2, this.txtCode.Text.Replace("'", "''") });
                // The WHERE clause matches on the code only, so the update changes at most the one
                // row with that code.
                if (SocketManager.UDBClient.dbExecuteQuery(strQuery) == 0)
                {
                    DBFunction cls2 = new DBFunction();
                    // Logs the same detail code as Add, with the modify action instead of the
                    // insert action.
                    cls2.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_MEAL_CODE1, LOG.PROC_MODIFY, this.txtCode.Text, "");
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_MODIFY), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Reloading shows the new values and clears the edit boxes.
                    this.RefreshData();
                }
                else
                {
                    // A failed update shows the general setting-failure message and leaves the
                    // boxes unchanged.
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_SETTING));
                }
            }
        }

        /// <summary>
        /// An empty code or Cancel does nothing. Otherwise the meal row and the tMealInfo rows that
        /// point to it through C_Code2 are deleted together.
        /// </summary>
        public void Delete()
        {
            string strQuery;
            bool bValid = false;
            // The code comes from the text box, not from the list selection, so a typed code that
            // was never loaded can still be deleted.
            if (!(this.txtCode.Text == ""))
            {
                if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_CONF_DELETE), "", MessageBoxButtons.OKCancel) != DialogResult.Cancel)
                {
                    // Both deletes run after transaction mode 0 is set. bValid is true only when
                    // both succeed, and the tMealInfo delete is not attempted if the first one
                    // fails.
                    SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
                    // The code is quoted the same way as in Add and Modify, so it matches the
                    // stored key.
                    strQuery = string.Format(" DELETE FROM iMeal WHERE C_Code = '{0}' ", this.txtCode.Text.Replace("'", "''"));
                    if (SocketManager.UDBClient.dbExecuteQuery(strQuery) == 0)
                    {
                        // tMealInfo rows are matched on C_Code2, not C_Code.
                        strQuery = string.Format("DELETE FROM tMealInfo WHERE C_Code2 = '{0}'", this.txtCode.Text.Replace("'", "''"));
                        if (SocketManager.UDBClient.dbExecuteQuery(strQuery) == 0)
                        {
                            bValid = true;
                        }
                    }
                    if (bValid)
                    {
                        // dbExecuteTransact gets 0 when both deletes succeeded and 1 otherwise.
                        // Mode 1 is restored on both paths before anything else queries, and only
                        // success writes an audit entry.
                        SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                        DBFunction cls2 = new DBFunction();
                        cls2.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_MEAL_CODE2, LOG.PROC_INSERT, this.txtCode.Text, "");
                        // The user is told about success only after the commit and the return to
                        // autocommit.
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_DELETE));
                    }
                    else
                    {
                        SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                        SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                        // After the rollback, neither table keeps a partial delete.
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_FAIL_REMOVE));
                    }
                    // The list is reloaded after success and after failure, so the edit boxes are
                    // cleared in both cases.
                    this.RefreshData();
                }
            }
        }

        /// <summary>
        /// Checks the code, name, type and time window. On failure it shows a message, moves focus
        /// where it can, and returns false. As a side effect it writes "0" into an empty meal limit
        /// box.
        /// </summary>
        private bool CheckValidInput()
        {
            // The code must be non-empty and pass Common.IsRightCode with 4. Otherwise the checks
            // below are skipped and the invalid-code message is shown.
            if (!string.IsNullOrEmpty(this.txtCode.Text) && Common.IsRightCode(this.txtCode.Text, 4))
            {
                // An empty name stops validation before the type and times are checked.
                if (string.IsNullOrEmpty(this.txtName.Text))
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_NAME));
                    this.txtName.Focus();
                    return false;
                }
                // No message is shown here; DropDownList style keeps the index at -1 only when
                // nothing was chosen.
                if (this.cbbMeal.SelectedIndex < 0)
                {
                    return false;
                }
                // An empty limit becomes 0, so the unquoted value in the INSERT or UPDATE is never
                // empty.
                if (string.IsNullOrEmpty(this.txtMealLimit.Text))
                {
                    this.txtMealLimit.Text = "0";
                }
                try
                {
                    string strTmp;
                    int startTime;
                    string[] strSTime;
                    string[] strFTime;
                    int finishTime;
                    // Remove(1) throws on an empty box, and the catch below then reports it as a
                    // bad time.
                    if (this.txtStartTime.Text.Remove(1) == "+")
                    {
                        // For "+01:00", strTmp becomes "01:00" and splits into "01" and "00", so
                        // hours 1 and minutes 0 are checked.
                        strTmp = this.txtStartTime.Text.Replace("+", "");
                        strSTime = strTmp.Split(new char[] { ':' });
                        // "+HH:MM" must be exactly 6 characters, with hours at most 23 and minutes
                        // at most 59.
                        if ((this.txtStartTime.Text.Length != 6) || (Convert.ToInt32(strSTime[0]) > 0x17) || (Convert.ToInt32(strSTime[1]) > 0x3b))
                        {
                            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_ERROR_TIME));
                            this.txtStartTime.Focus();
                            return false;
                        }
                        strTmp = strTmp.Replace(":", "");
                        // Next-day times are shifted by 2400 so they sort after any same-day time:
                        // "+01:30" gives 2400 + 130 = 2530, later than "23:00" = 2300.
                        startTime = 0x960 + Convert.ToInt32(strTmp);
                    }
                    else
                    {
                        // For "07:30" the split gives "07" and "30", and both are within range.
                        strFTime = this.txtStartTime.Text.Split(new char[] { ':' });
                        // "HH:MM" must be exactly 5 characters; a missing colon leaves Split with
                        // one part, and the index error is caught below.
                        if ((this.txtStartTime.Text.Length != 5) || (Convert.ToInt32(strFTime[0]) > 0x17) || (Convert.ToInt32(strFTime[1]) > 0x3b))
                        {
                            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_ERROR_TIME));
                            this.txtStartTime.Focus();
                            return false;
                        }
                        // "07:30" becomes 730, which sits below every next-day value because those
                        // start at 2400.
                        startTime = Convert.ToInt32(this.txtStartTime.Text.Replace(":", ""));
                    }
                    // The end time goes through the same two formats, and errors put the focus on
                    // the end box.
                    if (this.txtEndTime.Text.Remove(1) == "+")
                    {
                        strTmp = this.txtEndTime.Text.Replace("+", "");
                        strSTime = strTmp.Split(new char[] { ':' });
                        if ((this.txtEndTime.Text.Length != 6) || (Convert.ToInt32(strSTime[0]) > 0x17) || (Convert.ToInt32(strSTime[1]) > 0x3b))
                        {
                            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_ERROR_TIME));
                            this.txtEndTime.Focus();
                            return false;
                        }
                        strTmp = this.txtEndTime.Text.Replace(":", "");
                        // The "+" is still in strTmp here, but Convert.ToInt32 reads it as a sign,
                        // so "+0100" gives 2400 + 100 = 2500, the same as the start-time branch.
                        finishTime = 0x960 + Convert.ToInt32(strTmp);
                    }
                    else
                    {
                        // Same-day end time, checked the same way as the same-day start time.
                        strFTime = this.txtEndTime.Text.Split(new char[] { ':' });
                        if ((this.txtEndTime.Text.Length != 5) || (Convert.ToInt32(strFTime[0]) > 0x17) || (Convert.ToInt32(strFTime[1]) > 0x3b))
                        {
                            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_ERROR_TIME));
                            this.txtEndTime.Focus();
                            return false;
                        }
                        // "23:00" becomes 2300, so a start of "22:00" (2200) passes the range
                        // check.
                        finishTime = Convert.ToInt32(this.txtEndTime.Text.Replace(":", ""));
                    }
                    // The window must be strictly increasing in this shifted scale. Equal times
                    // are rejected, and a window over midnight must mark its end with "+", as in
                    // "22:00" to "+01:00" (2200 to 2500).
                    if (startTime >= finishTime)
                    {
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_ERROR_RANGE));
                        this.txtStartTime.Focus();
                        return false;
                    }
                }
                catch 
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_ERROR_TIME));
                    this.txtStartTime.Focus();
                    return false;
                }
                // Reached only after the code, name, type and both times pass, and the start is
                // earlier than the end.
                return true;
            }
            // No focus change for a bad code. The message is the only feedback.
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_INPUT_CODEINVALID));
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, and the base class then disposes
            // its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and places the controls and connects the list selection and the three button
        /// clicks to their handlers. The designer texts on the columns, labels, group box and
        /// buttons are replaced later by InitControlText. The "~" between the time boxes is the
        /// only label text that is not replaced. The MaxLength values set here (code 4, times 6,
        /// name 30, limit 3) are the outer limits that CheckValidInput relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.lsvMeal = new dravalix.controls.ListViewEx();
            this.col_code = new System.Windows.Forms.ColumnHeader();
            this.col_name = new System.Windows.Forms.ColumnHeader();
            this.col_meal = new System.Windows.Forms.ColumnHeader();
            this.col_limit = new System.Windows.Forms.ColumnHeader();
            this.col_time = new System.Windows.Forms.ColumnHeader();
            this.grbMealInfo = new System.Windows.Forms.GroupBox();
            this.lblFromTo = new System.Windows.Forms.Label();
            this.lblMealLimit = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblMeal = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.cbbMeal = new System.Windows.Forms.ComboBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtEndTime = new System.Windows.Forms.TextBox();
            this.txtMealLimit = new dravalix.controls.TextBoxEx();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnClose = new dravalix.controls.PictureBoxEx();
            this.btnApply = new dravalix.controls.ColorButton();
            this.btnDelete = new dravalix.controls.ColorButton();
            this.grbMealInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // lsvMeal
            this.lsvMeal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_code,
            this.col_name,
            this.col_meal,
            this.col_limit,
            this.col_time});
            this.lsvMeal.CurRectSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.lsvMeal.FullRowSelect = true;
            this.lsvMeal.GridLines = true;
            this.lsvMeal.GridLinesColor = System.Drawing.Color.FromArgb(233, 233, 233);
            this.lsvMeal.Location = new System.Drawing.Point(40, 252);
            this.lsvMeal.Message = null;
            this.lsvMeal.Name = "lsvMeal";
            this.lsvMeal.Size = new System.Drawing.Size(535, 230);
            this.lsvMeal.SortList = true;
            this.lsvMeal.TabIndex = 8;
            this.lsvMeal.UseCompatibleStateImageBehavior = false;
            this.lsvMeal.View = System.Windows.Forms.View.Details;
            this.lsvMeal.SelectedIndexChanged += new System.EventHandler(this.lsvMeal_SelectedIndexChanged);
            // col_code
            this.col_code.Text = "#코드";
            // col_name
            this.col_name.Text = "#이름";
            this.col_name.Width = 85;
            // col_meal
            this.col_meal.Text = "#식사";
            this.col_meal.Width = 84;
            // col_limit
            this.col_limit.Text = "#끼니제한";
            // col_time
            this.col_time.Text = "#식시시간";
            this.col_time.Width = 119;
            // grbMealInfo
            this.grbMealInfo.Controls.Add(this.lblFromTo);
            this.grbMealInfo.Controls.Add(this.lblMealLimit);
            this.grbMealInfo.Controls.Add(this.lblTime);
            this.grbMealInfo.Controls.Add(this.lblName);
            this.grbMealInfo.Controls.Add(this.lblMeal);
            this.grbMealInfo.Controls.Add(this.lblCode);
            this.grbMealInfo.Controls.Add(this.cbbMeal);
            this.grbMealInfo.Controls.Add(this.txtName);
            this.grbMealInfo.Controls.Add(this.txtEndTime);
            this.grbMealInfo.Controls.Add(this.txtMealLimit);
            this.grbMealInfo.Controls.Add(this.txtStartTime);
            this.grbMealInfo.Controls.Add(this.txtCode);
            this.grbMealInfo.Location = new System.Drawing.Point(40, 128);
            this.grbMealInfo.Name = "grbMealInfo";
            this.grbMealInfo.Size = new System.Drawing.Size(429, 118);
            this.grbMealInfo.TabIndex = 9;
            this.grbMealInfo.TabStop = false;
            this.grbMealInfo.Text = "#끼니 정보";
            // lblFromTo
            this.lblFromTo.AutoSize = true;
            this.lblFromTo.Location = new System.Drawing.Point(330, 62);
            this.lblFromTo.Name = "lblFromTo";
            this.lblFromTo.Size = new System.Drawing.Size(14, 12);
            this.lblFromTo.TabIndex = 2;
            this.lblFromTo.Text = "~";
            // lblMealLimit
            this.lblMealLimit.AutoSize = true;
            this.lblMealLimit.Location = new System.Drawing.Point(194, 90);
            this.lblMealLimit.Name = "lblMealLimit";
            this.lblMealLimit.Size = new System.Drawing.Size(59, 12);
            this.lblMealLimit.TabIndex = 2;
            this.lblMealLimit.Text = "#끼니제한";
            // lblTime
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(194, 62);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(59, 12);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "#식수시간";
            // lblName
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(194, 23);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "#이름";
            // lblMeal
            this.lblMeal.AutoSize = true;
            this.lblMeal.Location = new System.Drawing.Point(18, 62);
            this.lblMeal.Name = "lblMeal";
            this.lblMeal.Size = new System.Drawing.Size(35, 12);
            this.lblMeal.TabIndex = 2;
            this.lblMeal.Text = "#식사";
            // lblCode
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(18, 23);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(35, 12);
            this.lblCode.TabIndex = 2;
            this.lblCode.Text = "#코드";
            // cbbMeal
            this.cbbMeal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMeal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbMeal.FormattingEnabled = true;
            this.cbbMeal.Location = new System.Drawing.Point(79, 59);
            this.cbbMeal.Name = "cbbMeal";
            this.cbbMeal.Size = new System.Drawing.Size(100, 20);
            this.cbbMeal.TabIndex = 1;
            // txtName
            this.txtName.Location = new System.Drawing.Point(259, 20);
            this.txtName.MaxLength = 30;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(157, 21);
            this.txtName.TabIndex = 0;
            // txtEndTime
            this.txtEndTime.Location = new System.Drawing.Point(348, 59);
            this.txtEndTime.MaxLength = 6;
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Size = new System.Drawing.Size(68, 21);
            this.txtEndTime.TabIndex = 0;
            this.txtEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // txtMealLimit
            this.txtMealLimit.AllowedChar = dravalix.controls.TextBoxEx.AllowedCharType.OnlyDigit;
            this.txtMealLimit.ExceptChar = null;
            this.txtMealLimit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMealLimit.Location = new System.Drawing.Point(259, 86);
            this.txtMealLimit.MaxLength = 3;
            this.txtMealLimit.Name = "txtMealLimit";
            this.txtMealLimit.Size = new System.Drawing.Size(68, 21);
            this.txtMealLimit.TabIndex = 0;
            this.txtMealLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMealLimit.WaterMarkColor = System.Drawing.Color.Gray;
            this.txtMealLimit.WaterMarkContensText = "";
            // txtStartTime
            this.txtStartTime.Location = new System.Drawing.Point(259, 59);
            this.txtStartTime.MaxLength = 6;
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Size = new System.Drawing.Size(68, 21);
            this.txtStartTime.TabIndex = 0;
            this.txtStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // txtCode
            this.txtCode.Location = new System.Drawing.Point(79, 20);
            this.txtCode.MaxLength = 4;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 21);
            this.txtCode.TabIndex = 0;
            // btnClose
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
            this.btnClose.Location = new System.Drawing.Point(484, 206);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 11;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // btnApply
            this.btnApply.AccessibleDescription = "";
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnApply.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnApply.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnApply.ButtonText = "#적용";
            this.btnApply.ButtonTextColor = System.Drawing.Color.White;
            this.btnApply.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnApply.Location = new System.Drawing.Point(484, 144);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(90, 25);
            this.btnApply.TabIndex = 34;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // btnDelete
            this.btnDelete.AccessibleDescription = "";
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDelete.ButtonColor = System.Drawing.Color.FromArgb(109, 70, 123);
            this.btnDelete.ButtonDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnDelete.ButtonText = "#삭제";
            this.btnDelete.ButtonTextColor = System.Drawing.Color.White;
            this.btnDelete.ButtonTextDownColor = System.Drawing.Color.FromArgb(146, 205, 25);
            this.btnDelete.Location = new System.Drawing.Point(484, 175);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 25);
            this.btnDelete.TabIndex = 33;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // RegMealCodeFm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BasicStyleMessage = "각 끼니에 대한 정보를 설정합니다. 끼니 코드를 조합하여 식수코드를 구성합니다.";
            this.BasicStyleTopSize = new System.Drawing.Size(535, 65);
            this.ClientSize = new System.Drawing.Size(615, 500);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grbMealInfo);
            this.Controls.Add(this.lsvMeal);
            this.Font = new System.Drawing.Font("굴림", 9F);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "RegMealCodeFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.lsvMeal, 0);
            this.Controls.SetChildIndex(this.grbMealInfo, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.grbMealInfo.ResumeLayout(false);
            this.grbMealInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
