/*
 * Models work shifts for a wizard. WorkSet holds a code, a name, a mode and up to five time slots,
 * each a two-element string array read as [start, end]; slot 1 always counts, and slots 2–5 count
 * only when their IsWorkTimeN flag is set. RangeTime1 and RangeTime2 convert times with
 * WorkUtil.ConvDHHMMtoMinute to find the earliest start and latest end over the counted slots.
 * WorkSetInfo keeps WorkSets unique by Code in one list and builds a default WorkData whose six
 * WT/ST detail pairs get fixed limits.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.socket;
using dravalix.common.work;

namespace dravalix.presentation.view.work.wizard
{
    /// <summary>
    /// 근무조(시간) 검색 & 등록
    /// </summary>
    public class WorkSet
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int AuthMode { get; set; }
        public bool IsWorkTime2 { get; set; }
        public bool IsWorkTime3 { get; set; }
        public bool IsWorkTime4 { get; set; }
        public bool IsWorkTime5 { get; set; }
        public string[] WorkTime1 { get; set; }
        public string[] WorkTime2 { get; set; }
        public string[] WorkTime3 { get; set; }
        public string[] WorkTime4 { get; set; }
        public string[] WorkTime5 { get; set; }

        /// <summary>
        /// Each slot array has length 2, so index 0 (start) and index 1 (end) always exist, but
        /// both stay null until the caller assigns them.
        /// </summary>
        public WorkSet()
        {
            WorkTime1 = new string[2];
            WorkTime2 = new string[2];
            WorkTime3 = new string[2];
            WorkTime4 = new string[2];
            WorkTime5 = new string[2];
        }

        /// <summary>
        /// Returns the earliest start as the original string, not as minutes. Comparison is strict,
        /// so on a tie the slot seen first is kept, and disabled slots are skipped even if they
        /// hold values. Example: if slot 1 converts to 480 and enabled slot 2 converts to 360, slot
        /// 2's start is returned.
        /// </summary>
        public string RangeTime1()
        {
            // The seed value is returned unchanged if no counted slot's start converts to fewer
            // minutes than it does.
            string start = "+23:55";
            WorkUtil wutil = new WorkUtil();
            // Slot 1 has no flag check, so WorkTime1[0] is always compared.
            if ( wutil.ConvDHHMMtoMinute(start)>wutil.ConvDHHMMtoMinute(WorkTime1[0])){
                start = WorkTime1[0];
            }
            if ( IsWorkTime2 && wutil.ConvDHHMMtoMinute(start)>wutil.ConvDHHMMtoMinute(WorkTime2[0])){
                start = WorkTime2[0];
            }
            if (IsWorkTime3 && wutil.ConvDHHMMtoMinute(start)>wutil.ConvDHHMMtoMinute(WorkTime3[0])){
                start = WorkTime3[0];
            }
            if (IsWorkTime4 && wutil.ConvDHHMMtoMinute(start)>wutil.ConvDHHMMtoMinute(WorkTime4[0])){
                start = WorkTime4[0];
            }
            if (IsWorkTime5 && wutil.ConvDHHMMtoMinute(start)>wutil.ConvDHHMMtoMinute(WorkTime5[0])){
                start = WorkTime5[0];
            }
            return start;
        }

        /// <summary>
        /// Mirrors RangeTime1 for the end times at index 1, keeping the largest converted value;
        /// ties keep the earlier slot.
        /// </summary>
        public string RangeTime2()
        {
            // The seed value is returned only when no counted slot's end converts to more minutes
            // than it does.
            string end = "-23:55";
            WorkUtil wutil = new WorkUtil();
            if ( wutil.ConvDHHMMtoMinute(end)<wutil.ConvDHHMMtoMinute(WorkTime1[1])){
                end = WorkTime1[1];
            }
            if (IsWorkTime2 && wutil.ConvDHHMMtoMinute(end) < wutil.ConvDHHMMtoMinute(WorkTime2[1]))
            {
                end = WorkTime2[1];
            }
            if ( IsWorkTime3 && wutil.ConvDHHMMtoMinute(end)<wutil.ConvDHHMMtoMinute(WorkTime3[1])){
                end = WorkTime3[1];
            }
            if ( IsWorkTime4 && wutil.ConvDHHMMtoMinute(end)<wutil.ConvDHHMMtoMinute(WorkTime4[1])){
                end = WorkTime4[1];
            }
            if ( IsWorkTime5 && wutil.ConvDHHMMtoMinute(end)<wutil.ConvDHHMMtoMinute(WorkTime5[1])){
                end = WorkTime5[1];
            }
            return end;
        }
    }

    /// <summary>
    /// Owns the shift list and a WorkData that starts with default values.
    /// </summary>
    public class WorkSetInfo
    {
        private List<WorkSet> m_member = new List<WorkSet>();

        public WorkData WD { set; get; }

        /// <summary>
        /// Adding a set whose Code already exists replaces the old entry and moves the code to the
        /// end of the list, so list order follows the time each code was last added, not its first
        /// insertion.
        /// </summary>
        public void Add(WorkSet ag)
        {
            if (Contains(ag.Code))
            {
                Remove(ag.Code);
                m_member.Add(ag);
            }
            else
            {
                m_member.Add(ag);
            }
        }

        /// <summary>
        /// The loop stops right after the first match, so it never advances a List enumerator after
        /// changing the list, which would throw InvalidOperationException. Only one entry per code
        /// is removed, and a code that is not found changes nothing.
        /// </summary>
        public void Remove(string code)
        {
            foreach (WorkSet ws in m_member)
            {
                if (ws.Code == code)
                {
                    m_member.Remove(ws);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the internal list itself, so a caller that adds or removes items changes this
        /// object's contents without going through Add's duplicate check.
        /// </summary>
        public List<WorkSet> Gets()
        {
            return m_member;
        }

        /// <summary>
        /// Linear scan using string ==, which compares by value and is case-sensitive; a null code
        /// matches only a set whose Code is null.
        /// </summary>
        public bool Contains(string code)
        {
            bool rtn = false;
            foreach (WorkSet ws in m_member)
            {
                if (ws.Code == code)
                {
                    rtn = true;
                    break;
                }
            }
            return rtn;
        }

        public int Count
        {
            get { return m_member.Count; }
        }

        /// <summary>
        /// Each of the six WT detail blocks starts with Rate 100, Min 0 and Max 5940, and each ST
        /// block starts with Min 0 and Max 59940; every other numeric field is zero.
        /// </summary>
        public WorkSetInfo()
        {
            WD = new WorkData();
            WD.BasicDay = "20070101";
            WD.SpinCount = 7;
            WD.HoliCode = "****";
            WD.HoliShift = "**";

            WD.WT1 = new WorkTimeDetail();
            WD.WT1.Unit = 0;
            WD.WT1.AddTime = 0;
            WD.WT1.AddCondi = 0;
            WD.WT1.DelTime = 0;
            WD.WT1.DelCondi = 0;
            WD.WT1.Min = 0;
            WD.WT1.Max = 5940;
            WD.WT1.Rate = 100;

            WD.ST1 = new SumTimeDetail();
            WD.ST1.AddTime = 0;
            WD.ST1.AddCondi = 0;
            WD.ST1.DelTime = 0;
            WD.ST1.DelCondi = 0;
            WD.ST1.Min = 0;
            WD.ST1.Max = 59940;
            WD.ST1.Trans = 0;

            WD.WT2 = new WorkTimeDetail();
            WD.WT2.Unit = 0;
            WD.WT2.AddTime = 0;
            WD.WT2.AddCondi = 0;
            WD.WT2.DelTime = 0;
            WD.WT2.DelCondi = 0;
            WD.WT2.Min = 0;
            WD.WT2.Max = 5940;
            WD.WT2.Rate = 100;

            WD.ST2 = new SumTimeDetail();
            WD.ST2.AddTime = 0;
            WD.ST2.AddCondi = 0;
            WD.ST2.DelTime = 0;
            WD.ST2.DelCondi = 0;
            WD.ST2.Min = 0;
            WD.ST2.Max = 59940;
            WD.ST2.Trans = 0;

            WD.WT3 = new WorkTimeDetail();
            WD.WT3.Unit = 0;
            WD.WT3.AddTime = 0;
            WD.WT3.AddCondi = 0;
            WD.WT3.DelTime = 0;
            WD.WT3.DelCondi = 0;
            WD.WT3.Min = 0;
            WD.WT3.Max = 5940;
            WD.WT3.Rate = 100;

            WD.ST3 = new SumTimeDetail();
            WD.ST3.AddTime = 0;
            WD.ST3.AddCondi = 0;
            WD.ST3.DelTime = 0;
            WD.ST3.DelCondi = 0;
            WD.ST3.Min = 0;
            WD.ST3.Max = 59940;
            WD.ST3.Trans = 0;

            WD.WT4 = new WorkTimeDetail();
            WD.WT4.Unit = 0;
            WD.WT4.AddTime = 0;
            WD.WT4.AddCondi = 0;
            WD.WT4.DelTime = 0;
            WD.WT4.DelCondi = 0;
            WD.WT4.Min = 0;
            WD.WT4.Max = 5940;
            WD.WT4.Rate = 100;

            WD.ST4 = new SumTimeDetail();
            WD.ST4.AddTime = 0;
            WD.ST4.AddCondi = 0;
            WD.ST4.DelTime = 0;
            WD.ST4.DelCondi = 0;
            WD.ST4.Min = 0;
            WD.ST4.Max = 59940;
            WD.ST4.Trans = 0;

            WD.WT5 = new WorkTimeDetail();
            WD.WT5.Unit = 0;
            WD.WT5.AddTime = 0;
            WD.WT5.AddCondi = 0;
            WD.WT5.DelTime = 0;
            WD.WT5.DelCondi = 0;
            WD.WT5.Min = 0;
            WD.WT5.Max = 5940;
            WD.WT5.Rate = 100;

            WD.ST5 = new SumTimeDetail();
            WD.ST5.AddTime = 0;
            WD.ST5.AddCondi = 0;
            WD.ST5.DelTime = 0;
            WD.ST5.DelCondi = 0;
            WD.ST5.Min = 0;
            WD.ST5.Max = 59940;
            WD.ST5.Trans = 0;

            WD.WT6 = new WorkTimeDetail();
            WD.WT6.Unit = 0;
            WD.WT6.AddTime = 0;
            WD.WT6.AddCondi = 0;
            WD.WT6.DelTime = 0;
            WD.WT6.DelCondi = 0;
            WD.WT6.Min = 0;
            WD.WT6.Max = 5940;
            WD.WT6.Rate = 100;

            WD.ST6 = new SumTimeDetail();
            WD.ST6.AddTime = 0;
            WD.ST6.AddCondi = 0;
            WD.ST6.DelTime = 0;
            WD.ST6.DelCondi = 0;
            WD.ST6.Min = 0;
            WD.ST6.Max = 59940;
            WD.ST6.Trans = 0;
        }
    }
}
