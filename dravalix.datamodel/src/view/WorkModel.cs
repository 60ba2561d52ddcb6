namespace dravalix.datamodel
{
    /// <summary>
    /// How a column of a T&amp;A output list is shown (stDefContent.fOutput): hidden, shown, or
    /// shown and kept (the key column of the list).
    /// </summary>
    public enum eFORMAT
    {
        NONE = 0,
        BASE = 1,
        SELECT = 2,
    }

    /// <summary>
    /// The state of one day's work result (wWorkResult.L_WorkState).
    /// </summary>
    public enum WorkState
    {
        NONE = 0,
        NORMAL = 1,
        ABSENT = 2,
    }

    //考勤处理中的员工信息 (the codes and names written with each result row)
    public class EmployeeInfo
    {
        public int uid;
        public string name;
        public string unique;
        public string dInclude;
        public string dRetired;
        public string cOffice;
        public string nOffice;
        public string cPost;
        public string nPost;
        public string cStaff;
        public string nStaff;
        public string cWork;
        public string nWork;
        public string cMoney;
    }

    //节假日 (the MMdd days of one iHoliday code, comma separated)
    public class HolidayInfo
    {
        public int HoliCount;
        public string Holiday;
    }
}
