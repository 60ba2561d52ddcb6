using System;
using System.Collections.Generic;
using System.Text;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.datamodel;
using dravalix.common;
using dravalix.common.work;
using DefColType = dravalix.socket.client.UDBClient.DefColType;
namespace dravalix.presentation.view.work
{
    /// <summary>
    /// UWorkProc Class
    /// </summary>
    public class UWorkProc
    {
        /// <summary>
        /// LastErrorMessage
        /// </summary>
        public string LastErrorMessage { get; set; }

        /// <summary>
        /// Receives the error text on the result path. The summary path sets LastErrorMessage
        /// without logging it.
        /// </summary>
        private LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Inclusive bounds of the period being processed, as yyyyMMdd strings. They are quoted
        /// into WHERE clauses, compared with String.Compare against work dates, and passed to the
        /// Common date helpers, so both must use the same eight-digit form as C_WorkDate.
        /// </summary>
        private string m_strPeriod1 = null;
        private string m_strPeriod2 = null;
        /// <summary>
        /// Every special-shift row for all employees inside the period. CreateSpecialShiftList
        /// fills it and FindSpecialShift scans it for each uid and date. It stays empty until
        /// SetProcResultEnv has run.
        /// </summary>
        private List<SpecialShift> m_lstSpecShift = new List<SpecialShift>();
        /// <summary>
        /// Settings of the shift chosen for the current day, taken from the shift table entry's
        /// ExInfo. CalculateInOutTime, InsertExceptTimeEvent, the segment walks and
        /// CalculateWorkTime all read it, so it must be set before any of them runs.
        /// </summary>
        private ShiftData m_shiftData = new ShiftData();
        /// <summary>
        /// Time-ordered list of packed events. Each int holds a minute in the low word and a
        /// DXPTimeEvent code in the high word, built with Common.MAKELONG(minute, event). Minute 0
        /// is the start of the day before the current work date, and 1440 is the start of the work
        /// date. Punches and all markers (range, shift, fixed break, exception and segment window)
        /// share this one list. InsertPrevTimeEvent and InsertNextTimeEvent keep it sorted and
        /// decide the order of events that share a minute.
        /// </summary>
        private List<int> m_lstEvent = new List<int>();
        /// <summary>
        /// The day being computed. ResetWorkResult clears it for each date, the calculation steps
        /// fill it, and WriteWorkResult stores it. CalculateWorkSummary reuses the field as scratch
        /// space for each fetched row.
        /// </summary>
        private WorkResult m_workResult = new WorkResult();
        /// <summary>
        /// Settings of the employee's work type: rotation start day and length, the shift pattern,
        /// the holiday code and holiday shift, and the per-category adjustments WT1-WT6 (daily) and
        /// ST1-ST6 (summary).
        /// </summary>
        private WorkData m_workData = new WorkData();
        /// <summary>
        /// Totals for one employee over the summary period. CalculateWorkSummary builds them and
        /// WriteWorkSummary stores them.
        /// </summary>
        private WorkSummary m_workSummary = new WorkSummary();
        /// <summary>
        /// Identity and code fields that are written into every result, summary and exception row.
        /// WriteExceptRecord reads this field directly, so it must describe the employee whose days
        /// are being computed.
        /// </summary>
        private EmployeeInfo m_employeeInfo = new EmployeeInfo();
        /// <summary>
        /// First start (tm1) and last stop (tm2) of counted time for shift segment SF1; the fields
        /// below follow the same pattern for SF2-SF5. A value of -1 means no counted time yet. The
        /// single-range walk keeps the earliest start and overwrites the stop each time a run
        /// closes. The multi-range path stores the segment's own in and out here instead.
        /// </summary>
        private int m_sh1tm1 = 0;
        private int m_sh1tm2 = 0;
        private int m_sh2tm1 = 0;
        private int m_sh2tm2 = 0;
        private int m_sh3tm1 = 0;
        private int m_sh3tm2 = 0;
        private int m_sh4tm1 = 0;
        private int m_sh4tm2 = 0;
        private int m_sh5tm1 = 0;
        private int m_sh5tm2 = 0;
        /// <summary>
        /// Minutes counted for each segment SF1-SF5 before CompleteShiftTime rounds, limits and
        /// rates them. The single-range walk adds each run to these, while the multi-range path
        /// assigns them once.
        /// </summary>
        private int m_sh1time = 0;
        private int m_sh2time = 0;
        private int m_sh3time = 0;
        private int m_sh4time = 0;
        private int m_sh5time = 0;

        /// <summary>
        /// 转义查询条件中的字符串值
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>escaped value</returns>
        private static string QuoteSql(string value)
        {
            // Doubles every single quote so a value stays inside its SQL string literal. Null is
            // returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// SetProcResultEnv
        /// </summary>
        /// <param name="period1">period1</param>
        /// <param name="period2">period2</param>
        /// <returns>true or false</returns>
        public bool SetProcResultEnv(string period1, string period2)
        {
            // The period is stored first because CreateSpecialShiftList builds its WHERE clause
            // from these fields, and ProcResultOneEmploye later walks the same bounds.
            m_strPeriod1 = period1;
            m_strPeriod2 = period2;
            // Holiday lists and special shifts must be loaded before any ProcResultOneEmploye
            // call, because SetTodayShiftCode reads both.
            if (!CreateHolidayInfo())
            {
                // LastErrorMessage already holds the cause set by MakeHolidayInfo. Special shifts
                // are not loaded in that case.
                return false;
            }
            if (!CreateSpecialShiftList())
            {
                return false;
            }
            // Both loads succeeded, so holiday lists are attached to the holiday codes and
            // m_lstSpecShift covers the whole period.
            return true;
        }

        /// <summary>
        /// 根据m_lstHoliday信息，将数据格式转换为HolidayInfo结构数据
        /// </summary>
        /// <returns>true or false</returns>
        private bool CreateHolidayInfo()
        {
            //遍历所有节假日代码
            foreach (CodeName cn in SystemConfig.HolidayInfo.GetCodeNames())
            {
                // "****" is the placeholder code with no holiday list.
                if (cn.Code != "****")
                {
                    // A new HolidayInfo for each code keeps the dates of different codes apart.
                    HolidayInfo pHI = new HolidayInfo();
                    // A failed read stops the loop at once. Codes already visited keep their new
                    // lists, and codes not yet reached keep whatever ExInfo they had before.
                    if (!MakeHolidayInfo(pHI, cn.Code))
                    {
                        return false;
                    }
                    // The holiday list is stored on the code entry. SetTodayShiftCode later reads
                    // it from there through ExInfo.
                    cn.ExInfo = pHI;
                }
            }
            return true;
        }

        /// <summary>
        /// 查询并生成节假日对象
        /// </summary>
        /// <param name="pHI">节假日对象</param>
        /// <param name="code">节假日代码</param>
        /// <returns>true or false</returns>
        private bool MakeHolidayInfo(HolidayInfo pHI, string code)
        {
            bool ret = true;
            if (pHI == null)
                pHI = new HolidayInfo();
            pHI.HoliCount = 0;
            //生成查询条件
            string where = string.Format("where C_Code = '{0}'", QuoteSql(code));
            // Bound output buffers. pBuf receives one C_Holiday value of up to five bytes, and
            // pRetLen receives its length as a 4-byte integer. dbFetchGet overwrites both for each
            // row.
            byte[] pBuf = new byte[5];
            byte[] pRetLen = new byte[4];
            try
            {
                //read
                byte rt = SocketManager.UDBClient.dbFetchRead("iHoliday", 1, where,
                            "C_Holiday", DefColType.COL_VCHAR, pBuf, pBuf.Length, pRetLen);
                // The loop runs while responses are RSP_OK. Any other code from dbFetchRead or
                // dbFetchGet ends it, and only RSP_ERROR counts as a failure, so a code with no
                // rows still returns true with HoliCount 0.
                while (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    rt = SocketManager.UDBClient.dbFetchGet();
                    if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                    {
                        //拷贝数据
                        string buf = Common.GetString(pBuf, 0, BitConverter.ToInt32(pRetLen,0));
                        // Builds a comma-separated list. HoliCount must match the number of
                        // entries, because SetTodayShiftCode indexes the split array up to
                        // HoliCount.
                        pHI.Holiday += (pHI.HoliCount == 0) ? buf : string.Format(",{0}", buf);
                        pHI.HoliCount++;
                    }
                }
                if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
                {
                    log.Error("[FR:iHoliday] Fail to get Holiday Info.!!!");
                    LastErrorMessage = "[FR:iHoliday] Fail to get Holiday Info.!!!";
                    ret = false;
                }
            }
            finally
            {
                // The fetch is ended in all cases so the shared client is free for the next query.
                SocketManager.UDBClient.dbFetchEnd();
            }
            return ret;
        }

        /// <summary>
        /// CreateSpecialShiftList
        /// </summary>
        /// <returns>true or false</returns>
        private bool CreateSpecialShiftList()
        {
            // The list is rebuilt for the whole period and for all employees. FindSpecialShift
            // then filters by uid and date.
            m_lstSpecShift.Clear();
            bool ret = true;
            //生成查询条件
            string where = string.Format("where C_WorkDate >= '{0}' and C_WorkDate <= '{1}'", QuoteSql(m_strPeriod1), QuoteSql(m_strPeriod2));
            // Three bound column buffers, each with its own length output: a 4-byte UID, a work
            // date of up to ten bytes and a shift code of up to five bytes.
            byte[] pUid = new byte[4], pUidLen = new byte[4];
            byte[] pWorkDate = new byte[10], pWdateLen = new byte[4];
            byte[] pShiftCode = new byte[5], pScodeLen = new byte[4];
            // Columns are bound in the order given here. Each dbFetchGet fills all three buffers
            // for one row.
            byte rt = SocketManager.UDBClient.dbFetchRead("wSpecialShift", 3, where,
                        "L_UID", DefColType.COL_LONG, pUid, pUid.Length, pUidLen,
                        "C_WorkDate", DefColType.COL_CHAR, pWorkDate, pWorkDate.Length, pWdateLen,
                        "C_ShiftCode", DefColType.COL_VCHAR, pShiftCode, pShiftCode.Length, pScodeLen);
            // Same loop rules as in MakeHolidayInfo: RSP_OK continues, any other code stops, and
            // only RSP_ERROR is a failure, so a period without special shifts leaves an empty list
            // and returns true.
            while (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                rt = SocketManager.UDBClient.dbFetchGet();
                if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    // A new object for each row, so the list entries share no state.
                    SpecialShift ss = new SpecialShift();
                    // The UID bytes are decoded in host byte order by BitConverter.
                    ss.UID = BitConverter.ToInt32(pUid, 0);
                    ss.WorkDate = Common.GetString(pWorkDate, 0, BitConverter.ToInt32(pWdateLen, 0));
                    // Only the reported lengths are decoded, so a shorter value never picks up
                    // bytes from an earlier row.
                    ss.ShiftCode = Common.GetString(pShiftCode, 0, BitConverter.ToInt32(pScodeLen, 0));
                    m_lstSpecShift.Add(ss);
                }
            }
            if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
            {
                log.Error("[FR:wSpecialShift] Fail to get Special Shift Info.!!!");
                LastErrorMessage = "[FR:wSpecialShift] Fail to get Special Shift Info.!!!";
                ret = false;
            }
            // The fetch is closed on both the success and the error path before returning.
            SocketManager.UDBClient.dbFetchEnd();
            return ret;
        }

        /// <summary>
        /// ProcResultOneEmploye方法，处理个人考勤结果
        /// </summary>
        /// <param name="user">user</param>
        /// <param name="fIgnore">fIgnore</param>
        /// <returns>true or false</returns>
        public bool ProcResultOneEmploye(User user, bool fIgnore)
        {
            // ret can only become false through ProcessUndefinedWork. Every other failure below
            // returns false at once.
            bool ret = true; //设返回值为真
            m_employeeInfo.uid = user.ID;
            m_employeeInfo.name = user.Name;
            m_employeeInfo.unique = user.Unique;
            // Master data for the user. Each of its codes is then checked against its own code
            // table to get a display name.
            Employee em = SystemConfig.EmployeeInfo.GetEmployee(user.ID);
            m_employeeInfo.dInclude = em.IncludeDate;
            m_employeeInfo.dRetired = em.RetiredDate;
            m_employeeInfo.cOffice = em.Office;

            // An office code missing from the branch table is stored as "****" with an empty name.
            // The same substitution follows for the department, staff and work-type codes.
            CodeName cn = SystemConfig.BranchInfo.GetCodeName(em.Office);
            if (cn == null)
            {
                m_employeeInfo.cOffice = "****";
                m_employeeInfo.nOffice = "";
            }
            else
            {
                m_employeeInfo.nOffice = cn.Name;
            }
            m_employeeInfo.cPost = em.Post;

            cn = SystemConfig.DepartmentInfo.GetCodeName(em.Post);
            if (cn == null)
            {
                m_employeeInfo.cPost = "****";
                m_employeeInfo.nPost = "";
            }
            else
            {
                m_employeeInfo.nPost = cn.Name;
            }
            m_employeeInfo.cStaff = em.Staff;
            cn = SystemConfig.StaffInfo.GetCodeName(em.Staff);
            if (cn == null)
            {
                m_employeeInfo.cStaff = "****";
                m_employeeInfo.nStaff = "";
            }
            else
            {
                m_employeeInfo.nStaff = cn.Name;
            }
            m_employeeInfo.cWork = em.Work;
            cn = SystemConfig.WorkTypeInfo.GetCodeName(em.Work);
            if (cn == null)
            {
                m_employeeInfo.cWork = "****";
                m_employeeInfo.nWork = "";
            }
            else
            {
                m_employeeInfo.nWork = cn.Name;
            }
            // The pay code is copied without a lookup; CalulateWorkMoney checks it for each day.
            m_employeeInfo.cMoney = em.Money;
            // Missing or short hire and retirement dates default to wide bounds, so string date
            // comparisons treat the employee as always employed.
            if (m_employeeInfo.dInclude == null || m_employeeInfo.dInclude.Length < 8)
                m_employeeInfo.dInclude = "20010101";
            if (m_employeeInfo.dRetired == null || m_employeeInfo.dRetired.Length < 8)
                m_employeeInfo.dRetired = "90090909";
            // The event list is rebuilt from empty for every employee, and SetEventLastOutTime
            // must add the first entry.
            m_lstEvent.Clear();
            // The work-type lookup is repeated on cWork so that cn holds the entry whose ExInfo
            // supplies m_workData below.
            cn = SystemConfig.WorkTypeInfo.GetCodeName(m_employeeInfo.cWork);
            if (cn == null)
            {
                m_employeeInfo.cWork = "****";
            }
            // Without a work type no shifts are computed, and every day gets a blank "**" result.
            // em.Work must not be null here because Trim is called on it.
            if (m_employeeInfo.cWork == "****" || string.IsNullOrEmpty(em.Work.Trim()))
            {
                // ProcessUndefinedWork still honours fIgnore, so locked rows on days inside the
                // employment dates stay untouched unless fIgnore is set.
                ret = ProcessUndefinedWork(m_employeeInfo, fIgnore);
                return ret;
            }
            // Taken from the lookup done just above, with cWork possibly replaced by "****".
            // An unknown code has cWork set to "****" and is handled above, so cn is not null
            // here.
            m_workData = (WorkData)cn.ExInfo;
            // Order matters. LAST_OUT must be the first event before the punches are loaded. Old
            // exception records for the period are deleted before days are recomputed, because
            // each day writes its exception records anew.
            if (!SetEventLastOutTime(m_employeeInfo.uid, m_strPeriod1))
            {
                // If any of these three steps fails, the employee is stopped before a single day
                // is written, and LastErrorMessage holds the cause.
                return false;
            }
            if (!SetEventEnterRecord(m_employeeInfo.uid))
            {
                return false;
            }
            if (!DeleteExceptRecord(m_employeeInfo.uid))
            {
                return false;
            }
            // Rotation index into the work type's shift pattern. The result is reduced into
            // 0..SpinCount-1, and the fix-up is needed because C# % keeps the sign. Example:
            // BasicDay 10 days after period1 with SpinCount 7 gives -10 % 7 = -3, then 4.
            // SpinCount 0 would throw.
            int wcode_diff = Common.GetDiffDays(m_workData.BasicDay, m_strPeriod1);
            wcode_diff %= m_workData.SpinCount;
            if (wcode_diff < 0)
                wcode_diff += m_workData.SpinCount;
            // Each pass handles one date, from period1 through period2 inclusive. yyyyMMdd strings
            // sort in date order, so String.Compare works as a date test.
            m_workResult.workDate = m_strPeriod1;
            // Failures inside the loop return at once, so rows already written for earlier dates
            // of the period stay written.
            while (ret && String.Compare(m_workResult.workDate, m_strPeriod2) <= 0)
            {
                // The daily reset runs before the shift is chosen, so times, totals and flags
                // start blank for every date.
                ResetWorkResult();
                // Shift code priority: a special shift for this date, then the holiday shift, then
                // the rotation.
                SetTodayShiftCode(m_employeeInfo.uid, m_workData, wcode_diff);
                // A code that is not in the shift table, such as an empty code from a too-short
                // rotation pattern, skips the calculations and the write, so no result row is
                // produced for that date.
                cn = SystemConfig.WorkShiftInfo.GetCodeName(m_workResult.cShift);
                if (cn != null)
                {
                    m_workResult.nShift = cn.Name;
                    // The shift's settings come from its table entry. When ExInfo is null, the day
                    // keeps its reset values.
                    m_shiftData = (ShiftData)cn.ExInfo;
                    if (m_shiftData != null)
                    {
                        // Adds the range and SHIFT markers and sets in, out, state, late and lack.
                        // The segment walks below find counted time only through those SHIFT
                        // markers.
                        if (!CalculateInOutTime())
                        {
                            return false;
                        }
                        // Fixed break markers are added after in/out are known. CalculateInOutTime
                        // therefore does not see them, while the work time walks do.
                        InsertExceptTimeEvent();
                        // MultiRange 0 walks the whole list once for all segments. Any other value
                        // evaluates each segment separately, with its own in/out inside its own
                        // range.
                        if (m_shiftData.MultiRange == 0)
                        {
                            CalculateSingleRangeShiftTime();
                        }
                        else
                        {
                            CalculateMultiRangeShiftTime();
                        }
                        // Rounds each segment, adds it into the six categories and adjusts the
                        // category totals. The pay step reads those totals, so it must come
                        // afterwards.
                        CalculateWorkTime();
                        CalulateWorkMoney(m_employeeInfo);
                    }
                    // The result is written even when the shift has no ShiftData, so every listed
                    // day gets a row. When a locked row is kept, WriteWorkResult copies its stored
                    // in/out back into m_workResult.
                    if (!WriteWorkResult(m_employeeInfo, m_workResult, fIgnore))
                    {
                        return false;
                    }
                    // Prepares the list for the next date. Only this day's later punches remain,
                    // shifted down one day, and all markers are dropped.
                    ArrangeTimeEvent();
                }
                // The next day's LAST_OUT is this day's out moved back one day, for example 1500
                // becomes 60. With no out (-1) or an out before 1440 it is 0, so all of the next
                // day's punches count.
                int wt = m_workResult.outtime - 1440;
                if (wt < 0)
                    wt = 0;
                // InsertNextTimeEvent places the marker after punches at the same minute. A punch
                // exactly at the previous out time therefore comes before LAST_OUT and is not
                // counted for the next date.
                InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_LAST_OUT, (ushort)wt);

                // Advances to the next work date; the rotation index below moves with it.
                m_workResult.workDate = Common.GetDiffDate(m_workResult.workDate, 1);
                wcode_diff++;
                // Stepping the rotation by one per day and wrapping at SpinCount keeps it in line
                // with the modulo computed for period1.
                if (wcode_diff >= m_workData.SpinCount)
                    wcode_diff = 0;
            }
            // Leaves no events behind for the next call on this instance.
            m_lstEvent.Clear();
            return ret;
        }

