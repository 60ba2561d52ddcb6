/*
 * Edits meal-type codes for a meal wizard: a combo box of four-character codes, name and
 * daily/monthly limit fields, an optional date period, and a checkable list of meal rows linked to
 * the selected code. RefreshData rebuilds the list from the caller-supplied m_listviewItem and,
 * when not initialising, loads every code from tMealType into the combo and one MealTypeInfo per
 * code into m_mealTypeList. Selecting a code copies its cached values into the inputs and checks
 * its linked rows. The Add/Modify/Delete button handlers change only the in-memory cache and
 * combo. The public Modify and Delete methods write tMealType and tMealInfo in one transaction and
 * then reload everything from the database.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.meal.wizard
{
    public partial class ucMealsCode : UserControl, IBasicStyle
    {
        /// <summary>
        /// Source rows for lsvMeal, assigned by the caller. RefreshData reads its Count without a
        /// null check, so it must be set before that call, and each row needs at least five
        /// sub-items.
        /// </summary>
        public ListView.ListViewItemCollection m_listviewItem;
        /// <summary>
        /// Cache of one MealTypeInfo per code, holding the tMealType values plus the C_Code2 list
        /// from tMealInfo. RefreshData rebuilds it, the button handlers edit it in place, and the
        /// selection handler reads its values from here rather than from the database.
        /// </summary>
        public List<MealTypeInfo> m_mealTypeList;

        public ucMealsCode() 
        {
            // InitControlText must follow InitializeComponent, because it overwrites texts on
            // controls that are created there.
            InitializeComponent();
            InitControlText();
            m_mealTypeList = new List<MealTypeInfo>();
        }
        public int GetItemsCount
        {
            get
            {
                // Counts the codes currently in the combo, including codes added through btnAdd
                // that are not yet saved.
                return this.cbbCode.Items.Count;
            }
        }
        /// <summary>
        /// 화면 텍스트를 다국어화한다.
        /// </summary>
        public void InitControlText()
        {
            // Each label, button and column header gets its text from MultiLanguage, replacing the
            // '#'-prefixed placeholder texts the designer assigns.
            this.lblCode.Text = MultiLanguage.GetText(MultiLanUnique.TIMEZONE_CODE);
            this.lblName.Text = MultiLanguage.GetText(MultiLanUnique.NAME);
            this.lblDayLimit.Text = MultiLanguage.GetText(MultiLanUnique.DAY_LIMIT);
            this.lblMonthLimit.Text = MultiLanguage.GetText(MultiLanUnique.MONTH_LIMIT);
            this.chkPeriod.Text = MultiLanguage.GetText(MultiLanUnique.PRESIDE_THROUGH);

            this.btnAdd.Text = MultiLanguage.GetText(MultiLanUnique.ADD);
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.MODIFY);
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.DELETE);

            this.col_check.Text = MultiLanguage.GetText(MultiLanUnique.SELECT);
            this.col_code.Text = MultiLanguage.GetText(MultiLanUnique.CODE);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.NAME);
            this.col_meal.Text = MultiLanguage.GetText(MultiLanUnique.EATING_HABITS);
            this.col_mealLimit.Text = MultiLanguage.GetText(MultiLanUnique.REMAIN_TIMES);
            this.col_time.Text = MultiLanguage.GetText(MultiLanUnique.EAT_TIMES);
        }
        /// <summary>
        /// 폰트 적용
        /// </summary>
        /// <param name="font"></param>
        public void InitFont(Font font)
        {
            // Only the three buttons take the font; labels, inputs and the list keep the designer
            // font.
            this.btnAdd.Font = font;
            this.btnModify.Font = font;
            this.btnDelete.Font = font;
        }
        public void InitData()
        {
        }
        public void Destroy()
        {
        }
        /// <summary>
        /// DB에 있는 정보를 기반으로 화면을 갱신한다.
        /// </summary>
        public void RefreshData(bool isInit)
        {
            // The combo, the list and the cache are cleared together so they never mix entries
            // from two loads.
            this.cbbCode.Items.Clear();
            this.lsvMeal.Items.Clear();
            this.m_mealTypeList.Clear();

            this.txtDayLimit.Text = "0";
            this.txtMonthLimit.Text = "0";
            this.txtName.Text = "";
            // Both period pickers reset to the current date and time, so a save without touching
            // them writes today as both start and end.
            this.dtpStart.Value = DateTime.Now;
            this.dtpEnd.Value = DateTime.Now;

            for (int i = 0; i < m_listviewItem.Count; i++)
            {
                // The new item's own text becomes SubItems[0], which stays empty under the check
                // column, so each source sub-item 0..4 lands one place to the right. The source's
                // first sub-item therefore ends up at SubItems[1], the value matched against
                // linked codes and written as C_Code2.
                ListViewItem testItem = new ListViewItem();
                testItem.SubItems.Add(m_listviewItem[i].SubItems[0].Text);
                testItem.SubItems.Add(m_listviewItem[i].SubItems[1].Text);
                testItem.SubItems.Add(m_listviewItem[i].SubItems[2].Text);
                testItem.SubItems.Add(m_listviewItem[i].SubItems[3].Text);
                testItem.SubItems.Add(m_listviewItem[i].SubItems[4].Text);
                this.lsvMeal.Items.Add(testItem);
            }

            // With isInit true only the list is rebuilt; the combo and cache stay empty until a
            // call with false.
            if (isInit == false)
            {
                // The fetch binds these buffers once, and each dbFetchGet overwrites them with the
                // next row. CodeLen receives that row's byte length as a 32-bit integer, and five
                // bytes leave room for a four-character code.
                byte[] Code = new byte[5];
                byte[] CodeLen = new byte[4];

                // The '****' row is left out of the combo, and the codes come back sorted.
                string filter = " WHERE C_Code <> '****' ORDER BY C_Code";
                try
                {
                    // 먼저 식사타입 코드를 읽어들인다.
                    byte answer = SocketManager.UDBClient.dbFetchRead("tMealType", 1,
                                                          filter,
                                                          "C_Code", UDBClient.DefColType.COL_CHAR, Code, Code.Length, CodeLen);
                    if (answer == ErrorCode.Success)
                    {
                        while (SocketManager.UDBClient.dbFetchGet() == ErrorCode.Success)
                        {
                            string strCode = Common.GetString(Code, 0, BitConverter.ToInt32(CodeLen, 0));
                            this.cbbCode.Items.Add(strCode);
                        }
                    }
                }
                finally
                {
                    // Runs even when dbFetchRead fails or an exception escapes, so the code fetch
                    // is ended before the per-code reads below start their own.
                    SocketManager.UDBClient.dbFetchEnd();
                }

                // Each per-code load runs only after the code fetch has ended, because
                // SetCodeMealType issues a record read and a fetch of its own.
                for (int i = 0; i < this.cbbCode.Items.Count; i++)
                {
                    this.SetCodeMealType(this.cbbCode.Items[i].ToString());
                }
                // Leaves no code shown after a reload.
                this.cbbCode.Text = "";
            }
        }
        /// <summary>
        /// Builds the cache entry for one code: a record read of four tMealType columns, then, only
        /// if that succeeds, a fetch of every C_Code2 linked to the code in tMealInfo. The entry is
        /// appended to m_mealTypeList either way. When the record read fails, its MealType keeps
        /// the values its constructor gives it and its CodeList stays empty.
        /// </summary>
        private void SetCodeMealType(string code)
        {
            MealTypeInfo mealtypeinfo = new MealTypeInfo();
            mealtypeinfo.MealType = new MealType();
            mealtypeinfo.CodeList = new List<string>();

            string filter;
            byte[] name = new byte[31];
            // Period text has the form flag/start/end, a 'Y' or 'N' followed by two yyyyMMdd
            // segments. That is 19 characters in all, which fits this 20-byte buffer.
            byte[] period = new byte[20];
            byte[] dayLimit = new byte[4];
            byte[] monthLimit = new byte[4];
            byte[] nameLen = new byte[4];
            byte[] Code = new byte[5];
            byte[] CodeLen = new byte[4];
            byte[] periodLen = new byte[4];
            byte[] DataLen = new byte[4];
            byte answer = ErrorCode.Fail;

            filter = string.Format(" WHERE C_Code = '{0}' ", EscapeSql(code));
            // The two limits are read as 32-bit longs into 4-byte buffers and share DataLen for
            // their length output; only the value buffers are decoded below.
            answer = SocketManager.UDBClient.dbRecordRead("tMealType",
                                                  4,
                                                  filter,
                                                  "C_NAME", UDBClient.DefColType.COL_VCHAR, name, name.Length, nameLen,
                                                  "L_DayLimit", UDBClient.DefColType.COL_LONG, dayLimit, 4, DataLen,
                                                  "L_MonthLimit", UDBClient.DefColType.COL_LONG, monthLimit, 4, DataLen,
                                                  "C_Period", UDBClient.DefColType.COL_CHAR, period, period.Length, periodLen);
            if (answer == ErrorCode.Success)
            {
                mealtypeinfo.MealType.Code = code;
                mealtypeinfo.MealType.Name = Common.GetString(name, 0, BitConverter.ToInt32(nameLen, 0));
                mealtypeinfo.MealType.DayLimit = BitConverter.ToInt32(dayLimit, 0);
                mealtypeinfo.MealType.MonthLimit = BitConverter.ToInt32(monthLimit, 0);
                mealtypeinfo.MealType.Period = Common.GetString(period, 0, BitConverter.ToInt32(periodLen, 0));

                // Sorted by C_Code2, so CodeList comes back in code order.
                filter = string.Format(" WHERE C_Code1 = '{0}' ORDER BY C_Code2 ", EscapeSql(code));
                try
                {
                    answer = SocketManager.UDBClient.dbFetchRead("tMealInfo", 1,
                                                          filter,
                                                          "C_Code2", UDBClient.DefColType.COL_VCHAR, Code, Code.Length, CodeLen);
                    if (answer == ErrorCode.Success)
                    {
                        while (SocketManager.UDBClient.dbFetchGet() == ErrorCode.Success)
                        {
                            string strCode = Common.GetString(Code, 0, BitConverter.ToInt32(CodeLen, 0));
                            mealtypeinfo.CodeList.Add(strCode);
                        }
                    }
                }
                finally
                {
                    // Ends the link fetch even when it failed or threw, as with the code fetch in
                    // RefreshData.
                    SocketManager.UDBClient.dbFetchEnd();
                }
            }
            m_mealTypeList.Add(mealtypeinfo);
        }
        /// <summary>
        /// Doubles each single quote so a value such as O'K becomes O''K inside a quoted SQL
        /// literal; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value == null) ? "" : value.Replace("'", "''");
        }
        private void chkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are editable only while a period is switched on.
            this.dtpStart.Enabled = this.chkPeriod.Checked;
            this.dtpEnd.Enabled = this.chkPeriod.Checked;
        }
        private void cbbCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty combo text means no code is selected, and the inputs keep their current
            // values.
            if (this.cbbCode.Text == "")
                return;

            MealTypeInfo mealTypeInfo = new MealTypeInfo();
            // Looks up the cache by the combo text; the first entry with an equal code wins.
            foreach (MealTypeInfo item in m_mealTypeList)
            {
                if (item.MealType.Code == this.cbbCode.Text)
                {
                    mealTypeInfo = item;
                    break;
                }
            }
            //DayLimit, MonthLimit, Name, Period

            this.txtName.Text = mealTypeInfo.MealType.Name;
            this.txtDayLimit.Text = mealTypeInfo.MealType.DayLimit.ToString();
            this.txtMonthLimit.Text = mealTypeInfo.MealType.MonthLimit.ToString();

            string period = mealTypeInfo.MealType.Period;
            // Only a 19-character period is parsed; any other length leaves the check box and
            // pickers as they are. A leading 'Y' switches the period on, and any other character
            // switches it off.
            if (period.Length == 19)
            {
                if (period[0] == 'Y')
                {
                    this.chkPeriod.Checked = true;
                    this.dtpStart.Enabled = true;
                    this.dtpEnd.Enabled = true;
                }
                else
                {
                    this.chkPeriod.Checked = false;
                    this.dtpStart.Enabled = false;
                    this.dtpEnd.Enabled = false;
                }

                // Splitting on '/' gives flag, start and end. Remove cuts each eight-digit segment
                // into characters 0–3 for the year, 4–5 for the month and 6–7 for the day.
                // Convert.ToInt32 or the DateTime constructor throws if a segment is not a valid
                // date.
                string[] date = period.Split('/');
                this.dtpStart.Value = new DateTime(Convert.ToInt32(date[1].Remove(4)),
                                                   Convert.ToInt32(date[1].Remove(0, 4).Remove(2)),
                                                   Convert.ToInt32(date[1].Remove(0, 6)));
                this.dtpEnd.Value = new DateTime(Convert.ToInt32(date[2].Remove(4)),
                                                   Convert.ToInt32(date[2].Remove(0, 4).Remove(2)),
                                                   Convert.ToInt32(date[2].Remove(0, 6)));
            }

            // Every row is unchecked first, so rows linked to a previously selected code do not
            // stay checked.
            for (int listviewnuminc = 0; listviewnuminc < this.lsvMeal.Items.Count; listviewnuminc++)
            {
                this.lsvMeal.Items[listviewnuminc].Checked = false;
            }

            foreach (string str in mealTypeInfo.CodeList)
            {
                for (int listviewnuminc = 0; listviewnuminc < this.lsvMeal.Items.Count; listviewnuminc++)
                {
                    // Each linked code checks only the first row whose SubItems[1] compares equal
                    // to it.
                    if (str.CompareTo(this.lsvMeal.Items[listviewnuminc].SubItems[1].Text) == 0)
                    {
                        this.lsvMeal.Items[listviewnuminc].Checked = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Saves the combo's code in one transaction: it inserts or updates the tMealType row and
        /// replaces all its tMealInfo links with the checked rows. On success it commits and
        /// mirrors the change into SystemConfig.MealTypeInfo; on any failure it rolls back. It
        /// finishes by reloading the control from the database.
        /// </summary>
        public void Modify()
        {
            string filter, filter2;
            byte[] code = new byte[5];
            string period;
            byte[] codeLen = new byte[4];
            byte answer = ErrorCode.Fail;
            int iTemp = 0;
            int event_ = 0;
            bool condition = false;

            if (Common.IsRightCode(this.cbbCode.Text, 4) == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LBL_WARNING_INPUT_ALLCODE));
                return;
            }
            if (this.cbbCode.Text == "")
                return;

            // Built as flag/start/end, the same 19-character form that the selection handler
            // parses back.
            period = string.Format("{0}/{1}/{2}",
                                    (this.chkPeriod.Checked == true) ? 'Y' : 'N',
                                    this.dtpStart.Value.ToString("yyyyMMdd"),
                                    this.dtpEnd.Value.ToString("yyyyMMdd"));


            filter = string.Format(" WHERE C_Code = '{0}' ", EscapeSql(this.cbbCode.Text));
            // Reading C_Code detects an existing row: success picks the UPDATE path (event_ 2),
            // and any other answer picks the INSERT path (event_ 1).
            answer = SocketManager.UDBClient.dbRecordRead("tMealType", 1,
                                                  filter,
                                                  "C_Code", UDBClient.DefColType.COL_CHAR, code, code.Length, codeLen);

            // Autocommit goes off before the first write, so every statement below belongs to one
            // transaction, ended by the commit or rollback further down.
            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
            string strCode = Common.GetString(code, 0, BitConverter.ToInt32(codeLen, 0));

            if (answer == ErrorCode.Success)
            {
                // The limits are written unquoted as the text box contents. The designer restricts
                // those boxes to digits, at most three.
                filter2 = string.Format("UPDATE tMealType " +
                                         "SET C_Name = '{0}', L_DayLimit = {1}, L_MonthLimit= {2}, C_Period = '{3}' " +
                                         "WHERE C_Code = '{4}' ",
                                         EscapeSql(this.txtName.Text), this.txtDayLimit.Text, this.txtMonthLimit.Text, period, EscapeSql(strCode));

                //식사타입
                // update
                event_ = 2;
            }
            else
            {
                filter2 = string.Format("INSERT INTO tMealType " +
                                         "(C_Code, C_Name, L_DayLimit, l_MonthLimit, C_Period) " +
                                         "VALUES ('{0}', '{1}', {2}, {3}, '{4}') ",
                                         EscapeSql(this.cbbCode.Text), EscapeSql(this.txtName.Text), this.txtDayLimit.Text, this.txtMonthLimit.Text, period);

                //insert
                // insert
                event_ = 1;
            }
            answer = SocketManager.UDBClient.dbExecuteQuery(filter2);
            if (answer == ErrorCode.Success)
            {
                // All existing links are deleted before the checked rows are inserted again, so
                // unchecked rows lose their link. A failed delete leaves condition false and
                // forces the rollback.
                filter = string.Format("DELETE FROM tMealInfo WHERE C_Code1 = '{0}' ", EscapeSql(strCode));
                answer = SocketManager.UDBClient.dbExecuteQuery(filter);
                if (answer == ErrorCode.Success)
                {
                    condition = true;
                    for (iTemp = 0; iTemp < this.lsvMeal.Items.Count; iTemp++)
                    {
                        if (this.lsvMeal.Items[iTemp].Checked == true)
                        {
                            filter2 = string.Format(" INSERT INTO tMealInfo (C_Code1, C_Code2) VALUES ('{0}', '{1}')",
                                                        EscapeSql(this.cbbCode.Text), EscapeSql(this.lsvMeal.Items[iTemp].SubItems[1].Text));
                            answer = SocketManager.UDBClient.dbExecuteQuery(filter2);
                            // Only ErrorCode.Fail stops the loop, and the first such insert rolls
                            // back the whole save.
                            if (answer == ErrorCode.Fail)
                            {
                                condition = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    condition = false;
                }
            }

            if (condition == true)
            {
                // After the commit, autocommit is switched back on so later statements on the
                // shared client run outside this transaction.
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                /// 식사타입정보
                CodeName item = new MealType();
                // The global SystemConfig.MealTypeInfo list changes only after the commit. Empty
                // limit text is read as 0 here.
                item.Code = this.cbbCode.Text;
                item.Name = this.txtName.Text;

                ((MealType)item).DayLimit = String.IsNullOrEmpty(this.txtDayLimit.Text) ? 0 : Convert.ToInt32(this.txtDayLimit.Text);
                ((MealType)item).MonthLimit = String.IsNullOrEmpty(this.txtMonthLimit.Text) ? 0 : Convert.ToInt32(this.txtMonthLimit.Text);
                ((MealType)item).Period = period;
                switch (event_)
                {
                    case 1:
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MESSAGE_INSERT_SUCCEED), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SystemConfig.MealTypeInfo.Add((MealType)item);
                        break;
                    case 2:
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MESSAGE_MODIFY_SUCCEED), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SystemConfig.MealTypeInfo.Update((MealType)item);
                        break;
                    default:
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MESSAGE_SAVE_SUCCEED), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                }
            }
            else
            {
                // The rollback undoes the tMealType write and any link changes, and SystemConfig
                // is left untouched.
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MESSAGE_MODIFY_FAIL));
            }

            // Reloads the combo, list and cache from the database so they match what was committed
            // or rolled back.
            this.RefreshData(false);
            this.cbbCode_SelectedIndexChanged(this, new EventArgs());
        }
        /// <summary>
        /// After confirmation, deletes the tMealType row and then its tMealInfo links in one
        /// transaction. SystemConfig.MealTypeInfo loses the code only when both deletes succeed and
        /// the commit is sent.
        /// </summary>
        public void Delete()
        {
            string filter;
            byte answer = ErrorCode.Fail;
            bool condition = false;

            if (this.cbbCode.Text == "")
                return;
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.CONFIRM_DELETE), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // Uses the same transaction scheme as Modify: autocommit off, then commit or rollback,
            // then autocommit back on.
            SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
            filter = string.Format(" DELETE FROM tMealType WHERE C_Code = '{0}'", EscapeSql(this.cbbCode.Text));
            answer = SocketManager.UDBClient.dbExecuteQuery(filter);
            if (answer == ErrorCode.Success)
            {
                filter = string.Format(" DELETE FROM tMealInfo WHERE C_Code1 = '{0}' ", EscapeSql(this.cbbCode.Text));
                answer = SocketManager.UDBClient.dbExecuteQuery(filter);
                if (answer == ErrorCode.Success)
                {
                    condition = true;
                }
            }

            if (condition == true)
            {
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_COMMIT);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                SystemConfig.MealTypeInfo.Remove(this.cbbCode.Text);
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MESSAGE_DELETE_SUCCEED));
            }
            else
            {
                SocketManager.UDBClient.dbExecuteTransact((byte)UDBClient.TransacMode.SQL_ROLLBACK);
                SocketManager.UDBClient.dbSetTransactMode((byte)UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MESSAGE_DELETE_FAIL));
            }

            this.RefreshData(false);
            this.cbbCode_SelectedIndexChanged(this, new EventArgs());
        }
        /// <summary>
        /// Adds a new code to the cache and combo only; nothing reaches the database until Modify
        /// runs. A code already in the combo is rejected, so this handler never creates a second
        /// entry for one code.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int iTemp;
            if (string.IsNullOrEmpty(this.cbbCode.Text) == true)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LBL_WARNING_INPUT_ALLCODE));
                return;
            }
            if (this.cbbCode.Items.Contains(this.cbbCode.Text) == true)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MESSAGE_ERROR_INPUT_CODE));
                return;
            }

            if (CheckValidInput() == false)
            {
                return;
            }

            MealTypeInfo mealTypeInfo = new MealTypeInfo();
            mealTypeInfo.MealType = new MealType();
            mealTypeInfo.CodeList = new List<string>();
            mealTypeInfo.MealType.Code = this.cbbCode.Text;
            mealTypeInfo.MealType.Name = this.txtName.Text;
            // Unlike Modify, an empty limit box is not mapped to 0 here; Convert.ToInt32 throws a
            // FormatException on empty text.
            mealTypeInfo.MealType.DayLimit = Convert.ToInt32(this.txtDayLimit.Text);
            mealTypeInfo.MealType.MonthLimit = Convert.ToInt32(this.txtMonthLimit.Text);
            mealTypeInfo.MealType.Period = string.Format("{0}/{1}/{2}",
                                                        (this.chkPeriod.Checked == true) ? 'Y' : 'N',
                                                        this.dtpStart.Value.ToString("yyyyMMdd"),
                                                        this.dtpEnd.Value.ToString("yyyyMMdd"));
            for (iTemp = 0; iTemp < this.lsvMeal.Items.Count; iTemp++)
            {
                if (this.lsvMeal.Items[iTemp].Checked == true)
                {
                    mealTypeInfo.CodeList.Add(this.lsvMeal.Items[iTemp].SubItems[1].Text);
                }
            }
            this.m_mealTypeList.Add(mealTypeInfo);
            // Adding the typed text as an item makes later Contains checks and the Modify/Delete
            // handlers see the code.
            this.cbbCode.Items.Add(this.cbbCode.Text);
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MESSAGE_INSERT_SUCCEED));
        }
        /// <summary>
        /// Rewrites the cached entry for an existing combo code in place and replaces its whole
        /// linked-code list with the checked rows; the database is not touched. The success message
        /// shows after the loop whether or not an entry matched.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            int iTemp;
            if (string.IsNullOrEmpty(this.cbbCode.Text) == true)
            {
                return;
            }
            if (this.cbbCode.Items.Contains(this.cbbCode.Text) == false)
            {
                return;
            }
            if (CheckValidInput() == false)
            {
                return;
            }

            foreach (MealTypeInfo item in m_mealTypeList)
            {
                if (this.cbbCode.Text == item.MealType.Code)
                {
                    item.MealType.Code = this.cbbCode.Text;
                    item.MealType.Name = this.txtName.Text;
                    item.MealType.DayLimit = Convert.ToInt32(this.txtDayLimit.Text);
                    item.MealType.MonthLimit = Convert.ToInt32(this.txtMonthLimit.Text);
                    item.MealType.Period = string.Format("{0}/{1}/{2}",
                                                            (this.chkPeriod.Checked == true) ? 'Y' : 'N',
                                                            this.dtpStart.Value.ToString("yyyyMMdd"),
                                                            this.dtpEnd.Value.ToString("yyyyMMdd"));
                    item.CodeList.Clear();
                    for (iTemp = 0; iTemp < this.lsvMeal.Items.Count; iTemp++)
                    {
                        if (this.lsvMeal.Items[iTemp].Checked == true)
                        {
                            item.CodeList.Add(this.lsvMeal.Items[iTemp].SubItems[1].Text);
                        }
                    }
                    break;
                }
            }

            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MESSAGE_MODIFY_SUCCEED));
        }
        /// <summary>
        /// Removes the first cache entry with the combo's code together with the matching combo
        /// item. If no cache entry matches, the combo item stays.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int iTemp;
            if (string.IsNullOrEmpty(this.cbbCode.Text) == true)
            {
                return;
            }
            if (this.cbbCode.Items.Contains(this.cbbCode.Text) == false)
            {
                return;
            }

            for (iTemp = 0; iTemp < m_mealTypeList.Count; iTemp++)
            {
                if (m_mealTypeList[iTemp].MealType.Code == this.cbbCode.Text)
                {
                    m_mealTypeList.RemoveAt(iTemp);
                    this.cbbCode.Items.Remove(this.cbbCode.Text);
                    break;
                }
            }
        }
        /// <summary>
        /// The code must pass Common.IsRightCode with length 4, and the start picker must not be
        /// later than the end picker; equal values pass. The pickers are compared even when the
        /// period is switched off.
        /// </summary>
        private bool CheckValidInput()
        {
            if (Common.IsRightCode(this.cbbCode.Text, 4) == false)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LBL_WARNING_INPUT_ALLCODE));
                return false;
            }
            if (this.dtpStart.Value > this.dtpEnd.Value)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UMES_WARNING_WRONG_INPUT_DATE));
                return false;
            }
            return true;
        }
    }
}
