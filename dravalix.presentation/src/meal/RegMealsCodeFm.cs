/*
 * Maintains meal codes in tMealType and decides which iMeal entries belong to each code, storing
 * each membership as a C_Code1/C_Code2 row in tMealInfo. RefreshData loads the code combo and the
 * meal list through the fetch calls of SocketManager.UDBClient, and choosing a code fills the
 * name, limit and period fields and ticks that code's linked meals. Apply and Delete each turn
 * autocommit off, run their statements, then commit or roll back and turn autocommit back on. On
 * success they also update the SystemConfig caches, broadcast the change to other clients and
 * write an audit log entry. Both finish with RefreshData followed by the selection handler, so the
 * form is reloaded from the database after every write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using dravalix.common;
using dravalix.datamodel;
using dravalix.presentation.Properties;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.meal
{
	public partial class RegMealsCodeFm : BasicStyle3Fm
	{
        /// <summary>
        /// Loads both lists straight after the controls exist, so the code combo and the meal list
        /// are already filled when the form first shows.
        /// </summary>
        public RegMealsCodeFm()
        {
            InitializeComponent();

            RefreshData();
        }
        #region 변수선언

        #region 변수정의
        /// <summary>
        /// Arguments passed to dbExecuteTransact to close the transaction that Apply and Delete
        /// open by turning autocommit off.
        /// </summary>
        private const int TRANSACT_COMMIT = 0;
        private const int TRANSACT_ROLLBACK = 1;
        /// <summary>
        /// Field index passed to SystemConfig.EmployeeInfo.Update when Delete writes the
        /// placeholder meal code into each affected cached employee.
        /// </summary>
        private const int MEAL_CODE_INDEX = 6;
        #endregion
        #region 대리자, 이벤트정의
        /// <summary>
        /// Raised by Delete once per employee whose meal code was reset, with JOB.MODIFY and
        /// that employee's UID.
        /// </summary>
        public delegate void UpdateDelegate(JOB info, int id);
        /// <summary>
        /// Raised only after Delete has committed, once the employee's cached entry has been
        /// updated and the change broadcast.
        /// </summary>
        public event UpdateDelegate onUpdate;
        #endregion

        #endregion //변수선언

        #region 외부접근 함수 모음

        /// <summary>
        /// Makes the Apply, Delete and Close buttons visible again.
        /// </summary>
        public void ShowButton()
        {
            btnDelete.Visible = true;
            btnClose.Visible = true;
            btnApply.Visible = true;
        }

        /// <summary>
        /// Number of codes loaded by the last RefreshData; the '****' placeholder is never counted
        /// because the query excludes it.
        /// </summary>
        public int GetItemsCount
        {
            get { return cbbCode.Items.Count; }
        }

        #endregion

        #region 내부함수 재정의

        /// <summary>
        /// Replaces the '#'-prefixed design-time captions with localized text for the window,
        /// labels, buttons and list columns.
        /// </summary>
        public override void InitControlText()
        {
            this.Text = MultiLanguage.GetText(MultiLanUnique.LAN_REGISTER_MEAL_CODE);
            BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.LAN_MSG_REGISTER_MEAL_CODE);

            lblCode.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CODE);
            lblName.Text = MultiLanguage.GetText(MultiLanUnique.LAN_NAME);
            lblDayLimit.Text = MultiLanguage.GetText(MultiLanUnique.LAN_DAY_LIMIT);
            lblMonthLimit.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MONTH_LIMIT);
            chkPeriod.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MEAL_USE_DATE);

            btnApply.ButtonText = MultiLanguage.GetText(MultiLanUnique.LAN_APPLY);
            btnDelete.ButtonText = MultiLanguage.GetText(MultiLanUnique.LAN_DELETE);
            btnClose.ButtonText = MultiLanguage.GetText(MultiLanUnique.LAN_CLOSE);
            
            col_check.Text = MultiLanguage.GetText(MultiLanUnique.LAN_CHECK);
            col_id.Text = MultiLanguage.GetText(MultiLanUnique.LAN_EMPL_ID);
            col_name.Text = MultiLanguage.GetText(MultiLanUnique.LAN_NAME);
            col_meal.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MEAL);
            col_mealLimit.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MEAL_LIMIT);
            col_time.Text = MultiLanguage.GetText(MultiLanUnique.LAN_MEAL_TIME);
        }

        /// <summary>
        /// Runs the base font setup first, then gives the three custom buttons the form's resulting
        /// font.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            btnApply.Font = this.Font;
            btnDelete.Font = this.Font;
            btnClose.Font = this.Font;
        }

        /// <summary>
        /// Runs two separate fetches, each closed in its own finally: first the code list, then the
        /// meal list. It ends by resetting every input field to a blank state, so any caller that
        /// wants a code's values shown must run the selection handler afterwards.
        /// </summary>
        public void RefreshData()
        {
            cbbCode.Items.Clear();
            // Each text buffer is one byte longer than the field's input limit (4 for the code, 30
            // for the name); the 4-byte companion buffers receive the returned length as an Int32.
            byte[] strCode = new byte[5];
            byte[] strCodeLen = new byte[4];
            // Excludes '****', the placeholder that Delete writes into employees whose code was
            // removed, so it can never be picked as a code.
            string strQuery = " WHERE C_Code <> '****' ORDER BY C_Code";

            byte Result;
            try
            {
                // Each column is described by five values: name, type, destination buffer, buffer
                // size and length buffer. The 1 before the query is the number of columns
                // described.
                Result = SocketManager.UDBClient.dbFetchRead("tMealType", 1, strQuery, new object[]{ 
                    "C_Code",       UDBClient.DefColType.COL_CHAR,   strCode,    strCode.Length,     strCodeLen });
                if (Result == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    while (SocketManager.UDBClient.dbFetchGet() == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        // Each dbFetchGet overwrites the same buffers, so the row is decoded
                        // inside the loop, using the returned length to take only the valid bytes.
                        cbbCode.Items.Add(Common.GetString(strCode, 0, BitConverter.ToInt32(strCodeLen, 0)));
                    }
                }
            }
            finally
            {
                // Ends the fetch even when a read throws, so the next fetch on the shared client
                // starts clean.
                SocketManager.UDBClient.dbFetchEnd();
            }

            strCode = new byte[5];
            strCodeLen = new byte[4];
            byte[] strName = new byte[31];
            byte[] strNameLen = new byte[4];
            byte[] strMealType = new byte[4];
            byte[] strMealTypeLen = new byte[4];
            // Integer columns are read as raw 4-byte values and decoded later with
            // BitConverter.ToInt32.
            byte[] nMealLimit = new byte[4];
            byte[] nMealLimitLen = new byte[4];
            byte[] strMealTime1 = new byte[6];
            byte[] strMealTime1Len = new byte[4];
            byte[] strMealTime2 = new byte[6];
            byte[] strMealTime2Len = new byte[4];
            // Captured once, so both date pickers get the same value at the end of the method.
            DateTime dtNow = DateTime.Now;
            lsvMeal.Items.Clear();

            strQuery = " ORDER BY C_Code ";
            try
            {
                Result = SocketManager.UDBClient.dbFetchRead("iMeal", 6, strQuery, new object[]{
                "C_Code",       UDBClient.DefColType.COL_CHAR,   strCode,       strCode.Length,         strCodeLen,
                "C_Name",       UDBClient.DefColType.COL_VCHAR,   strName,       strName.Length,         strNameLen,
                "L_MealType",   UDBClient.DefColType.COL_LONG,    strMealType,   sizeof(int),                   strMealTypeLen,
                "L_MealLimit",  UDBClient.DefColType.COL_LONG,    nMealLimit,    sizeof(int),                   nMealLimitLen,
                "C_MealTime1",  UDBClient.DefColType.COL_CHAR,   strMealTime1,  strMealTime1.Length,    strMealTime1Len,
                "C_MealTime2",  UDBClient.DefColType.COL_CHAR,   strMealTime2,  strMealTime2.Length,    strMealTime2Len,
                });
                if (Result == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    lsvMeal.Items.Clear();
                    while (SocketManager.UDBClient.dbFetchGet() == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        string strMealCode = Common.GetString(strCode, 0, BitConverter.ToInt32(strCodeLen, 0));
                        string strMealName = Common.GetString(strName, 0, BitConverter.ToInt32(strNameLen, 0));
                        int nFoodType = BitConverter.ToInt32(strMealType, 0);
                        int nLimit = BitConverter.ToInt32(nMealLimit, 0);

                        string strMealFrom="";
                        string strMealTo="";
                        string strTime1="";
                        string strTime2="";
                        string szTime1 = Common.GetString(strMealTime1, 0, BitConverter.ToInt32(strMealTime1Len, 0));
                        string szTime2 = Common.GetString(strMealTime2, 0, BitConverter.ToInt32(strMealTime2Len, 0));
                        // Only the first character of each stored time is checked. A leading '0'
                        // is dropped for display, so "0930" is shown as "930"; any other value is
                        // shown unchanged.
                        strMealFrom = szTime1.Substring(0, 1);
                        strMealTo = szTime2.Substring(0, 1);
                        if (strMealFrom.CompareTo("0") == 0)
                        {
                            strTime1 = szTime1.Substring(1);
                        }
                        else
                        {
                            strTime1 = Common.GetString(strMealTime1, 0, BitConverter.ToInt32(strMealTime1Len, 0));
                        }
                        if (strMealTo.CompareTo("0") == 0)
                        {
                            strTime2 = szTime2.Substring(1);
                        }
                        else
                        {
                            strTime2 = Common.GetString(strMealTime2, 0, BitConverter.ToInt32(strMealTime2Len, 0));
                        }

                        // The item's own text stays empty because the first column only holds the
                        // checkbox; SubItems[1] holds the meal code, which the selection handler
                        // and Apply match on.
                        ListViewItem item = new ListViewItem();
                        item.SubItems.Add(strMealCode);
                        item.SubItems.Add(strMealName);
                        // Converts the stored meal type number into localized text for the meal
                        // column, with one case for each of the five handled types.
                        switch (nFoodType)
                        {
                            case((int)EnumMeal.MealType.BreakFast):  
                                item.SubItems.Add(String.Format("{0}", MultiLanguage.GetText(MultiLanUnique.LAN_FOOD_TYPE_BREAKFAST)));      break;
                            case((int)EnumMeal.MealType.Lunch):      
                                item.SubItems.Add(String.Format("{0}", MultiLanguage.GetText(MultiLanUnique.LAN_FOOD_TYPE_LUNCH)));           break;
                            case((int)EnumMeal.MealType.Dinner):     
                                item.SubItems.Add(String.Format("{0}", MultiLanguage.GetText(MultiLanUnique.LAN_FOOD_TYPE_DINNER)));          break;
                            case((int)EnumMeal.MealType.Snack):      
                                item.SubItems.Add(String.Format("{0}", MultiLanguage.GetText(MultiLanUnique.LAN_FOOD_TYPE_SNACK)));           break;
                            case((int)EnumMeal.MealType.LateDinner):      
                                item.SubItems.Add(String.Format("{0}", MultiLanguage.GetText(MultiLanUnique.LAN_FOOD_TYPE_EXTRA)));           break;
                        }
                        item.SubItems.Add(nLimit.ToString());
                        // Start and end times are shown together as "start~end" in the last
                        // column.
                        item.SubItems.Add(String.Format("{0}~{1}", strTime1, strTime2));
                        lsvMeal.Items.Add(item);
                    }
                }
            }
            finally
            {
                SocketManager.UDBClient.dbFetchEnd();
            }
            // Clears the editor and disables the pickers to match the unchecked period box.
            txtDayLimit.Text = "0";
            txtMonthLimit.Text = "0";
            txtName.Text = "";
            dtpStart.Value = dtNow;
            dtpEnd.Value = dtNow;
            dtpStart.Enabled = false;
            dtpEnd.Enabled = false;

            chkPeriod.Checked = false;
        }
        #endregion //외부접근 함수모음

        #region Delegate 함수 모음
        /// <summary>
        /// Enables both date pickers only while the period box is checked.
        /// </summary>
        private void chkPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if(chkPeriod.Checked)
            {
                dtpStart.Enabled = true;
                dtpEnd.Enabled = true;
            }
            else
            {
                dtpStart.Enabled = false;
                dtpEnd.Enabled = false;
            }
        }

        /// <summary>
        /// Loads the selected code's tMealType row into the editor, then ticks every meal linked to
        /// it in tMealInfo. Apply and Delete also call this directly after RefreshData to reload
        /// the form.
        /// </summary>
        private void cbbCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is loaded while no code text is present, which leaves the list with its
            // current ticks.
            if(cbbCode.Text=="")
            {
                return;
            }
            string strQuery;
            byte[] strSelCode = new byte[5];
            byte[] strName = new byte[31];
            byte[] strPeriod = new byte[20];
            byte[] nDayLimit = new byte[4];
            byte[] nMonthLimit = new byte[4];
            byte[] strNameLen = new byte[4];
            byte[] strPeriodLen = new byte[4];
            byte[] strIsNothing = new byte[4];
            byte Result = (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA;

            int i = 0;

            //리스트뷰 초기화
            for (i = 0; i < lsvMeal.Items.Count; ++i)
            {
                // Clears every tick first, so after loading only the meals linked to this code
                // remain checked.
                lsvMeal.Items[i].Checked = false;
            }

            //tMealType
            strQuery = String.Format(" WHERE C_Code = '{0}' ", EscapeSql(cbbCode.Text));
            // strIsNothing serves as the length buffer for both limits and is reused later for the
            // linked code's length, since the limits' lengths are not needed.
            Result = SocketManager.UDBClient.dbRecordRead("tMealType", 4, strQuery, new object[]{ 
                "C_NAME", UDBClient.DefColType.COL_VCHAR,   strName,    strName.Length,    strNameLen,   
                "L_DayLimit", UDBClient.DefColType.COL_LONG, nDayLimit, sizeof(int), strIsNothing,   
                "L_MonthLimit",  UDBClient.DefColType.COL_LONG,  nMonthLimit, sizeof(int), strIsNothing,  
                "C_Period", UDBClient.DefColType.COL_CHAR,   strPeriod,    strPeriod.Length,    strPeriodLen  });

            if(Result == (byte)UDBClient.DefRsp.RSP_OK)
            {
                txtName.Text = Common.GetString(strName, 0, BitConverter.ToInt32(strNameLen, 0));
                txtDayLimit.Text = BitConverter.ToInt32(nDayLimit, 0).ToString();
                txtMonthLimit.Text = BitConverter.ToInt32(nMonthLimit, 0).ToString();

                //언제 부터 언제까지만 식수사용
                string szPeriod = Common.GetString(strPeriod, 0, BitConverter.ToInt32(strPeriodLen, 0));
                // A period is only applied when it has the 19-character form
                // "Y/yyyyMMdd/yyyyMMdd": a one-character flag, a slash, eight digits, a slash and
                // eight digits. Any other length leaves the checkbox and pickers as they were.
                if(szPeriod.Length == 19)
                {
                    if(szPeriod[0] == 'Y')
                    {
                        chkPeriod.Checked = true;
                        dtpStart.Enabled = true;
                        dtpEnd.Enabled = true;
                    }
                    else
                    {
                        chkPeriod.Checked = false;
                        dtpStart.Enabled = false;
                        dtpEnd.Enabled = false;
                    }
                    // Splitting on '/' gives the flag at index 0 and the start and end dates at
                    // indexes 1 and 2.
                    string[] szItem = szPeriod.Split('/');
                    // Remove(4) keeps the first four digits as the year, Remove(0,4).Remove(2)
                    // keeps digits five and six as the month, and Remove(0,6) keeps the last two
                    // as the day.
                    dtpStart.Value = new DateTime(Convert.ToInt32(szItem[1].Remove(4)), Convert.ToInt32(szItem[1].Remove(0, 4).Remove(2)), Convert.ToInt32(szItem[1].Remove(0, 6)));
                    dtpEnd.Value = new DateTime(Convert.ToInt32(szItem[2].Remove(4)), Convert.ToInt32(szItem[2].Remove(0, 4).Remove(2)), Convert.ToInt32(szItem[2].Remove(0, 6)));
                }
                //item checked
                strQuery = String.Format(" WHERE C_Code1 = '{0}' ORDER BY C_Code2 ", EscapeSql(cbbCode.Text));
                try
                {
                    Result = SocketManager.UDBClient.dbFetchRead("tMealInfo", 1, strQuery, new object[]{
                     "C_Code2", UDBClient.DefColType.COL_CHAR,   strSelCode, strSelCode.Length, strIsNothing});
                    if(Result == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        while(SocketManager.UDBClient.dbFetchGet() == (byte)UDBClient.DefRsp.RSP_OK)
                        {
                            string szEmpCode = Common.GetString(strSelCode, 0, BitConverter.ToInt32(strIsNothing, 0));
                            for (i=0; i < lsvMeal.Items.Count; ++i)
                            {
                                // Compares against the meal code column and stops at the first
                                // match, so each link ticks at most one row.
                                if(szEmpCode.CompareTo(lsvMeal.Items[i].SubItems[1].Text) == 0)
                                {
                                    lsvMeal.Items[i].Checked = true;
                                    break;
                                }
                            }
                        }
                    }
                }finally{SocketManager.UDBClient.dbFetchEnd();}
            }
         }

        /// <summary>
        /// Saves the edited code in a single transaction: it updates the tMealType row if it exists
        /// and inserts it otherwise, then replaces all of the code's tMealInfo links with the
        /// currently ticked meals.
        /// </summary>
        public void Apply()
        {
            if(!CheckValidInput())
            {
                return;
            }

             if (cbbCode.Text == "")
             {
                 return;
             }

            string strQuery;
            byte[] strSelCode = new byte[5];
            string szPeriod;
            byte[] nEmployeeCode = new byte[4];

            int i=0;
            int nTypeUpdate=0;
            bool bResult = false;
            byte Result = (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA;

            //Period Setting
            szPeriod = String.Format("{0}/{1}/{2}", chkPeriod.Checked?'Y':'N', dtpStart.Value.ToString("yyyyMMdd"), dtpEnd.Value.ToString("yyyyMMdd"));

            strQuery = String.Format(" WHERE C_Code = '{0}' ", EscapeSql(cbbCode.Text));
            // Reads the code back before the transaction starts; an RSP_OK result decides between
            // UPDATE and INSERT below.
            Result = SocketManager.UDBClient.dbRecordRead("tMealType", 1, strQuery, new object[]{ 
               "C_Code", UDBClient.DefColType.COL_CHAR,   strSelCode,    strSelCode.Length,    nEmployeeCode });

            // From here on, every statement stays pending until dbExecuteTransact commits or rolls
            // back, and both outcomes turn autocommit back on.
            SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);

            string szSelCode= Common.GetString(strSelCode, 0, BitConverter.ToInt32(nEmployeeCode, 0));
            if(Result == (byte)UDBClient.DefRsp.RSP_OK)
            {
                // The UPDATE targets the code as it was read back from the database. Limits go
                // through ToLimit, so text that does not parse is written as 0.
                strQuery = String.Format("UPDATE tMealType SET C_Name = '{0}', L_DayLimit = {1}, L_MonthLimit= {2}, C_Period = '{3}' WHERE C_Code = '{4}' ", 
                                   new object[]{EscapeSql(txtName.Text), ToLimit(txtDayLimit.Text), ToLimit(txtMonthLimit.Text), szPeriod, EscapeSql(szSelCode) });
                nTypeUpdate = (int)JOB.MODIFY;
            }
            else
            {
                strQuery = String.Format("INSERT INTO tMealType (C_Code, C_Name, L_DayLimit, l_MonthLimit, C_Period) VALUES ('{0}', '{1}', {2}, {3}, '{4}') ",
                    new object[]{EscapeSql(cbbCode.Text), EscapeSql(txtName.Text), ToLimit(txtDayLimit.Text), ToLimit(txtMonthLimit.Text), szPeriod});
                nTypeUpdate = (int)JOB.ADD;
            }
            Result = SocketManager.UDBClient.dbExecuteQuery(strQuery);
            if(Result == (byte)UDBClient.DefRsp.RSP_OK)
            {
                // Links are replaced as a whole: all existing rows for the code are deleted, then
                // one row is inserted for each ticked meal.
                strQuery = String.Format("DELETE FROM tMealInfo WHERE C_Code1 = '{0}' ", EscapeSql(szSelCode));
                Result = SocketManager.UDBClient.dbExecuteQuery(strQuery);
                if(Result == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    bResult = true;
                    for(i=0; i < lsvMeal.Items.Count;++i)
                    {
                        if(lsvMeal.Items[i].Checked)
                        {
                        strQuery = String.Format(" INSERT INTO tMealInfo (C_Code1, C_Code2) VALUES ('{0}', '{1}')",EscapeSql(cbbCode.Text), EscapeSql(lsvMeal.Items[i].SubItems[1].Text));
                        Result = SocketManager.UDBClient.dbExecuteQuery(strQuery);
                        // Only an RSP_NODATA result from an insert counts as a failure; it clears
                        // bResult and stops the loop.
                        if(Result == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
                        {
                            bResult = false;
                            break;
                        }
                        }
                    }
                }
                else
                {
                    bResult =false;
                }
            }

            // On commit, the cached MealTypeInfo is changed in the same way as the table before
            // the change is broadcast and the audit entry is written.
            if(bResult)
            {
                SocketManager.UDBClient.dbExecuteTransact(TRANSACT_COMMIT);
                SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                MealType type = new MealType();
                type.Code = cbbCode.Text;
                type.Name = txtName.Text;
                type.DayLimit = ToLimit(txtDayLimit.Text);
                type.MonthLimit = ToLimit(txtMonthLimit.Text);
                type.Period = szPeriod;

                SocketFunction sockFunc = new SocketFunction();
                DBFunction DBFunc = new DBFunction();
                // nTypeUpdate keeps the branch chosen earlier, so success is reported as an insert
                // or as an update to match the SQL that ran.
                switch (nTypeUpdate)
                {
                    case (int)JOB.ADD:
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_MSG_INSERT_SUCCESS), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SystemConfig.MealTypeInfo.Add(type);
                        sockFunc.BroadcastClientModify(JOB.JOB_TNAMEAL_PAYMENT, JOB.ADD, cbbCode.Text);
                        DBFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_MEAL_CODE2, LOG.PROC_INSERT, cbbCode.Text);
                        break;
                    case (int)JOB.MODIFY:
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_MSG_UPDATE), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        SystemConfig.MealTypeInfo.Update(type);
                        sockFunc.BroadcastClientModify(JOB.JOB_TNAMEAL_PAYMENT, JOB.MODIFY, cbbCode.Text);
                        DBFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_MEAL_CODE2, LOG.PROC_MODIFY, cbbCode.Text);
                        break;
                    default:
                        MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_MSG_INSERT_FAIL), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                }
               
            }
            else
            {
                SocketManager.UDBClient.dbExecuteTransact(TRANSACT_ROLLBACK);
                SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);

                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_ERR_UPDATE));
            }
            // Reloads both lists and then refills the editor for the current code, so the form
            // shows what is now stored.
            RefreshData();
           
            cbbCode_SelectedIndexChanged(this, new EventArgs());
        }

        /// <summary>
        /// Removes the selected code and its links, sets every employee who used it to the '****'
        /// placeholder, and then notifies the cache, other clients and onUpdate subscribers for
        /// each of those employees.
        /// </summary>
        public void Delete()
        {
            string strQuery;

            byte Result = (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA;
            bool bResult = false;

            // Stops when no code is entered; cancelling the confirmation also exits before any
            // database call.
            if (string.IsNullOrEmpty(cbbCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_ERR_NO_CODE));
                return;
            }
            if (MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_MSG_DELETE), "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return;
            }

            // The two deletes and the employee update below form one transaction, which is
            // committed only if bResult is still true at the end.
            SocketManager.UDBClient.dbSetTransactMode((byte)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_OFF);
            strQuery = String.Format(" DELETE FROM tMealType WHERE C_Code = '{0}'", EscapeSql(cbbCode.Text));

            Result = SocketManager.UDBClient.dbExecuteQuery(strQuery);
            // bResult becomes true only if both the tMealType delete and the tMealInfo delete
            // return RSP_OK.
            if(Result == (byte)UDBClient.DefRsp.RSP_OK)
            {
                strQuery = String.Format(" DELETE FROM tMealInfo WHERE C_Code1 = '{0}' ", EscapeSql(cbbCode.Text));
                Result = SocketManager.UDBClient.dbExecuteQuery(strQuery);
                if(Result == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    bResult = true;
                }
            }
            // The affected employee UIDs are collected before their meal code is overwritten,
            // because the same C_Meal filter finds no rows afterwards.
            List<int> lsId = new List<int>();
            byte[] id = new byte[4];
            byte[] temp = new byte[4];
            string where = String.Format("where C_Meal = '{0}'", EscapeSql(cbbCode.Text));
            Result = SocketManager.UDBClient.dbFetchRead(
                "tEmploye", 1, where, new object[] {
                    "L_UID",       UDBClient.DefColType.COL_LONG, id, id.Length, temp
                });
            // Fetches rows until a result other than RSP_OK is returned. Each row adds one UID,
            // and an RSP_NODATA result from the read or from any fetch clears bResult.
            while (Result == (byte)UDBClient.DefRsp.RSP_OK)
            {
                Result = SocketManager.UDBClient.dbFetchGet();
                if (Result == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    int uid = BitConverter.ToInt32(id, 0);
                    lsId.Add(uid);
                }

                if (Result == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
                {
                    bResult = false;
                }
            }
            if (Result == (int)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
            {
                bResult = false;
            }

            SocketManager.UDBClient.dbFetchEnd();

            // The placeholder written into each affected employee's C_Meal, and also the value
            // that RefreshData filters out.
            string nothing = "****";
            int nNothingLen = nothing.Length;
            where = String.Format("where C_Meal = '{0}'", EscapeSql(cbbCode.Text));
            // A single update sets C_Meal to the placeholder on every employee row still holding
            // the deleted code; any result other than RSP_OK clears bResult.
            Result = SocketManager.UDBClient.dbRecordUpdate("tEmploye", 1, where, new object[]{
                "C_Meal", UDBClient.DefColType.COL_CHAR,   nothing,    nNothingLen
            });
            if (Result != (byte)UDBClient.DefRsp.RSP_OK)
            {
                bResult = false;
            }

            if(bResult)
            {
                SocketManager.UDBClient.dbExecuteTransact(TRANSACT_COMMIT);
                SocketManager.UDBClient.dbSetTransactMode((int)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_MSG_DELETE_SUCCESS));

                SocketFunction sockFunc = new SocketFunction();
                // Each collected employee gets a cache update, a JOB_USER broadcast and an
                // onUpdate call, in that order.
                foreach (int uid in lsId)
                {
                    SystemConfig.EmployeeInfo.Update(uid, MEAL_CODE_INDEX, nothing);
                    sockFunc.BroadcastClientModify(JOB.JOB_USER, JOB.MODIFY, uid);
                    if (onUpdate != null)
                    {
                        onUpdate(JOB.MODIFY, uid);
                    }
                    // Pauses 50 ms after each employee, so 20 affected employees add about one
                    // second before the code itself is removed from the cache.
                    Thread.Sleep(50);
                }

                // The code is removed from the cache and its deletion broadcast only after every
                // employee has been handled.
                SystemConfig.MealTypeInfo.Remove(cbbCode.Text);
                sockFunc.BroadcastClientModify(JOB.JOB_TNAMEAL_PAYMENT, JOB.DELETE, cbbCode.Text);
                DBFunction DBFunc = new DBFunction();
                DBFunc.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_MEAL_CODE2, LOG.PROC_DELETE, cbbCode.Text);
            }
            else
            {
                SocketManager.UDBClient.dbExecuteTransact(TRANSACT_ROLLBACK);
                SocketManager.UDBClient.dbSetTransactMode((int)dravalix.socket.client.UDBClient.TransacMode.SQL_AUTOCOMMIT_ON);
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_MSG_DELETE_FAIL));
            }
            RefreshData();
            cbbCode_SelectedIndexChanged(this, new EventArgs());
        }

        /// <summary>
        /// Reloads both lists and clears the editor, the same as the constructor does after
        /// building the controls.
        /// </summary>
        public void Init()
        {
            RefreshData();
        }
        #endregion // Delegate 함수모음

        #region 이벤트 함수 모음
        private void btnApply_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion //이벤트 함수 모음

        #region 기타 함수 모음
        private void lsvMeal_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks run in order and stop at the first failure: the code format with a length of 4, a
        /// non-empty name, then the date order.
        /// </summary>
        private bool CheckValidInput()
        {
            if (!Common.IsRightCode(cbbCode.Text, 4))
            {
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_ERR_NO_CODE));
            return false;
            }

            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_ERR_NO_NAME));
                txtName.Focus();
                return false;
            }

            // Compares the full picker values. This check runs even when the period box is
            // unchecked, because Apply stores the dates in either case.
            if (dtpStart.Value > dtpEnd.Value) //식수코드 설정시간을 Limit
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LAN_CHECK_APPOINTDAY));//시작시간이 종료시간보다 더 클수 없습니다.
                return false;
            }
            return true;
         }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the parsed number, or 0 when the text does not parse: "12" gives 12, while ""
        /// and "abc" both give 0.
        /// </summary>
        private static int ToLimit(string text)
        {
            int nValue;
            return int.TryParse(text, out nValue) ? nValue : 0;
        }

        #endregion //기타 함수 모음
    }
}