        /// <summary>
        /// ProcessUndefinedWork
        /// </summary>
        /// <param name="pEI">EmployeeInfo</param>
        /// <param name="fIgnore">fIgnore</param>
        /// <returns>true or false</returns>
        private bool ProcessUndefinedWork(EmployeeInfo pEI, bool fIgnore)
        {
            // Failures here do not stop the walk. ret turns false, but every date is still
            // visited.
            bool ret = true;
            // Exception records for the whole period are removed, and none are written afterwards,
            // so the employee ends up with no exception records in the period.
            if (!DeleteExceptRecord(pEI.uid))
            {
                ret = false;
            }
            // One reset before the loop is enough. The blank result ("**" shift, no times,
            // complete 1, state NONE) is the same for every date, and only workDate changes.
            ResetWorkResult();
            m_workResult.cShift = "**";
            m_workResult.nShift = "";

            m_workResult.workDate = m_strPeriod1;
            // Dates are compared as yyyyMMdd numbers. Days outside the employment dates have their
            // stored result deleted instead of written.
            while (Convert.ToInt32(m_workResult.workDate) <= Convert.ToInt32(m_strPeriod2))
            {
                // dInclude and dRetired are compared as strings and are inclusive. They rely on
                // the same 8-digit format as the work date.
                if (String.Compare(m_workResult.workDate, pEI.dInclude) < 0 || String.Compare(m_workResult.workDate, pEI.dRetired) > 0)
                {
                    // Deleting the row means a day outside the employment dates has no stored
                    // result at all.
                    if (!DeleteNotHiredResult(pEI.uid, m_workResult.workDate))
                    {
                        ret = false;
                    }
                    m_workResult.workDate = Common.GetDiffDate(m_workResult.workDate, 1);
                    continue;
                }
                // Inside the employment dates, the blank result is written. A locked row is left
                // as stored unless fIgnore is set.
                if (!WriteWorkResult(pEI, m_workResult, fIgnore))
                {
                    ret = false;
                }
                m_workResult.workDate = Common.GetDiffDate(m_workResult.workDate, 1);
            }
            return ret;
        }

        /// <summary>
        /// ResetWorkResult
        /// </summary>
        private void ResetWorkResult()
        {
            // A value of -1 means "no time" for all in/out fields and segment bounds. Later code
            // tests for -1, not 0. The per-segment totals must restart at 0 each day because they
            // are accumulated with +=.
            m_workResult.complete = 1;
            // workDate and cShift are left to the caller: the day loop sets the date, and
            // SetTodayShiftCode sets the shift code.
            m_workResult.workState = (int)WorkState.NONE;
            m_workResult.intime = m_workResult.outtime = -1;
            m_workResult.latetime = m_workResult.lacktime = 0;
            // Six slots per array, one for each work category WT1-WT6, filled later by
            // ShiftTimeToWorkTime.
            m_workResult.wtin[0] = m_workResult.wtout[0] = m_workResult.wtin[1] = m_workResult.wtout[1] = m_workResult.wtin[2] = m_workResult.wtout[2] = m_workResult.wtin[3] = m_workResult.wtout[3] = m_workResult.wtin[4] = m_workResult.wtout[4] = m_workResult.wtin[5] = m_workResult.wtout[5] = -1;
            m_workResult.wtlate[0] = m_workResult.wtlack[0] = m_workResult.wtlate[1] = m_workResult.wtlack[1] = m_workResult.wtlate[2] = m_workResult.wtlack[2] = m_workResult.wtlate[3] = m_workResult.wtlack[3] = m_workResult.wtlate[4] = m_workResult.wtlack[4] = m_workResult.wtlate[5] = m_workResult.wtlack[5] = 0;
            m_workResult.wttime[0] = m_workResult.wttime[1] = m_workResult.wttime[2] = m_workResult.wttime[3] = m_workResult.wttime[4] = m_workResult.wttime[5] = 0;
            // Pay is computed again from the category totals each day by CalulateWorkMoney.
            m_workResult.paymoney = 0.0;
            // fmodify 0 marks a computed row that a later run may overwrite. Only
            // ProcWorkTimeForModify sets it to 1.
            m_workResult.fmodify = 0;
            m_workResult.remark = "";

            // Segment bounds and counts restart here, so the previous date's values cannot reach
            // ShiftTimeToWorkTime.
            m_sh1tm1 = m_sh1tm2 = m_sh2tm1 = m_sh2tm2 = m_sh3tm1 = m_sh3tm2 = m_sh4tm1 = m_sh4tm2 = m_sh5tm1 = m_sh5tm2 = -1;
            m_sh1time = m_sh2time = m_sh3time = m_sh4time = m_sh5time = 0;
        }

