/*
 * Lays out a month calendar as a grid of day cells, either attendance cells or meal cells
 * depending on the type given to the constructor, and fills each day with counts read through the
 * database socket client. setRowColumns must run first to create the cells. setMonth then clears
 * them through clearDay, enables one cell per day of the chosen month starting at the column of
 * its first weekday, and queries GetWorkCount or GetMealCount once for each day. Start holds the
 * first day of the shown month, so a double-click can turn a cell's day label back into a full
 * date and open a search form for that day.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using dravalix.presentation.view.meal;
using dravalix.presentation.view.work;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.common;

namespace dravalix.controls
{
    public class CalanderPanel : TableLayoutPanel
    {
        /// <summary>
        /// Chooses which of the two cell lists is filled and which branch every method takes; any
        /// other value creates no cells at all.
        /// </summary>
        private MainClassType m_type;
        /// <summary>
        /// Filled only for TimeAndAttendance, in row-major order, so the cell at row r and column c
        /// sits at index r * ColumnCount + c; setMonth relies on this order to place days.
        /// </summary>
        public List<dravalix.presentation.view.work.ucCalendarWorkDay> m_workCtrList = new List<dravalix.presentation.view.work.ucCalendarWorkDay>();
        public List<dravalix.presentation.view.meal.ucCalendarMealDay> m_mealCtrList = new List<dravalix.presentation.view.meal.ucCalendarMealDay>();
        /// <summary>
        /// Set to the current moment by the constructor and to the first day of the month by
        /// setMonth; the double-click handler takes its year and month from here.
        /// </summary>
        private DateTime Start;
        private int Month = System.DateTime.Now.Month;

        public CalanderPanel(dravalix.datamodel.MainClassType type)
        {
            m_type = type;
            BackColor = Color.WhiteSmoke;
            Start = System.DateTime.Now;
        }

        /// <summary>
        /// 칼렌더 그리기
        /// </summary>
        /// <param name="rows">줄</param>
        /// <param name="columns">칸</param>
        public void setRowColumns(int rows, int columns)
        {
            this.ColumnCount = columns;
            this.RowCount = rows;

            // This is integer division, so with 6 rows each row style gets 16, not 16.67; percent
            // styles are sized relative to one another, so equal values still give equal rows.
            float RowStyle_Percent = 100 / RowCount;
            float ColumnStyle_Percent = 100 / ColumnCount;
            // Running index into the cell list, kept in step with the row-major order in which
            // cells are added.
            int num = 0;
            for (int i = 0; i < RowCount; i++)
            {
                this.RowStyles.Add(new RowStyle(SizeType.Percent, RowStyle_Percent));
                for (int j = 0; j < ColumnCount; j++)
                {
                    // One column style a column, added in the first row: Mono's layout shares the
                    // percentages out over every style in the list, not only the first ColumnCount.
                    if (i == 0)
                        this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, ColumnStyle_Percent));
                    if (m_type == MainClassType.TimeAndAttendance)
                    {
                        dravalix.presentation.view.work.ucCalendarWorkDay ctr = new dravalix.presentation.view.work.ucCalendarWorkDay();
                        ctr.MouseDoubleClick += new MouseEventHandler(ctr_MouseDoubleClick);
                        // Cells stay disabled until setMonth assigns them a day, so blank cells
                        // before and after the month take no double-clicks.
                        ctr.Enabled = false;
                        ctr.Margin = new Padding(0, 0, 1, 1);
                        ctr.Dock = DockStyle.Fill;
                        // Column 0 gets the tinted colors; with seven columns this is the Sunday
                        // column, because setMonth offsets days by DayOfWeek, where Sunday is 0.
                        if (j == 0)
                        {
                            ctr.SetColor(Color.FromArgb(255, 251, 206, 206), Color.FromArgb(255, 255, 240, 240));
                        }
                        m_workCtrList.Add(ctr);
                        Controls.Add(m_workCtrList[num++], j, i);
                    }
                    else if (m_type == MainClassType.Meal)
                    {
                        dravalix.presentation.view.meal.ucCalendarMealDay ctr = new dravalix.presentation.view.meal.ucCalendarMealDay();
                        ctr.MouseDoubleClick += new MouseEventHandler(ctr_MouseDoubleClick);
                        ctr.Enabled = false;
                        ctr.Margin = new Padding(0, 0, 1, 1);
                        ctr.Dock = DockStyle.Fill;
                        if (j == 0)
                        {
                            ctr.SetColor(Color.FromArgb(255, 251, 206, 206), Color.FromArgb(255, 255, 240, 240));
                        }
                        m_mealCtrList.Add(ctr);
                        Controls.Add(m_mealCtrList[num++], j, i);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the clicked day's date from Start and the cell's two-digit day label, then
        /// opens a modal search form for it; disabled cells raise no mouse events, so the label
        /// holds a day written by setMonth.
        /// </summary>
        void ctr_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DateTime dt = new DateTime();
            if (sender is ucCalendarWorkDay)
            {
                dt = new DateTime(Start.Year, Start.Month, Convert.ToInt32(((ucCalendarWorkDay)sender).lblDay.Text));
                SearchPeriodResultFm fm = new SearchPeriodResultFm();

                fm.m_setDateTime = dt;
                fm.ShowDialog(this);
            }
            else if (sender is ucCalendarMealDay)
            {
                dt = new DateTime(Start.Year, Start.Month, Convert.ToInt32(((ucCalendarMealDay)sender).lblDay.Text));
                SearchRecordFm fm = new SearchRecordFm();
                fm.dtStart.Value = dt;
                // Ends the range 23.99 hours later, which is 23:59:24 of the same day.
                fm.dtEnd.Value = dt.AddHours(23.99);
                fm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Needs setRowColumns with seven columns and enough cells: the last index used is
        /// daysInMonth + firstDayOffset - 1, e.g. 36 for a 31-day month starting on Saturday, so a
        /// 6 by 7 grid of 42 cells covers every month.
        /// </summary>
        public void setMonth(DateTime DT)
        {
            clearDay();

            this.Start = new DateTime(DT.Year, DT.Month, 1);
            int daysInMonth = DateTime.DaysInMonth(DT.Year, DT.Month);
            // Sunday is 0, so this is the number of blank cells before day 1; for a month starting
            // on Wednesday it is 3, and day 1 lands at index 3, the fourth cell of the first row.
            int firstDayOffset = (int)this.Start.DayOfWeek;

            DateTime dt;
            for (int j = 1; j <= daysInMonth; j++)
            {
                // Built from year-month-day text; it serves only the weekday test below, while the
                // counts use dtIndate.
                dt = DateTime.Parse(DT.Year + "-" + DT.Month + "-" + string.Format("{0:00}", j));
                if (m_type == MainClassType.TimeAndAttendance)
                {
                    m_workCtrList[j + firstDayOffset - 1].Enabled = true;
                    m_workCtrList[j + firstDayOffset - 1].lblDay.Visible = true;
                    m_workCtrList[j + firstDayOffset - 1].lblAttend.Visible = true;
                    m_workCtrList[j + firstDayOffset - 1].lblInResult.Visible = true;
                    m_workCtrList[j + firstDayOffset - 1].lblAbsent.Visible = true;
                    m_workCtrList[j + firstDayOffset - 1].lblOutResult.Visible = true;
                    m_workCtrList[j + firstDayOffset - 1].lblLate.Visible = true;
                    m_workCtrList[j + firstDayOffset - 1].lblRemaindResult.Visible = true;

                    m_workCtrList[j + firstDayOffset - 1].lblDay.Text = string.Format("{0:00}", j);

                    // DayOfWeek 0 is Sunday.
                    if (dt.DayOfWeek == 0)
                    {
                        m_workCtrList[j + firstDayOffset - 1].lblDay.ForeColor = Color.Red;
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Saturday)
                    {
                        m_workCtrList[j + firstDayOffset - 1].lblDay.ForeColor = Color.FromArgb(239, 163, 163);
                    }
                    DateTime dtIndate = new DateTime(DT.Year, DT.Month, j);
                    int nAttendanceCnt = 0;
                    int nAbsentCnt = 0;
                    int nLateCnt = 0;

                    // One database query per day, so a 31-day month makes 31 queries on every
                    // setMonth call.
                    GetWorkCount(dtIndate, ref nAttendanceCnt, ref nAbsentCnt, ref nLateCnt);

                    m_workCtrList[j + firstDayOffset - 1].SetCount(dtIndate, nAttendanceCnt, nAbsentCnt, nLateCnt, "");
                }
                else if (m_type == MainClassType.Meal)
                {
                    m_mealCtrList[j + firstDayOffset - 1].Enabled = true;
                    m_mealCtrList[j + firstDayOffset - 1].lblDay.Visible = true;
                    m_mealCtrList[j + firstDayOffset - 1].lblBreakfast.Visible = true;
                    m_mealCtrList[j + firstDayOffset - 1].lblInResult.Visible = true;
                    m_mealCtrList[j + firstDayOffset - 1].lblLunch.Visible = true;
                    m_mealCtrList[j + firstDayOffset - 1].lblOutResult.Visible = true;
                    m_mealCtrList[j + firstDayOffset - 1].lblDinner.Visible = true;
                    m_mealCtrList[j + firstDayOffset - 1].lblRemaindResult.Visible = true;

                    m_mealCtrList[j + firstDayOffset - 1].lblDay.Text = string.Format("{0:00}", j);

                    if (dt.DayOfWeek == 0)
                    {
                        m_mealCtrList[j + firstDayOffset - 1].lblDay.ForeColor = Color.Red;
                    }
                    else if (dt.DayOfWeek == DayOfWeek.Saturday)
                    {
                        m_mealCtrList[j + firstDayOffset - 1].lblDay.ForeColor = Color.FromArgb(239, 163, 163);
                    }
                    DateTime dtIndate = new DateTime(DT.Year, DT.Month, j);
                    int nBreakfastCnt = 0;
                    int nLunchCnt = 0;
                    int nDinnerCnt = 0;
                    int nEtcCnt = 0;

                    GetMealCount(dtIndate, ref nBreakfastCnt, ref nLunchCnt, ref nDinnerCnt, ref nEtcCnt);

                    m_mealCtrList[j + firstDayOffset - 1].SetCount(dtIndate, nBreakfastCnt, nLunchCnt, nDinnerCnt, "");
                }
            }
        }

        /// <summary>
        /// Resets every cell to disabled with empty, hidden labels; setMonth calls it first so that
        /// cells left over from a previous month outside the new one stay blank.
        /// </summary>
        public void clearDay()
        {
            if (m_type == MainClassType.TimeAndAttendance)
            {
                foreach (ucCalendarWorkDay ctr in m_workCtrList)
                {
                    ctr.Enabled = false;
                    ctr.lblDay.Visible = false;
                    ctr.lblDay.Text = string.Empty;
                    ctr.lblAttend.Visible = false;
                    ctr.lblInResult.Visible = false;
                    ctr.lblAbsent.Visible = false;
                    ctr.lblOutResult.Visible = false;
                    ctr.lblLate.Visible = false;
                    ctr.lblRemaindResult.Visible = false;
                }
            }
            else if(m_type == MainClassType.Meal)
            {
                foreach (ucCalendarMealDay ctr in m_mealCtrList)
                {
                    ctr.Enabled = false;
                    ctr.lblDay.Visible = false;
                    ctr.lblDay.Text = string.Empty;
                    ctr.lblBreakfast.Visible = false;
                    ctr.lblInResult.Visible = false;
                    ctr.lblLunch.Visible = false;
                    ctr.lblOutResult.Visible = false;
                    ctr.lblDinner.Visible = false;
                    ctr.lblRemaindResult.Visible = false;
                }
            }
        }
        /// <summary>
        /// Asks each cell in the active list, including blank disabled ones, to reload its count
        /// through the cell's own method.
        /// </summary>
        public void RefreshCount()
        {
            if (m_type == MainClassType.TimeAndAttendance)
            {
                foreach (ucCalendarWorkDay ctr in m_workCtrList)
                {
                    ctr.GetWorkCount();
                }
            }
            else if (m_type == MainClassType.Meal)
            {
                foreach (ucCalendarMealDay ctr in m_mealCtrList)
                {
                    ctr.GetMealCount();
                }
            }
        }
        /// <summary>
        /// Counts finished work records for one day: state 1 adds to attendance, 2 to absence and
        /// other states to neither, while any positive late time adds to the late count on its own,
        /// so one record can count as both attended and late. Counts are added to whatever values
        /// the caller passed in. Returns false when reading stops on RSP_NODATA and true when it
        /// stops on another code or an exception.
        /// </summary>
        private bool GetWorkCount(DateTime dt, ref int nAttendanceCnt, ref int nAbsentCnt, ref int nLateCnt)
        {
            bool nResult = true;
            // Each buffer holds one 4-byte long; dbFetchGet writes the current row into the value
            // buffers, which BitConverter then reads.
            byte[] pIdx = new byte[sizeof(Int32)];
            byte[] pIdxLen = new byte[sizeof(Int32)];
            byte[] pState = new byte[sizeof(Int32)];
            byte[] pStateLen = new byte[sizeof(Int32)];
            byte[] pLateTime = new byte[sizeof(Int32)];
            byte[] pLateTimeLen = new byte[sizeof(Int32)];
            string strExec = string.Format("where C_WorkDate = '{0}' and L_Complete=1 and L_WorkState <> 0", dt.ToString("yyyyMMdd"));
            try
            {
                byte ret = SocketManager.UDBClient.dbFetchRead("wWorkResult", 3, strExec,
                         "L_UID", UDBClient.DefColType.COL_LONG, pIdx, pIdx.Length, pIdxLen,
                         "L_WorkState", UDBClient.DefColType.COL_LONG, pState, pState.Length, pStateLen,
                         "L_LateTime", UDBClient.DefColType.COL_LONG, pLateTime, pLateTime.Length, pLateTimeLen);
                // dbFetchRead opens the fetch, each dbFetchGet moves on to the next row, and the
                // loop stops at the first response other than RSP_OK.
                while (ret == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    ret = SocketManager.UDBClient.dbFetchGet();
                    if (ret == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        int State = BitConverter.ToInt32(pState, 0);
                        int LateTime = BitConverter.ToInt32(pLateTime, 0);
                        switch (State)
                        {
                            case 1://정상
                                nAttendanceCnt++;
                                break;
                            case 2://결근
                                nAbsentCnt++;
                                break;
                            default:
                                break;
                        }
                        if (LateTime > 0)
                            nLateCnt++;
                    } //엔진응답이 성공일때 데이터 처리함... 
                    if (ret == (byte)UDBClient.DefRsp.RSP_NODATA) ////데이터 읽기의 종료임.. 
                    {
                        nResult = false;
                    }
                }
                if (ret == (byte)UDBClient.DefRsp.RSP_NODATA) ////데이터 읽기의 종료임.. 
                {
                    nResult = false;
                }
            }
            catch { }
            finally
            {
                // Runs even after an exception, which the empty catch swallows, so the fetch is
                // closed on every path and the counts keep whatever rows were read before the
                // failure.
                SocketManager.UDBClient.dbFetchEnd();
            }
            return nResult;
        }

        /// <summary>
        /// Sums meal counts for one day by meal type: 0 is breakfast, 1 lunch, 2 dinner, and any
        /// other type goes to nEtcCnt, each added to the caller's values. Rows come from tEnter
        /// joined to tMealEnter on date, time, L_TID and L_UID, grouped by L_MealType, so each type
        /// arrives at most once. The return value follows the same RSP_NODATA rule as GetWorkCount.
        /// </summary>
        private bool GetMealCount(DateTime dt, ref int nBreakfastCnt, ref int nLunchCnt, ref int nDinnerCnt, ref int nEtcCnt)
        {
            bool nResult = true;
            byte[] pIdx = new byte[sizeof(Int32)];
            byte[] pMealCount = new byte[sizeof(Int32)];
            byte[] pIdxLen = new byte[sizeof(Int32)];
            byte[] pMealCountLen = new byte[sizeof(Int32)];
            string strExec = string.Format("where a.C_Date = '{0}'", dt.ToString("yyyyMMdd"));

            // Scope 1 limits rows to the logged-on office and scope 0 to the logged-on post, each
            // also matching the '****' value; any other scope adds no limit. Single quotes in the
            // office or post are doubled so they stay inside the SQL string literal.
            if (dravalix.datamodel.SystemConfig.LogonInfo.auth.mgrScope == 1)
            {
                strExec += "and (a.C_Office = '" + (dravalix.datamodel.SystemConfig.LogonInfo.cOffice + "").Replace("'", "''") + "' or a.C_Office = '****')";
            }
            else
            {
                if (dravalix.datamodel.SystemConfig.LogonInfo.auth.mgrScope == 0)
                    strExec += "and (a.C_Post = '" + (dravalix.datamodel.SystemConfig.LogonInfo.cPost + "").Replace("'", "''") + "' or a.C_Post = '****')";
            }
            strExec += " and a.C_Date = b.C_Date and a.C_Time = b.C_Time ";
            strExec += " and a.L_TID = b.L_TID and a.L_UID = b.L_UID ";            
            strExec += " group by b.L_MealType";

            try
            {
                // Two result columns: the meal type and the summed count for that type.
                byte ret = SocketManager.UDBClient.dbFetchRead("tEnter a, tMealEnter b", 2, strExec,
                         "b.L_MealType", UDBClient.DefColType.COL_LONG, pIdx, pIdx.Length, pIdxLen,
                         "sum(b.L_MealCount)", UDBClient.DefColType.COL_LONG, pMealCount, pMealCount.Length, pMealCountLen);
                while (ret == (byte)UDBClient.DefRsp.RSP_OK)
                {
                    ret = SocketManager.UDBClient.dbFetchGet();
                    if (ret == (byte)UDBClient.DefRsp.RSP_OK)
                    {
                        int MealType = BitConverter.ToInt32(pIdx, 0);
                        int MealCount = BitConverter.ToInt32(pMealCount, 0);

                        switch (MealType)
                        {
                            case 0:
                                nBreakfastCnt += MealCount;
                                break;
                            case 1:
                                nLunchCnt += MealCount;
                                break;
                            case 2:
                                nDinnerCnt += MealCount;
                                break;
                            default:
                                nEtcCnt += MealCount;
                                break;
                        }
                    } //엔진응답이 성공일때 데이터 처리함... 
                    if (ret == (byte)UDBClient.DefRsp.RSP_NODATA) ////데이터 읽기의 종료임.. 
                    {
                        nResult = false;
                    }
                }
                if (ret == (byte)UDBClient.DefRsp.RSP_NODATA) ////데이터 읽기의 종료임.. 
                {
                    nResult = false;
                }
            }
            catch { }
            finally
            {
                SocketManager.UDBClient.dbFetchEnd();
            }
            return nResult;
        }
    }
}
