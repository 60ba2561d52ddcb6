/*
 * Rebuilds employee meal records from access logs over a date range chosen by the operator. When
 * the form opens it lists every employee, each row checked. On Process, each checked row goes
 * through the same steps. Its tEnter logs for the period are gathered and filtered to meal
 * terminals, and its existing tMealEnter rows for the period are deleted. Each log is then matched
 * to a meal type by time window, given a statistics date and a price, and written back as one
 * tMealEnter row. GetMealType and GetStatsDateForMeal read the employee's meal windows through the
 * same join query. All database calls share SocketManager.UDBClient, so each fetch is ended before
 * the next one starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.meal
{
    public partial class ProcEmployeeMealFm : BasicStyle3Fm
    {
        /// <summary>
        /// Receives fetch errors and exceptions from GetMealType as errors, and failed stats-date
        /// lookups as info entries.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);

        /// <summary>
        /// Both pickers start at today, so the default period is a single day. The employee list is
        /// loaded once here and is not reloaded after processing.
        /// </summary>
        public ProcEmployeeMealFm()
        {
            InitializeComponent();

            dtpStart.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today;

            // Runs after InitializeComponent because it fills lsvData, which exists only once the
            // designer code has created it.
            RefreshData();
        }


        #region Initialize Function

        /// <summary>
        /// Replaces the "#"-prefixed placeholder texts set in the designer with localized strings.
        /// This includes the remark column, which the designer gives zero width.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID252_EMPLOYEE_MEAL_PROCESS);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.ML_ID305_MEAL_PROCESS);
            this.grbSetPeriod.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID1035_JOB_DATE);
            this.btnProcess.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID1019_PROCESS);
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID1024_CLOSE);
            this.lblFromTo.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID1000_FROM_TO);
            this.col_check.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID469_DEVICE_SPECIFICATION_CHECK);
            this.col_id.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID132_ID);
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID133_NAME);
            this.col_empNumber.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID134_EMPLOY_NUMBER);
            this.col_mealCode.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID137_MEAL_CODE);
            this.col_result.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID149_DEVICE_RESULT);
            // col_remark gets a caption even though its zero width keeps it out of view.
            this.col_remark.Text = MultiLanguage.GetText(MultiLanUnique.ML_ID821_REMARK);
        }

        /// <summary>
        /// Copies the base form's font to this form and both picture-box buttons, so their drawn
        /// captions match the rest of the dialog.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();

            this.Font = base.Font;
            this.btnProcess.Font = this.Font;
            this.btnClose.Font = this.Font;
        }

        #endregion


        #region Private Function

        /// <summary>
        /// Rebuilds the list from every employee, each checked by default. Sub-items
        /// are 1 ID, 2 name, 3 unique, 4 meal code name, 5 result and 6 remark; btnProcess_Click
        /// reads index 1 and writes index 5, so the order of the Add calls must stay in step.
        /// </summary>
        private void RefreshData()
        {
            // Clearing first means a second call replaces the rows instead of appending
            // duplicates.
            this.lsvData.Items.Clear();
            
            System.Windows.Forms.ListViewItem item;
            Employee employee;
            // Only users of the Employee type are listed; each one becomes one row.
            foreach (User user in SystemConfig.UserInfo.GetUsers((int)Users.UserType.Employee, 0, 0))
            {
                // The employee record is needed only for its meal code, shown in sub-item 4.
                employee = SystemConfig.EmployeeInfo.GetEmployee(user.ID);

                item = new System.Windows.Forms.ListViewItem();
                item.Checked = true;
                // Zero-pads the ID to uidCipher digits; with a cipher of 6, ID 42 becomes
                // "000042". btnProcess_Click later puts this text straight into a numeric L_UID
                // comparison, where the leading zeros do not change the value.
                item.SubItems.Add(user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                item.SubItems.Add(user.Name);
                item.SubItems.Add(user.Unique);
                // Meal code is resolved through MealTypeInfo to a display string; processing
                // itself looks the code up again in the database instead of using this text.
                item.SubItems.Add(Common.GetCodeNameString(SystemConfig.MealTypeInfo.GetMealType(employee.Meal)));
                item.SubItems.Add("");
                item.SubItems.Add("");
                this.lsvData.Items.Add(item);
            }

            // Sorts on sub-item 1, the padded ID column.
            this.lsvData.SortColumn(1);
        }

        #endregion


        #region Button event handler

        /// <summary>
        /// Processes each checked row in turn and writes the outcome into sub-item 5. A row that
        /// succeeds is unchecked, so pressing again only retries rows that failed or were never
        /// done.
        /// </summary>
        private void btnProcess_Click(object sender, EventArgs e)
        {
            // Stops with a message when nothing is checked, so no wait dialog is shown for an
            // empty run.
            if (this.lsvData.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML_ID6230_NO_SELECTED_USER));
                return;
            }

            // A start equal to the end is allowed and processes one day; only an end before the
            // start is rejected.
            if (dtpEnd.Value < dtpStart.Value)
            {
                dtpStart.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML_ID10352_INVALID_JOB_DATE));
                return;
            }

            // Shown before the loop and closed after it; each break in the loop leaves to the
            // Close call below, so the dialog is never left open.
            WaitDialog.Show(true);
            
            // maxcounter
            int bar_max = this.lsvData.Items.Count;

            // Progress is measured against all rows, checked or not, so the bar can finish early
            // when only some rows are checked.
            for (int i=0; i<bar_max; i++)
            {
                if (this.lsvData.Items[i].Checked)
                {
                    // 대상 사원
                    string uid = this.lsvData.Items[i].SubItems[1].Text;
                    // Logs are collected here first, and the fetch is ended before any are
                    // processed. Processing calls GetMealType, which opens its own fetch on the
                    // same client.
                    List<AthenticationLog> logList = new List<AthenticationLog>();
                    // Cleared on a fetch error, an exception or a failed write; it decides whether
                    // the row shows complete or incomplete.
                    bool exeResult = true;
                    string query;
                    byte rc;


                    #region Gather Target Log

                    try
                    {
                        //[tEnter]에서 대상 '식권사용 로그'를 추출
                        byte[] datetime = new byte[18];
                        byte[] date_l = new byte[4];
                        byte[] time = new byte[16];
                        byte[] time_l = new byte[4];
                        byte[] terminal = new byte[4];
                        byte[] terminal_l = new byte[4];
                        byte[] userId = new byte[4];
                        byte[] userId_l = new byte[4];
                        byte[] name = new byte[257];
                        byte[] name_l = new byte[4];
                        byte[] unique = new byte[257];
                        byte[] unique_l = new byte[4];
                        byte[] card = new byte[40];
                        byte[] card_l = new byte[4];
                        byte[] usertype = new byte[4];
                        byte[] usertype_l = new byte[4];
                        byte[] mode = new byte[4];
                        byte[] mode_l = new byte[4];
                        byte[] matching = new byte[4];
                        byte[] matching_l = new byte[4];
                        byte[] result = new byte[4];
                        byte[] result_l = new byte[4];
                        byte[] property = new byte[5];
                        byte[] property_l = new byte[4];
                        byte[] jobcode = new byte[4];
                        byte[] jobcode_l = new byte[4];
                        byte[] isPicture = new byte[4];
                        byte[] isPicture_l = new byte[4];
                        byte[] etc = new byte[4];
                        byte[] etc_l = new byte[4];
                        byte[] device = new byte[4];
                        byte[] device_l = new byte[4];

                        // Dates are compared as yyyyMMdd text, whose fixed width keeps text order
                        // equal to date order. Both ends of the range are included.
                        query = string.Format("Where C_Date>='{0}' and C_Date<='{1}' and L_UID={2}",
                            dtpStart.Value.ToString("yyyyMMdd"), dtpEnd.Value.ToString("yyyyMMdd"), uid);
                        
                        // The 16 must equal the number of column groups that follow. Each group
                        // gives a column name, a type, a value buffer, its size and a 4-byte
                        // buffer that receives the actual length. The buffers are refilled on
                        // every dbFetchGet, so values must be copied out before the next row is
                        // fetched.
                        rc = SocketManager.UDBClient.dbFetchRead("tEnter", 16,
                                                                   query,
                                                                   "distinct tEnter.C_Date", UDBClient.DefColType.COL_CHAR, datetime, datetime.Length, date_l,
                                                                   "tEnter.C_Time", UDBClient.DefColType.COL_CHAR, time, time.Length, time_l,
                                                                   "tEnter.L_TID", UDBClient.DefColType.COL_LONG, terminal, terminal.Length, terminal_l,
                                                                   "tEnter.L_UID", UDBClient.DefColType.COL_LONG, userId, userId.Length, userId_l,
                                                                   "tEnter.C_Name", UDBClient.DefColType.COL_VCHAR, name, name.Length, name_l,
                                                                   "tEnter.C_Unique", UDBClient.DefColType.COL_VCHAR, unique, unique.Length, unique_l,
                                                                   "tEnter.C_Card", UDBClient.DefColType.COL_VCHAR, card, card.Length, card_l,
                                                                   "tEnter.L_UserType", UDBClient.DefColType.COL_LONG, usertype, usertype.Length, usertype_l,
                                                                   "tEnter.L_Mode", UDBClient.DefColType.COL_LONG, mode, mode.Length, mode_l,
                                                                   "tEnter.L_MatchingType", UDBClient.DefColType.COL_LONG, matching, matching.Length, matching_l,
                                                                   "tEnter.L_Result", UDBClient.DefColType.COL_LONG, result, result.Length, result_l,
                                                                   "tEnter.C_Property", UDBClient.DefColType.COL_VCHAR, property, property.Length, property_l,
                                                                   "tEnter.L_JobCode", UDBClient.DefColType.COL_LONG, jobcode, jobcode.Length, jobcode_l,
                                                                   "tEnter.L_IsPicture", UDBClient.DefColType.COL_LONG, isPicture, isPicture.Length, isPicture_l,
                                                                   "tEnter.L_Etc", UDBClient.DefColType.COL_LONG, etc, etc.Length, etc_l,
                                                                   "tEnter.L_Device", UDBClient.DefColType.COL_LONG, device, device.Length, device_l);

                        // Keeps fetching until dbFetchGet returns anything other than RSP_OK; that
                        // is either the end of the rows or an error, which are told apart after
                        // the loop.
                        while (rc == (byte)UDBClient.DefRsp.RSP_OK)
                        {
                            rc = SocketManager.UDBClient.dbFetchGet();
                            if (rc == (byte)UDBClient.DefRsp.RSP_OK)
                            {
                                AthenticationLog authLog = new AthenticationLog();
                                string str_item;

                                // The received length bounds how much of the buffer is read.
                                // Embedded null characters are then stripped so the date and time
                                // can be used in later queries.
                                str_item = Common.GetString(datetime, 0, BitConverter.ToInt32(date_l, 0));
                                authLog.Date = str_item.Replace("\0", "");
                                str_item = str_item.PadRight(8, '0');

                                str_item = Common.GetString(time, 0, BitConverter.ToInt32(time_l, 0));
                                authLog.Time = str_item.Replace("\0", "");
                                str_item = str_item.PadRight(6, '0');

                                // The terminal decides whether a log counts as a meal. Logs from a
                                // terminal not found in TerminalInfo are kept, and logs from a
                                // known terminal are kept only when its FnMeal is 1.
                                authLog.TID = BitConverter.ToInt32(terminal, 0);
                                Terminal term = SystemConfig.TerminalInfo.GetTerminal(authLog.TID);
                                if (term == null || term.FnMeal == 1)
                                {
                                    authLog.UID = BitConverter.ToInt32(userId, 0);
                                    authLog.Name = Common.GetString(name, 0, BitConverter.ToInt32(name_l, 0));
                                    authLog.Unique = Common.GetString(unique, 0, BitConverter.ToInt32(unique_l, 0));
                                    authLog.Card = Common.GetString(card, 0, BitConverter.ToInt32(card_l, 0));
                                    authLog.UserType = BitConverter.ToInt32(usertype, 0);
                                    authLog.Mode = BitConverter.ToInt32(mode, 0);
                                    authLog.MatchingType = BitConverter.ToInt32(matching, 0);
                                    authLog.Result = BitConverter.ToInt32(result, 0);
                                    authLog.Property = Common.GetString(property, 0, BitConverter.ToInt32(property_l, 0));
                                    authLog.JobCode = BitConverter.ToInt32(jobcode, 0);
                                    authLog.IsPicture = BitConverter.ToInt32(isPicture, 0);
                                    authLog.Etc = BitConverter.ToInt32(etc, 0);
                                    authLog.Device = BitConverter.ToInt32(device, 0);
                                    
                                    // Every field is copied into a fresh AthenticationLog, so
                                    // later fetches that overwrite the buffers do not change
                                    // stored entries.
                                    logList.Add(authLog);
                                }
                            }
                        }
                        // An error response ends this employee with failure. The break leaves the
                        // outer for loop, so no later rows are processed in this run.
                        if (rc == (byte)UDBClient.DefRsp.RSP_ERROR)
                        {
                            log.Error("[FR:tEnter] Fail to get Result.!!!");
                            exeResult = false;
                            // Because the break leaves the for loop, the result column and audit
                            // log steps below are not reached for this row.
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception while gathering also breaks out of the employee loop; the
                        // finally block still ends the fetch first.
                        MessageBox.Show(Common.ExtractExceptionMsg(ex));
                        exeResult = false;
                        break;
                    }
                    finally
                    {
                        // Runs on every exit from the try, including both breaks, so each
                        // dbFetchRead is paired with a dbFetchEnd.
                        SocketManager.UDBClient.dbFetchEnd();
                    }
                    #endregion




                    #region Process Log
                    // Uses the same period and UID as the gathering query, so exactly the rows
                    // that are about to be rebuilt are removed first.
                    query = "where C_Date >= '" + this.dtpStart.Value.ToString("yyyyMMdd") +
                               "' and C_Date <= '" + this.dtpEnd.Value.ToString("yyyyMMdd") +
                               "' and L_UID = " + uid;
                    // Deleting before writing lets the same period be processed again without
                    // leaving old meal rows beside the new ones.
                    rc = SocketManager.UDBClient.dbRecordDelete("tMealEnter", query);
                    // Result 로그 처리
                    foreach (AthenticationLog item in logList)
                    {
                        // Defaults for a log: no stats date, no charge and one meal counted. Later
                        // branches override these for failed authentications.
                        string statsDate = "";
                        int payCount = 0;
                        int mealCount = 1;

                        // 식당이벤트/입력사유
                        string mealMenu = "";
                        string mealTime;
                        int mealTimeCount;


                        #region [1]식당정보
                        // Passes the log time as text in HHmmss form; GetMealType reads only the
                        // hour and minute.
                        mealTime = string.Format("{0}", item.Time);
                        // Returns the meal type whose window holds the log time, or -1. A log
                        // matching no window is skipped and gets no tMealEnter row.
                        mealTimeCount = GetMealType(item.UID, mealTime);
                        #endregion
                        // 식당에서 사용자의 식사시간에 해당하는 식단(식사타입)을 모두 조회
                        if (mealTimeCount >= 0)
                        {
                            // The statistics date is worked out only for successful
                            // authentications; failed ones are written with an empty C_StatsDate.
                            if (item.Result == (int)CertifyReturnCode.CR_SUCCESS)
                            {
                                statsDate = GetStatsDateForMeal(item.UID, mealTimeCount, item.Date, item.Time);
                            }

                            // 식당이벤트정합성유지
                            mealMenu = string.Format("{0:00}", item.Mode);
                            string upMode = "6";
                            #region [2]식당이벤트정합성유지
                            // 처리완료자료일때 혹은 식당이벤트 일치성 유지에 혼란이 없도록
                            // uid 와 datetime 을 where 조건에 포함시킨다.
                            byte[] type = new byte[4];
                            byte[] type_l = new byte[4];
                            // The key is date, time, terminal and UID. After the delete above, a
                            // match here can only be a row written earlier in this same pass, so a
                            // second log with the same key is not written twice.
                            query = "where C_Date = '" + item.Date +
                                "' and C_Time = '" + item.Time +
                                "' and L_TID = " + item.TID +
                                " and L_UID = " + item.UID;
                            // Only the response code matters here; the value read into type is not
                            // used.
                            rc = SocketManager.UDBClient.dbRecordRead("tMealEnter", 1,
                                                                        query,
                                                                        "L_UID", UDBClient.DefColType.COL_LONG, type, type.Length, type_l);
                            #endregion
                            #region [3]일식대정보
                            // A row is written only when no row with this key exists yet.
                            if (rc != (byte)UDBClient.DefRsp.RSP_OK)
                            {
                                #region [4]식권결과처리
                                int result = item.Result;
                                string reason;
                                // 정상 식권이면 식대는 적용한다.
                                if (result == (int)CertifyReturnCode.CR_SUCCESS)
                                {
                                    // Success is stored as reason "00"; a failure stores its own
                                    // result code, so result 7 becomes "07".
                                    reason = "00";

                                    // 식대금액처리
                                    byte[] menu1 = new byte[4];
                                    byte[] menu2 = new byte[4];
                                    byte[] menu3 = new byte[4];
                                    byte[] menu4 = new byte[4];
                                    string query1;
                                    // Looks up the four menu prices for the matched meal type.
                                    query1 = "where L_MealType = " + mealTimeCount + " order by L_MealType ";
                                    rc = SocketManager.UDBClient.dbRecordRead("iMealPay", 4,
                                                                                query1,
                                                                                "L_Menu1", UDBClient.DefColType.COL_LONG, menu1, menu1.Length, type_l,
                                                                                "L_Menu2", UDBClient.DefColType.COL_LONG, menu2, menu2.Length, type_l,
                                                                                "L_Menu3", UDBClient.DefColType.COL_LONG, menu3, menu3.Length, type_l,
                                                                                "L_Menu4", UDBClient.DefColType.COL_LONG, menu4, menu4.Length, type_l);
                                    // Mode selects which of the four prices is charged; any other
                                    // mode falls back to Menu1.
                                    if (rc == (byte)UDBClient.DefRsp.RSP_OK)
                                    {
                                        int t1 = BitConverter.ToInt32(menu1, 0);
                                        int t2 = BitConverter.ToInt32(menu2, 0);
                                        int t3 = BitConverter.ToInt32(menu3, 0);
                                        int t4 = BitConverter.ToInt32(menu4, 0);

                                        // Mode picks the price column: the terminal's meal modes 1 to 4
                                        // (L_Mode 1, 2, 4, 5) use Menu1 to Menu4. mealCount is 1 here,
                                        // so the charge equals the menu price.
                                        if (item.Mode == (int)OffMode.MMP_AU_Meal_1)
                                        {
                                            payCount = t1 * mealCount;
                                        }
                                        else if (item.Mode == (int)OffMode.MMP_AU_Meal_2)
                                        {
                                            payCount = t2 * mealCount;
                                        }
                                        else if (item.Mode == (int)OffMode.MMP_AU_Meal_4)
                                        {
                                            payCount = t3 * mealCount;
                                        }
                                        else if (item.Mode == (int)OffMode.MMP_AU_Meal_5)
                                        {
                                            payCount = t4 * mealCount;
                                        }
                                        else
                                        {
                                            payCount = t1 * mealCount;
                                        }
                                    }
                                    else
                                    {
                                        // With no price row the meal is still counted (mealCount
                                        // stays 1), but the charge is zero.
                                        payCount = 0;
                                    }
                                }
                                else
                                {
                                    // A failed authentication is recorded but counts as no meal
                                    // and no charge.
                                    reason = string.Format("{0:00}", item.Result);
                                    mealCount = 0;
                                    payCount = 0;
                                }
                                #endregion
                                #region [5]식당이벤트처리
                                // 식당이벤트일치화
                                query = "tMealEnter";
                                // The 11 must equal the number of column groups. Strings pass
                                // their length from Common.GetLength and integers pass 4.
                                rc = SocketManager.UDBClient.dbRecordWrite(query, 11,
                                                                     "C_StatsDate", UDBClient.DefColType.COL_CHAR, statsDate, Common.GetLength(statsDate),
                                                                     "C_Date", UDBClient.DefColType.COL_CHAR, item.Date, Common.GetLength(item.Date),
                                                                     "C_Time", UDBClient.DefColType.COL_CHAR, item.Time, Common.GetLength(item.Time),
                                                                     "L_TID", UDBClient.DefColType.COL_LONG, item.TID, 4,
                                                                     "L_UID", UDBClient.DefColType.COL_LONG, item.UID, 4,
                                                                     "L_MealType", UDBClient.DefColType.COL_LONG, mealTimeCount, 4,
                                                                     "C_Menu", UDBClient.DefColType.COL_CHAR, mealMenu, Common.GetLength(mealMenu),
                                                                     "L_MealPay", UDBClient.DefColType.COL_LONG, payCount, 4,
                                                                     "C_Reason", UDBClient.DefColType.COL_CHAR, reason, Common.GetLength(reason),
                                                                     "C_Upmode", UDBClient.DefColType.COL_CHAR, upMode, Common.GetLength(upMode),
                                                                     "L_MealCount", UDBClient.DefColType.COL_LONG, mealCount, 4);

                                // A failed write shows the log key, marks the row incomplete and
                                // stops this employee's remaining logs. Rows already written stay
                                // in the table.
                                if (rc != (byte)UDBClient.DefRsp.RSP_OK)
                                {
                                    string errMessage = string.Format("Fail to save Meal LOG[{0},{1},{2},{3}].!!!",
                                                                    item.Date, item.Time, item.TID, item.UID);
                                    MessageBoxEx.Show(errMessage);
                                    exeResult = false;
                                    // This break leaves only the foreach over logs, so the result
                                    // update and audit log below still run.
                                    break;
                                }
                                #endregion
                            }
                            #endregion
                        }
                    }
                    #endregion




                    #region Resutl Update
                    // On success the row is unchecked so a later press skips it. On failure it
                    // stays checked for a retry.
                    if (exeResult)
                    {
                        this.lsvData.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.ML_ID10361_COMPLETE_JOB);
                        this.lsvData.Items[i].Checked = false;
                    }
                    else
                    {
                        this.lsvData.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.ML_ID10362_INCOMPLETE_JOB);
                    }
                    #endregion




                    #region Add Log
                    // Lets the form repaint and show the new result text while the loop keeps the
                    // UI thread busy.
                    Application.DoEvents();
                    // One audit entry per processed employee. The last field is start and end
                    // joined as yyyyMMddyyyyMMdd, 16 characters.
                    new DBFunction().DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_MEAL, LOG.DETAIL_PROC_MEAL_MANUALLY, LOG.PROC_APPLY, uid,
                                                        this.dtpStart.Value.ToString("yyyyMMdd") + this.dtpEnd.Value.ToString("yyyyMMdd"));
                    #endregion

                    // Progress is reported with the row index i against the total row count.
                    WaitDialog.Message(Global.strProcessing, i, bar_max);
                }
            }

            // Reached after the loop ends normally or through any break out of it.
            WaitDialog.Close();
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion


        #region Private Function

        // 식당이벤트자동처리입력
        private int GetMealType(int uid, string time)
        {
            byte[] type = new byte[4];
            byte[] type_l = new byte[4];
            // Sized from DefColLength plus one byte for the meal-time text.
            byte[] mealTime1 = new byte[(int)DefColLength.MEALTIME1 + 1];
            byte[] mealTime1_l = new byte[4];
            byte[] mealTime2 = new byte[(int)DefColLength.MEALTIME2 + 1];
            byte[] mealTime2_l = new byte[4];

            try
            {
                // Restricts the join to the meal types whose C_Code2 belongs to the employee's
                // meal code (C_Meal in tEmploye).
                string query = "WHERE a.C_Code = b.C_Code2 AND b.C_Code1 = (SELECT C_Meal FROM tEmploye WHERE L_UID = " + uid + ")";
                // Walks each meal window for that code and returns the first one containing the
                // time. The order of rows in the fetch therefore decides ties.
                byte rc = SocketManager.UDBClient.dbFetchRead(DBQuery.Q_FROM_IMEAL_JOIN_TMEALINFO, 3,
                                                               query,
                                                               "a.L_MealType", UDBClient.DefColType.COL_LONG, type, type.Length, type_l,
                                                               "a.C_MealTime1", UDBClient.DefColType.COL_VCHAR, mealTime1, mealTime1.Length, mealTime1_l,
                                                               "a.C_MealTime2", UDBClient.DefColType.COL_VCHAR, mealTime2, mealTime2.Length, mealTime2_l);

                while (rc == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    rc = SocketManager.UDBClient.dbFetchGet();
                    if (rc == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        int mealType = BitConverter.ToInt32(type, 0);
                        string mealTime1_item = Common.GetString(mealTime1, 0, BitConverter.ToInt32(mealTime1_l, 0));
                        string mealTime2_item = Common.GetString(mealTime2, 0, BitConverter.ToInt32(mealTime2_l, 0));

                        // Character 0 of a meal time is a prefix; the hour and minute sit at
                        // positions 1–2 and 3–4, so "+2200" gives 22:00. Every value is placed on
                        // the same fixed day so only the time and day offsets are compared.
                        int h = Convert.ToInt32(mealTime1_item.Substring(1, 2));
                        int m = Convert.ToInt32(mealTime1_item.Substring(3, 2));
                        DateTime mt1 = new DateTime(1000, 1, 1, h, m, 0);

                        h = Convert.ToInt32(mealTime2_item.Substring(1, 2));
                        m = Convert.ToInt32(mealTime2_item.Substring(3, 2));
                        DateTime mt2;
                        // The end time's prefix moves it by a day: '-' to the previous day, '+' to
                        // the next day, anything else keeps the same day.
                        if (mealTime2_item[0] == '-')
                        {
                            mealTime2_item = mealTime2_item.Remove(0, 1);
                            mt2 = new DateTime(1000, 1, 1, h, m, 0);
                            mt2 = mt2.AddDays(-1);
                        }
                        else if (mealTime2_item[0] == '+')
                        {
                            mt2 = new DateTime(1000, 1, 1, h, m, 0);
                            mt2 = mt2.AddDays(1);
                        }
                        else
                        {
                            mt2 = new DateTime(1000, 1, 1, h, m, 0);
                        }

                        // Only the hour and minute of the log are used, from positions 0–1 and
                        // 2–3; the seconds are ignored.
                        h = Convert.ToInt32(time.Substring(0, 2));
                        m = Convert.ToInt32(time.Substring(2, 2));
                        DateTime ct = new DateTime(1000, 1, 1, h, m, 0);
                        // For a window ending the next day, a log time earlier than the end is
                        // treated as after midnight. For example, 01:30 against an end of +0200 is
                        // 90 < 120 minutes, so the log moves to the next day. It then falls
                        // between an evening start such as 22:00 and the next-day 02:00 end.
                        if (mealTime2_item[0] == '+')
                        {
                            mealTime2_item = mealTime2_item.Remove(0, 1);
                            int hh1 = Convert.ToInt32(mealTime2_item.Substring(0, 2));
                            int mm1 = Convert.ToInt32(mealTime2_item.Substring(2, 2));
                            int mTime = (h * 60) + m;
                            int mTime2 = (hh1 * 60) + mm1;

                            // The start is inclusive and the end exclusive, so a log exactly at
                            // the end time belongs to no window from this row.
                            if (mTime >= 0 && mTime2 > mTime)
                            {
                                ct = ct.AddDays(1);
                            }
                        }

                        // 식사시간이 유효한지 체크
                        if (mt1 <= ct && ct < mt2)
                        {
                            return mealType;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse errors in a meal time or log time land here; they are logged and the
                // method falls through to -1.
                log.Error(ex);
            }
            finally
            {
                // Ends the fetch on every path, including the early return of a match.
                SocketManager.UDBClient.dbFetchEnd();
            }


            // -1 means no window matched or the lookup failed; callers skip such logs.
            return -1;
        }


        /// <summary>
        /// Chooses the date a meal is counted under. It is the log date, or the day before when an
        /// overnight window is entered after midnight. It returns an empty string when the window
        /// cannot be read.
        /// </summary>
        private string GetStatsDateForMeal(int pUid, int pMealType, string pMealDate, string pMealTime)
        {
            string statsDate = "";
            byte rc = 0;
            string query;
            byte[] mealTime1 = new byte[6];
            byte[] mealTime1_l = new byte[4];
            byte[] mealTime2 = new byte[6];
            byte[] mealTime2_l = new byte[4];


            string item = pMealTime;
            // Keeps the first four characters of the log time, HHmm, for numeric comparison with
            // the window ends.
            string mealTime = string.Format("{0:d4}", item.Remove(4));


            // 아침 로그가 아래와 같다면 정상적인 시점임
            query = "WHERE a.C_Code = b.C_Code2 AND a.L_MealType = " + pMealType + " AND b.C_Code1 = (SELECT C_Meal FROM tEmploye WHERE L_UID = " + pUid
                            + ")";
            // Reads one window for the given meal type, using the same join and meal-code filter
            // as GetMealType.
            rc = SocketManager.UDBClient.dbRecordRead(DBQuery.Q_FROM_IMEAL_JOIN_TMEALINFO, 2,
                                                         query,
                                                         "a.C_MealTime1", UDBClient.DefColType.COL_CHAR, mealTime1, mealTime1.Length, mealTime1_l,
                                                         "a.C_MealTime2", UDBClient.DefColType.COL_CHAR, mealTime2, mealTime2.Length, mealTime2_l);
            if (rc == (byte)UDBClient.DefRsp.RSP_OK)
            {
                string mealTime1_item = Common.GetString(mealTime1, 0, BitConverter.ToInt32(mealTime1_l, 0));
                string mealTime2_item = Common.GetString(mealTime2, 0, BitConverter.ToInt32(mealTime2_l, 0));
                // The log date is the default; it is changed only by the overnight branch below.
                statsDate = pMealDate;


                // 식사 종료 시간이 익일인 경우
                if (mealTime2_item.Substring(0, 1) == "+")
                {
                    // Joins date and time into a 14-character yyyyMMddHHmmss string. The string is
                    // then cut into fields to build the log moment.
                    query = string.Format("{0:d8}{1:d6}", pMealDate, pMealTime);
                    int y = Convert.ToInt32(query.Substring(0, 4));
                    int m = Convert.ToInt32(query.Substring(4, 2));
                    int d = Convert.ToInt32(query.Substring(6, 2));
                    int h = Convert.ToInt32(query.Substring(8, 2));
                    int mi = Convert.ToInt32(query.Substring(10, 2));
                    int s = Convert.ToInt32(query.Substring(12, 2));

                    DateTime mealDate = new DateTime(y, m, d, h, mi, s);
                    // The previous day is computed with DateTime so month and year boundaries roll
                    // over correctly.
                    mealDate = mealDate.AddDays(-1);


                    // 아침 시간이 상관없이 처리될 경우
                    if (mealTime1_item[0] == '0')
                    {
                        string endTime = "";
                        endTime = mealTime2_item.Substring(1);
                        if (Convert.ToInt32(mealTime) >= 0 && Convert.ToInt32(mealTime) <= Convert.ToInt32(endTime))
                        {
                            statsDate = string.Format("{0:d4}{1:d2}{2:d2}", mealDate.Year, mealDate.Month, mealDate.Day);
                        }
                    }
                    // 아침 시간이 있고 그 범위 안에서만 변경되어질 경우
                    else if (mealTime1_item[0] == '+')
                    {
                        string endTime = "";
                        endTime = mealTime2_item.Substring(1);
                        // A start prefixed with '+' also lies on the next day. The log moves to
                        // the previous day only when its HHmm is between the start and the end,
                        // both included.
                        if (Convert.ToInt32(mealTime) >= Convert.ToInt32(mealTime1_item.Substring(1)) && Convert.ToInt32(mealTime) <= Convert.ToInt32(endTime))
                        {
                            statsDate = string.Format("{0:d4}{1:d2}{2:d2}", mealDate.Year, mealDate.Month, mealDate.Day);
                        }
                    }
                }
            }
            else
            {
                // A missing window is only logged. The caller still writes the meal row, with an
                // empty C_StatsDate.
                this.log.Info(string.Format("Fail to Get StatsDate For Meal.!!! Uid:{0}, MealType:{1}, MealDate:{2}, MealTime:{3}",
                                                pUid, pMealType, pMealDate, pMealTime));
            }
            return statsDate;
        }

        #endregion
    }
}