        /// <summary>
        /// DeleteNotHiredResult
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="wdate">wdate</param>
        /// <returns>true or false</returns>
        private bool DeleteNotHiredResult(int uid, string wdate)
        {
            bool ret = true;
            // QuoteSql doubles single quotes, so a value cannot end the quoted literal early.
            string where = string.Format("where L_UID = {0} and C_WorkDate = '{1}'", uid, QuoteSql(wdate));
            // The delete is keyed on uid and date, so it removes only that day's rows for the
            // employee.
            byte rt = SocketManager.UDBClient.dbRecordDelete("wWorkResult", where);
            // Any response other than RSP_OK is reported as a failure, including whatever the
            // server returns when nothing matched.
            if (rt != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                LastErrorMessage = "[D:wWorkResult] Fail to Delete Not_Hired_Record.!!!";
                log.Error(LastErrorMessage);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// DeleteExceptRecord
        /// </summary>
        /// <param name="uid">uid</param>
        /// <returns>true or false</returns>
        private bool DeleteExceptRecord(int uid)
        {
            bool ret = true;
            // The bounds are inclusive and match the dates the day loop will visit and write
            // again.
            string where = string.Format("where L_UID = {0} and C_WorkDate >= '{1}' and C_WorkDate <= '{2}'", uid, QuoteSql(m_strPeriod1), QuoteSql(m_strPeriod2));
            byte rt = SocketManager.UDBClient.dbRecordDelete("wExceptRecord", where);
            if (rt != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                LastErrorMessage = "[D:wExceptRecord] Fail to Delete Except_Record.!!!";
                log.Error(LastErrorMessage);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// WriteWorkResult
        /// </summary>
        /// <param name="pei">EmployeeInfo</param>
        /// <param name="wr">WorkResult</param>
        /// <param name="fIgnore">fIgnore</param>
        /// <returns>true or false</returns>
        private bool WriteWorkResult(EmployeeInfo pei, WorkResult wr, bool fIgnore)
        {
            bool ret = true;
            // pModify receives the stored L_Modify. pIn and pOut receive the stored in and out
            // minutes, which are used only when the row is kept.
            byte[] pModify = new byte[4];
            byte[] pIn = new byte[4];
            byte[] pOut = new byte[4];
            byte[] pLen = new byte[4];
            byte[] pRetLen = new byte[4];
            // Byte width passed with every COL_LONG value. The COL_DOUBLE pay column is passed
            // with 8 instead.
            int nLen = 4;
            // The row key is uid plus work date, the same key used by DeleteNotHiredResult and
            // SetEventLastOutTime.
            string where = "";

            where = string.Format("where L_UID = {0} and C_WorkDate = '{1}'", pei.uid, QuoteSql(wr.workDate));
            // Reads the modify flag plus the stored in/out. A row marked modified is left as is
            // unless fIgnore is set.
            byte rt = SocketManager.UDBClient.dbRecordRead("wWorkResult", 3, where,
                        "L_Modify", DefColType.COL_LONG, pModify, nLen, pLen,
                        "L_InTime", DefColType.COL_LONG, pIn, nLen, pRetLen,
                        "L_OutTime", DefColType.COL_LONG, pOut, nLen, pRetLen);
            // A read error writes nothing and reports a failure. If no row exists for the date,
            // the branch below inserts a complete new row.
            if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
            {
                LastErrorMessage = "[R:wWorkResult] Fail to read Modify_Flag.!!!";
                log.Error(LastErrorMessage);
                ret = false;
            }
            else if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
            {
                // The count 52 must equal the number of column groups that follow. Adding or
                // removing a column without changing it breaks the call.
                rt = SocketManager.UDBClient.dbRecordWrite("wWorkResult", 52,
                        "L_UID", DefColType.COL_LONG, pei.uid, nLen,
                        "C_Name", DefColType.COL_VCHAR, pei.name, Common.GetLength(pei.name),
                        "C_Unique", DefColType.COL_VCHAR, pei.unique, Common.GetLength(pei.unique),
                        "C_OfficeCode", DefColType.COL_VCHAR, pei.cOffice, Common.GetLength(pei.cOffice),
                        "C_OfficeName", DefColType.COL_CHAR, pei.nOffice, Common.GetLength(pei.nOffice),
                        "C_PostCode", DefColType.COL_CHAR, pei.cPost, Common.GetLength(pei.cPost),
                        "C_PostName", DefColType.COL_CHAR, pei.nPost, Common.GetLength(pei.nPost),
                        "C_StaffCode", DefColType.COL_CHAR, pei.cStaff, Common.GetLength(pei.cStaff),
                        "C_StaffName", DefColType.COL_CHAR, pei.nStaff, Common.GetLength(pei.nStaff),
                        "C_WorkDate", DefColType.COL_CHAR, wr.workDate, Common.GetLength(wr.workDate),
                        "C_ShiftCode", DefColType.COL_VCHAR, wr.cShift, Common.GetLength(wr.cShift),
                        "C_ShiftName", DefColType.COL_CHAR, wr.nShift, Common.GetLength(wr.nShift),
                        "L_MultiRange", DefColType.COL_LONG, wr.multiRange, nLen,
                        "L_Complete", DefColType.COL_LONG, wr.complete, nLen,
                        "L_WorkState", DefColType.COL_LONG, wr.workState, nLen,
                        "L_InTime", DefColType.COL_LONG, wr.intime, nLen,
                        "L_OutTime", DefColType.COL_LONG, wr.outtime, nLen,
                        "L_LateTime", DefColType.COL_LONG, wr.latetime, nLen,
                        "L_LackTime", DefColType.COL_LONG, wr.lacktime, nLen,
                        "L_WT1In", DefColType.COL_LONG, wr.wtin[0], nLen,
                        "L_WT1Out", DefColType.COL_LONG, wr.wtout[0], nLen,
                        "L_WT1Late", DefColType.COL_LONG, wr.wtlate[0], nLen,
                        "L_WT1Lack", DefColType.COL_LONG, wr.wtlack[0], nLen,
                        "L_WT1Time", DefColType.COL_LONG, wr.wttime[0], nLen,
                        "L_WT2In", DefColType.COL_LONG, wr.wtin[1], nLen,
                        "L_WT2Out", DefColType.COL_LONG, wr.wtout[1], nLen,
                        "L_WT2Late", DefColType.COL_LONG, wr.wtlate[1], nLen,
                        "L_WT2Lack", DefColType.COL_LONG, wr.wtlack[1], nLen,
                        "L_WT2Time", DefColType.COL_LONG, wr.wttime[1], nLen,
                        "L_WT3In", DefColType.COL_LONG, wr.wtin[2], nLen,
                        "L_WT3Out", DefColType.COL_LONG, wr.wtout[2], nLen,
                        "L_WT3Late", DefColType.COL_LONG, wr.wtlate[2], nLen,
                        "L_WT3Lack", DefColType.COL_LONG, wr.wtlack[2], nLen,
                        "L_WT3Time", DefColType.COL_LONG, wr.wttime[2], nLen,
                        "L_WT4In", DefColType.COL_LONG, wr.wtin[3], nLen,
                        "L_WT4Out", DefColType.COL_LONG, wr.wtout[3], nLen,
                        "L_WT4Late", DefColType.COL_LONG, wr.wtlate[3], nLen,
                        "L_WT4Lack", DefColType.COL_LONG, wr.wtlack[3], nLen,
                        "L_WT4Time", DefColType.COL_LONG, wr.wttime[3], nLen,
                        "L_WT5In", DefColType.COL_LONG, wr.wtin[4], nLen,
                        "L_WT5Out", DefColType.COL_LONG, wr.wtout[4], nLen,
                        "L_WT5Late", DefColType.COL_LONG, wr.wtlate[4], nLen,
                        "L_WT5Lack", DefColType.COL_LONG, wr.wtlack[4], nLen,
                        "L_WT5Time", DefColType.COL_LONG, wr.wttime[4], nLen,
                        "L_WT6In", DefColType.COL_LONG, wr.wtin[5], nLen,
                        "L_WT6Out", DefColType.COL_LONG, wr.wtout[5], nLen,
                        "L_WT6Late", DefColType.COL_LONG, wr.wtlate[5], nLen,
                        "L_WT6Lack", DefColType.COL_LONG, wr.wtlack[5], nLen,
                        "L_WT6Time", DefColType.COL_LONG, wr.wttime[5], nLen,
                        "D_PayMoney", DefColType.COL_DOUBLE, wr.paymoney, 8,
                        "L_Modify", DefColType.COL_LONG, wr.fmodify, nLen,
                        "C_Remark", DefColType.COL_CHAR, wr.remark, Common.GetLength(wr.remark));
                if (rt != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    LastErrorMessage = "[W:wWorkResult] Fail to write Work Result.!!!";
                    log.Error(LastErrorMessage);
                    ret = false;
                }
            }
            else if (fIgnore || BitConverter.ToInt32(pModify, 0) == 0)
            {
                // Reached when fIgnore is set or the stored L_Modify is 0. The update leaves out
                // L_UID and C_WorkDate, which the WHERE clause fixes, so it lists 50 columns
                // against the insert's 52.
                rt = SocketManager.UDBClient.dbRecordUpdate("wWorkResult", 50, where,
                        "C_Name", DefColType.COL_VCHAR, pei.name, Common.GetLength(pei.name),
                        "C_Unique", DefColType.COL_VCHAR, pei.unique, Common.GetLength(pei.unique),
                        "C_OfficeCode", DefColType.COL_VCHAR, pei.cOffice, Common.GetLength(pei.cOffice),
                        "C_OfficeName", DefColType.COL_CHAR, pei.nOffice, Common.GetLength(pei.nOffice),
                        "C_PostCode", DefColType.COL_CHAR, pei.cPost, Common.GetLength(pei.cPost),
                        "C_PostName", DefColType.COL_CHAR, pei.nPost, Common.GetLength(pei.nPost),
                        "C_StaffCode", DefColType.COL_CHAR, pei.cStaff, Common.GetLength(pei.cStaff),
                        "C_StaffName", DefColType.COL_CHAR, pei.nStaff, Common.GetLength(pei.nStaff),
                        "C_ShiftCode", DefColType.COL_VCHAR, wr.cShift, Common.GetLength(wr.cShift),
                        "C_ShiftName", DefColType.COL_CHAR, wr.nShift, Common.GetLength(wr.nShift),
                        "L_MultiRange", DefColType.COL_LONG, wr.multiRange, nLen,
                        "L_Complete", DefColType.COL_LONG, wr.complete, nLen,
                        "L_WorkState", DefColType.COL_LONG, wr.workState, nLen,
                        "L_InTime", DefColType.COL_LONG, wr.intime, nLen,
                        "L_OutTime", DefColType.COL_LONG, wr.outtime, nLen,
                        "L_LateTime", DefColType.COL_LONG, wr.latetime, nLen,
                        "L_LackTime", DefColType.COL_LONG, wr.lacktime, nLen,
                        "L_WT1In", DefColType.COL_LONG, wr.wtin[0], nLen,
                        "L_WT1Out", DefColType.COL_LONG, wr.wtout[0], nLen,
                        "L_WT1Late", DefColType.COL_LONG, wr.wtlate[0], nLen,
                        "L_WT1Lack", DefColType.COL_LONG, wr.wtlack[0], nLen,
                        "L_WT1Time", DefColType.COL_LONG, wr.wttime[0], nLen,
                        "L_WT2In", DefColType.COL_LONG, wr.wtin[1], nLen,
                        "L_WT2Out", DefColType.COL_LONG, wr.wtout[1], nLen,
                        "L_WT2Late", DefColType.COL_LONG, wr.wtlate[1], nLen,
                        "L_WT2Lack", DefColType.COL_LONG, wr.wtlack[1], nLen,
                        "L_WT2Time", DefColType.COL_LONG, wr.wttime[1], nLen,
                        "L_WT3In", DefColType.COL_LONG, wr.wtin[2], nLen,
                        "L_WT3Out", DefColType.COL_LONG, wr.wtout[2], nLen,
                        "L_WT3Late", DefColType.COL_LONG, wr.wtlate[2], nLen,
                        "L_WT3Lack", DefColType.COL_LONG, wr.wtlack[2], nLen,
                        "L_WT3Time", DefColType.COL_LONG, wr.wttime[2], nLen,
                        "L_WT4In", DefColType.COL_LONG, wr.wtin[3], nLen,
                        "L_WT4Out", DefColType.COL_LONG, wr.wtout[3], nLen,
                        "L_WT4Late", DefColType.COL_LONG, wr.wtlate[3], nLen,
                        "L_WT4Lack", DefColType.COL_LONG, wr.wtlack[3], nLen,
                        "L_WT4Time", DefColType.COL_LONG, wr.wttime[3], nLen,
                        "L_WT5In", DefColType.COL_LONG, wr.wtin[4], nLen,
                        "L_WT5Out", DefColType.COL_LONG, wr.wtout[4], nLen,
                        "L_WT5Late", DefColType.COL_LONG, wr.wtlate[4], nLen,
                        "L_WT5Lack", DefColType.COL_LONG, wr.wtlack[4], nLen,
                        "L_WT5Time", DefColType.COL_LONG, wr.wttime[4], nLen,
                        "L_WT6In", DefColType.COL_LONG, wr.wtin[5], nLen,
                        "L_WT6Out", DefColType.COL_LONG, wr.wtout[5], nLen,
                        "L_WT6Late", DefColType.COL_LONG, wr.wtlate[5], nLen,
                        "L_WT6Lack", DefColType.COL_LONG, wr.wtlack[5], nLen,
                        "L_WT6Time", DefColType.COL_LONG, wr.wttime[5], nLen,
                        "D_PayMoney", DefColType.COL_DOUBLE, wr.paymoney, 8,
                        "L_Modify", DefColType.COL_LONG, wr.fmodify, nLen,
                        "C_Remark", DefColType.COL_CHAR, wr.remark, Common.GetLength(wr.remark));
                if (rt != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    LastErrorMessage = "[U:wWorkResult] Fail to update Work_Result.!!!";
                    log.Error(LastErrorMessage);
                    ret = false;
                }
            }
            else
            {
                // A hand-modified row is kept. Its in/out times replace the computed ones so the
                // next day's LAST_OUT follows the stored values.
                wr.intime = BitConverter.ToInt32(pIn,0);
                wr.outtime = BitConverter.ToInt32(pOut,0);
            }
            return ret;
        }

        /// <summary>
        /// SetEventLastOutTime
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="sPeriod1">sPeriod1</param>
        /// <returns>true or false</returns>
        private bool SetEventLastOutTime(int uid, string sPeriod1)
        {
            bool ret = true;
            // The day before period1. Its stored out time seeds the first LAST_OUT marker.
            string sPeriod0 = Common.GetDiffDate(sPeriod1, -1);
            string where = string.Format("where L_UID = {0} and C_WorkDate = '{1}'", uid, QuoteSql(sPeriod0));
            byte[] pOutTime = new byte[4];
            byte[] pLen = new byte[4];
            // Reads only L_OutTime from that day's result row.
            byte rt = SocketManager.UDBClient.dbRecordRead("wWorkResult", 1, where,
                        "L_OutTime", DefColType.COL_LONG, pOutTime, pOutTime.Length, pLen);
            // Only RSP_ERROR fails. When the previous day has no row, pOutTime keeps its initial
            // zero bytes, out_time reads as 0, and the marker sits at minute 0, so every punch of
            // the period counts.
            if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
            {
                LastErrorMessage = "[R:wWorkResult] Fail to Get Prev_Out_Time.!!!";
                log.Error(LastErrorMessage);
                ret = false;
            }
            if (ret)
            {
                int out_time = BitConverter.ToInt32(pOutTime, 0);
                // A stored -1, meaning no out time, also falls into the else branch and gives 0.
                if (out_time > 1440)
                    out_time -= 1440;
                else out_time = 0;

                // The previous day's L_OutTime is stored in that day's frame, where 1440 is its
                // own midnight start. Subtracting 1440 moves it into this period's frame, where 0
                // is the day before period1. For example, 1500 (01:00 after the previous day)
                // becomes 60. Values of 1440 or less mean the previous day ended before this frame
                // starts, so the marker sits at 0. This LAST_OUT entry must be the first in
                // m_lstEvent, because SetEventEnterRecord reads m_lstEvent[0].
                m_lstEvent.Add(Common.MAKELONG((ushort)out_time, (ushort)DXPTimeEvent.DXP_LAST_OUT));
            }
            return ret;
        }

        /// <summary>
        /// 根据指定考核日，将tEnter数据读出，并生成事件结构数组(二进制型整数)
        /// （按时间顺序排列）
        /// </summary>
        /// <param name="uid">uid</param>
        /// <returns>true or false</returns>
        private bool SetEventEnterRecord(int uid)
        {
            bool ret = true;
            string where;
            // Minute 0 of the event frame is the start of this date.
            string sPeriod0 = Common.GetDiffDate(m_strPeriod1, -1);
            // Bound buffers: punch date and punch time strings of up to ten bytes each, and a
            // 4-byte mode, each with its own length output.
            byte[] pDate = new byte[10];
            byte[] pDateLen = new byte[4];
            byte[] pTime = new byte[10];
            byte[] pTimeLen = new byte[4];
            byte[] pMode = new byte[4];
            byte[] pModeLen = new byte[4];
            int nMinute;
            //先从tEnter读取考勤记录生成
            int nEvt;
            ushort nEvent;
            // m_lstEvent[0] must be the LAST_OUT entry added by SetEventLastOutTime. Its minute
            // decides from which moment punches are read, so punches already used by the previous
            // day's out time are not counted again.
            nMinute = Common.LOWORD(m_lstEvent[0]);
            WorkUtil workUtil = new WorkUtil();
            // Converts the LAST_OUT minute into the text that the punch query compares with
            // C_Time.
            string lastOut = workUtil.ConvDHHMMfromMinute(nMinute);
            string strDate;
            // A leading '-' from ConvDHHMMfromMinute marks a time on the day before period1, so
            // the search starts on sPeriod0. Otherwise it starts on period1. The substrings below
            // assume hours at positions 1-2 and minutes at 4-5.
            if (lastOut.ToCharArray()[0] == '-')
            {
                strDate = sPeriod0;
            }
            else
            {
                strDate = m_strPeriod1;
            }
            where = string.Format("where a.L_UID = {0} and a.L_Result = 0 and ((a.C_Date = '{1}' and a.C_Time > '{2}{3}59') or (a.C_Date > '{4}')) and a.C_Date <= '{5}' and a.L_TID = b.L_Id and b.L_FnWork = 1 ORDER BY C_Date, C_Time"
                , uid
                , QuoteSql(strDate)
                , QuoteSql(lastOut.Substring(1, 2))
                , QuoteSql(lastOut.Substring(4, 2))
                , QuoteSql(strDate)
                , QuoteSql(Common.GetDiffDate(m_strPeriod2, 1))
                );
            // Reads this employee's punches with L_Result 0 from terminals whose L_FnWork is 1,
            // joining tEnter as a with tTerminal as b. Only punches later than the LAST_OUT minute
            // on strDate, or on any later date, up to the day after period2, are returned in date
            // and time order. The seconds are given as 59, so a punch inside the LAST_OUT minute
            // itself is excluded. The extra day supplies punches after midnight for the last date.
            byte rt = SocketManager.UDBClient.dbFetchRead("tEnter a, tTerminal b", 3, where,
                        "a.C_Date", DefColType.COL_VCHAR, pDate, pDate.Length, pDateLen,
                        "a.C_Time", DefColType.COL_VCHAR, pTime, pTime.Length, pTimeLen,
                        "a.L_Mode", DefColType.COL_LONG, pMode, pMode.Length, pModeLen);
            int dayDiff;
            string strTime;
            // Same loop rules as the other fetches: RSP_OK continues, and only RSP_ERROR counts as
            // a failure.
            while (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                rt = SocketManager.UDBClient.dbFetchGet();
                if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    // L_Mode 1, 2, 4 and 5 map to enter, leave, move-out and move-return. Every
                    // other mode value is treated as DXP_OUT_RTN.
                    nEvt = BitConverter.ToInt32(pMode, 0);
                    if (nEvt == 1)
                    {
                        nEvent = (ushort)DXPTimeEvent.DXP_ENTER;
                    }
                    else if (nEvt == 2)
                    {
                        nEvent = (ushort)DXPTimeEvent.DXP_LEAVE;
                    }
                    else if (nEvt == 4)
                    {
                        nEvent = (ushort)DXPTimeEvent.DXP_MOVE_OUT;
                    }
                    else if (nEvt == 5)
                    {
                        nEvent = (ushort)DXPTimeEvent.DXP_MOVE_RTN;
                    }
                    else
                    {
                        nEvent = (ushort)DXPTimeEvent.DXP_OUT_RTN;
                    }
                    // Date and time are decoded using only the lengths the server reported.
                    strDate = Common.GetString(pDate, 0, BitConverter.ToInt32(pDateLen, 0));
                    // Days from sPeriod0 to the punch date: 0 for sPeriod0, 1 for period1, 2 for
                    // the day after.
                    dayDiff = Common.GetDiffDays(sPeriod0, strDate);
                    strTime = Common.GetString(pTime, 0, BitConverter.ToInt32(pTimeLen, 0));
                    // Minutes are counted from the start of sPeriod0. A punch at 08:30 on period1
                    // gives 8*60+30 + 1*1440 = 1950. The value is later cast to ushort, so it must
                    // stay below 65536; this holds only for the few days around the current work
                    // date.
                    nMinute = Convert.ToInt32(strTime.Remove(2)) * 60 + Convert.ToInt32(strTime.Substring(2, 2)) + dayDiff * 1440;
                    // The query returns only punches after the LAST_OUT minute, sorted by date and
                    // time, so appending keeps the list in time order behind the LAST_OUT entry.
                    m_lstEvent.Add(Common.MAKELONG((ushort)nMinute, nEvent));
                    continue;
                }
            }
            // A failed punch read still continues to the temporary rows below; only ret reports
            // the failure.
            if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
            {
                LastErrorMessage = "[FR:tEnter] Fail to get Enter Record.!!!";
                log.Error(LastErrorMessage);
                ret = false;
            }
            SocketManager.UDBClient.dbFetchEnd();

            //更新临时文件到wWorkResult并生成事件结构数组
            byte[] pObj = new byte[4];
            // pObj receives L_AccessTime as a 4-byte minute value, and pTm receives its length.
            // pDate, pMode and their length outputs are reused from the punch fetch.
            byte[] pTm = new byte[4];
            where = string.Format("where C_WorkDate between '{0}' and '{1}' and L_UID = {2}"
                , QuoteSql(m_strPeriod1)
                , QuoteSql(m_strPeriod2)
                , m_employeeInfo.uid
                );
            // Rows here are merged into the same list as the punches. C_WorkDate is read as
            // WString here, although it is a String elsewhere.
            rt = SocketManager.UDBClient.dbFetchRead("wTempWorkResult", 3, where,
                "C_WorkDate", DefColType.COL_CHAR, pDate, pDate.Length, pDateLen,
                "L_AccessTime", DefColType.COL_LONG, pObj, pObj.Length, pTm,
                "L_Mode", DefColType.COL_LONG, pMode, pMode.Length, pModeLen);
            // BETWEEN is inclusive, so temporary rows for every date of the period are read, but
            // none for the day after period2. The mode mapping below repeats the punch mapping.
            while (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                rt = SocketManager.UDBClient.dbFetchGet();
                if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    nEvt = BitConverter.ToInt32(pMode, 0);
                    if (nEvt == 1)
                    {
                        nEvent = (ushort)DXPTimeEvent.DXP_ENTER;
                    }
                    else if (nEvt == 2)
                    {
                        nEvent = (ushort)DXPTimeEvent.DXP_LEAVE;
                    }
                    else if (nEvt == 4)
                    {
                        nEvent = (ushort)DXPTimeEvent.DXP_MOVE_OUT;
                    }
                    else if (nEvt == 5)
                    {
                        nEvent = (ushort)DXPTimeEvent.DXP_MOVE_RTN;
                    }
                    else
                    {
                        nEvent = (ushort)DXPTimeEvent.DXP_OUT_RTN;
                    }
                    strDate = Common.GetString(pDate, 0, BitConverter.ToInt32(pDateLen, 0));
                    // Same day offset as for punches, counted from sPeriod0.
                    dayDiff = Common.GetDiffDays(sPeriod0, strDate);
                    // L_AccessTime is already in a frame where 1440 is the start of its own work
                    // date. For period1, dayDiff is 1 and the minute is kept as is. Each later
                    // date shifts it by another 1440.
                    nMinute = BitConverter.ToInt32(pObj, 0) + (dayDiff - 1) * 1440;

                    // Enter events go before any event at the same minute, and all other events go
                    // after it. This way a stored enter is handled ahead of a tie, and other
                    // events follow one.
                    if (nEvent == (ushort)DXPTimeEvent.DXP_ENTER)
                    {
                        InsertPrevTimeEvent(nEvent, (ushort)nMinute);
                    }
                    else
                    {
                        InsertNextTimeEvent(nEvent, (ushort)nMinute);
                    }
                    continue;
                }
            }
            SocketManager.UDBClient.dbFetchEnd();
            return ret;
        }

        /// <summary>
        /// SetTodayShiftCode
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="pwd">WorkData</param>
        /// <param name="step">step</param>
        private void SetTodayShiftCode(int uid, WorkData pwd, int step)
        {
            // Starts empty, so a date with no special shift, no holiday match and no usable
            // rotation code ends with an empty code.
            m_workResult.cShift = "";

            //查找特殊班次
            SpecialShift ss = FindSpecialShift(uid, m_workResult.workDate);
            // Special shifts take priority over holidays and the rotation.
            if (ss != null)
            {
                m_workResult.cShift = ss.ShiftCode;
                return;
            }

            //判定节假日班次
            if (pwd.HoliCode != "****")
            {
                // A HolidayInfo is attached to each holiday table entry by CreateHolidayInfo. A
                // work type whose HoliCode is "****", or whose entry has a null ExInfo, goes
                // straight to the rotation.
                CodeName cd = SystemConfig.HolidayInfo.GetCodeName(pwd.HoliCode);
                if (cd != null)
                {
                    HolidayInfo hi = (HolidayInfo)cd.ExInfo;
                    if (hi != null)
                    {
                        string[] strDates = hi.Holiday.Split(new char[]{','});
                        // Only the first HoliCount entries of the split list are compared.
                        for (int i = 0; i < hi.HoliCount; i++)
                        {
                            // Holidays are stored without a year. Removing the first four
                            // characters of the yyyyMMdd work date gives MMDD, so the holiday
                            // repeats every year.
                            if (strDates[i] == m_workResult.workDate.Remove(0, 4))
                            {
                                // A holiday uses the work type's HoliShift instead of the rotation
                                // code.
                                m_workResult.cShift = pwd.HoliShift;
                                return;
                            }
                        }
                    }
                }
            }

            if (pwd != null)
            {
                // Each rotation step is a two-character shift code, so step 3 reads characters
                // 6-7. A pattern shorter than that leaves cShift empty, and the day gets no
                // ShiftData.
                if (pwd.ShiftCode.Length >= 2 * step + 2)
                    m_workResult.cShift = pwd.ShiftCode.Substring(2 * step, 2);
            }
            else
            {
                m_workResult.cShift = "**";
            }
        }

        /// <summary>
        /// FindSpecialShift
        /// </summary>
        /// <param name="uid">uid</param>
        /// <param name="wdate">wdate</param>
        /// <returns>SpecialShift</returns>
        private SpecialShift FindSpecialShift(long uid, string wdate)
        {
            // The first match wins when the same uid and date appear more than once.
            foreach (SpecialShift ss in m_lstSpecShift)
            {
                // The int UID is widened to long for the comparison. Both uid and date must match
                // exactly, with the date in the same string form as C_WorkDate.
                if (uid == ss.UID && wdate == ss.WorkDate)
                {
                    return ss;
                }
            }
            return null;
        }

        /// <summary>
        /// CalculateInOutTime
        /// </summary>
        /// <returns>true or false</returns>
        private bool CalculateInOutTime()
        {
            // The shift's valid window is marked in the event list. Punches count only between
            // RANGE_IN and RANGE_OUT, and only after the previous day's LAST_OUT.
            InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_RANGE_IN, (ushort)m_shiftData.RangeTime1);
            // RANGE_IN goes before events at the same minute and RANGE_OUT after them, so punches
            // exactly on either edge of the window count.
            InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_RANGE_OUT, (ushort)m_shiftData.RangeTime2);

            DXPTimeEvent dxpEvent;
            /*
            0000-1439分钟：补卡时间(补卡进/补卡外)
            1440-2879分钟：第一个上班日记录(最早刷卡/最后外出)
            2880-4319分钟：第二个上班日记录(最早刷卡/最后外出)
            */
            ushort nEvent;
            ushort nMinute;
            // Set once any punch counts. The automatic in and out times below apply only when it
            // is true.
            bool fOneEvent = false;
            // fWork turns on at LAST_OUT and then stays on. fRange follows the RANGE markers.
            int fWork = 0;
            int fRange = 0;
            // Start minute of an open move-out interval (exitTM1) or an open outside-work interval
            // (outTM1); -1 when none is open.
            int exitTM1 = -1;
            int outTM1 = -1;
            // The loop iterates over a copy because the exception branches insert EXCEPT markers
            // into m_lstEvent while it is being walked. Those new markers are not seen in this
            // pass.
            foreach (int evt in m_lstEvent.ToArray().Clone() as int[])
            {
                // The high word is the event code and the low word the minute, matching how
                // MAKELONG packed them.
                nEvent = (ushort)Common.HIWORD(evt);
                nMinute = (ushort)Common.LOWORD(evt);
                dxpEvent = (DXPTimeEvent)nEvent;
                switch (dxpEvent)
                {
                    case DXPTimeEvent.DXP_LAST_OUT:
                        // LAST_OUT gates counting, so punches at or before the previous day's out
                        // time are never used again here.
                        fWork = 1;
                        break;
                    case DXPTimeEvent.DXP_RANGE_IN:
                        fRange = 1;
                        break;
                    case DXPTimeEvent.DXP_RANGE_OUT:
                        // Leaving the window closes any open move-out or outside-work interval at
                        // the window end. Its exception record is written and a matching
                        // EXCEPT_OUT marker is added, so the break does not stay open into later
                        // days.
                        fRange = 0;
                        if (exitTM1 != -1)
                        {
                            WriteExceptRecord(0, exitTM1, nMinute);
                            InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_EXCEPT1_OUT, nMinute);
                            exitTM1 = -1;
                        }
                        if (outTM1 != -1)
                        {
                            WriteExceptRecord(1, outTM1, nMinute);
                            InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_EXCEPT2_OUT, nMinute);
                            outTM1 = -1;
                        }
                        break;
                    case DXPTimeEvent.DXP_ENTER:
                    case DXPTimeEvent.DXP_LEAVE:
                    case DXPTimeEvent.DXP_MOVE_OUT:
                    case DXPTimeEvent.DXP_MOVE_RTN:
                    case DXPTimeEvent.DXP_OUT_RTN:
                        if (fWork != 0 && fRange == 1)
                        {
                            fOneEvent = true;
                            // InOutMode 0 takes the first and last punch of any kind. Other modes
                            // take the first enter as in and the last leave as out.
                            if (m_shiftData.InOutMode == 0)
                            {
                                // Example with InOutMode 0: counted punches at 1975, 2100 and 2530
                                // give in 1975 and out 2530, whatever their kinds.
                                if (m_workResult.intime == -1)
                                {
                                    m_workResult.intime = nMinute;
                                }
                                m_workResult.outtime = nMinute;
                            }
                            else
                            {
                                // With an in/out mode other than 0, a day with only leave punches
                                // has an out but no in. Unless AutoInTime fills the in, the check
                                // below marks such a day incomplete.
                                if (dxpEvent == DXPTimeEvent.DXP_ENTER && m_workResult.intime == -1)
                                {
                                    m_workResult.intime = nMinute;
                                }
                                if (dxpEvent == DXPTimeEvent.DXP_LEAVE)
                                {
                                    m_workResult.outtime = nMinute;
                                }
                            }
                            // A move-out opens an exception interval. The next punch closes it
                            // when ExceptRtnMode is 0; otherwise only a move-return closes it. The
                            // interval is written as exception type 0 and bracketed by
                            // EXCEPT1_IN/OUT markers, which later pause work time.
                            if (m_shiftData.ExceptExit == 1)
                            {
                                if (exitTM1 != -1)
                                {
                                    // Example with ExceptExit 1 and ExceptRtnMode 0: a move-out at
                                    // 2100 opens the interval and the next punch at 2160 closes
                                    // it. A type 0 record of 60 minutes is written, with markers
                                    // at 2100 and 2160.
                                    if (m_shiftData.ExceptRtnMode == 0)
                                    {
                                        WriteExceptRecord(0, exitTM1, nMinute);
                                        InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_EXCEPT1_OUT, nMinute);
                                        exitTM1 = -1;
                                    }
                                    else
                                    {
                                        if (dxpEvent == DXPTimeEvent.DXP_MOVE_RTN)
                                        {
                                            WriteExceptRecord(0, exitTM1, nMinute);
                                            InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_EXCEPT1_OUT, nMinute);
                                            exitTM1 = -1;
                                        }
                                    }
                                }
                                // Checked after the closing step, so with ExceptRtnMode 0 a
                                // move-out that closes one interval opens the next one at the same
                                // minute.
                                if (exitTM1 == -1 && dxpEvent == DXPTimeEvent.DXP_MOVE_OUT)
                                {
                                    // The opening marker goes before events at the same minute, so
                                    // it precedes any punch at that minute in the later walks.
                                    InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_EXCEPT1_IN, nMinute);
                                    exitTM1 = nMinute;
                                }
                            }
                            // Same as above for outside work. A leave opens the interval. It is
                            // closed by any punch when ExceptInMode is 0, otherwise only by an
                            // enter. It is written as exception type 1 with EXCEPT2 markers.
                            if (m_shiftData.ExceptOut == 1)     //调查器外工作
                            {
                                if (outTM1 != -1)
                                {
                                    if (m_shiftData.ExceptInMode == 0)
                                    {
                                        WriteExceptRecord(1, outTM1, nMinute);
                                        InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_EXCEPT2_OUT, nMinute);
                                        outTM1 = -1;
                                    }
                                    else
                                    {
                                        if (dxpEvent == DXPTimeEvent.DXP_ENTER)
                                        {
                                            WriteExceptRecord(1, outTM1, nMinute);
                                            InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_EXCEPT2_OUT, nMinute);
                                            outTM1 = -1;
                                        }
                                    }
                                }
                                // With ExceptInMode 0, a leave that closes one interval likewise
                                // opens a new one at the same minute.
                                if (outTM1 == -1 && dxpEvent == DXPTimeEvent.DXP_LEAVE)
                                {
                                    InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_EXCEPT2_IN, nMinute);
                                    outTM1 = nMinute;
                                }
                            }
                        }
                        break;
                }
            }

            //处理6:上班刷卡时间自动修改
            if (fOneEvent && m_shiftData.AutoInTime != -1)
            {
                // An early in is kept, and a missing or later in becomes AutoInTime. Example:
                // AutoInTime 1980 with a first punch at 2010 gives in 1980, while a first punch at
                // 1950 stays 1950.
                if (m_workResult.intime == -1 || m_workResult.intime > m_shiftData.AutoInTime)
                {
                    m_workResult.intime = m_shiftData.AutoInTime;
                }
            }

            //处理7：下班刷卡时间自动修改
            if (fOneEvent && m_shiftData.AutoOutTime != -1)
            {
                // The mirror rule for out: a missing or earlier out is raised to AutoOutTime, and
                // a later one is kept.
                if (m_workResult.outtime == -1 || m_workResult.outtime < m_shiftData.AutoOutTime)
                {
                    m_workResult.outtime = m_shiftData.AutoOutTime;
                }
            }

            //处理8,9,10
            if (m_workResult.intime != -1 && m_workResult.outtime != -1)
            {
                // Both times are present. The day is complete and normal only when out is after
                // in.
                if (m_workResult.outtime > m_workResult.intime)
                {
                    m_workResult.complete = 1;
                    m_workResult.workState = (int)WorkState.NORMAL;
                }
                else
                {
                    m_workResult.complete = 0;
                    // Out at or before in leaves the day incomplete with state NONE, but late and
                    // lack below are still computed from the two times.
                    m_workResult.workState = (int)WorkState.NONE;
                }
                // Lateness is in minus LateTime, reduced by the parts of the fixed breaks that
                // fall between them. Example: LateTime 540, break 720-780, in 800 gives 260 - 60 =
                // 200.
                if (m_shiftData.LateTime > -1 && m_workResult.intime > m_shiftData.LateTime)
                {
                    m_workResult.latetime = m_workResult.intime - m_shiftData.LateTime;
                    int exKhm = 0;
                    // A break is subtracted only when both of its ends are set, that is, not -1.
                    if (m_shiftData.Except1TM1 != -1 && m_shiftData.Except1TM2 != -1)
                        exKhm = GetFixedExclusionTime_LateTime(m_shiftData.Except1TM1, m_shiftData.Except1TM2);
                    if (m_shiftData.Except2TM1 != -1 && m_shiftData.Except2TM2 != -1)
                        exKhm += GetFixedExclusionTime_LateTime(m_shiftData.Except2TM1, m_shiftData.Except2TM2);
                    if (m_shiftData.Except3TM1 != -1 && m_shiftData.Except3TM2 != -1)
                        exKhm += GetFixedExclusionTime_LateTime(m_shiftData.Except3TM1, m_shiftData.Except3TM2);
                    if (m_shiftData.Except4TM1 != -1 && m_shiftData.Except4TM2 != -1)
                        exKhm += GetFixedExclusionTime_LateTime(m_shiftData.Except4TM1, m_shiftData.Except4TM2);
                    if (m_shiftData.Except5TM1 != -1 && m_shiftData.Except5TM2 != -1)
                        exKhm += GetFixedExclusionTime_LateTime(m_shiftData.Except5TM1, m_shiftData.Except5TM2);
                    m_workResult.latetime -= exKhm;
                }
                // Early leave is LackTime minus out, reduced by fixed breaks in between. Example:
                // out 700, LackTime 1080, break 720-780 gives 380 - 60 = 320.
                if (m_shiftData.LackTime > -1 && m_workResult.outtime < m_shiftData.LackTime)
                {
                    m_workResult.lacktime = m_shiftData.LackTime - m_workResult.outtime;
                    int exKhm = 0;
                    if (m_shiftData.Except1TM1 != -1 && m_shiftData.Except1TM2 != -1)
                        exKhm = GetFixedExclusionTime_LackTime(m_shiftData.Except1TM1, m_shiftData.Except1TM2);
                    if (m_shiftData.Except2TM1 != -1 && m_shiftData.Except2TM2 != -1)
                        exKhm += GetFixedExclusionTime_LackTime(m_shiftData.Except2TM1, m_shiftData.Except2TM2);
                    if (m_shiftData.Except3TM1 != -1 && m_shiftData.Except3TM2 != -1)
                        exKhm += GetFixedExclusionTime_LackTime(m_shiftData.Except3TM1, m_shiftData.Except3TM2);
                    if (m_shiftData.Except4TM1 != -1 && m_shiftData.Except4TM2 != -1)
                        exKhm += GetFixedExclusionTime_LackTime(m_shiftData.Except4TM1, m_shiftData.Except4TM2);
                    if (m_shiftData.Except5TM1 != -1 && m_shiftData.Except5TM2 != -1)
                        exKhm += GetFixedExclusionTime_LackTime(m_shiftData.Except5TM1, m_shiftData.Except5TM2);
                    m_workResult.lacktime -= exKhm;
                }
            }
            else if (m_workResult.intime == -1 && m_workResult.outtime == -1)
            {
                // No counted punch at all: the day is complete, and absent unless the shift
                // ignores absence.
                m_workResult.complete = 1;
                if (m_shiftData.IgnoreAbsent == 0)
                {
                    m_workResult.workState = (int)WorkState.ABSENT;
                }
                else
                {
                    m_workResult.workState = (int)WorkState.NONE;
                }
            }
            else
            {
                // Only one of in and out is known, so the day stays incomplete and neither late
                // nor lack time is computed.
                m_workResult.complete = 0;
                m_workResult.workState = (int)WorkState.NONE;
            }
            // SHIFT_IN and SHIFT_OUT markers drive the per-segment time walks that follow. A -1
            // time gets no marker.
            if (m_workResult.intime != -1)
            {
                InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_SHIFT_IN, (ushort)m_workResult.intime);
            }
            if (m_workResult.outtime != -1)
            {
                InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_SHIFT_OUT, (ushort)m_workResult.outtime);
            }
            return true;
        }

        /// <summary>
        /// GetFixedExclusionTime_LateTime
        /// </summary>
        /// <param name="time1">time1</param>
        /// <param name="time2">time2</param>
        /// <returns>int</returns>
        private int GetFixedExclusionTime_LateTime(int time1, int time2)
        {
            // Three cases. LateTime falls inside the break: only the break part after it counts.
            // The break lies wholly before in: the whole break counts. In falls inside the break:
            // the part up to in counts. Times equal to a break edge fall through and give 0.
            if (m_shiftData.LateTime > time1 && m_shiftData.LateTime < time2 && m_workResult.intime > time2)
            {
                // Example: LateTime 540 inside break 520-560, with in 600, gives 560 - 540 = 20.
                return (time2 - m_shiftData.LateTime);
            }
            else if (m_shiftData.LateTime < time1 && m_workResult.intime > time1 && m_workResult.intime > time2)
            {
                // Example: break 720-780 lying wholly between LateTime 540 and in 800 gives 60.
                return (time2 - time1);
            }
            else if (m_shiftData.LateTime < time1 && m_workResult.intime > time1 && m_workResult.intime < time2)
            {
                // Example: LateTime 540 with in 750 inside break 720-780 gives 750 - 720 = 30.
                return (m_workResult.intime - time1);
            }
            return 0;
        }

        /// <summary>
        /// GetFixedExclusionTime_LackTime
        /// </summary>
        /// <param name="time1">time1</param>
        /// <param name="time2">time2</param>
        /// <returns>int</returns>
        private int GetFixedExclusionTime_LackTime(int time1, int time2)
        {
            // Mirror of the late case, measured from out up to LackTime. Equality at a break edge
            // also gives 0.
            if (m_workResult.outtime > time1 && m_workResult.outtime < time2 && m_shiftData.LackTime > time2)
            {
                // Example: out 750 inside break 720-780, with LackTime 1080, gives 780 - 750 = 30.
                return (time2 - m_workResult.outtime);
            }
            else if (m_workResult.outtime < time1 && m_workResult.outtime < time2 && m_shiftData.LackTime > time2)
            {
                // Example: out 700, with break 720-780 before LackTime 1080, gives 60.
                return (time2 - time1);
            }
            else if (m_workResult.outtime < time1 && m_workResult.outtime < time2 && m_shiftData.LackTime > time1 &&
                m_shiftData.LackTime < time2)
            {
                // Example: out 700, with LackTime 750 inside break 720-780, gives 750 - 720 = 30.
                return (m_shiftData.LackTime - time1);
            }
            return 0;
        }

        /// <summary>
        /// InsertPrevTimeEvent
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="eTime"></param>
        private void InsertPrevTimeEvent(ushort eType, ushort eTime)
        {
            // Inserts in time order, placed before the first event whose minute is equal or
            // greater. When minutes tie, the new event is handled first. Callers use this for "in"
            // or opening markers.
            var n0 = m_lstEvent.Count;
            int t;
            // Linear scan. Example: with minutes 100, 200, 200, 300, a new 200 is inserted at
            // index 1, ahead of both existing 200s.
            for (int j = 0; j < n0; j++)
            {
                t = Common.LOWORD(m_lstEvent[j]);
                if (eTime <= t)
                {
                    m_lstEvent.Insert(j, Common.MAKELONG(eTime, eType));
                    return;
                }
            }
            // No event at or after eTime, or an empty list, so the new event goes at the end.
            m_lstEvent.Add(Common.MAKELONG(eTime, eType));
        }

        /// <summary>
        /// InsertNextTimeEvent
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="eTime"></param>
        private void InsertNextTimeEvent(ushort eType, ushort eTime)
        {
            // Inserts in time order, placed after all events with the same minute. When minutes
            // tie, the new event is handled last. Callers use this for "out" or closing markers.
            // Swapping the two helpers changes how ties between markers and punches count.
            var n0 = m_lstEvent.Count;
            int t;
            // Example: with minutes 100, 200, 200, 300, a new 200 is inserted at index 3, after
            // both existing 200s.
            for (int j = 0; j < n0; j++)
            {
                t = Common.LOWORD(m_lstEvent[j]);
                if (eTime < t)
                {
                    m_lstEvent.Insert(j, Common.MAKELONG(eTime, eType));
                    return;
                }
            }
            // Same end case as in InsertPrevTimeEvent.
            m_lstEvent.Add(Common.MAKELONG(eTime, eType));
        }

        /// <summary>
        /// 设置结果统计处理的所需环境
        /// </summary>
        /// <param name="period1">period1</param>
        /// <param name="period2">period2</param>
        /// <returns>true or false</returns>
        public bool SetProcSummaryEnv(string period1, string period2)
        {
            // Summaries need only the period bounds. Holiday and special-shift data are not loaded
            // here.
            m_strPeriod1 = period1;
            m_strPeriod2 = period2;
            return true;
        }

        /// <summary>
        /// 处理单个用户的统计数据
        /// </summary>
        /// <param name="user">User</param>
        /// <param name="sumDate">sumDate</param>
        /// <param name="fIgnore">fIgnore</param>
        /// <returns>true or false</returns>
        public bool ProcSummaryOneEmploye(User user, string sumDate, bool fIgnore)
        {
            // Same employee and code setup as in ProcResultOneEmploye, but without the default
            // hire and retirement dates; those dates play no part in the summary.
            m_employeeInfo.uid = user.ID;
            m_employeeInfo.name = user.Name;
            m_employeeInfo.unique = user.Unique;
            Employee em = SystemConfig.EmployeeInfo.GetEmployee(user.ID);
            m_employeeInfo.dInclude = em.IncludeDate;
            m_employeeInfo.dRetired = em.RetiredDate;
            m_employeeInfo.cOffice = em.Office;

            CodeName cn = SystemConfig.BranchInfo.GetCodeName(em.Office);
            if (cn == null)
            {
                m_employeeInfo.cOffice = "****";
                m_employeeInfo.nOffice = "";
            }
            else
            {
                m_employeeInfo.nOffice = cn.Name;
            }
            m_employeeInfo.cPost = em.Post;
            cn = SystemConfig.DepartmentInfo.GetCodeName(em.Post);
            if (cn == null)
            {
                m_employeeInfo.cPost = "****";
                m_employeeInfo.nPost = "";
            }
            else
            {
                m_employeeInfo.nPost = cn.Name;
            }
            m_employeeInfo.cStaff = em.Staff;
            cn = SystemConfig.StaffInfo.GetCodeName(em.Staff);
            if (cn == null)
            {
                m_employeeInfo.cStaff = "****";
                m_employeeInfo.nStaff = "";
            }
            else
            {
                m_employeeInfo.nStaff = cn.Name;
            }
            m_employeeInfo.cWork = em.Work;
            cn = SystemConfig.WorkTypeInfo.GetCodeName(em.Work);
            if (cn == null)
            {
                m_employeeInfo.cWork = "****";
                m_employeeInfo.nWork = "";
            }
            else
            {
                m_employeeInfo.nWork = cn.Name;
            }
            m_employeeInfo.cMoney = em.Money;

            // m_workData keeps the previous employee's settings when this work code is not found.
            cn = SystemConfig.WorkTypeInfo.GetCodeName(m_employeeInfo.cWork);
            if (cn != null)
            {
                m_workData = (WorkData)cn.ExInfo;
            }
            // Clears the previous employee's totals and remark before the new totals are built.
            ResetWorkSummary();

            // Summaries read the stored daily results, so ProcResultOneEmploye must have run for
            // the period first.
            if (!CalculateWorkSummary(m_strPeriod1, m_strPeriod2))
            {
                return false;
            }
            // The summary row is keyed by uid and sumDate, not by the period bounds.
            if (!WriteWorkSummary(m_employeeInfo, sumDate, fIgnore))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CalculateWorkSummary
        /// </summary>
        /// <param name="sPeriod1">sPeriod1</param>
        /// <param name="sPeriod2">sPeriod2</param>
        /// <returns>true or false</returns>
        private bool CalculateWorkSummary(string sPeriod1, string sPeriod2)
        {
            bool ret = true;
            // period1 and period2 are copied from the fields, which also bound the query below.
            m_workSummary = new WorkSummary();
            m_workSummary.period1 = m_strPeriod1;
            m_workSummary.period2 = m_strPeriod2;
            // One 4-byte buffer for each integer column and an 8-byte buffer for the pay amount,
            // bound in the same order as the column list in the fetch.
            byte[] workState = new byte[4],//工作状态
                    lateTime = new byte[4],//迟到时间
                    lackTime = new byte[4],//早退时间
                    Wtlate1 = new byte[4],//上班时段1迟到时间
                    Wtlack1 = new byte[4],//上班时段1早退时间
                    Wttime1 = new byte[4],//上班时段1工作时间
                    Wtlate2 = new byte[4],//上班时段2迟到时间
                    Wtlack2 = new byte[4],//上班时段2早退时间
                    Wttime2 = new byte[4],//上班时段2工作时间
                    Wtlate3 = new byte[4],//上班时段3迟到时间
                    Wtlack3 = new byte[4],//上班时段3早退时间
                    Wttime3 = new byte[4],//上班时段3工作时间
                    Wtlate4 = new byte[4],//上班时段4迟到时间
                    Wtlack4 = new byte[4],//上班时段4早退时间
                    Wttime4 = new byte[4],//上班时段4工作时间
                    Wtlate5 = new byte[4],//上班时段5迟到时间
                    Wtlack5 = new byte[4],//上班时段5早退时间
                    Wttime5 = new byte[4],//上班时段5工作时间
                    Wtlate6 = new byte[4],//上班时段6迟到时间
                    Wtlack6 = new byte[4],//上班时段6早退时间
                    Wttime6 = new byte[4],//上班时段6工作时间
                    Pay_money = new byte[8],//工资金额（元）
                    retLen = new byte[8];
            // Number of NORMAL days, which CompleteSummaryTime uses for its day-count conditions.
            int count = 0;
            // Shared length output for all 4-byte columns. These fixed-size integers need no
            // length check.
            byte[] pLen = new byte[4];
            // Selects every stored result of this employee inside the period, inclusive on both
            // ends.
            string select = string.Format("where L_UID = {0} and C_WorkDate >= '{1}' and C_WorkDate <= '{2}'"
                , m_employeeInfo.uid
                , QuoteSql(m_strPeriod1)
                , QuoteSql(m_strPeriod2)
                );
            // The column count 22 must equal the number of column groups passed. Each dbFetchGet
            // fills all the buffers for one day.
            byte rt = SocketManager.UDBClient.dbFetchRead("wWorkResult", 22, select,
                    "L_WorkState", DefColType.COL_LONG, workState, 4, pLen,
                    "L_LateTime", DefColType.COL_LONG, lateTime, 4, pLen,
                    "L_LackTime", DefColType.COL_LONG, lackTime, 4, pLen,
                    "L_WT1Late", DefColType.COL_LONG, Wtlate1, 4, pLen,
                    "L_WT1Lack", DefColType.COL_LONG, Wtlack1, 4, pLen,
                    "L_WT1Time", DefColType.COL_LONG, Wttime1, 4, pLen,
                    "L_WT2Late", DefColType.COL_LONG, Wtlate2, 4, pLen,
                    "L_WT2Lack", DefColType.COL_LONG, Wtlack2, 4, pLen,
                    "L_WT2Time", DefColType.COL_LONG, Wttime2, 4, pLen,
                    "L_WT3Late", DefColType.COL_LONG, Wtlate3, 4, pLen,
                    "L_WT3Lack", DefColType.COL_LONG, Wtlack3, 4, pLen,
                    "L_WT3Time", DefColType.COL_LONG, Wttime3, 4, pLen,
                    "L_WT4Late", DefColType.COL_LONG, Wtlate4, 4, pLen,
                    "L_WT4Lack", DefColType.COL_LONG, Wtlack4, 4, pLen,
                    "L_WT4Time", DefColType.COL_LONG, Wttime4, 4, pLen,
                    "L_WT5Late", DefColType.COL_LONG, Wtlate5, 4, pLen,
                    "L_WT5Lack", DefColType.COL_LONG, Wtlack5, 4, pLen,
                    "L_WT5Time", DefColType.COL_LONG, Wttime5, 4, pLen,
                    "L_WT6Late", DefColType.COL_LONG, Wtlate6, 4, pLen,
                    "L_WT6Lack", DefColType.COL_LONG, Wtlack6, 4, pLen,
                    "L_WT6Time", DefColType.COL_LONG, Wttime6, 4, pLen,
                    "D_PayMoney", DefColType.COL_DOUBLE, Pay_money, 8, retLen);
            // Same loop rules as the other fetches. Only RSP_ERROR is a failure, so a period with
            // no rows leaves all totals at 0.
            while (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                // A new WorkResult is created for each row, so no values carry over from an
                // earlier row.
                m_workResult = new WorkResult();
                rt = SocketManager.UDBClient.dbFetchGet();
                if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    // Only workState is read back from m_workResult. The totals below read the
                    // buffers directly.
                    m_workResult.workState = BitConverter.ToInt32(workState, 0);
                    m_workResult.latetime = BitConverter.ToInt32(lateTime, 0);
                    m_workResult.lacktime = BitConverter.ToInt32(lackTime, 0);
                    m_workResult.wtlate[0] = BitConverter.ToInt32(Wtlate1, 0);
                    m_workResult.wtlack[0] = BitConverter.ToInt32(Wtlack1, 0);
                    m_workResult.wttime[0] = BitConverter.ToInt32(Wttime1, 0);
                    m_workResult.wtlate[1] = BitConverter.ToInt32(Wtlate2, 0);
                    m_workResult.wtlack[1] = BitConverter.ToInt32(Wtlack2, 0);
                    m_workResult.wttime[1] = BitConverter.ToInt32(Wttime2, 0);
                    m_workResult.wtlate[2] = BitConverter.ToInt32(Wtlate3, 0);
                    m_workResult.wtlack[2] = BitConverter.ToInt32(Wtlack3, 0);
                    m_workResult.wttime[2] = BitConverter.ToInt32(Wttime3, 0);
                    m_workResult.wtlate[3] = BitConverter.ToInt32(Wtlate4, 0);
                    m_workResult.wtlack[3] = BitConverter.ToInt32(Wtlack4, 0);
                    m_workResult.wttime[3] = BitConverter.ToInt32(Wttime4, 0);
                    m_workResult.wtlate[4] = BitConverter.ToInt32(Wtlate5, 0);
                    m_workResult.wtlack[4] = BitConverter.ToInt32(Wtlack5, 0);
                    m_workResult.wttime[4] = BitConverter.ToInt32(Wttime5, 0);
                    m_workResult.wtlate[5] = BitConverter.ToInt32(Wtlate6, 0);
                    m_workResult.wtlack[5] = BitConverter.ToInt32(Wtlack6, 0);
                    m_workResult.wttime[5] = BitConverter.ToInt32(Wttime6, 0);
                    m_workResult.paymoney = BitConverter.ToDouble(Pay_money, 0);
                    // Only normal days count towards the day-count conditions in
                    // CompleteSummaryTime.
                    if (m_workResult.workState == (int)WorkState.NORMAL)
                    {
                        count++;
                    }
                    // Plain sums of the stored daily values. Late, lack and the per-category late
                    // and lack get no adjustment afterwards.
                    m_workSummary.latetime = m_workSummary.latetime + BitConverter.ToInt32(lateTime, 0);
                    m_workSummary.lacktime = m_workSummary.lacktime + BitConverter.ToInt32(lackTime, 0);
                    m_workSummary.st1late = m_workSummary.st1late + BitConverter.ToInt32(Wtlate1, 0);
                    m_workSummary.st1lack = m_workSummary.st1lack + BitConverter.ToInt32(Wtlack1, 0);
                    m_workSummary.st1time = m_workSummary.st1time + BitConverter.ToInt32(Wttime1, 0);
                    m_workSummary.st2late = m_workSummary.st2late + BitConverter.ToInt32(Wtlate2, 0);
                    m_workSummary.st2lack = m_workSummary.st2lack + BitConverter.ToInt32(Wtlack2, 0);
                    m_workSummary.st2time = m_workSummary.st2time + BitConverter.ToInt32(Wttime2, 0);
                    m_workSummary.st3late = m_workSummary.st3late + BitConverter.ToInt32(Wtlate3, 0);
                    m_workSummary.st3lack = m_workSummary.st3lack + BitConverter.ToInt32(Wtlack3, 0);
                    m_workSummary.st3time = m_workSummary.st3time + BitConverter.ToInt32(Wttime3, 0);
                    m_workSummary.st4late = m_workSummary.st4late + BitConverter.ToInt32(Wtlate4, 0);
                    m_workSummary.st4lack = m_workSummary.st4lack + BitConverter.ToInt32(Wtlack4, 0);
                    m_workSummary.st4time = m_workSummary.st4time + BitConverter.ToInt32(Wttime4, 0);
                    m_workSummary.st5late = m_workSummary.st5late + BitConverter.ToInt32(Wtlate5, 0);
                    m_workSummary.st5lack = m_workSummary.st5lack + BitConverter.ToInt32(Wtlack5, 0);
                    m_workSummary.st5time = m_workSummary.st5time + BitConverter.ToInt32(Wttime5, 0);
                    m_workSummary.st6late = m_workSummary.st6late + BitConverter.ToInt32(Wtlate6, 0);
                    m_workSummary.st6lack = m_workSummary.st6lack + BitConverter.ToInt32(Wtlack6, 0);
                    m_workSummary.st6time = m_workSummary.st6time + BitConverter.ToInt32(Wttime6, 0);
                    // Pay is summed as a double without rounding.
                    m_workSummary.paymoney = m_workSummary.paymoney + BitConverter.ToDouble(Pay_money, 0);
                }
            }
            // The error is recorded, but the category adjustments still run. The caller then sees
            // false and writes nothing.
            if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
            {
                LastErrorMessage = "[FR:wWorkResult] Fail to get Work_Result.!!!";
                ret = false;
            }
            SocketManager.UDBClient.dbFetchEnd();
            // Order: each category is first adjusted by the day count and limits. Then Trans adds
            // it into another category, and the limits are applied again. A transfer reads the
            // adjusted total. Because the categories are handled one after another, an earlier
            // transfer can change a later source.
            m_workSummary.st1time = CompleteSummaryTime(m_workData.ST1, m_workSummary.st1time, count);
            m_workSummary.st2time = CompleteSummaryTime(m_workData.ST2, m_workSummary.st2time, count);
            m_workSummary.st3time = CompleteSummaryTime(m_workData.ST3, m_workSummary.st3time, count);
            m_workSummary.st4time = CompleteSummaryTime(m_workData.ST4, m_workSummary.st4time, count);
            m_workSummary.st5time = CompleteSummaryTime(m_workData.ST5, m_workSummary.st5time, count);
            m_workSummary.st6time = CompleteSummaryTime(m_workData.ST6, m_workSummary.st6time, count);
            //--
            TransSummaryTime(m_workData.ST1.Trans, m_workSummary.st1time);
            // Example: a category with Trans 3 and 120 minutes adds 120 to st3time and keeps its
            // own 120.
            TransSummaryTime(m_workData.ST2.Trans, m_workSummary.st2time);
            TransSummaryTime(m_workData.ST3.Trans, m_workSummary.st3time);
            TransSummaryTime(m_workData.ST4.Trans, m_workSummary.st4time);
            TransSummaryTime(m_workData.ST5.Trans, m_workSummary.st5time);
            TransSummaryTime(m_workData.ST6.Trans, m_workSummary.st6time);
            //--
            m_workSummary.st1time = CalcMinMaxSummaryTime(m_workData.ST1, m_workSummary.st1time);
            // The limits are applied again because a transfer can push a total outside Min and
            // Max.
            m_workSummary.st2time = CalcMinMaxSummaryTime(m_workData.ST2, m_workSummary.st2time);
            m_workSummary.st3time = CalcMinMaxSummaryTime(m_workData.ST3, m_workSummary.st3time);
            m_workSummary.st4time = CalcMinMaxSummaryTime(m_workData.ST4, m_workSummary.st4time);
            m_workSummary.st5time = CalcMinMaxSummaryTime(m_workData.ST5, m_workSummary.st5time);
            m_workSummary.st6time = CalcMinMaxSummaryTime(m_workData.ST6, m_workSummary.st6time);
            return ret;
        }

        /// <summary>
        /// CalcMinMaxSummaryTime
        /// </summary>
        /// <param name="st">st</param>
        /// <param name="sumtime">sumtime</param>
        /// <returns>int</returns>
        private int CalcMinMaxSummaryTime(SumTimeDetail st, int sumtime)
        {
            // A total below Min drops to 0. A total above Max is capped at Max.
            if (sumtime < st.Min)
                sumtime = 0;
            // Example with Min 60 and Max 600: 50 becomes 0, 700 becomes 600, and 300 stays 300.
            if (sumtime > st.Max)
                sumtime = st.Max;
            return sumtime;
        }

        /// <summary>
        /// TransSummaryTime
        /// </summary>
        /// <param name="trans">trans</param>
        /// <param name="sumTime">sumTime</param>
        private void TransSummaryTime(int trans, int sumTime)
        {
            // Trans 1-6 names the target category, and any other value moves nothing. The source
            // total is not reduced, and a category whose Trans names itself doubles its own total.
            switch (trans)
            {
                case 1:
                    m_workSummary.st1time += sumTime;
                    break;
                case 2:
                    m_workSummary.st2time += sumTime;
                    break;
                case 3:
                    m_workSummary.st3time += sumTime;
                    break;
                case 4:
                    m_workSummary.st4time += sumTime;
                    break;
                case 5:
                    m_workSummary.st5time += sumTime;
                    break;
                case 6:
                    m_workSummary.st6time += sumTime;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// CompleteSummaryTime
        /// </summary>
        /// <param name="st">st</param>
        /// <param name="sumtime">sumtime</param>
        /// <param name="cntDay">cntDay</param>
        /// <returns>int</returns>
        private int CompleteSummaryTime(SumTimeDetail st, int sumtime, int cntDay)
        {
            // Adjustments are keyed on the number of normal days. Example: AddCondi 20 and AddTime
            // 120 add 2 hours once 20 or more normal days are found.
            if (cntDay >= st.AddCondi)
            {
                sumtime += st.AddTime;
            }
            // DelCondi works the same way and subtracts DelTime. Both can apply when the day count
            // meets both conditions.
            if (cntDay >= st.DelCondi)
            {
                sumtime -= st.DelTime;
            }
            // A negative total is raised to 0 before Min and Max are checked.
            if (sumtime < 0)
                sumtime = 0;
            if (sumtime < st.Min)
                sumtime = 0;
            if (sumtime > st.Max)
                sumtime = st.Max;
            return sumtime;
        }

        /// <summary>
        /// WriteWorkSummary
        /// </summary>
        /// <param name="pei">EmployeeInfo</param>
        /// <param name="sumDate">sumDate</param>
        /// <param name="fIgnore">fIgnore</param>
        /// <returns>true or false</returns>
        private bool WriteWorkSummary(EmployeeInfo pei, string sumDate, bool fIgnore)
        {
            // The summary key. It is written into the row and used in the WHERE clause below.
            m_workSummary.sumDate = sumDate;
            // A null remark is replaced by an empty string before its length is taken for the
            // write.
            if (String.IsNullOrEmpty(m_workSummary.remark)) m_workSummary.remark = "";
            bool ret = true;
            byte[] pModify = new byte[4];
            byte[] pLen = new byte[4];
            int nLen = 4;
            // The key is uid plus sumDate, so running again with the same sumDate updates the
            // earlier summary instead of adding a row.
            string where = "";
            where = string.Format("where L_UID = {0} and C_SumDate = '{1}'", pei.uid, QuoteSql(sumDate));
            // Reads only L_Modify to decide between inserting, updating and leaving the row alone.
            byte rt = SocketManager.UDBClient.dbRecordRead("wWorkSummary", 1, where,
                        "L_Modify", DefColType.COL_LONG, pModify, nLen, pLen);
            // On a read error nothing is written, and the caller gets false.
            if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_ERROR)
            {
                LastErrorMessage = "[R:wWorkSummary] Fail to read Modify_Flag.!!!";
                ret = false;
            }
            else if (rt == (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_NODATA)
            {
                // The count 37 must equal the number of column groups that follow. The update uses
                // 35 because L_UID and C_SumDate are the key.
                rt = SocketManager.UDBClient.dbRecordWrite("wWorkSummary", 37,
                        "L_UID", DefColType.COL_LONG, pei.uid, nLen,
                        "C_Name", DefColType.COL_VCHAR, pei.name, Common.GetLength(pei.name),
                        "C_Unique", DefColType.COL_VCHAR, pei.unique, Common.GetLength(pei.unique),
                        "C_OfficeCode", DefColType.COL_VCHAR, pei.cOffice, Common.GetLength(pei.cOffice),
                        "C_OfficeName", DefColType.COL_CHAR, pei.nOffice, Common.GetLength(pei.nOffice),
                        "C_PostCode", DefColType.COL_CHAR, pei.cPost, Common.GetLength(pei.cPost),
                        "C_PostName", DefColType.COL_CHAR, pei.nPost, Common.GetLength(pei.nPost),
                        "C_StaffCode", DefColType.COL_CHAR, pei.cStaff, Common.GetLength(pei.cStaff),
                        "C_StaffName", DefColType.COL_CHAR, pei.nStaff, Common.GetLength(pei.nStaff),
                        "C_WorkCode", DefColType.COL_CHAR, pei.cWork, Common.GetLength(pei.cWork),
                        "C_WorkName", DefColType.COL_VCHAR, pei.nWork, Common.GetLength(pei.nWork),
                        "C_SumDate", DefColType.COL_VCHAR, m_workSummary.sumDate, Common.GetLength(m_workSummary.sumDate),
                        "C_Period1", DefColType.COL_CHAR, m_workSummary.period1, Common.GetLength(m_workSummary.period1),
                        "C_Period2", DefColType.COL_CHAR, m_workSummary.period2, Common.GetLength(m_workSummary.period2),
                        "L_LateTime", DefColType.COL_LONG, m_workSummary.latetime, nLen,
                        "L_LackTime", DefColType.COL_LONG, m_workSummary.lacktime, nLen,
                        "L_ST1late", DefColType.COL_LONG, m_workSummary.st1late, nLen,
                        "L_ST1lack", DefColType.COL_LONG, m_workSummary.st1lack, nLen,
                        "L_ST1time", DefColType.COL_LONG, m_workSummary.st1time, nLen,
                        "L_ST2late", DefColType.COL_LONG, m_workSummary.st2late, nLen,
                        "L_ST2lack", DefColType.COL_LONG, m_workSummary.st2lack, nLen,
                        "L_ST2time", DefColType.COL_LONG, m_workSummary.st2time, nLen,
                        "L_ST3late", DefColType.COL_LONG, m_workSummary.st3late, nLen,
                        "L_ST3lack", DefColType.COL_LONG, m_workSummary.st3lack, nLen,
                        "L_ST3time", DefColType.COL_LONG, m_workSummary.st3time, nLen,
                        "L_ST4late", DefColType.COL_LONG, m_workSummary.st4late, nLen,
                        "L_ST4lack", DefColType.COL_LONG, m_workSummary.st4lack, nLen,
                        "L_ST4time", DefColType.COL_LONG, m_workSummary.st4time, nLen,
                        "L_ST5late", DefColType.COL_LONG, m_workSummary.st5late, nLen,
                        "L_ST5lack", DefColType.COL_LONG, m_workSummary.st5lack, nLen,
                        "L_ST5time", DefColType.COL_LONG, m_workSummary.st5time, nLen,
                        "L_ST6late", DefColType.COL_LONG, m_workSummary.st6late, nLen,
                        "L_ST6lack", DefColType.COL_LONG, m_workSummary.st6lack, nLen,
                        "L_ST6time", DefColType.COL_LONG, m_workSummary.st6time, nLen,
                        "D_PayMoney", DefColType.COL_DOUBLE, m_workSummary.paymoney, 8,
                        "L_Modify", DefColType.COL_LONG, m_workSummary.fmodify, nLen,
                        "C_Remark", DefColType.COL_CHAR, m_workSummary.remark, Common.GetLength(m_workSummary.remark));
                if (rt != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    LastErrorMessage = "[W:wWorkSummary] Fail to write Work_Summary.!!!";
                    ret = false;
                }
            }
            else if (fIgnore || BitConverter.ToInt32(pModify,0) == 0)
            {
                // A locked summary (L_Modify not 0) is left untouched unless fIgnore is set.
                // Unlike WriteWorkResult, nothing is copied back from the stored row.
                rt = SocketManager.UDBClient.dbRecordUpdate("wWorkSummary", 35, where,
                        "C_Name", DefColType.COL_VCHAR, pei.name, Common.GetLength(pei.name),
                        "C_Unique", DefColType.COL_VCHAR, pei.unique, Common.GetLength(pei.unique),
                        "C_OfficeCode", DefColType.COL_VCHAR, pei.cOffice, Common.GetLength(pei.cOffice),
                        "C_OfficeName", DefColType.COL_CHAR, pei.nOffice, Common.GetLength(pei.nOffice),
                        "C_PostCode", DefColType.COL_CHAR, pei.cPost, Common.GetLength(pei.cPost),
                        "C_PostName", DefColType.COL_CHAR, pei.nPost, Common.GetLength(pei.nPost),
                        "C_StaffCode", DefColType.COL_CHAR, pei.cStaff, Common.GetLength(pei.cStaff),
                        "C_StaffName", DefColType.COL_CHAR, pei.nStaff, Common.GetLength(pei.nStaff),
                        "C_WorkCode", DefColType.COL_CHAR, pei.cWork, Common.GetLength(pei.cWork),
                        "C_WorkName", DefColType.COL_VCHAR, pei.nWork, Common.GetLength(pei.nWork),
                        "C_Period1", DefColType.COL_CHAR, m_workSummary.period1, Common.GetLength(m_workSummary.period1),
                        "C_Period2", DefColType.COL_CHAR, m_workSummary.period2, Common.GetLength(m_workSummary.period2),
                        "L_LateTime", DefColType.COL_LONG, m_workSummary.latetime, nLen,
                        "L_LackTime", DefColType.COL_LONG, m_workSummary.lacktime, nLen,
                        "L_ST1late", DefColType.COL_LONG, m_workSummary.st1late, nLen,
                        "L_ST1lack", DefColType.COL_LONG, m_workSummary.st1lack, nLen,
                        "L_ST1time", DefColType.COL_LONG, m_workSummary.st1time, nLen,
                        "L_ST2late", DefColType.COL_LONG, m_workSummary.st2late, nLen,
                        "L_ST2lack", DefColType.COL_LONG, m_workSummary.st2lack, nLen,
                        "L_ST2time", DefColType.COL_LONG, m_workSummary.st2time, nLen,
                        "L_ST3late", DefColType.COL_LONG, m_workSummary.st3late, nLen,
                        "L_ST3lack", DefColType.COL_LONG, m_workSummary.st3lack, nLen,
                        "L_ST3time", DefColType.COL_LONG, m_workSummary.st3time, nLen,
                        "L_ST4late", DefColType.COL_LONG, m_workSummary.st4late, nLen,
                        "L_ST4lack", DefColType.COL_LONG, m_workSummary.st4lack, nLen,
                        "L_ST4time", DefColType.COL_LONG, m_workSummary.st4time, nLen,
                        "L_ST5late", DefColType.COL_LONG, m_workSummary.st5late, nLen,
                        "L_ST5lack", DefColType.COL_LONG, m_workSummary.st5lack, nLen,
                        "L_ST5time", DefColType.COL_LONG, m_workSummary.st5time, nLen,
                        "L_ST6late", DefColType.COL_LONG, m_workSummary.st6late, nLen,
                        "L_ST6lack", DefColType.COL_LONG, m_workSummary.st6lack, nLen,
                        "L_ST6time", DefColType.COL_LONG, m_workSummary.st6time, nLen,
                        "D_PayMoney", DefColType.COL_DOUBLE, m_workSummary.paymoney, 8,
                        "L_Modify", DefColType.COL_LONG, m_workSummary.fmodify, nLen,
                        "C_Remark", DefColType.COL_CHAR, m_workSummary.remark, Common.GetLength(m_workSummary.remark));
                if (rt != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
                {
                    LastErrorMessage = "[U:wWorkSummary] Fail to update Work_Summary.!!!";
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// WriteExceptRecord
        /// </summary>
        /// <param name="exType">exType</param>
        /// <param name="extm1">extm1</param>
        /// <param name="extm2">extm2</param>
        /// <returns>true or false</returns>
        private bool WriteExceptRecord(long exType, int extm1, int extm2)
        {
            bool ret = true;
            // Zero-length intervals write no record and count as success. A negative length is
            // written as is.
            int exTime = extm2 - extm1;
            if (exTime == 0)
            {
                return true;
            }
            int len = 4;
            // Writes 16 columns. workDate, cShift and nShift come from m_workResult, so the record
            // belongs to whichever date is being computed when the interval closes.
            byte rt = SocketManager.UDBClient.dbRecordWrite("wExceptRecord", 16,
                "L_UID", DefColType.COL_LONG, m_employeeInfo.uid, len,
                "C_Name", DefColType.COL_VCHAR, m_employeeInfo.name, Common.GetLength(m_employeeInfo.name),
                "C_Unique", DefColType.COL_VCHAR, m_employeeInfo.unique, Common.GetLength(m_employeeInfo.unique),
                "C_OfficeCode", DefColType.COL_VCHAR, m_employeeInfo.cOffice, Common.GetLength(m_employeeInfo.cOffice),
                "C_OfficeName", DefColType.COL_CHAR, m_employeeInfo.nOffice, Common.GetLength(m_employeeInfo.nOffice),
                "C_PostCode", DefColType.COL_CHAR, m_employeeInfo.cPost, Common.GetLength(m_employeeInfo.cPost),
                "C_PostName", DefColType.COL_CHAR, m_employeeInfo.nPost, Common.GetLength(m_employeeInfo.nPost),
                "C_StaffCode", DefColType.COL_CHAR, m_employeeInfo.cStaff, Common.GetLength(m_employeeInfo.cStaff),
                "C_StaffName", DefColType.COL_CHAR, m_employeeInfo.nStaff, Common.GetLength(m_employeeInfo.nStaff),
                "C_WorkDate", DefColType.COL_CHAR, m_workResult.workDate, Common.GetLength(m_workResult.workDate),
                "C_ShiftCode", DefColType.COL_VCHAR, m_workResult.cShift, Common.GetLength(m_workResult.cShift),
                "C_ShiftName", DefColType.COL_CHAR, m_workResult.nShift, Common.GetLength(m_workResult.nShift),
                "L_ExceptType", DefColType.COL_LONG, exType, len,
                "L_ExceptTM1", DefColType.COL_LONG, extm1, len,
                "L_ExceptTM2", DefColType.COL_LONG, extm2, len,
                "L_ExceptTime", DefColType.COL_LONG, exTime, len);
            if (rt != (byte)dravalix.socket.client.UDBClient.DefRsp.RSP_OK)
            {
                LastErrorMessage = "[W:wExceptRecord] Fail to write Except_Record.!!!";
                log.Error(LastErrorMessage);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// InsertExceptTimeEvent
        /// </summary>
        public void InsertExceptTimeEvent()
        {
            // TM1 opens a fixed break and is inserted before ties. TM2 closes it and is inserted
            // after ties. A punch at the same minute therefore falls inside the break.
            if (m_shiftData.Except1TM1 != -1)
            {
                InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_FIX1_OUT, (ushort)m_shiftData.Except1TM1);
            }
            if (m_shiftData.Except1TM2 != -1)
            {
                InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_FIX1_IN, (ushort)m_shiftData.Except1TM2);
            }
            if (m_shiftData.Except2TM1 != -1)
            {
                InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_FIX2_OUT, (ushort)m_shiftData.Except2TM1);
            }
            if (m_shiftData.Except2TM2 != -1)
            {
                InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_FIX2_IN, (ushort)m_shiftData.Except2TM2);
            }
            if (m_shiftData.Except3TM1 != -1)
            {
                InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_FIX3_OUT, (ushort)m_shiftData.Except3TM1);
            }
            if (m_shiftData.Except3TM2 != -1)
            {
                InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_FIX3_IN, (ushort)m_shiftData.Except3TM2);
            }
            if (m_shiftData.Except4TM1 != -1)
            {
                InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_FIX4_OUT, (ushort)m_shiftData.Except4TM1);
            }
            if (m_shiftData.Except4TM2 != -1)
            {
                InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_FIX4_IN, (ushort)m_shiftData.Except4TM2);
            }
            if (m_shiftData.Except5TM1 != -1)
            {
                InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_FIX5_OUT, (ushort)m_shiftData.Except5TM1);
            }
            if (m_shiftData.Except5TM2 != -1)
            {
                InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_FIX5_IN, (ushort)m_shiftData.Except5TM2);
            }
        }

        /// <summary>
        /// CalculateSingleRangeShiftTime
        /// </summary>
        private void CalculateSingleRangeShiftTime()
        {
            // Work time is split into segments only on normal, complete days. Other days keep zero
            // time.
            if (m_workResult.workState != (int)WorkState.NORMAL ||
                m_workResult.complete != 1)
            {
                return;
            }
            // Only segments with a category (Work not 0) get window markers; InsertShiftTimeEvent
            // also skips Type 0.
            if (m_shiftData.SF1.Work != 0)
            {
                InsertShiftTimeEvent(m_shiftData.SF1, (ushort)DXPTimeEvent.DXP_SHITF1_IN, (ushort)DXPTimeEvent.DXP_SHITF1_OUT,
                    m_workResult.intime, m_workResult.outtime);
            }
            if (m_shiftData.SF2.Work != 0)
            {
                InsertShiftTimeEvent(m_shiftData.SF2, (ushort)DXPTimeEvent.DXP_SHITF2_IN, (ushort)DXPTimeEvent.DXP_SHITF2_OUT,
                    m_workResult.intime, m_workResult.outtime);
            }
            if (m_shiftData.SF3.Work != 0)
            {
                InsertShiftTimeEvent(m_shiftData.SF3, (ushort)DXPTimeEvent.DXP_SHITF3_IN, (ushort)DXPTimeEvent.DXP_SHITF3_OUT,
                    m_workResult.intime, m_workResult.outtime);
            }
            if (m_shiftData.SF4.Work != 0)
            {
                InsertShiftTimeEvent(m_shiftData.SF4, (ushort)DXPTimeEvent.DXP_SHITF4_IN, (ushort)DXPTimeEvent.DXP_SHITF4_OUT,
                    m_workResult.intime, m_workResult.outtime);
            }
            if (m_shiftData.SF5.Work != 0)
            {
                InsertShiftTimeEvent(m_shiftData.SF5, (ushort)DXPTimeEvent.DXP_SHITF5_IN, (ushort)DXPTimeEvent.DXP_SHITF5_OUT,
                    m_workResult.intime, m_workResult.outtime);
            }
            //////------
            int fWork = 0;
            // Walk state. fWork is on between SHIFT_IN and SHIFT_OUT, fShiftN while segment N's
            // window is open, fExcept1-5 while a fixed break is open, and fExceptMove/fExceptOut
            // while an exception interval is open. shiftNTime holds the start of segment N's
            // current run, or -1.
            int fShift1 = 0;
            int fShift2 = 0;
            int fShift3 = 0;
            int fShift4 = 0;
            int fShift5 = 0;
            int shift1Time = -1;
            int shift2Time = -1;
            int shift3Time = -1;
            int shift4Time = -1;
            int shift5Time = -1;
            int fExcept1 = 0;
            int fExcept2 = 0;
            int fExcept3 = 0;
            int fExcept4 = 0;
            int fExcept5 = 0;
            int fExceptMove = 0;
            int fExceptOut = 0;
            /*
            0000-1439分钟：补卡时间(补卡进/补卡外)
            1440-2879分钟：第一个上班日记录(最早刷卡/最后外出)
            2880-4319分钟：第二个上班日记录(最早刷卡/最后外出)
            */
            ushort nEvent;
            ushort nMinute;
            // Example: SF1 window 1980-2520, break 2160-2220, in 1970 and out 2530. SHIFT_IN at
            // 1970 starts nothing. SHITF1_IN at 1980 starts a run, FIX1_OUT at 2160 adds 180,
            // FIX1_IN at 2220 restarts the run, and SHITF1_OUT at 2520 adds 300. Result: m_sh1time
            // 480, m_sh1tm1 1980, m_sh1tm2 2520.
            foreach (int evt in m_lstEvent)
            {
                nEvent = (ushort)Common.HIWORD(evt);
                nMinute = (ushort)Common.LOWORD(evt);
                switch (nEvent)
                {
                    // Entering the shift restarts every segment whose window is already open.
                    case (ushort)DXPTimeEvent.DXP_SHIFT_IN:
                        fWork = 1;
                        if (fWork == 1 && fExcept1 == 0 && fExcept2 == 0 && fExcept3 == 0 && fExcept4 == 0 && fExcept5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0)
                        {
                            if (fShift1 == 1)
                            {
                                if (shift1Time == -1)
                                {
                                    shift1Time = nMinute;
                                }
                                if (m_sh1tm1 == -1)
                                {
                                    m_sh1tm1 = nMinute;
                                }
                            }
                            if (fShift2 == 1)
                            {
                                if (shift2Time == -1)
                                {
                                    shift2Time = nMinute;
                                }
                                if (m_sh2tm1 == -1)
                                {
                                    m_sh2tm1 = nMinute;
                                }
                            }
                            if (fShift3 == 1)
                            {
                                if (shift3Time == -1)
                                {
                                    shift3Time = nMinute;
                                }
                                if (m_sh3tm1 == -1)
                                {
                                    m_sh3tm1 = nMinute;
                                }
                            }
                            if (fShift4 == 1)
                            {
                                if (shift4Time == -1)
                                {
                                    shift4Time = nMinute;
                                }
                                if (m_sh4tm1 == -1)
                                {
                                    m_sh4tm1 = nMinute;
                                }
                            }
                            if (fShift5 == 1)
                            {
                                if (shift5Time == -1)
                                {
                                    shift5Time = nMinute;
                                }
                                if (m_sh5tm1 == -1)
                                {
                                    m_sh5tm1 = nMinute;
                                }
                            }
                        }
                        break;
                    // Leaving the shift closes every running segment at the out minute. Their
                    // windows stay marked open, but nothing restarts until another SHIFT_IN.
                    case (ushort)DXPTimeEvent.DXP_SHIFT_OUT:
                        fWork = 0;
                        if (shift1Time != -1)
                        {
                            m_sh1time += nMinute - shift1Time;
                            shift1Time = -1;
                            m_sh1tm2 = nMinute;
                        }
                        if (shift2Time != -1)
                        {
                            m_sh2time += nMinute - shift2Time;
                            shift2Time = -1;
                            m_sh2tm2 = nMinute;
                        }
                        if (shift3Time != -1)
                        {
                            m_sh3time += nMinute - shift3Time;
                            shift3Time = -1;
                            m_sh3tm2 = nMinute;
                        }
                        if (shift4Time != -1)
                        {
                            m_sh4time += nMinute - shift4Time;
                            shift4Time = -1;
                            m_sh4tm2 = nMinute;
                        }
                        if (shift5Time != -1)
                        {
                            m_sh5time += nMinute - shift5Time;
                            shift5Time = -1;
                            m_sh5tm2 = nMinute;
                        }
                        break;
                    // A segment's window opening starts its run only while the employee is in and
                    // nothing is paused.
                    case (ushort)DXPTimeEvent.DXP_SHITF1_IN:
                        fShift1 = 1;
                        if (fWork == 1 && fExcept1 == 0 && fExcept2 == 0 && fExcept3 == 0 && fExcept4 == 0 && fExcept5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0)
                        {
                            if (shift1Time == -1)
                            {
                                shift1Time = nMinute;
                            }
                            if (m_sh1tm1 == -1)
                            {
                                m_sh1tm1 = nMinute;
                            }
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_SHITF2_IN:
                        fShift2 = 1;
                        if (fWork == 1 && fExcept1 == 0 && fExcept2 == 0 && fExcept3 == 0 && fExcept4 == 0 && fExcept5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0)
                        {
                            if (shift2Time == -1)
                            {
                                shift2Time = nMinute;
                            }
                            if (m_sh2tm1 == -1)
                            {
                                m_sh2tm1 = nMinute;
                            }
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_SHITF3_IN:
                        fShift3 = 1;
                        if (fWork == 1 && fExcept1 == 0 && fExcept2 == 0 && fExcept3 == 0 && fExcept4 == 0 && fExcept5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0)
                        {
                            if (shift3Time == -1)
                            {
                                shift3Time = nMinute;
                            }
                            if (m_sh3tm1 == -1)
                            {
                                m_sh3tm1 = nMinute;
                            }
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_SHITF4_IN:
                        fShift4 = 1;
                        if (fWork == 1 && fExcept1 == 0 && fExcept2 == 0 && fExcept3 == 0 && fExcept4 == 0 && fExcept5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0)
                        {
                            if (shift4Time == -1)
                            {
                                shift4Time = nMinute;
                            }
                            if (m_sh4tm1 == -1)
                            {
                                m_sh4tm1 = nMinute;
                            }
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_SHITF5_IN:
                        fShift5 = 1;
                        if (fWork == 1 && fExcept1 == 0 && fExcept2 == 0 && fExcept3 == 0 && fExcept4 == 0 && fExcept5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0)
                        {
                            if (shift5Time == -1)
                            {
                                shift5Time = nMinute;
                            }
                            if (m_sh5tm1 == -1)
                            {
                                m_sh5tm1 = nMinute;
                            }
                        }
                        break;
                    // Closing a window adds the run and records its stop; m_sh1tm2 always takes
                    // the latest stop.
                    case (ushort)DXPTimeEvent.DXP_SHITF1_OUT:
                        fShift1 = 0;
                        if (shift1Time != -1)
                        {
                            m_sh1time += nMinute - shift1Time;
                            shift1Time = -1;
                            m_sh1tm2 = nMinute;
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_SHITF2_OUT:
                        fShift2 = 0;
                        if (shift2Time != -1)
                        {
                            m_sh2time += nMinute - shift2Time;
                            shift2Time = -1;
                            m_sh2tm2 = nMinute;
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_SHITF3_OUT:
                        fShift3 = 0;
                        if (shift3Time != -1)
                        {
                            m_sh3time += nMinute - shift3Time;
                            shift3Time = -1;
                            m_sh3tm2 = nMinute;
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_SHITF4_OUT:
                        fShift4 = 0;
                        if (shift4Time != -1)
                        {
                            m_sh4time += nMinute - shift4Time;
                            shift4Time = -1;
                            m_sh4tm2 = nMinute;
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_SHITF5_OUT:
                        fShift5 = 0;
                        if (shift5Time != -1)
                        {
                            m_sh5time += nMinute - shift5Time;
                            shift5Time = -1;
                            m_sh5tm2 = nMinute;
                        }
                        break;
                    // A fixed break start stops all running segments. The matching IN event
                    // restarts them only when no other break or exception is still open.
                    case (ushort)DXPTimeEvent.DXP_FIX1_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX2_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX3_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX4_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX5_OUT:
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX1_OUT)
                        {
                            fExcept1 = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX2_OUT)
                        {
                            fExcept2 = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX3_OUT)
                        {
                            fExcept3 = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX4_OUT)
                        {
                            fExcept4 = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX5_OUT)
                        {
                            fExcept5 = 1;
                        }
                        if (shift1Time != -1)
                        {
                            m_sh1time += nMinute - shift1Time;
                            shift1Time = -1;
                            m_sh1tm2 = nMinute;
                        }
                        if (shift2Time != -1)
                        {
                            m_sh2time += nMinute - shift2Time;
                            shift2Time = -1;
                            m_sh2tm2 = nMinute;
                        }
                        if (shift3Time != -1)
                        {
                            m_sh3time += nMinute - shift3Time;
                            shift3Time = -1;
                            m_sh3tm2 = nMinute;
                        }
                        if (shift4Time != -1)
                        {
                            m_sh4time += nMinute - shift4Time;
                            shift4Time = -1;
                            m_sh4tm2 = nMinute;
                        }
                        if (shift5Time != -1)
                        {
                            m_sh5time += nMinute - shift5Time;
                            shift5Time = -1;
                            m_sh5tm2 = nMinute;
                        }
                        break;
                    // The end of a fixed break restarts only the segments whose windows are still
                    // open.
                    case (ushort)DXPTimeEvent.DXP_FIX1_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX2_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX3_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX4_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX5_IN:
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX1_IN)
                        {
                            fExcept1 = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX2_IN)
                        {
                            fExcept2 = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX3_IN)
                        {
                            fExcept3 = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX4_IN)
                        {
                            fExcept4 = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX5_IN)
                        {
                            fExcept5 = 0;
                        }
                        if (fWork == 1 && fExcept1 == 0 && fExcept2 == 0 && fExcept3 == 0 && fExcept4 == 0 && fExcept5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0)
                        {
                            if (fShift1 == 1)
                            {
                                if (shift1Time == -1)
                                {
                                    shift1Time = nMinute;
                                }
                                if (m_sh1tm1 == -1)
                                {
                                    m_sh1tm1 = nMinute;
                                }
                            }
                            if (fShift2 == 1)
                            {
                                if (shift2Time == -1)
                                {
                                    shift2Time = nMinute;
                                }
                                if (m_sh2tm1 == -1)
                                {
                                    m_sh2tm1 = nMinute;
                                }
                            }
                            if (fShift3 == 1)
                            {
                                if (shift3Time == -1)
                                {
                                    shift3Time = nMinute;
                                }
                                if (m_sh3tm1 == -1)
                                {
                                    m_sh3tm1 = nMinute;
                                }
                            }
                            if (fShift4 == 1)
                            {
                                if (shift4Time == -1)
                                {
                                    shift4Time = nMinute;
                                }
                                if (m_sh4tm1 == -1)
                                {
                                    m_sh4tm1 = nMinute;
                                }
                            }
                            if (fShift5 == 1)
                            {
                                if (shift5Time == -1)
                                {
                                    shift5Time = nMinute;
                                }
                                if (m_sh5tm1 == -1)
                                {
                                    m_sh5tm1 = nMinute;
                                }
                            }
                        }
                        break;
                    // A move-out or outside-work interval pauses all segments like a fixed break
                    // does.
                    case (ushort)DXPTimeEvent.DXP_EXCEPT1_IN:
                    case (ushort)DXPTimeEvent.DXP_EXCEPT2_IN:
                        if (nEvent == (ushort)DXPTimeEvent.DXP_EXCEPT1_IN)
                        {
                            fExceptMove = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_EXCEPT2_IN)
                        {
                            fExceptOut = 1;
                        }
                        if (shift1Time != -1)
                        {
                            m_sh1time += nMinute - shift1Time;
                            shift1Time = -1;
                            m_sh1tm2 = nMinute;
                        }
                        if (shift2Time != -1)
                        {
                            m_sh2time += nMinute - shift2Time;
                            shift2Time = -1;
                            m_sh2tm2 = nMinute;
                        }
                        if (shift3Time != -1)
                        {
                            m_sh3time += nMinute - shift3Time;
                            shift3Time = -1;
                            m_sh3tm2 = nMinute;
                        }
                        if (shift4Time != -1)
                        {
                            m_sh4time += nMinute - shift4Time;
                            shift4Time = -1;
                            m_sh4tm2 = nMinute;
                        }
                        if (shift5Time != -1)
                        {
                            m_sh5time += nMinute - shift5Time;
                            shift5Time = -1;
                            m_sh5tm2 = nMinute;
                        }
                        break;
                    // Closing an exception interval restarts open segments under the same
                    // conditions as the end of a fixed break.
                    case (ushort)DXPTimeEvent.DXP_EXCEPT1_OUT:
                    case (ushort)DXPTimeEvent.DXP_EXCEPT2_OUT:
                        if (nEvent == (ushort)DXPTimeEvent.DXP_EXCEPT1_OUT)
                        {
                            fExceptMove = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_EXCEPT2_OUT)
                        {
                            fExceptOut = 0;
                        }
                        if (fWork == 1 && fExcept1 == 0 && fExcept2 == 0 && fExcept3 == 0 && fExcept4 == 0 && fExcept5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0)
                        {
                            if (fShift1 == 1)
                            {
                                if (shift1Time == -1)
                                {
                                    shift1Time = nMinute;
                                }
                                if (m_sh1tm1 == -1)
                                {
                                    m_sh1tm1 = nMinute;
                                }
                            }
                            if (fShift2 == 1)
                            {
                                if (shift2Time == -1)
                                {
                                    shift2Time = nMinute;
                                }
                                if (m_sh2tm1 == -1)
                                {
                                    m_sh2tm1 = nMinute;
                                }
                            }
                            if (fShift3 == 1)
                            {
                                if (shift3Time == -1)
                                {
                                    shift3Time = nMinute;
                                }
                                if (m_sh3tm1 == -1)
                                {
                                    m_sh3tm1 = nMinute;
                                }
                            }
                            if (fShift4 == 1)
                            {
                                if (shift4Time == -1)
                                {
                                    shift4Time = nMinute;
                                }
                                if (m_sh4tm1 == -1)
                                {
                                    m_sh4tm1 = nMinute;
                                }
                            }
                            if (fShift5 == 1)
                            {
                                if (shift5Time == -1)
                                {
                                    shift5Time = nMinute;
                                }
                                if (m_sh5tm1 == -1)
                                {
                                    m_sh5tm1 = nMinute;
                                }
                            }
                        }
                        break;
                    // Punches and the shift's range markers carry no meaning in this walk; only
                    // the markers decide counted time. Event codes not listed fall through the
                    // switch and are ignored as well.
                    case (ushort)DXPTimeEvent.DXP_ENTER:
                    case (ushort)DXPTimeEvent.DXP_LEAVE:
                    case (ushort)DXPTimeEvent.DXP_OUT_RTN:
                    case (ushort)DXPTimeEvent.DXP_MOVE_RTN:
                    case (ushort)DXPTimeEvent.DXP_MOVE_OUT:
                    case (ushort)DXPTimeEvent.DXP_RANGE_IN:
                    case (ushort)DXPTimeEvent.DXP_RANGE_OUT:
                        break;
                }
            }
        }

        /// <summary>
        /// InsertShiftTimeEvent
        /// </summary>
        /// <param name="sf">sf</param>
        /// <param name="eType1">eType1</param>
        /// <param name="eType2">eType2</param>
        /// <param name="inTime">inTime</param>
        /// <param name="outTime">outTime</param>
        private void InsertShiftTimeEvent(ShiftDetail sf, ushort eType1, ushort eType2, int inTime, int outTime)
        {
            // Type 1 uses fixed Time1..Time2. Type 2 follows the actual in..out. Type 3 starts
            // Time1 after in and lasts Time2; for example, in 540, Time1 60 and Time2 120 give
            // 600..720. Type 0 adds no window.
            if (sf.Work == 0 || sf.Type == 0) return;
            if (sf.Type == 1)
            {
                // All window markers go after equal-time events. A segment starting exactly at in
                // therefore opens after SHIFT_IN has set fWork.
                InsertNextTimeEvent(eType1, (ushort)sf.Time1);
                InsertNextTimeEvent(eType2, (ushort)sf.Time2);
            }
            else if (sf.Type == 2)
            {
                // Type 2's window equals the day's in and out, so the segment counts the whole
                // shift minus breaks and exception intervals.
                InsertNextTimeEvent(eType1, (ushort)inTime);
                InsertNextTimeEvent(eType2, (ushort)outTime);
            }
            else if (sf.Type == 3)
            {
                InsertNextTimeEvent(eType1, (ushort)(inTime + sf.Time1));
                InsertNextTimeEvent(eType2, (ushort)(inTime + sf.Time1 + sf.Time2));
            }
        }

        /// <summary>
        /// CalculateMultiRangeShiftTime
        /// </summary>
        private void CalculateMultiRangeShiftTime()
        {
            // Each segment is worked out separately within its own range. Its temporary markers
            // are removed afterwards so the next segment starts from a clean list.
            if (m_shiftData.SF1.Work != 0 && m_shiftData.SF1.Type != 0)
            {
                // Passing the fields by ref stores the segment's own in and out in m_sh1tm1 and
                // m_sh1tm2, which CalculateWorkTime later passes to ShiftTimeToWorkTime.
                CalculateShiftRangeInOutTime(m_shiftData.SF1, ref m_sh1tm1, ref m_sh1tm2);
                // The segment's time is assigned, not added, so each segment is evaluated exactly
                // once per day.
                m_sh1time = CalculateShiftRangeShiftTime(m_shiftData.SF1, m_sh1tm1, m_sh1tm2);
                RemoveMultiRangeTimeEvent();
            }
            if (m_shiftData.SF2.Work != 0 && m_shiftData.SF2.Type != 0)
            {
                CalculateShiftRangeInOutTime(m_shiftData.SF2, ref m_sh2tm1, ref m_sh2tm2);
                m_sh2time = CalculateShiftRangeShiftTime(m_shiftData.SF2, m_sh2tm1, m_sh2tm2);
                RemoveMultiRangeTimeEvent();
            }
            if (m_shiftData.SF3.Work != 0 && m_shiftData.SF3.Type != 0)
            {
                CalculateShiftRangeInOutTime(m_shiftData.SF3, ref m_sh3tm1, ref m_sh3tm2);
                m_sh3time = CalculateShiftRangeShiftTime(m_shiftData.SF3, m_sh3tm1, m_sh3tm2);
                RemoveMultiRangeTimeEvent();
            }
            if (m_shiftData.SF4.Work != 0 && m_shiftData.SF4.Type != 0)
            {
                CalculateShiftRangeInOutTime(m_shiftData.SF4, ref m_sh4tm1, ref m_sh4tm2);
                m_sh4time = CalculateShiftRangeShiftTime(m_shiftData.SF4, m_sh4tm1, m_sh4tm2);
                RemoveMultiRangeTimeEvent();
            }
            if (m_shiftData.SF5.Work != 0 && m_shiftData.SF5.Type != 0)
            {
                CalculateShiftRangeInOutTime(m_shiftData.SF5, ref m_sh5tm1, ref m_sh5tm2);
                m_sh5time = CalculateShiftRangeShiftTime(m_shiftData.SF5, m_sh5tm1, m_sh5tm2);
                RemoveMultiRangeTimeEvent();
            }
        }

        /// <summary>
        /// CalculateShiftRangeInOutTime
        /// </summary>
        /// <param name="sf">sf</param>
        /// <param name="inTime">inTime</param>
        /// <param name="outTime">outTime</param>
        private void CalculateShiftRangeInOutTime(ShiftDetail sf, ref int inTime, ref int outTime)
        {
            // Both bounds start at -1 and are filled only by events inside this segment's range.
            inTime = outTime = -1;
            int tm1 = 0;
            int tm2 = 0;
            // Range 0 uses the whole shift window, and 1-4 use the sub-ranges. Other values leave
            // 0..0, so no punches are counted.
            if (sf.Range == 0)
            {
                tm1 = m_shiftData.RangeTime1;
                tm2 = m_shiftData.RangeTime2;
            }
            else if (sf.Range == 1)
            {
                tm1 = m_shiftData.Range1TM1;
                tm2 = m_shiftData.Range1TM2;
            }
            else if (sf.Range == 2)
            {
                tm1 = m_shiftData.Range2TM1;
                tm2 = m_shiftData.Range2TM2;
            }
            else if (sf.Range == 3)
            {
                tm1 = m_shiftData.Range3TM1;
                tm2 = m_shiftData.Range3TM2;
            }
            else if (sf.Range == 4)
            {
                tm1 = m_shiftData.Range4TM1;
                tm2 = m_shiftData.Range4TM2;
            }
            // RANGE1_IN goes before events at the same minute and RANGE1_OUT after them, so
            // punches on either edge of the range count.
            InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_RANGE1_IN, (ushort)tm1);
            InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_RANGE1_OUT, (ushort)tm2);
            // fWork turns on at LAST_OUT, as in CalculateInOutTime. fRange follows the RANGE1
            // markers.
            int fWork = 0;
            int fRange = 0;
            /*
            0000-1439分钟：补卡时间(补卡进/补卡外)
            1440-2879分钟：第一个上班日记录(最早刷卡/最后外出)
            2880-4319分钟：第二个上班日记录(最早刷卡/最后外出)
            */
            ushort nEvent;
            ushort nMinute;
            foreach (int evt in m_lstEvent)
            {
                nEvent = (ushort)Common.HIWORD(evt);
                nMinute = (ushort)Common.LOWORD(evt);
                switch (nEvent)
                {
                    case (ushort)DXPTimeEvent.DXP_LAST_OUT:
                        fWork = 1;
                        break;
                    case (ushort)DXPTimeEvent.DXP_RANGE1_IN:
                        fRange = 1;
                        break;
                    case (ushort)DXPTimeEvent.DXP_RANGE1_OUT:
                        fRange = 0;
                        break;
                    // SHIFT_IN/OUT from the whole-day result also count as in/out inside this
                    // range. This lets auto-adjusted times apply.
                    case (ushort)DXPTimeEvent.DXP_SHIFT_IN:
                        if (fWork != 0 && fRange == 1)
                        {
                            if (inTime == -1)
                            {
                                inTime = nMinute;
                            }
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_SHIFT_OUT:
                        if (fWork != 0 && fRange == 1)
                        {
                            outTime = nMinute;
                        }
                        break;
                    // Same in/out rules as in CalculateInOutTime, limited to this segment's range.
                    case (ushort)DXPTimeEvent.DXP_ENTER:
                    case (ushort)DXPTimeEvent.DXP_LEAVE:
                    case (ushort)DXPTimeEvent.DXP_MOVE_OUT:
                    case (ushort)DXPTimeEvent.DXP_MOVE_RTN:
                    case (ushort)DXPTimeEvent.DXP_OUT_RTN:
                        if (fWork != 0 && fRange == 1)
                        {
                            if (m_shiftData.InOutMode == 0)
                            {
                                if (inTime == -1)
                                {
                                    inTime = nMinute;
                                }
                                outTime = nMinute;
                            }
                            else
                            {
                                if (nEvent == (ushort)DXPTimeEvent.DXP_ENTER && inTime == -1)
                                {
                                    inTime = nMinute;
                                }
                                if (nEvent == (ushort)DXPTimeEvent.DXP_LEAVE)
                                {
                                    outTime = nMinute;
                                }
                            }
                        }
                        break;
                    // All other markers are ignored while the segment's in and out are chosen.
                    case (ushort)DXPTimeEvent.DXP_RANGE_IN:
                    case (ushort)DXPTimeEvent.DXP_RANGE_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX1_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX2_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX3_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX4_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX5_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX1_EXIT:
                    case (ushort)DXPTimeEvent.DXP_FIX2_EXIT:
                    case (ushort)DXPTimeEvent.DXP_FIX3_EXIT:
                    case (ushort)DXPTimeEvent.DXP_FIX4_EXIT:
                    case (ushort)DXPTimeEvent.DXP_FIX5_EXIT:
                    case (ushort)DXPTimeEvent.DXP_FIX1_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX2_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX3_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX4_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX5_OUT:
                    case (ushort)DXPTimeEvent.DXP_EXCEPT1_OUT:
                    case (ushort)DXPTimeEvent.DXP_EXCEPT2_OUT:
                    case (ushort)DXPTimeEvent.DXP_EXCEPT1_IN:
                    case (ushort)DXPTimeEvent.DXP_EXCEPT2_IN:
                    case (ushort)DXPTimeEvent.DXP_SHITF1_IN://时段属性（不计考勤、正常考勤）
                    case (ushort)DXPTimeEvent.DXP_SHITF1_OUT://时段属性（不计考勤、正常考勤）
                    case (ushort)DXPTimeEvent.DXP_SHITF2_IN:
                    case (ushort)DXPTimeEvent.DXP_SHITF2_OUT:
                    case (ushort)DXPTimeEvent.DXP_SHITF3_IN:
                    case (ushort)DXPTimeEvent.DXP_SHITF3_OUT:
                    case (ushort)DXPTimeEvent.DXP_SHITF4_IN:
                    case (ushort)DXPTimeEvent.DXP_SHITF4_OUT:
                    case (ushort)DXPTimeEvent.DXP_SHITF5_IN:
                    case (ushort)DXPTimeEvent.DXP_SHITF5_OUT:
                        break;
                }
            }
            // With AutoOut set, a missing out is filled from the segment's own end: the fixed end,
            // the range end, or in + Time1 + Time2, depending on Type.
            if (sf.AutoOut == 1 && inTime != -1 && outTime == -1)
            {
                if (sf.Type == 1)
                {
                    // Example: Type 1 with Time2 2520 and a missing out gives out 2520.
                    outTime = sf.Time2;
                }
                else if (sf.Type == 2)
                {
                    // For Type 2 the range end tm2 is used, since its window follows in and out
                    // instead of fixed times.
                    outTime = tm2;
                }
                else if (sf.Type == 3)
                {
                    outTime = inTime + sf.Time1 + sf.Time2;
                }
            }
            if (inTime != -1)
            {
                // Both range markers are inserted before ties, so they are seen ahead of window
                // markers at the same minute.
                InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_RANGE1_SHIFT_IN, (ushort)inTime);
            }
            if (outTime != -1)
            {
                InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_RANGE1_SHIFT_OUT, (ushort)outTime);
            }
            // A segment with no times marks the whole day absent unless IgnoreAbsent is set. Then
            // it returns without adding late or lack time.
            if (inTime == -1 && outTime == -1)
            {
                // With IgnoreAbsent set, the segment falls through with no in, no out and no
                // change to complete or state.
                if (m_shiftData.IgnoreAbsent == 0)
                {
                    m_workResult.workState = (int)WorkState.ABSENT;
                    return;
                }
            }
            else if (inTime != -1 && outTime != -1)
            {
                if (outTime > inTime)
                {
                    // Late and lack times add up over segments. Type 2 adds none. Type 3 adds only
                    // lack, measured against in + Time2.
                    if (sf.Type == 1)
                    {
                        // Example for Type 1: Time1 1980 with in 1995 adds 15 minutes of late, and
                        // Time2 2520 with out 2500 adds 20 minutes of lack. These add to the
                        // whole-day late and lack already set by CalculateInOutTime.
                        if (inTime > sf.Time1)
                        {
                            m_workResult.latetime += inTime - sf.Time1;
                        }
                        if (outTime < sf.Time2)
                        {
                            m_workResult.lacktime += sf.Time2 - outTime;
                        }
                    }
                    else if (sf.Type == 3)
                    {
                        // Example for Type 3: in 2000 with Time2 480 and out 2400 adds 2480 - 2400
                        // = 80 minutes of lack.
                        if (outTime < inTime + sf.Time2)
                        {
                            m_workResult.lacktime += inTime + sf.Time2 - outTime;
                        }
                    }
                }
                else
                {
                    // Out at or before in makes the day incomplete, and no late or lack time is
                    // added.
                    m_workResult.complete = 0;
                    return;
                }
            }
            else
            {
                // Only one of in and out is known, so the day is incomplete. Without both times,
                // CalculateShiftRangeShiftTime returns 0 for the segment.
                m_workResult.complete = 0;
            }
        }

        /// <summary>
        /// CalculateShiftRangeShiftTime
        /// </summary>
        /// <param name="sf">sf</param>
        /// <param name="inTime">inTime</param>
        /// <param name="outTime">outTime</param>
        /// <returns> shiftTime</returns>
        private int CalculateShiftRangeShiftTime(ShiftDetail sf, int inTime, int outTime)
        {
            // Returns 0 unless the segment has a positive in..out span.
            if (inTime == -1 || outTime == -1 || outTime - inTime <= 0)
            {
                return 0;
            }
            int shiftTime = 0;
            if (sf.Work != 0)
            {
                // Adds this segment's window markers using the segment's in and out, so a Type 2
                // window spans exactly in to out and a Type 3 window starts Time1 after in.
                InsertShiftTimeEvent(sf, (ushort)DXPTimeEvent.DXP_RANGE_SHIFT1_IN,
                    (ushort)DXPTimeEvent.DXP_RANGE_SHIFT1_OUT, inTime, outTime);
            }
            //时段计算结果
            int fWork = 0;
            // Walk state. fWork is on between the segment's own in and out, fRange while its
            // window is open, and fFix1-5 and fExceptMove/fExceptOut while a pause is open.
            // rangeStart is the start of the current run, or -1.
            int fRange = 0;
            int fFix1 = 0;
            int fFix2 = 0;
            int fFix3 = 0;
            int fFix4 = 0;
            int fFix5 = 0;
            int fExceptMove = 0;
            int fExceptOut = 0;
            int rangeStart = -1;
            /*
            0000-1439分钟：补卡时间(补卡进/补卡外)
            1440-2879分钟：第一个上班日记录(最早刷卡/最后外出)
            2880-4319分钟：第二个上班日记录(最早刷卡/最后外出)
            */
            ushort nEvent;
            ushort nMinute;
            // Example: in 1970, out 2530, Type 1 window 1980-2520 and break 2160-2220. The run
            // starts at 1980, stops at 2160 (180), restarts at 2220 and stops at 2520 (300),
            // giving 480.
            foreach (int evt in m_lstEvent)
            {
                nEvent = (ushort)Common.HIWORD(evt);
                nMinute = (ushort)Common.LOWORD(evt);
                switch (nEvent)
                {
                    // Time runs only when the segment's own in..out and its window are both open,
                    // and no fixed break or exception interval is open. rangeStart == -1 keeps the
                    // first start of a run.
                    case (ushort)DXPTimeEvent.DXP_RANGE1_SHIFT_IN:
                        fWork = 1;
                        if (fWork == 1 && fFix1 == 0 && fFix2 == 0 && fFix3 == 0 && fFix4 == 0 && fFix5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0 && fRange == 1 && rangeStart == -1)
                        {
                            rangeStart = nMinute;
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_RANGE1_SHIFT_OUT:
                        fWork = 0;
                        if (rangeStart != -1)
                        {
                            shiftTime += nMinute - rangeStart;
                            rangeStart = -1;
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_RANGE_SHIFT1_IN:
                        fRange = 1;
                        if (fWork == 1 && fFix1 == 0 && fFix2 == 0 && fFix3 == 0 && fFix4 == 0 && fFix5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0 && fRange == 1 && rangeStart == -1)
                        {
                            rangeStart = nMinute;
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_RANGE_SHIFT1_OUT:
                        fRange = 0;
                        if (rangeStart != -1)
                        {
                            shiftTime += nMinute - rangeStart;
                            rangeStart = -1;
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_FIX1_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX2_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX3_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX4_OUT:
                    case (ushort)DXPTimeEvent.DXP_FIX5_OUT:
                    // Exception intervals pause the run exactly as fixed breaks do.
                    case (ushort)DXPTimeEvent.DXP_EXCEPT1_IN:
                    case (ushort)DXPTimeEvent.DXP_EXCEPT2_IN:
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX1_OUT)
                        {
                            fFix1 = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX2_OUT)
                        {
                            fFix2 = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX3_OUT)
                        {
                            fFix3 = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX4_OUT)
                        {
                            fFix4 = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX5_OUT)
                        {
                            fFix5 = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_EXCEPT1_IN)
                        {
                            fExceptMove = 1;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_EXCEPT2_IN)
                        {
                            fExceptOut = 1;
                        }
                        if (rangeStart != -1)
                        {
                            shiftTime += nMinute - rangeStart;
                            rangeStart = -1;
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_FIX1_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX2_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX3_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX4_IN:
                    case (ushort)DXPTimeEvent.DXP_FIX5_IN:
                    case (ushort)DXPTimeEvent.DXP_EXCEPT1_OUT:
                    case (ushort)DXPTimeEvent.DXP_EXCEPT2_OUT:
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX1_IN)
                        {
                            fFix1 = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX2_IN)
                        {
                            fFix2 = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX3_IN)
                        {
                            fFix3 = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX4_IN)
                        {
                            fFix4 = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_FIX5_IN)
                        {
                            fFix5 = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_EXCEPT1_OUT)
                        {
                            fExceptMove = 0;
                        }
                        if (nEvent == (ushort)DXPTimeEvent.DXP_EXCEPT2_OUT)
                        {
                            fExceptOut = 0;
                        }
                        if (fWork == 1 && fFix1 == 0 && fFix2 == 0 && fFix3 == 0 && fFix4 == 0 && fFix5 == 0 &&
                            fExceptMove == 0 && fExceptOut == 0 && fRange == 1 && rangeStart == -1)
                        {
                            rangeStart = nMinute;
                        }
                        break;
                    case (ushort)DXPTimeEvent.DXP_SHIFT_IN:
                    case (ushort)DXPTimeEvent.DXP_SHIFT_OUT:
                    case (ushort)DXPTimeEvent.DXP_LAST_OUT:
                    case (ushort)DXPTimeEvent.DXP_RANGE_IN:
                    case (ushort)DXPTimeEvent.DXP_RANGE_OUT:
                    case (ushort)DXPTimeEvent.DXP_SHITF1_IN://时段属性（不计考勤、正常考勤）
                    case (ushort)DXPTimeEvent.DXP_SHITF1_OUT://时段属性（不计考勤、正常考勤）
                    case (ushort)DXPTimeEvent.DXP_SHITF2_IN:
                    case (ushort)DXPTimeEvent.DXP_SHITF2_OUT:
                    case (ushort)DXPTimeEvent.DXP_SHITF3_IN:
                    case (ushort)DXPTimeEvent.DXP_SHITF3_OUT:
                    case (ushort)DXPTimeEvent.DXP_SHITF4_IN:
                    case (ushort)DXPTimeEvent.DXP_SHITF4_OUT:
                    case (ushort)DXPTimeEvent.DXP_SHITF5_IN:
                    case (ushort)DXPTimeEvent.DXP_SHITF5_OUT:
                    // Punches, whole-day markers and the other segments' window markers are
                    // ignored here.
                    case (ushort)DXPTimeEvent.DXP_ENTER:
                    case (ushort)DXPTimeEvent.DXP_LEAVE:
                    case (ushort)DXPTimeEvent.DXP_RANGE1_IN:
                    case (ushort)DXPTimeEvent.DXP_RANGE1_OUT:
                        break;
                }
            }
            return shiftTime;
        }

        /// <summary>
        /// ProcWorkTimeForModify
        /// </summary>
        /// <param name="pEI">EmployeeInfo</param>
        /// <param name="strDate">strDate</param>
        /// <param name="inTime">inTime</param>
        /// <param name="outTime">outTime</param>
        /// <returns>true or false</returns>
        public bool ProcWorkTimeForModify(EmployeeInfo pEI, string strDate, int inTime, int outTime)
        {
            bool ret = true;
            // Recomputes one day from hand-entered in/out. The result is marked modified and
            // always written, overriding any lock.
            m_employeeInfo = pEI;
            // No punches are loaded. The list holds only markers built from the given times and
            // the shift, so exception intervals from punches play no part and no exception records
            // are written.
            m_lstEvent.Clear();
            CodeName cn = SystemConfig.WorkTypeInfo.GetCodeName(m_employeeInfo.cWork);
            if (cn == null)
            {
                m_employeeInfo.cWork = "****";
                m_employeeInfo.nWork = "";
            }
            if (m_employeeInfo.cWork == "****")
            {
                ret = ProcessUndefinedWork(pEI, true);
                return ret;
            }
            // When the work code is found but has no ExInfo, m_workData becomes null, and the
            // rotation lines below need it.
            m_workData = (WorkData)cn.ExInfo;
            // Same rotation index as in ProcResultOneEmploye, but measured from strDate. Example:
            // BasicDay three days before strDate with SpinCount 4 gives step 3.
            int wcode_diff = Common.GetDiffDays(m_workData.BasicDay, strDate);
            wcode_diff %= m_workData.SpinCount;
            if (wcode_diff < 0)
                wcode_diff += m_workData.SpinCount;
            // The date is set before ResetWorkResult, which does not touch it.
            m_workResult.workDate = strDate;
            ResetWorkResult();
            SetTodayShiftCode(m_employeeInfo.uid, m_workData, wcode_diff);
            cn = SystemConfig.WorkShiftInfo.GetCodeName(m_workResult.cShift);
            // When the shift code is not in the shift table, nothing is written and the method
            // still returns true.
            if (cn != null)
            {
                m_workResult.nShift = cn.Name;
                m_shiftData = (ShiftData)cn.ExInfo;
                // Takes the place of CalculateInOutTime. The given times become in and out, and
                // the SHIFT markers are added from them.
                if (!SetInOutTimeForModify(inTime, outTime))
                {
                    return false;
                }
                InsertExceptTimeEvent();
                if (m_shiftData.MultiRange == 0)
                {
                    CalculateSingleRangeShiftTime();
                }
                else
                {
                    CalculateMultiRangeShiftTime();
                }
                CalculateWorkTime();
                CalulateWorkMoney(m_employeeInfo);
                // Setting fmodify protects this row from later automatic recomputation unless
                // fIgnore is passed.
                m_workResult.fmodify = 1;
                if (!WriteWorkResult(m_employeeInfo, m_workResult, true))
                {
                    return false;
                }
            }
            m_lstEvent.Clear();
            return ret;
        }

        /// <summary>
        /// RemoveMultiRangeTimeEvent
        /// </summary>
        private void RemoveMultiRangeTimeEvent()
        {
            int t;
            short nEvent;
            // Walks backwards so that RemoveAt does not skip entries.
            for (int j = m_lstEvent.Count - 1; j >= 0; j--)
            {
                t = m_lstEvent[j];
                nEvent = (short)Common.HIWORD(t);
                // Only the six per-segment marker kinds are removed. SHIFT, RANGE, FIX and EXCEPT
                // markers stay for the next segment.
                if (nEvent == (ushort)DXPTimeEvent.DXP_RANGE1_SHIFT_IN || nEvent == (ushort)DXPTimeEvent.DXP_RANGE1_SHIFT_OUT ||
                    nEvent == (ushort)DXPTimeEvent.DXP_RANGE1_IN || nEvent == (ushort)DXPTimeEvent.DXP_RANGE1_OUT ||
                    nEvent == (ushort)DXPTimeEvent.DXP_RANGE_SHIFT1_IN || nEvent == (ushort)DXPTimeEvent.DXP_RANGE_SHIFT1_OUT)
                {
                    m_lstEvent.RemoveAt(j);
                }
            }
        }

        /// <summary>
        /// 计算工作时间，并明细到六个分项中
        /// </summary>
        private void CalculateWorkTime()
        {
            //计算每个时段的工作时间
            m_sh1time = CompleteShiftTime(m_shiftData.SF1, m_sh1time);
            // Order of this method: each segment is rounded and limited first, then spread into
            // categories, and then each category total is adjusted. Each step reads the output of
            // the step before it.
            m_sh2time = CompleteShiftTime(m_shiftData.SF2, m_sh2time);
            m_sh3time = CompleteShiftTime(m_shiftData.SF3, m_sh3time);
            m_sh4time = CompleteShiftTime(m_shiftData.SF4, m_sh4time);
            m_sh5time = CompleteShiftTime(m_shiftData.SF5, m_sh5time);
            //累加每个时段的工作时间到某个分项
            ShiftTimeToWorkTime(m_shiftData.SF1, m_sh1tm1, m_sh1tm2, m_sh1time);
            // Categories are accumulated with +=, which relies on ResetWorkResult having zeroed
            // them for the day.
            ShiftTimeToWorkTime(m_shiftData.SF2, m_sh2tm1, m_sh2tm2, m_sh2time);
            ShiftTimeToWorkTime(m_shiftData.SF3, m_sh3tm1, m_sh3tm2, m_sh3time);
            ShiftTimeToWorkTime(m_shiftData.SF4, m_sh4tm1, m_sh4tm2, m_sh4time);
            ShiftTimeToWorkTime(m_shiftData.SF5, m_sh5tm1, m_sh5tm2, m_sh5time);
            //本考勤日工作时间的调整
            m_workResult.wttime[0] = CompleteWorkTime(m_workData.WT1, m_workResult.wttime[0]);
            // Category adjustments use the work type's WT1-WT6, not the shift's settings.
            m_workResult.wttime[1] = CompleteWorkTime(m_workData.WT2, m_workResult.wttime[1]);
            m_workResult.wttime[2] = CompleteWorkTime(m_workData.WT3, m_workResult.wttime[2]);
            m_workResult.wttime[3] = CompleteWorkTime(m_workData.WT4, m_workResult.wttime[3]);
            m_workResult.wttime[4] = CompleteWorkTime(m_workData.WT5, m_workResult.wttime[4]);
            m_workResult.wttime[5] = CompleteWorkTime(m_workData.WT6, m_workResult.wttime[5]);
        }

        /// <summary>
        /// 对上班时间进行本时段的修正
        /// <param name="sf">ShiftDetail</param>
        /// <param name="shTime">工作时间</param>
        /// <returns>int</returns>
        /// </summary>
        private int CompleteShiftTime(ShiftDetail sf, int shTime)
        {
            int nShiftTime;
            //时间单位的调整
            if (sf.Unit == 1)
            {          //10分钟(舍去)
                // Rounding examples: Unit 2 turns 47 into 52 and then 50. Unit 8 adds 7, so 22
                // becomes 15 and 23 becomes 30. Unit 4 adds 15, so 44 becomes 30 and 45 becomes
                // 60.
                nShiftTime = shTime / 10 * 10;
            }
            else if (sf.Unit == 2)
            {     //10分钟(四舍五入)
                nShiftTime = shTime + 5;
                nShiftTime = nShiftTime / 10 * 10;
            }
            else if (sf.Unit == 3)
            {     //30分钟(舍去)
                nShiftTime = shTime / 30 * 30;
            }
            else if (sf.Unit == 4)
            {     //30分钟(四舍五入)
                nShiftTime = shTime + 15;
                nShiftTime = nShiftTime / 30 * 30;
            }
            else if (sf.Unit == 5)
            {     //60分钟(舍去)
                nShiftTime = shTime / 60 * 60;
            }
            else if (sf.Unit == 6)
            {     //60分钟(四舍五入)
                nShiftTime = shTime + 30;
                nShiftTime = nShiftTime / 60 * 60;
            }
            else if (sf.Unit == 7)
            {     //15分钟(舍去)
                nShiftTime = shTime / 15 * 15;
            }
            else if (sf.Unit == 8)
            {     //15分钟(四舍五入)
                nShiftTime = shTime + 7;
                nShiftTime = nShiftTime / 15 * 15;
            }
            else
            {         //1分钟
                nShiftTime = shTime;
            }
            //最基本的判定
            if (nShiftTime < sf.Min)
            {
                // After rounding, a total below Min drops to 0 (not to Min), and one above Max is
                // capped at Max.
                nShiftTime = 0;
            }
            if (nShiftTime > sf.Max)
            {
                nShiftTime = sf.Max;
            }
            //比率
            nShiftTime = (int)(nShiftTime * (sf.Rate / 100.0));
            // Rate is a percentage, and the product is truncated. Example: Rate 150 on 45 minutes
            // gives 67.
            return nShiftTime;
        }

        /// <summary>
        /// 将单个上班时间计算到六个明细当中
        /// </summary>
        /// <param name="sf">ShiftDetail</param>
        /// <param name="shIn">shIn</param>
        /// <param name="shOut">shOut</param>
        /// <param name="shTime">shTime</param>
        private void ShiftTimeToWorkTime(ShiftDetail sf, int shIn, int shOut, int shTime)
        {
            int nLate;
            int nLack;
            // sf.Work names the category 1-6 that this segment adds to. 0 or other values add
            // nothing. For each category the earliest in, the latest out and the summed minutes
            // are kept.
            switch (sf.Work)
            {
                case 1:
                    if (m_workResult.wtin[0] == -1)
                    {
                        m_workResult.wtin[0] = shIn;
                    }
                    else
                    {
                        // shIn can be -1 for a segment that never started. Math.Min then stores -1
                        // even when another segment has a real time.
                        m_workResult.wtin[0] = Math.Min(m_workResult.wtin[0], shIn);
                    }
                    if (m_workResult.wtout[0] == -1)
                    {
                        m_workResult.wtout[0] = shOut;
                    }
                    else
                    {
                        m_workResult.wtout[0] = Math.Max(m_workResult.wtout[0], shOut);
                    }
                    // Segment minutes are added into the category even when the segment never
                    // started, since shTime is then 0.
                    m_workResult.wttime[0] += shTime;
                    // Late and lack per category are computed only for fixed-time segments (Type
                    // 1).
                    if (sf.Type == 1)
                    {
                        if (shIn != -1)
                        {
                            // Example: Time1 1980 with shIn 1995 adds 15 minutes of late.
                            nLate = shIn - sf.Time1;
                            if (nLate > 0)
                            {
                                m_workResult.wtlate[0] += nLate;
                            }
                        }
                        if (shOut != -1)
                        {
                            // Example: Time2 2520 with shOut 2500 adds 20 minutes of lack.
                            nLack = sf.Time2 - shOut;
                            if (nLack > 0)
                            {
                                m_workResult.wtlack[0] += nLack;
                            }
                        }
                    }
                    break;
                // Cases 2-6 repeat case 1 for array slots 1-5.
                case 2:
                    if (m_workResult.wtin[1] == -1)
                    {
                        m_workResult.wtin[1] = shIn;
                    }
                    else
                    {
                        m_workResult.wtin[1] = Math.Min(m_workResult.wtin[1], shIn);
                    }
                    if (m_workResult.wtout[1] == -1)
                    {
                        m_workResult.wtout[1] = shOut;
                    }
                    else
                    {
                        m_workResult.wtout[1] = Math.Max(m_workResult.wtout[1], shOut);
                    }
                    m_workResult.wttime[1] += shTime;
                    if (sf.Type == 1)
                    {
                        if (shIn != -1)
                        {
                            nLate = shIn - sf.Time1;
                            if (nLate > 0)
                            {
                                m_workResult.wtlate[1] += nLate;
                            }
                        }
                        if (shOut != -1)
                        {
                            nLack = sf.Time2 - shOut;
                            if (nLack > 0)
                            {
                                m_workResult.wtlack[1] += nLack;
                            }
                        }
                    }
                    break;
                case 3:
                    if (m_workResult.wtin[2] == -1)
                    {
                        m_workResult.wtin[2] = shIn;
                    }
                    else
                    {
                        m_workResult.wtin[2] = Math.Min(m_workResult.wtin[2], shIn);
                    }
                    if (m_workResult.wtout[2] == -1)
                    {
                        m_workResult.wtout[2] = shOut;
                    }
                    else
                    {
                        m_workResult.wtout[2] = Math.Max(m_workResult.wtout[2], shOut);
                    }
                    m_workResult.wttime[2] += shTime;
                    if (sf.Type == 1)
                    {
                        if (shIn != -1)
                        {
                            nLate = shIn - sf.Time1;
                            if (nLate > 0)
                            {
                                m_workResult.wtlate[2] += nLate;
                            }
                        }
                        if (shOut != -1)
                        {
                            nLack = sf.Time2 - shOut;
                            if (nLack > 0)
                            {
                                m_workResult.wtlack[2] += nLack;
                            }
                        }
                    }
                    break;
                case 4:
                    if (m_workResult.wtin[3] == -1)
                    {
                        m_workResult.wtin[3] = shIn;
                    }
                    else
                    {
                        m_workResult.wtin[3] = Math.Min(m_workResult.wtin[3], shIn);
                    }
                    if (m_workResult.wtout[3] == -1)
                    {
                        m_workResult.wtout[3] = shOut;
                    }
                    else
                    {
                        m_workResult.wtout[3] = Math.Max(m_workResult.wtout[3], shOut);
                    }
                    m_workResult.wttime[3] += shTime;
                    if (sf.Type == 1)
                    {
                        if (shIn != -1)
                        {
                            nLate = shIn - sf.Time1;
                            if (nLate > 0)
                            {
                                m_workResult.wtlate[3] += nLate;
                            }
                        }
                        if (shOut != -1)
                        {
                            nLack = sf.Time2 - shOut;
                            if (nLack > 0)
                            {
                                m_workResult.wtlack[3] += nLack;
                            }
                        }
                    }
                    break;
                case 5:
                    if (m_workResult.wtin[4] == -1)
                    {
                        m_workResult.wtin[4] = shIn;
                    }
                    else
                    {
                        m_workResult.wtin[4] = Math.Min(m_workResult.wtin[4], shIn);
                    }
                    if (m_workResult.wtout[4] == -1)
                    {
                        m_workResult.wtout[4] = shOut;
                    }
                    else
                    {
                        m_workResult.wtout[4] = Math.Max(m_workResult.wtout[4], shOut);
                    }
                    m_workResult.wttime[4] += shTime;
                    if (sf.Type == 1)
                    {
                        if (shIn != -1)
                        {
                            nLate = shIn - sf.Time1;
                            if (nLate > 0)
                            {
                                m_workResult.wtlate[4] += nLate;
                            }
                        }
                        if (shOut != -1)
                        {
                            nLack = sf.Time2 - shOut;
                            if (nLack > 0)
                            {
                                m_workResult.wtlack[4] += nLack;
                            }
                        }
                    }
                    break;
                case 6:
                    if (m_workResult.wtin[5] == -1)
                    {
                        m_workResult.wtin[5] = shIn;
                    }
                    else
                    {
                        m_workResult.wtin[5] = Math.Min(m_workResult.wtin[5], shIn);
                    }
                    if (m_workResult.wtout[5] == -1)
                    {
                        m_workResult.wtout[5] = shOut;
                    }
                    else
                    {
                        m_workResult.wtout[5] = Math.Max(m_workResult.wtout[5], shOut);
                    }
                    m_workResult.wttime[5] += shTime;
                    if (sf.Type == 1)
                    {
                        if (shIn != -1)
                        {
                            nLate = shIn - sf.Time1;
                            if (nLate > 0)
                            {
                                m_workResult.wtlate[5] += nLate;
                            }
                        }
                        if (shOut != -1)
                        {
                            nLack = sf.Time2 - shOut;
                            if (nLack > 0)
                            {
                                m_workResult.wtlack[5] += nLack;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 考勤日工作时间的调整
        /// <param name="wd">WorkTimeDetail</param>
        /// <param name="wTime">wTime</param>
        /// <returns>int</returns>
        /// </summary>
        private int CompleteWorkTime(WorkTimeDetail wd, int wTime)
        {
            // Uses the same rounding units as CompleteShiftTime.
            int nWorkTime;
            //时间单位的调整
            if (wd.Unit == 1)
            {          //10分钟(舍去)
                nWorkTime = wTime / 10 * 10;
            }
            else if (wd.Unit == 2)
            {     //10分钟(四舍五入)
                nWorkTime = wTime + 5;
                nWorkTime = nWorkTime / 10 * 10;
            }
            else if (wd.Unit == 3)
            {     //30分钟(舍去)
                nWorkTime = wTime / 30 * 30;
            }
            else if (wd.Unit == 4)
            {     //30分钟(四舍五入)
                nWorkTime = wTime + 15;
                nWorkTime = nWorkTime / 30 * 30;
            }
            else if (wd.Unit == 5)
            {     //60分钟(舍去)
                nWorkTime = wTime / 60 * 60;
            }
            else if (wd.Unit == 6)
            {     //60分钟(四舍五入)
                nWorkTime = wTime + 30;
                nWorkTime = nWorkTime / 60 * 60;
            }
            else if (wd.Unit == 7)
            {     //15分钟(舍去)
                nWorkTime = wTime / 15 * 15;
            }
            else if (wd.Unit == 8)
            {     //15分钟(四舍五入)
                nWorkTime = wTime + 7;
                nWorkTime = nWorkTime / 15 * 15;
            }
            else
            {         //1分钟
                nWorkTime = wTime;
            }
            //最基本的判定
            if (nWorkTime >= wd.AddCondi)
            {
                // The conditions test the rounded minutes, and the delete test sees the value
                // after the addition. Example: AddCondi 480 and AddTime 30 turn 500 into 530;
                // DelCondi 520 and DelTime 60 then also apply, giving 470.
                nWorkTime += wd.AddTime;
            }
            if (nWorkTime >= wd.DelCondi)
            {
                nWorkTime -= wd.DelTime;
            }
            if (nWorkTime < 0)
                nWorkTime = 0;
            if (nWorkTime < wd.Min)
            {
                nWorkTime = 0;
            }
            if (nWorkTime > wd.Max)
            {
                nWorkTime = wd.Max;
            }
            //比率
            nWorkTime = (int)(nWorkTime * (wd.Rate / 100.0));
            // Rate is a percentage, and the product is truncated toward zero.
            return nWorkTime;
        }

        /// <summary>
        ///ResetWorkSummary
        /// </summary>
        private void ResetWorkSummary()
        {
            // The period placeholders are overwritten by CalculateWorkSummary, which also replaces
            // m_workSummary with a new object.
            m_workSummary.sumDate= "00000000";
            m_workSummary.period1 = "00000000";
            m_workSummary.period2 = "00000000";
            m_workSummary.latetime = 0;
            m_workSummary.lacktime = 0;
            m_workSummary.st1late = m_workSummary.st1lack = m_workSummary.st1time = 0;
            m_workSummary.st2late = m_workSummary.st2lack = m_workSummary.st2time = 0;
            m_workSummary.st3late = m_workSummary.st3lack = m_workSummary.st3time = 0;
            m_workSummary.st4late = m_workSummary.st4lack = m_workSummary.st4time = 0;
            m_workSummary.st5late = m_workSummary.st5lack = m_workSummary.st5time = 0;
            m_workSummary.st6late = m_workSummary.st6lack = m_workSummary.st6time = 0;
            m_workSummary.paymoney = 0;
            m_workSummary.fmodify = 0;
            m_workSummary.remark = "";
        }

        /// <summary>
        /// 计算工资金额
        /// </summary>
        private void CalulateWorkMoney(EmployeeInfo pei)
        {
            // No pay when the money code is unknown or "****"; paymoney keeps the 0 set by
            // ResetWorkResult.
            CodeName cn = SystemConfig.WorkMoneyInfo.GetCodeName(pei.cMoney);
            if (cn == null || pei.cMoney == "****")
                return;
            long timeUnit;
            // The pay settings are attached to the pay code entry's ExInfo.
            MoneyInfo mi = (MoneyInfo)cn.ExInfo;
            // PayUnit picks the billing block in minutes: 1 is 30, 2 is 15, 3 is 10, 4 is 1, and
            // anything else is 60.
            if (mi.PayUnit == 1)
                timeUnit = 30;
            else if (mi.PayUnit == 2)
                timeUnit = 15;
            else if (mi.PayUnit == 3)
                timeUnit = 10;
            else if (mi.PayUnit == 4)
                timeUnit = 1;
            else timeUnit = 60;
            m_workResult.paymoney = 0;
            // The division is done on integers before multiplying, so partial blocks are not paid.
            // For example, 95 min with 30-min blocks and rate 20 pays 3 * 20 = 60.
            m_workResult.paymoney += m_workResult.wttime[0] / timeUnit * mi.WT1;
            m_workResult.paymoney += m_workResult.wttime[1] / timeUnit * mi.WT2;
            m_workResult.paymoney += m_workResult.wttime[2] / timeUnit * mi.WT3;
            m_workResult.paymoney += m_workResult.wttime[3] / timeUnit * mi.WT4;
            m_workResult.paymoney += m_workResult.wttime[4] / timeUnit * mi.WT5;
            m_workResult.paymoney += m_workResult.wttime[5] / timeUnit * mi.WT6;
        }

        /// <summary>
        /// ArrangeTimeEvent
        /// </summary>
        private void ArrangeTimeEvent()
        {
            // Drops the first entry, which is expected to be the day's LAST_OUT marker kept at the
            // front.
            m_lstEvent.RemoveAt(0);
            int t, n;
            ushort nEvent;
            // Walks backwards so that RemoveAt and in-place updates do not disturb entries not yet
            // visited.
            int j0 = m_lstEvent.Count;
            for (int j = j0 - 1; j >= 0; j--)
            {
                t = m_lstEvent[j];
                nEvent = (ushort)Common.HIWORD(t);
                // The minute is read as a ushort held in an int, so the comparison below works on
                // 0-65535.
                n = (ushort)Common.LOWORD(t);
                // Events before the work date's midnight belong to the day just finished and are
                // discarded. Later punches move back one day into the next date's frame, for
                // example 2900 becomes 1460. All other markers are removed because they are
                // rebuilt for each day.
                if (n < 1440)
                {
                    m_lstEvent.RemoveAt(j);
                    continue;
                }
                if (nEvent == (ushort)DXPTimeEvent.DXP_ENTER || nEvent == (ushort)DXPTimeEvent.DXP_LEAVE ||
                    nEvent == (ushort)DXPTimeEvent.DXP_OUT_RTN || nEvent == (ushort)DXPTimeEvent.DXP_MOVE_RTN ||
                    nEvent == (ushort)DXPTimeEvent.DXP_MOVE_OUT)
                {
                    n -= 1440;
                    m_lstEvent[j] = Common.MAKELONG((ushort)n, nEvent);
                    continue;
                }
                // Non-punch markers at or after 1440 are removed as well.
                m_lstEvent.RemoveAt(j);
            }
        }

        /// <summary>
        /// SetInOutTimeForModify
        /// </summary>
        /// <param name="inTime">inTime</param>
        /// <param name="outTime">outTime</param>
        /// <returns>true or false</returns>
        private bool SetInOutTimeForModify(int inTime, int outTime)
        {
            // The hand-entered times replace the punches. Auto in/out, complete/absent and
            // late/lack follow the same rules as CalculateInOutTime, except that fixed breaks are
            // not subtracted from lateness or early leave.
            m_workResult.intime = inTime;
            m_workResult.outtime = outTime;
            bool fOneEvent = false;
            // Auto times apply when at least one of the two given times is present.
            if (m_workResult.intime != -1 || m_workResult.outtime != -1) {
                fOneEvent = true;
            }
            // Same auto in/out rule as in CalculateInOutTime: an earlier in and a later out are
            // kept.
            if (fOneEvent && m_shiftData.AutoInTime != -1)
            {
                if (m_workResult.intime == -1 || m_workResult.intime > m_shiftData.AutoInTime)
                {
                    m_workResult.intime = m_shiftData.AutoInTime;
                }
            }

            if (fOneEvent && m_shiftData.AutoOutTime != -1)
            {
                if (m_workResult.outtime == -1 || m_workResult.outtime < m_shiftData.AutoOutTime)
                {
                    m_workResult.outtime = m_shiftData.AutoOutTime;
                }
            }

            // A given time of -1 counts as missing here, exactly as an absent punch does.
            if (m_workResult.intime != -1 && m_workResult.outtime != -1)
            {
                if (m_workResult.outtime > m_workResult.intime)
                {
                    m_workResult.complete = 1;
                    m_workResult.workState = (int)WorkState.NORMAL;
                }
                else
                {
                    m_workResult.complete = 0;
                    m_workResult.workState = (int)WorkState.NONE;
                }
                if (m_shiftData.LateTime > -1 && m_workResult.intime > m_shiftData.LateTime)
                {
                    m_workResult.latetime = m_workResult.intime - m_shiftData.LateTime;
                }
                if (m_shiftData.LackTime > -1 && m_workResult.outtime < m_shiftData.LackTime)
                {
                    m_workResult.lacktime = m_shiftData.LackTime - m_workResult.outtime;
                }
            }
            else if (m_workResult.intime == -1 && m_workResult.outtime == -1)
            {
                m_workResult.complete = 1;
                if (m_shiftData.IgnoreAbsent == 0)
                {
                    m_workResult.workState = (int)WorkState.ABSENT;
                }
                else
                {
                    m_workResult.workState = (int)WorkState.NONE;
                }
            }
            else
            {
                m_workResult.complete = 0;
                m_workResult.workState = (int)WorkState.NONE;
            }
            // The list holds no punches and no LAST_OUT, so these markers, the fixed breaks and
            // the segment windows alone drive the walks that follow.
            if (m_workResult.intime != -1)
            {
                InsertPrevTimeEvent((ushort)DXPTimeEvent.DXP_SHIFT_IN, (ushort)m_workResult.intime);
            }
            if (m_workResult.outtime != -1)
            {
                InsertNextTimeEvent((ushort)DXPTimeEvent.DXP_SHIFT_OUT, (ushort)m_workResult.outtime);
            }
            return true;
        }
    }
}
