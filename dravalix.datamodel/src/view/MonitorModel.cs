using System.Runtime.InteropServices;

namespace dravalix.datamodel
{
    /// <summary>
    /// A terminal function (Terminal.FnWork, FnMeal, FnSchool): 1 when it is on.
    /// </summary>
    public enum OnOffMode
    {
        MODE_OFF = 0,
        MODE_ON = 1,
    }

    /// <summary>
    /// The authentication mode of a log (Pk_log_data_30.Mode, tEnter.L_Mode). The codes the log
    /// search reads from tEnter.L_Mode: in modes 1 to 5 (the same five on meal terminals are meals
    /// 1 to 5), face in 241 and out 242; the day modes carry their text number (TDS_AUTH_MODE_60 to
    /// _68). The modes with no code there follow their block in the order the list names them.
    /// </summary>
    public enum OffMode
    {
        MMP_AU_IN = 1,
        MMP_AU_PIN_IN = 2,
        MMP_AU_RF_IN = 3,
        MMP_AU_RF_FP_IN = 4,
        MMP_AU_PIN_OR_RF_IN = 5,

        MMP_AU_OUT = 6,
        MMP_AU_PIN_OUT = 7,
        MMP_AU_RF_OUT = 8,
        MMP_AU_RF_FP_OUT = 9,
        MMP_AU_PIN_OR_RF_OUT = 10,

        MMP_AU_FP_NO_MATCH = 11,
        MMP_AU_PIN_NO_MATCH = 12,
        MMP_AU_RF_NO_MATCH = 13,
        MMP_AU_RF_FP_NO_MATCH = 14,
        MMP_AU_FP_PIN_NO_MATCH = 15,
        MMP_AU_PIN_RF_NO_MATCH = 16,

        MMP_NO_DATA_IN = 17,
        MMP_NO_DATA_WGIN = 18,
        MMP_NO_DATA_OUT = 19,
        MMP_NO_DATA_WGOUT = 20,
        MMP_AP_PASS_RF_FP = 21,
        MMP_AP_PASS_RF_FP_EQUAL = 22,

        MMP_AU_WORKDAY_SUN = 60,
        MMP_AU_WORKDAY_MON = 61,
        MMP_AU_WORKDAY_TUE = 62,
        MMP_AU_WORKDAY_WED = 63,
        MMP_AU_WORKDAY_THU = 64,
        MMP_AU_WORKDAY_FRI = 65,
        MMP_AU_WORKDAY_SAT = 66,
        MMP_AU_WORKDAY_HOLIDAY = 67,
        MMP_AU_WORKDAY_HOLIDAY2 = 68,

        MMP_AU_FACE_IN = 241,
        MMP_AU_FACE_OUT = 242,

        MMP_AU_Meal_1 = 1,
        MMP_AU_Meal_2 = 2,
        MMP_AU_Meal_3 = 3,
        MMP_AU_Meal_4 = 4,
        MMP_AU_Meal_5 = 5,
    }

    /// <summary>
    /// The result of an authentication (Pk_log_data_30.Result, tEnter.L_Result). The results
    /// Common.GetAuthResultText and the log search name: 0 success, 1 to 6 and 9 the failures in
    /// the order of their texts (TDS_RESULT_2 to _7, _9), 32 soft anti-passback, 33 duress. The
    /// others have no code there and follow in the order the monitor list names them.
    /// </summary>
    public enum CertifyReturnCode
    {
        CR_SUCCESS = 0,
        CR_FAIL_NO_USER = 1,
        CR_FAIL_NO_REGISTED_DATA = 2,
        CR_FAIL_EXPIRY = 3,
        CR_FAIL_NO_ACCESS_PERMISSION = 4,
        CR_FAIL_DB_SERVER = 5,
        CR_FAIL_TIME_SCHEDULE_DENIED = 6,
        CR_FAIL_FUNC_CALL = 9,

        CR_FAIL_NO_CREDIT = 10,
        CR_MEAL_DISALLOWED_MEALCOUNT = 11,
        CR_MEAL_DISALLOWED_MEALTIME = 12,
        CR_MEAL_DISALLOWED_CALCFAIL = 13,
        CR_MEAL_DISALLOWED_MEALCOUNT_FOR_USER_ASSIGN = 14,
        CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED = 15,
        CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED_MEALCHANGE = 16,
        CR_MEAL_DISALLOWED_MEALTIME_AREADY_MEALED_CALCTIME = 17,
        CR_SUCCESS_FACE = 18,
        CR_FAIL_SCH_TIMESCHEDULE = 19,
        CR_FAIL_INTERLOCK = 20,

        CR_FAIL_ANTIPASSBACK = 32,
        CR_FAIL_DURESS = 33,
        CR_FAIL_OVER_COUNT_ZONE = 34,
        CR_FAIL_OVER_COUNT_USER = 35,
    }

    /// <summary>
    /// How a user was matched (Pk_log_data_30.MatchingType, tEnter.L_MatchingType). The codes the
    /// log search reads: card 0, finger 1, face 3, vein 8, iris 9, RFID 16, inside 240. The others
    /// have no code there and take the free numbers from 10.
    /// </summary>
    public enum MatchingType
    {
        CARD = 0,
        FINGER = 1,
        FACE = 3,
        VEIN = 8,
        IRIS = 9,
        PIN = 10,
        RADIAL = 11,
        MANUAL = 12,
        PALM = 13,
        FULL_CARD = 14,
        PEOPLE_COUNT = 15,
        RFID = 16,
        INSIDE = 240,
    }

    /// <summary>
    /// The reader a log came from (Pk_log_data_30.Device, tEnter.L_Device), as the log search reads
    /// it: 0 the terminal itself, 1 the outer reader, 2 to 9 the RS-485 sub-devices 0 to 7, from 10
    /// the Wiegand readers 1, 2 ...
    /// </summary>
    public enum MMP_IO_DEVICE_CODE
    {
        MMP_IO_AC_PORT_MAIN = 0,
        MMP_IO_AC_PORT_WIEGAND_EXT = 1,
        MMP_IO_AC_PORT_RS485_0 = 2,
        MMP_IO_AC_PORT_RS485_1,
        MMP_IO_AC_PORT_RS485_2,
        MMP_IO_AC_PORT_RS485_3,
        MMP_IO_AC_PORT_RS485_4,
        MMP_IO_AC_PORT_RS485_5,
        MMP_IO_AC_PORT_RS485_6,
        MMP_IO_AC_PORT_RS485_7,
        MMP_IO_AC_PORT_WIEGAND_EXT_0 = 10,
        MMP_IO_AC_PORT_WIEGAND_EXT_1,
        MMP_IO_AC_PORT_WIEGAND_EXT_2,
        MMP_IO_AC_PORT_WIEGAND_EXT_3,
        MMP_IO_AC_PORT_WIEGAND_EXT_4,
        MMP_IO_AC_PORT_WIEGAND_EXT_5,
    }

    /// <summary>
    /// Display terminal kinds (Terminal.Type) beside the access kinds of TerminalType, numbered
    /// after its plain kinds.
    /// </summary>
    public enum EnumTerminalType
    {
        Television = 7,
        Digital_Signage = 8,
        Mobile_terminal = 9,
    }

    /// <summary>
    /// The terminal kind a NOTIFY_TERMINAL_STATE packet carries in the first byte of Param2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TERMINAL_TYPE
    {
        public byte Type;
    }
}
