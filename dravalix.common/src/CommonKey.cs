using dravalix.datamodel;

namespace dravalix.common
{
    /// <summary>
    /// Text keys of the work wizard, given as MultiLanUnique ids (callers cast them). Term_PIM and
    /// Term_Dual have no MultiLanUnique member, so they take ids of their own.
    /// </summary>
    public enum CommonKey : long
    {
        Term_Code = (long)MultiLanUnique.TDS_CODE,
        Term_Name = (long)MultiLanUnique.TDS_NAME,
        Term_Worktime_Code = (long)MultiLanUnique.TDC_SHIFTCODE,
        Term_Worktime_Name = (long)MultiLanUnique.TDC_SHIFTNAME,
        Term_CommuteUserMode = (long)MultiLanUnique.TDS_ACCESS_MODE,
        Term_PIM = 199001,
        Term_Dual = 199002,
        RegistedCode = (long)MultiLanUnique.TDS_EXIST_CODE,
        InputName = (long)MultiLanUnique.TDS_INPUT_NAME,
        SelectNotItem = (long)MultiLanUnique.TDS_FAIL_NOSELECT,
        Term_Day = (long)MultiLanUnique.TDS_DAY,
        Term_BasisDay = (long)MultiLanUnique.TDC_STARTDATE,
        Term_SpecifiedDay = (long)MultiLanUnique.TDC_SPIN_COUNT,
        Term_Date = (long)MultiLanUnique.TDC_DATE,
        Term_Day_Week = (long)MultiLanUnique.TDS_DAYOFWEEK,
        Term_Specify = (long)MultiLanUnique.TDS_ASSIGNED_FIELD,
        Term_Input = (long)MultiLanUnique.TDS_INPUT,
        Term_Holiday = (long)MultiLanUnique.TDS_HOLIDAY,
    }
}
