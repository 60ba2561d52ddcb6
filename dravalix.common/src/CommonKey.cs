using dravalix.datamodel;

namespace dravalix.common
{
    /// <summary>
    /// Text keys of the work wizard, given as MultiLanUnique ids (callers cast them). Term_PIM and
    /// Term_Dual have no MultiLanUnique member, so they take ids of their own.
    /// </summary>
    public enum CommonKey : long
    {
        Term_Code = MultiLanUnique.TDS_CODE,
        Term_Name = MultiLanUnique.TDS_NAME,
        Term_Worktime_Code = MultiLanUnique.TDC_SHIFTCODE,
        Term_Worktime_Name = MultiLanUnique.TDC_SHIFTNAME,
        Term_CommuteUserMode = MultiLanUnique.TDS_ACCESS_MODE,
        Term_PIM = 199001,
        Term_Dual = 199002,
        RegistedCode = MultiLanUnique.TDS_EXIST_CODE,
        InputName = MultiLanUnique.TDS_INPUT_NAME,
        SelectNotItem = MultiLanUnique.TDS_FAIL_NOSELECT,
        Term_Day = MultiLanUnique.TDS_DAY,
        Term_BasisDay = MultiLanUnique.TDC_STARTDATE,
        Term_SpecifiedDay = MultiLanUnique.TDC_SPIN_COUNT,
        Term_Date = MultiLanUnique.TDC_DATE,
        Term_Day_Week = MultiLanUnique.TDS_DAYOFWEEK,
        Term_Specify = MultiLanUnique.TDS_ASSIGNED_FIELD,
        Term_Input = MultiLanUnique.TDS_INPUT,
        Term_Holiday = MultiLanUnique.TDS_HOLIDAY,
    }
}
