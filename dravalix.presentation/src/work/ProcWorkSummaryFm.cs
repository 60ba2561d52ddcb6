/*
 * Runs the work summary for selected employees over a period derived from a chosen month and, in
 * weekly modes, a week number. The constructor proposes the next period from the last stored
 * summary end date, choosing the later of the per-user remote value and the server-wide value.
 * RefreshData fills the employee list and RefreshSummaryPeriod derives the start and end pickers;
 * changing dtpSum or cbbWeek recomputes them. btnProcess_Click builds a summary ID, summarizes
 * each checked employee through one UWorkProc, and only when none failed logs the run and saves
 * the new end date and week.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.common;
using dravalix.common.work;
using dravalix.socket;
using dravalix.socket.client;

namespace dravalix.presentation.view.work
{
    public partial class ProcWorkSummaryFm : dravalix.presentation.view.BasicStyle3Fm
    {
        public ProcWorkSummaryFm()
        {
            InitializeComponent();

            // The combo holds week numbers 1 to 5 at indexes 0 to 4, so every use below treats the
            // week number as SelectedIndex + 1.
            cbbWeek.Items.Clear();
            cbbWeek.Items.Add("1");
            cbbWeek.Items.Add("2");
            cbbWeek.Items.Add("3");
            cbbWeek.Items.Add("4");
            cbbWeek.Items.Add("5");

            //집계 타입에 따라
            if (SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Month)
            { //월별집계
                // Monthly mode disables the week controls; Week and Half modes enable them.
                if (this.lblWeek.Enabled == true)
                {
                    this.lblWeek.Enabled = false;
                }
                if (cbbWeek.Enabled == true)
                {
                    cbbWeek.Enabled = false;
                }
            }
            else if (SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Week ||
                SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Half
                )
            { //주간
                if (this.lblWeek.Enabled == false)
                {
                    this.lblWeek.Enabled = true;
                }
                if (cbbWeek.Enabled == false)
                {
                    cbbWeek.Enabled = true;
                }
            }

            // The last end date is a "yyyyMMdd" string. With no WorkLastProc, the date is null and
            // the week is 0.
            string strSumDate = SystemConfig.RemoteConfig.WorkLastProc == null ? null : SystemConfig.RemoteConfig.WorkLastProc.LastProcSummDate;
            Int32 iWeek7LastSumWeek = SystemConfig.RemoteConfig.WorkLastProc == null ? 0 : SystemConfig.RemoteConfig.WorkLastProc.LastProcSummWeek;
            // For mgrScope 2 or uid 0, the server-wide last summary replaces the per-user one.
            if (SystemConfig.LogonInfo.auth.mgrScope == 2 || SystemConfig.LogonInfo.uid == 0)
            {
                strSumDate = SystemConfig.ServerConfig.TNA.wLastSumDate;
                iWeek7LastSumWeek = SystemConfig.ServerConfig.TNA.wLastSumWeek;
            }
            if (String.IsNullOrEmpty(strSumDate))
            {
                strSumDate = "20000101";
            }

            // Dates are compared as yyyyMMdd integers; for example, a remote 20240131 against a
            // server 20240215 switches to the server's date and week, so the proposal never lags
            // the server's last summary.
            if (Convert.ToInt32(strSumDate) < Convert.ToInt32(String.IsNullOrEmpty(SystemConfig.ServerConfig.TNA.wLastSumDate) ? "20000101" : SystemConfig.ServerConfig.TNA.wLastSumDate))
            {
                strSumDate = SystemConfig.ServerConfig.TNA.wLastSumDate;
                iWeek7LastSumWeek = SystemConfig.ServerConfig.TNA.wLastSumWeek;
            }

            // The substrings assume at least eight digits in strSumDate.
            Int32 iYear = Convert.ToInt32(strSumDate.Substring(0, 4));
            Int32 iMonth = Convert.ToInt32(strSumDate.Substring(4, 2));
            Int32 iDay = Convert.ToInt32(strSumDate.Substring(6, 2));
            // dtpSum becomes the day after the last end. Setting it raises dtpSum_ValueChanged,
            // and an invalid date leaves dtpSum unchanged because the exception is swallowed.
            try
            {
                dtpSum.Value = new DateTime(iYear, iMonth, iDay);
                dtpSum.Value = dtpSum.Value.AddDays(1);
            }
            catch
            { }
            // Week mode advances one week and restarts at 1 past week 5 or when the next day falls
            // in another month; for example, last end 20240131 in week 5 gives Feb 1, so the week
            // is 1.
            if (SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Week)
            {
                iWeek7LastSumWeek++;
                if (iWeek7LastSumWeek > 5 || iMonth != dtpSum.Value.Month)
                {
                    iWeek7LastSumWeek = 1;
                }
                cbbWeek.SelectedIndex = iWeek7LastSumWeek - 1;
            }
            else if (SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Half)
            {
                // Half mode advances two weeks; for example, week 3 becomes 5 and week 4 becomes
                // 6, which resets to 1.
                iWeek7LastSumWeek = iWeek7LastSumWeek + 2;
                if (iWeek7LastSumWeek > 5 || iMonth != dtpSum.Value.Month)
                {
                    iWeek7LastSumWeek = 1;
                }
                cbbWeek.SelectedIndex = iWeek7LastSumWeek - 1;
            }
            else
            {
                // Monthly mode moves one month past the last end's month when the last end falls
                // on or after the start day, so month 12 rolls to month 1 of the next year.
                if (iDay >= SystemConfig.ServerConfig.TNA.sumStartDay)
                {
                    iMonth++;
                }
                if (iMonth > 12)
                {
                    iYear++;
                    iMonth = 1;
                }

                // A start day below 1 is raised to 1 in the shared config itself. A day beyond the
                // target month's length is cut to that month's last day.
                if (SystemConfig.ServerConfig.TNA.sumStartDay < 1)
                {
                    SystemConfig.ServerConfig.TNA.sumStartDay = 1;
                }
                // For example, a start day of 31 and a target of February 2024 gives Feb 29.
                dtpSum.Value = new DateTime(iYear, iMonth, Math.Min(SystemConfig.ServerConfig.TNA.sumStartDay, DateTime.DaysInMonth(iYear, iMonth)), 0, 0, 0);
            }

            // The list is filled first; the period is then computed with dtpSum and cbbWeek both
            // final.
            this.RefreshData();
            this.RefreshSummaryPeriod();
        }

        /// <summary>
        /// 언어 설정
        /// </summary>
        public override void InitControlText()
        {
            // The base texts are set first, then the designer placeholder texts are replaced with
            // localized strings.
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.ML_MNUPROCSUMMARYWORKEMPLOYEE_TEXT);          // 근무 집계하기

            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.ML202001150232749068);           // 아래 직원의 근무를 집계합니다. \r\n근무를 집계할 직원을 선택해주세요.

            this.grbSetPeriod.Text = MultiLanguage.GetText(MultiLanUnique.ML201112201600000223);           // 근무 기간 설정
            this.btnProcess.Text = MultiLanguage.GetText(MultiLanUnique.ML201101271400000018);              // 처리하기
            this.btnClose.Text = MultiLanguage.GetText(MultiLanUnique.ML201101271400000022);                // 닫기
            this.lblFromTo.Text = MultiLanguage.GetText(MultiLanUnique.ML201101271401260178);               // ~
            this.chkIgnoreModifiedRecord.Text = MultiLanguage.GetText(MultiLanUnique.ML201202291002183806);   // 수정 기록 무시함
            this.lblSumDate.Text = MultiLanguage.GetText(MultiLanUnique.ML201208241002306464);              // 집계 일자
            this.lblWeek.Text = MultiLanguage.GetText(MultiLanUnique.ML201208241002305634);                 // 주

            // List
            this.col_check.Text = MultiLanguage.GetText(MultiLanUnique.ML201101271400000278);               // 선택
            this.col_id.Text = MultiLanguage.GetText(MultiLanUnique.ML201101271400000032);                  // UID
            this.col_name.Text = MultiLanguage.GetText(MultiLanUnique.ML201101271400000034);                // 이름
            this.col_empNumber.Text = MultiLanguage.GetText(MultiLanUnique.ML201102221400000272);           // 사원번호
            this.col_workCode.Text = MultiLanguage.GetText(MultiLanUnique.ML201101271400000455);            // 근무구분
            this.col_result.Text = MultiLanguage.GetText(MultiLanUnique.ML201101271400001007);              // 결과
        }

        public override void InitFont()
        {
            base.InitFont();

            // The form takes the base font and passes it to both picture buttons.
            this.Font = base.Font;
            this.btnProcess.Font = this.Font;
            this.btnClose.Font = this.Font;
        }

        /// <summary>
        /// Builds one row per employee user. The item text stays empty under the check column, and
        /// the sub-items follow the columns: [1] UID, [2] name, [3] Unique, [4] work code name and
        /// [5] result. btnProcess_Click reads [1] and writes [5].
        /// </summary>
        private void RefreshData()
        {
            lsvData.Items.Clear();
            foreach (User user in SystemConfig.UserInfo.GetUsers(0, 1, USER_TYPE.EMPLOYEE))
            {
                Employee employee = SystemConfig.EmployeeInfo.GetEmployee(user.ID);
                ListViewItem li = new ListViewItem();
                // Employees with no work code or "****" start unchecked and greyed; all others
                // start checked.
                if (String.IsNullOrEmpty(employee.Work) || employee.Work == "****")
                {
                    li.Checked = false;
                    li.ForeColor = Color.FromArgb(150, 150, 150);
                }
                else
                {
                    li.Checked = true;
                }
                // The UID is zero-padded to uidCipher digits; for example, 42 with 6 gives
                // "000042", which Convert.ToInt32 reads back as 42.
                li.SubItems.Add(user.ID.ToString().PadLeft(SystemConfig.ServerConfig.uidCipher, '0'));
                li.SubItems.Add(user.Name);
                li.SubItems.Add(user.Unique);
                li.SubItems.Add(Common.GetCodeNameString(SystemConfig.WorkTypeInfo, employee.Work));
                li.SubItems.Add("");
                this.lsvData.Items.Add(li);
            }
        }

        /// <summary>
        /// Derives the inclusive start and end dates from dtpSum's year and month, the week number
        /// and sumStartDay.
        /// </summary>
        private void RefreshSummaryPeriod()
        {
            Int32 iYear = dtpSum.Value.Year;
            Int32 iMonth = dtpSum.Value.Month;

            WorkUtil _WorkUtil = new dravalix.common.work.WorkUtil();

            // 기간 SummerPeriodType설정에 따라 0:월별 1:주별(주기7) 2: 주별(주기14)
            if (SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Week)
            { //주별 주기 7일
                // The 7-day start comes from WorkUtil for this week number and sumStartDay; the
                // end is six days later, inclusive.
                dtpStart.Value = _WorkUtil.GetDateWithDayOfWeek(iYear, iMonth, (cbbWeek.SelectedIndex + 1), SystemConfig.ServerConfig.TNA.sumStartDay);
                dtpEnd.Value = dtpStart.Value.AddDays(6);
            }
            else if (SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Half)
            { //주별 주기 14일
                // The 14-day end is 13 days after the start.
                dtpStart.Value = _WorkUtil.GetDateWithDayOfWeek(iYear, iMonth, (cbbWeek.SelectedIndex + 1), SystemConfig.ServerConfig.TNA.sumStartDay);
                dtpEnd.Value = dtpStart.Value.AddDays(13);
            }
            else
            { //월별 순환
                // The month runs from the start day, clamped to the month's length, up to the day
                // before the same day next month. For example, start day 25 in December 2023 gives
                // 2023-12-25 to 2024-01-24; start day 31 in January 2024 ends at Feb 29 minus one,
                // so Feb 28.
                dtpStart.Value = new DateTime(iYear, iMonth, Math.Min(SystemConfig.ServerConfig.TNA.sumStartDay, DateTime.DaysInMonth(iYear, iMonth)));
                iMonth++;
                if (iMonth > 12)
                {
                    iYear++;
                    iMonth = 1;
                }
                dtpEnd.Value = new DateTime(iYear, iMonth, Math.Min(SystemConfig.ServerConfig.TNA.sumStartDay, DateTime.DaysInMonth(iYear, iMonth)));
                dtpEnd.Value = dtpEnd.Value.AddDays(-1);
            }
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            // At least one row must be checked.
            if (lsvData.CheckedItems.Count == 0)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML201112201508290063));
                return;
            }
            String startDate = dtpStart.Value.ToString("yyyyMMdd");
            String endDate = dtpEnd.Value.ToString("yyyyMMdd");      //included

            // The end may not precede the start or lie after today, so a period still in progress
            // cannot be summarized.
            if (dtpEnd.Value < dtpStart.Value || dtpEnd.Value > DateTime.Today)
            {
                dtpStart.Focus();
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML201101271500001769));
                return;
            }
            String strSummaryID;
            // The ID is dtpSum's yyyyMM followed by "99" for monthly mode, or by "9" and the week
            // number otherwise; for example, March 2024 week 2 gives "20240392".
            if (SystemConfig.ServerConfig.TNA.sumPeriodType == (int)SumPeriod.Month)
            {
                strSummaryID = String.Format("{0}99", dtpSum.Value.ToString("yyyyMM"));
            }
            else
            {
                strSummaryID = String.Format("{0}9{1}", dtpSum.Value.ToString("yyyyMM"), cbbWeek.SelectedIndex + 1);
            }

            UWorkProc uWorkProc = new UWorkProc();
            // The range is set once before any employee is processed, and a failure here stops
            // with no row touched.
            if (uWorkProc.SetProcSummaryEnv(startDate, endDate) == false)
            {
                MessageBoxEx.Show(uWorkProc.LastErrorMessage);
                return;
            }

            Boolean bRes = true;
            Int32 iCount = lsvData.Items.Count;
            // Unchecked rows get their result cleared; checked rows are summarized in list order.
            for (Int32 i = 0; i < iCount; i++)
            {
                if (lsvData.Items[i].Checked)
                {
                    Int32 iUID = 0;
                    // An empty UID cell yields 0 for the lookup.
                    if (!String.IsNullOrEmpty(lsvData.Items[i].SubItems[1].Text))
                    {
                        iUID = Convert.ToInt32(lsvData.Items[i].SubItems[1].Text);
                    }
                    User user = SystemConfig.UserInfo.GetUser(iUID);
                    // A missing user is marked and unchecked but does not count as a failure for
                    // bRes.
                    if (user == null)
                    {
                        lsvData.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.ML201101271500002598); // 사용자 없음 
                        lsvData.Items[i].Checked = false;
                        continue;
                    }

                    // Success unchecks the row so a rerun skips it. Failure shows the error, keeps
                    // the row checked, clears bRes and moves on to the next row.
                    if (uWorkProc.ProcSummaryOneEmploye(user, strSummaryID, chkIgnoreModifiedRecord.Checked))
                    {
                        lsvData.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.ML201102221600000018); // OK
                        lsvData.Items[i].Checked = false;
                    }
                    else
                    {
                        MessageBoxEx.Show(uWorkProc.LastErrorMessage);
                        lsvData.Items[i].SubItems[5].Text = MultiLanguage.GetText(MultiLanUnique.ML201102221600000019); // FAIL
                        bRes = false;
                    }

                    // Scrolls to and focuses each processed row so progress stays visible.
                    lsvData.Items[i].EnsureVisible();
                    lsvData.Items[i].Focused = true;
                }
                else
                {
                    lsvData.Items[i].SubItems[5].Text = "";
                }
            }
            // Only a run with no failed employee is logged and recorded; the log detail is the
            // start and end dates joined.
            if (bRes)
            {
                DBFunction dbFunction = new DBFunction();
                dbFunction.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_PROC_SUMMARY, LOG.PROC_APPLY, "", startDate + endDate);
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML201104291414013363), "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The constructor reads these values next time to propose the following period.
                if (SystemConfig.RemoteConfig.WorkLastProc == null)
                {
                    SystemConfig.RemoteConfig.WorkLastProc = new WorkLastProcConfig();
                }

                SystemConfig.RemoteConfig.WorkLastProc.LastProcSummDate = endDate;
                SystemConfig.RemoteConfig.WorkLastProc.LastProcSummWeek = cbbWeek.SelectedIndex + 1;
                // For mgrScope 2 or uid 0, the server-wide values are also updated and written to
                // the C_LastSumDate and L_LastSumWeek columns of wWorkConfig.
                if (SystemConfig.LogonInfo.auth.mgrScope == 2 || SystemConfig.LogonInfo.uid == 0)
                {
                    SystemConfig.ServerConfig.TNA.wLastSumDate = endDate;
                    SystemConfig.ServerConfig.TNA.wLastSumWeek = cbbWeek.SelectedIndex + 1;

                    SocketManager.UDBClient.dbRecordUpdate("wWorkConfig",
                        2,
                        "",
                        "C_LastSumDate", UDBClient.DefColType.COL_CHAR, SystemConfig.ServerConfig.TNA.wLastSumDate, Common.GetLength(SystemConfig.ServerConfig.TNA.wLastSumDate),
                        "L_LastSumWeek", UDBClient.DefColType.COL_LONG, SystemConfig.ServerConfig.TNA.wLastSumWeek, Common.GetLength(SystemConfig.ServerConfig.TNA.wLastSumWeek));
                }
            }
            else
            {
                // Any failed employee skips logging and leaves the stored last summary unchanged.
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.ML201101271500003125));
            }
        }

        private void dtpSum_ValueChanged(object sender, EventArgs e)
        {
            // Each date change recomputes the start and end pickers.
            this.RefreshSummaryPeriod();
        }

        private void cbbWeek_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each week change recomputes the start and end pickers.
            this.RefreshSummaryPeriod();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
