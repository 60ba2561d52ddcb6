/*
 * Time and attendance data objects: shift definitions (ShiftData with five ShiftDetail groups),
 * work types (WorkData with six WorkTimeDetail and six SumTimeDetail blocks), per-day results,
 * exception records, special shifts, the summary period and the columns of result lists.
 * Constructors create the nested blocks and arrays, so a freshly built object never holds null
 * there, though the public setters can later store null. WorkData.Clone is the one deep copy: it
 * calls the internal Copy of each detail block, so a copied work type can be edited without
 * changing the original.
 */
namespace dravalix.datamodel
{
    // Time and attendance data. Times are minutes; a time of day after midnight of the next day
    // runs past 1440.

    //特别时段 (one of the five SFn groups of a shift)
    public class ShiftDetail
    {
        public int Work { get; set; }
        public int Type { get; set; }
        public int Time1 { get; set; }
        public int Time2 { get; set; }
        public int Range { get; set; }
        public int AutoOut { get; set; }
        public int Unit { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public int Rate { get; set; }
    }

    //班次 (ExInfo of a wWorkShift code)
    public class ShiftData
    {
        public int InOutMode { get; set; }
        public int RangeTime1 { get; set; }
        public int RangeTime2 { get; set; }
        public int IgnoreAbsent { get; set; }
        public int MultiRange { get; set; }
        public int LateTime { get; set; }
        public int LackTime { get; set; }
        public int AutoInTime { get; set; }
        public int AutoOutTime { get; set; }
        public int Range1TM1 { get; set; }
        public int Range1TM2 { get; set; }
        public int Range2TM1 { get; set; }
        public int Range2TM2 { get; set; }
        public int Range3TM1 { get; set; }
        public int Range3TM2 { get; set; }
        public int Range4TM1 { get; set; }
        public int Range4TM2 { get; set; }
        public int ExceptExit { get; set; }
        public int ExceptRtnMode { get; set; }
        public int ExceptOut { get; set; }
        public int ExceptInMode { get; set; }
        public int Except1TM1 { get; set; }
        public int Except1TM2 { get; set; }
        public int Except2TM1 { get; set; }
        public int Except2TM2 { get; set; }
        public int Except3TM1 { get; set; }
        public int Except3TM2 { get; set; }
        public int Except4TM1 { get; set; }
        public int Except4TM2 { get; set; }
        public int Except5TM1 { get; set; }
        public int Except5TM2 { get; set; }
        /// <summary>
        /// The five groups are separate properties, not an array, so code that walks them by number
        /// has to name SF1 to SF5 itself.
        /// </summary>
        public ShiftDetail SF1 { get; set; }
        public ShiftDetail SF2 { get; set; }
        public ShiftDetail SF3 { get; set; }
        public ShiftDetail SF4 { get; set; }
        public ShiftDetail SF5 { get; set; }

        /// <summary>
        /// Creating all five groups here lets callers set fields such as SF3.Rate on a new shift
        /// without a null check first.
        /// </summary>
        public ShiftData()
        {
            SF1 = new ShiftDetail();
            SF2 = new ShiftDetail();
            SF3 = new ShiftDetail();
            SF4 = new ShiftDetail();
            SF5 = new ShiftDetail();
        }
    }

    //工时分类 (WTn of a work type)
    public class WorkTimeDetail
    {
        public int Unit { get; set; }
        public int AddTime { get; set; }
        public int AddCondi { get; set; }
        public int DelTime { get; set; }
        public int DelCondi { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public int Rate { get; set; }

        /// <summary>
        /// MemberwiseClone is a full copy here because every member is an int, so the copy shares
        /// no mutable state with the source.
        /// </summary>
        internal WorkTimeDetail Copy()
        {
            return (WorkTimeDetail)MemberwiseClone();
        }
    }

    //合计分类 (STn of a work type)
    public class SumTimeDetail
    {
        public int AddTime { get; set; }
        public int AddCondi { get; set; }
        public int DelTime { get; set; }
        public int DelCondi { get; set; }
        public int Min { get; set; }
        public int Max { get; set; }
        public int Trans { get; set; }

        /// <summary>
        /// As with WorkTimeDetail, all members are ints, so the shallow clone already yields an
        /// independent block.
        /// </summary>
        internal SumTimeDetail Copy()
        {
            return (SumTimeDetail)MemberwiseClone();
        }
    }

    //工作类型 (ExInfo of a tWorkType code)
    public class WorkData
    {
        public string HoliCode { get; set; }
        public string HoliShift { get; set; }
        /// <summary>
        /// The rotation: SpinCount two-character shift codes counted from BasicDay (yyyyMMdd).
        /// </summary>
        public string BasicDay { get; set; }
        public int SpinCount { get; set; }
        public string ShiftCode { get; set; }
        public WorkTimeDetail WT1 { get; set; }
        public WorkTimeDetail WT2 { get; set; }
        public WorkTimeDetail WT3 { get; set; }
        public WorkTimeDetail WT4 { get; set; }
        public WorkTimeDetail WT5 { get; set; }
        public WorkTimeDetail WT6 { get; set; }
        public SumTimeDetail ST1 { get; set; }
        public SumTimeDetail ST2 { get; set; }
        public SumTimeDetail ST3 { get; set; }
        public SumTimeDetail ST4 { get; set; }
        public SumTimeDetail ST5 { get; set; }
        public SumTimeDetail ST6 { get; set; }

        /// <summary>
        /// All twelve blocks are created up front; Clone depends on this only loosely, since it
        /// also accepts null blocks.
        /// </summary>
        public WorkData()
        {
            WT1 = new WorkTimeDetail(); WT2 = new WorkTimeDetail(); WT3 = new WorkTimeDetail();
            WT4 = new WorkTimeDetail(); WT5 = new WorkTimeDetail(); WT6 = new WorkTimeDetail();
            ST1 = new SumTimeDetail(); ST2 = new SumTimeDetail(); ST3 = new SumTimeDetail();
            ST4 = new SumTimeDetail(); ST5 = new SumTimeDetail(); ST6 = new SumTimeDetail();
        }

        /// <summary>
        /// A copy whose twelve detail blocks are copies too.
        /// </summary>
        public WorkData Clone()
        {
            // MemberwiseClone copies the ints and the string references; sharing the strings does
            // no harm because strings are immutable. The twelve block references would still point
            // at the source's blocks, so the lines below give the clone its own copies; without
            // them, setting wd.WT1.Rate would change this object's WT1 too.
            WorkData wd = (WorkData)MemberwiseClone();
            wd.WT1 = Copy(WT1); wd.WT2 = Copy(WT2); wd.WT3 = Copy(WT3);
            wd.WT4 = Copy(WT4); wd.WT5 = Copy(WT5); wd.WT6 = Copy(WT6);
            wd.ST1 = Copy(ST1); wd.ST2 = Copy(ST2); wd.ST3 = Copy(ST3);
            wd.ST4 = Copy(ST4); wd.ST5 = Copy(ST5); wd.ST6 = Copy(ST6);
            return wd;
        }

        /// <summary>
        /// A block set to null through its public setter stays null in the clone instead of
        /// throwing on d.Copy().
        /// </summary>
        private static WorkTimeDetail Copy(WorkTimeDetail d)
        {
            return d == null ? null : d.Copy();
        }

        private static SumTimeDetail Copy(SumTimeDetail d)
        {
            return d == null ? null : d.Copy();
        }
    }

    //一天的考勤结果 (one wWorkResult row)
    public class WorkResult
    {
        public int uid { get; set; }
        public string name { get; set; }
        public string unique { get; set; }
        public string dInclude { get; set; }
        public string dRetired { get; set; }
        public string cOffice { get; set; }
        public string nOffice { get; set; }
        public string cPost { get; set; }
        public string nPost { get; set; }
        public string cStaff { get; set; }
        public string nStaff { get; set; }
        public string workDate { get; set; }
        public string cShift { get; set; }
        public string nShift { get; set; }
        /// <summary>
        /// In minutes, as the file's rule says: 08:30 is 510, and an exit at 01:30 of the next day
        /// is 1440 + 90 = 1530, so later times still compare larger.
        /// </summary>
        public int intime { get; set; }
        public int outtime { get; set; }
        /// <summary>
        /// Same minute scale as intime and outtime.
        /// </summary>
        public int latetime { get; set; }
        public int lacktime { get; set; }
        public int multiRange { get; set; }
        public int complete { get; set; }
        public int workState { get; set; }
        /// <summary>
        /// One slot per work time kind (WT1 to WT6).
        /// </summary>
        public int[] wtin { get; set; }
        public int[] wtout { get; set; }
        public int[] wtlate { get; set; }
        public int[] wtlack { get; set; }
        public int[] wttime { get; set; }
        public double paymoney { get; set; }
        public int fmodify { get; set; }
        public string remark { get; set; }

        /// <summary>
        /// Each per-kind array holds six slots, one for each WTn block of a work type, and starts
        /// at zero, so a new result reads 0 for every kind instead of failing on a null array.
        /// </summary>
        public WorkResult()
        {
            wtin = new int[6];
            wtout = new int[6];
            wtlate = new int[6];
            wtlack = new int[6];
            wttime = new int[6];
        }
    }

    //例外记录 (one wExceptRecord row)
    public class ExceptRecord
    {
        public int uid { get; set; }
        public string name { get; set; }
        public string unique { get; set; }
        public string dInclude { get; set; }
        public string dRetired { get; set; }
        public string cOffice { get; set; }
        public string nOffice { get; set; }
        public string cPost { get; set; }
        public string nPost { get; set; }
        public string cStaff { get; set; }
        public string nStaff { get; set; }
        public string workDate { get; set; }
        public string cShift { get; set; }
        public string nShift { get; set; }
        /// <summary>
        /// excepttm1, excepttm2 and excepttime use the file's minute scale, so a span past midnight
        /// keeps counting above 1440.
        /// </summary>
        public int excepttype { get; set; }
        public int excepttm1 { get; set; }
        public int excepttm2 { get; set; }
        public int excepttime { get; set; }
    }

    //特别班次 (one wSpecialShift row)
    public class SpecialShift
    {
        public int UID { get; set; }
        /// <summary>
        /// A string, as workDate is in WorkResult and ExceptRecord; the row pairs a user and a day
        /// with the shift code that applies on that day.
        /// </summary>
        public string WorkDate { get; set; }
        public string ShiftCode { get; set; }
    }

    /// <summary>
    /// How work summaries are cut (TimeAttendance.sumPeriodType).
    /// </summary>
    public enum SumPeriod
    {
        /// <summary>
        /// The values are explicit, so a stored sumPeriodType keeps its meaning even if members are
        /// reordered or added.
        /// </summary>
        Month = 0,
        Week = 1,
        Half = 2,
    }

    //输出列定义 (one column of a result list: its title, default place, width and visibility)
    public class stDefContent
    {
        public string strTitle { get; set; }
        /// <summary>
        /// A byte, so the default column position can only be 0 to 255.
        /// </summary>
        public byte nDefIndex { get; set; }
        public int nColSize { get; set; }
        /// <summary>
        /// An int rather than a bool, unlike bEditable below, so it can carry more than two states.
        /// </summary>
        public int fOutput { get; set; }
        public bool bEditable { get; set; }
    }
}
