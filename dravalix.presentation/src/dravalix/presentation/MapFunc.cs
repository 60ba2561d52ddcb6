/*
 * Converts numeric event-log codes into localized class and detail texts, and converts those texts
 * back into codes. GetMapEventString parses the raw alarm bytes into an Alarm_data record. It then
 * picks the class text and a numeric type from logClass, and the detail text from logDetail. A
 * final pass replaces the detail text for codes from 100 to 799 with a per-code language key.
 * GetMapEventCode goes the other way: it compares the given strings with the current-language
 * texts for five classes and their detail lists. Every lookup goes through MultiLanguage.GetText,
 * so results depend on the language loaded when the call is made.
 */
namespace dravalix.presentation
{
    /// <summary>
    /// Has no fields, so calls don't affect each other; each method works only from its arguments
    /// and the language lookup.
    /// </summary>
    public class MapFunc
    {
        /// <summary>
        /// Nothing to set up; an instance is only a handle for calling the two mapping methods.
        /// </summary>
        public MapFunc()
        {
        }

        /// <summary>
        /// Fills strClass and strDetail with display texts for the (logClass, logDetail) pair and
        /// returns a numeric type chosen by the class switch. strSource and srcLen are handed to
        /// the alarm parser, whose Qualifier field is read only for the four SYSTEM_* detail codes.
        /// Unmatched classes give an empty strClass and a return of 0. strDetail always gets some
        /// text, because the detail switch has a default branch.
        /// </summary>
        public int GetMapEventString(int logClass, int logDetail, ref string strClass, ref string strDetail, byte[] strSource, int srcLen)
        {
            // Stays 0 when logClass matches no case, or when class 4 comes with a detail code
            // outside its inner switch.
            int aTchType = 0;

            // Clears both outputs so nothing from the caller survives. strClass stays empty for an
            // unmatched logClass; strDetail is always overwritten below.
            strClass = strDetail = "";

            // Filled in place by the parser on the next line.
            dravalix.datamodel.Alarm_data data = new dravalix.datamodel.Alarm_data();

            // Parsing runs for every call, even though its result only matters in the SYSTEM_*
            // detail branch further down.
            dravalix.common.Common.ParsingACUAlarmString(strSource, srcLen, data);
            // Picks the class text and the return type. Classes 1 to 6 use fixed LANG_TYPE keys;
            // every other listed class builds its key from the class number.
            switch (logClass)
            {
                // System Alarm
                case 1:
                    strClass = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7502); //"System Alarm";
                    aTchType = 1;
                    break;
                // Report
                case 2:
                    strClass = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7503);  //"Report";
                    aTchType = 2;
                    break;
                // Error
                case 3:
                    strClass = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7504); //"Error";
                    aTchType = 3;
                    break;
                // Line Trouble
                case 4:
                    strClass = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7505);  //"Line Trouble";

                    // Only Line Trouble looks at logDetail to pick the type. Example: logDetail 41
                    // or 42 gives 5, 43, 44 or 48 gives 6, 39 gives 7, and any other value leaves
                    // 0.
                    switch (logDetail)
                    {
                        case 39:
                            aTchType = 7;
                            break;
                        case 41:
                            aTchType = 5;
                            break;
                        case 42:
                            aTchType = 5;
                            break;
                        case 43:
                            aTchType = 6;
                            break;
                        case 44:
                            aTchType = 6;
                            break;
                        case 48:
                            aTchType = 6;
                            break;
                    }
                    // Ends the class 4 case; a detail code not listed above keeps the initial type
                    // 0.
                    break;
                // Line Test
                case 5:
                    strClass = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7506);  //"Line Test";
                    // Line Test and Call Progress share type 8, as does the LOG_CLASS_ALARM case
                    // further down, so the return value alone can't tell these classes apart.
                    aTchType = 8;
                    break;
                // Call Progress
                case 6:
                    strClass = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7507);  //"Call Progress";
                    aTchType = 8;
                    break;
                // Alert
                case 100:
                    // The key is the fixed prefix plus the class number in decimal; for example,
                    // logClass 100 looks up "TDS_MCP040_ALARMCLASS_100". This case matches the
                    // literal 100 rather than an enum member.
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Alert";
                    aTchType = 4;
                    break;
                // Thermal Alarm
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_THERMAL_ALARM: //0110    //110
                    // From here on, each case matches a TDSLogEnum class constant and builds the
                    // language key from logClass the same way. Each case returns its own type
                    // number.
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Thermal Alarm";
                    aTchType = 5;
                    break;
                // Cross Connection
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_XCNT : //0120    //120
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Cross Connection";
                    aTchType = 6;
                    break;
                // Loop Around
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_LOOPAROUND  : //0130    //130
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Loop Around";
                    aTchType = 7;
                    break;
                // Alarm
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_ALARM         : //0140    //140
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Alarm";
                    aTchType = 8;
                    break;
                // NightAnswer
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_NIGHT_ANSWER  : //0150    //150
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Night Answer";
                    aTchType = 9;
                    break;
                // TriggerAlarm
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_TRIGGER       : //0200    //200
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Trigger Alarm";
                    aTchType = 10;
                    break;
                // Function Key
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_FUNCTION_KEY  : //0300    //300
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Function Key";
                    aTchType = 11;
                    break;
                // Conference
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_CONFERENCE    : //0320    //320
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Conference";
                    aTchType = 12;
                    break;
                // REC
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_REC           : //0330    //330
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"REC";
                    aTchType = 13;
                    break;
                // ACD
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_ACD           : //0350    //350
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"ACD";
                    aTchType = 14;
                    break;
                // NCD
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_NCD           : //0370    //370
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"NCD";
                    aTchType = 15;
                    break;
                // Listen
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_LISTEN        : //0380    //380
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Listen";
                    aTchType = 16;
                    break;
                // Monitor
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_MONITOR       : //0400    //400
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Monitor";
                    aTchType = 17;
                    break;
                // Mobile Phone
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_MOBILEPHONE   : //0411    //411
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"Mobile Phone";
                    aTchType = 18;
                    break;
                // TEL1420
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_K1420         : //0421    //421
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"1420";
                    aTchType = 19;
                    break;
                // PARALLEL
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_PARALLEL      : //0501    //501
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"PARALLEL";
                    aTchType = 20;
                    break;
                // TIMER
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_TIMER         : //0520    //520
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"TIMER";
                    aTchType = 21;
                    break;
                // COUNTER
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_COUNT         : //0531    //531
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"COUNTER";
                    aTchType = 22;
                    break;
                // K1420
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_TIE           : //0551    //551
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"K1420";
                    aTchType = 23;
                    break;
                // STAMP
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_STAMP         : //0570    //570
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"STAMP";
                    aTchType = 24;
                    break;
                // GROUPHUNT
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_GROUP         : //0601    //601
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"GROUPHUNT";
                    aTchType = 25;
                    break;
                // EXTFUNC
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_EXTFUNC       : //0621    //621
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"EXTFUNC";
                    aTchType = 26;
                    break;
                // DIR
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_DIR           : //0630    //630
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"DIR";
                    aTchType = 27;
                    break;
                // AFTERRING
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_AFTERRING     : //0641    //641
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"AFTERRING";
                    aTchType = 28;
                    break;
                // RPS
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_RPS           : //0651    //651
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"RPS";
                    aTchType = 29;
                    break;
                // OPER
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_OPER          : //0654   //654
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"OPER";
                    aTchType = 30;
                    break;
                // AUTO RESET
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_AUTORESET     : //0700   //700
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"AUTO_RESET";
                    aTchType = 31;
                    break;
                // SPECIAL
                case (int)dravalix.datamodel.TDSLogEnum.LOG_CLASS_SPECIAL       : //0999   //999
                    // Last listed class; any logClass not matched by a case falls out of the
                    // switch with strClass empty and type 0.
                    strClass = dravalix.common.MultiLanguage.GetText("TDS_MCP040_ALARMCLASS_" + logClass.ToString());  //"SPECIAL";
                    aTchType = 32;
                    break;
            }

            // For class 6 (Call Progress) the detail code arrives packed. Only the part returned
            // by Common.HiByte is used as the detail from here on; the type was already chosen
            // above from the unpacked value.
            if (logClass == 0x06)
            {
                int lo_byte, hi_byte;
                lo_byte = dravalix.common.Common.LoByte(logDetail);
                hi_byte = dravalix.common.Common.HiByte(logDetail);
                // Replaces logDetail for the rest of the method, so both the detail switch and the
                // 100–799 range check below see the extracted value, not the original.
                logDetail = hi_byte;
            }
            // Picks the detail text from logDetail alone; the class plays no part here apart from
            // the class 6 unpacking above.
            switch (logDetail)
            {
                // Each case maps one TDSLogEnum detail constant to one fixed LANG_TYPE text.
                case (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_GROUND_TROUBLE     : //010/11    //Ground/Low 1M Over
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7511);  //"Ground/Low 1M Over";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_SHORT             : //011/20    //tip & ring short
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7512); //"Tip & Ring Short";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_OPEN              : //012/30    //tip & ring open
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7513);  //"Tip & Ring Open";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_BALANCE           : //013/90    //not balanced
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7514);  //"Not Balanced";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_LOW_ATTEN         : //014/B1    //A/C low attenuation
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7515);  //"Low Attenuation";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_HIGH_ATTEN        : //015/C1 over low.low.over att. high att
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7516); //"High Attenuation";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_UNMETERABLE       : //016/D1    //unmeter able
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7517);  //"Unmeterable";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_REAL              : //020/21    //real
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7521); //"Real";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_REAL_REPLY        : //021/22    //real reply
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7522);  //"Real Reply";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_SLIP              : //022/23    //slip
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7523);  //"Slip";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_POLAR             : //023/24    //polarity
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7524); //"Polarity";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_POLAR_REPLY       : //024/25    //polarity reply
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7525);  //"Polarity Reply";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_DCM               : //025/26    //DCM CH loop
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7526); //"DCM Loop";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_OPER              : //026/27    //OPER CH loop
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7527);//"Oper Loop";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_SDP               : //027/28    //SDP CH loop
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7528); //"SDP Loop";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_ETC               : //028/29    //unknown
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7529); //"Unknown";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.CALL_MADE                    : //031/031    //call made
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7531);  //"Call Made";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.CALL_RECEIVED                : //032/032    //call received
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7532);   //"Call Received";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.CALL_TERMINATE               : //033/033    //call terminate
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7533);  //"Terminate";
                    break;
                // Unlike its neighbours, this case uses a LANG_TYPE key in the 11000 range rather
                // than one near the constant.
                case (int)dravalix.datamodel.TDSLogEnum.PRETONE:
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_11818);  //"Pretone";
                    break;
                // Matched by the literal 35 rather than an enum constant; it maps to the text key
                // next to the one used for PRETONE.
                case 35:
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_11817);
                    break;
                // TERM_EMR_NODB2DIGIT and TERM_EMR_NODB3DIGIT use separate keys (10858 and 14017),
                // which GetMapEventCode treats differently: only the 10858 text is recognized
                // there.
                case (int)dravalix.datamodel.TDSLogEnum.TERM_EMR_NODB2DIGIT         : //039/039    //dcm error
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_10858);   //"DCM Error"
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.DIALING_RECEIVER_FAIL        : //041/041    //no receiver
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7541);  //"No Receiver";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.DIALING_SIGNAL_RECEIVE_FAIL  : //042/042    //signal receive fail
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7542);  //"Signal Receive Fail";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.DIALING_TERM_NO_SERVICE      : //043/431    //line no service
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7543);  //"Terminal No Service";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.DIALING_TERM_BUSY            : //044/044    //line busy
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7544);  //"Terminal busy";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.DIALING_RESP_NO_ANSWER       : //045/045    // no answer
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7545);  //"No Answer";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.DIALING_ANSWER               : //046/046    // answer
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7546);  //"Answer";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.TERM_EMR_NODB3DIGIT         : //048/048    //DCM Error
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_14017);   //"DCM Error";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.DIALING_KP_ERROR             : //D2A	
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_10531);   //"KP-ERROR";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.TALK_CALLING_PARTY_CONTROL_BACK: //051/051	// Calling Party Control Back
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7551);   //"Calling Party Control Back";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.CALLED_CALLED_PARTY_CONTROL_BACK: //052/052 // Called Party Control Back
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7552);   //"Called Party Control Back";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.TALK_CALLING_DROP_BACK		: //053/053 // Calling Party Release
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7553);   //"Calling Party Drop Back";	
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.CALLED_DROP_BACK			: //054/054 // Called Party Release
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7554);   //"Called Party Drop Back";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.CALLED_NO_LOGIN				: //055/055 // Not Login
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7555);   //"Not Login";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.TERM_CPCB_OVERTIME			: //056/056 // overtime occurred calling party control back
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7556);   //"CPCB OverTime";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.TERM_EMR_CALL_REJECT		: //057/057 // Denied Emergency Call
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7557);   //"Denied Emergency Call";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.TERM_USING_INFORMATION		: //058/058 // Announcement Terminal
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7558);   //"Announcement Terminal";
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.DIRECT_BUSYRST_ROUTE		: //070/070 //BUSYRST_ROUTE -직통 TIE LINE 복구완료
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_10947);   //"Tie Line TE RST Route"
                    break;
                case (int)dravalix.datamodel.TDSLogEnum.DIRECT_ERLB_ROUTE			: //071/071 //REMOTE_ERLB - 지령통신의 우회선 이용 중지
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_10948);   //"Tie Line TE ERLB Directional Comm"
                    break;

                // These four detail codes share one branch, which prefixes the per-code text with
                // a word chosen by the parsed Qualifier. The range check below skips them by name
                // so this prefixed text is kept.
                case (int)dravalix.datamodel.TDSLogEnum.SYSTEM_SWERR_EXTEND:
                case (int)dravalix.datamodel.TDSLogEnum.SYSTEM_CATEGORY_DATA_EXTEND:
                case (int)dravalix.datamodel.TDSLogEnum.SYSTEM_CATEGORY_DATA_ERASE:
                case (int)dravalix.datamodel.TDSLogEnum.SYSTEM_CATEGORY_RFID_REGIST:
                    // Qualifier 1 selects the LANG_TYPE_4570 prefix and 3 selects LANG_TYPE_4575.
                    // Example: Qualifier 3 with detail code N gives "<4575 text> <text for
                    // TDS_MCP040_ALARM_N>", joined by a single space.
                    if (data.Qualifier == 1)
                    {
                        //1=card 1=Primary
                        strDetail = string.Format("{0} {1}", dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_4570) //Primary
                                                            , dravalix.common.MultiLanguage.GetText(string.Format("TDS_MCP040_ALARM_{0}", logDetail)));
                    }
                    else if (data.Qualifier == 3)
                    {
                        //3=card 2=backup
                        strDetail = string.Format("{0} {1}", dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_4575) //Backup
                                                            , dravalix.common.MultiLanguage.GetText(string.Format("TDS_MCP040_ALARM_{0}", logDetail)));
                    }
                    else
                    {
                        // Any other Qualifier, including 0 from a record the parser left unset,
                        // uses a literal "****" prefix with the same per-code text.
                        strDetail = string.Format("{0} {1}", "****"
                                                            , dravalix.common.MultiLanguage.GetText(string.Format("TDS_MCP040_ALARM_{0}", logDetail)));
                    }
                    break;

                // Any detail code not listed above gets the LANG_TYPE_7510 text. The range check
                // that follows may still replace it.
                default                                                         :
                    strDetail = dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7510); //"Unknown";
                    break;
            }


            // A second pass for detail codes from 100 up to 799 inclusive. It runs after the
            // switch and overrides whatever the switch chose, including the default text.
            if ((logDetail >= 100) && (logDetail < 800))
            {
                // The four SYSTEM_* codes are excluded so that the Qualifier-prefixed text built
                // in the switch isn't lost if their values fall inside this range.
                if ((logDetail != (int)dravalix.datamodel.TDSLogEnum.SYSTEM_SWERR_EXTEND)
                    && (logDetail != (int)dravalix.datamodel.TDSLogEnum.SYSTEM_CATEGORY_DATA_EXTEND)
                    && (logDetail != (int)dravalix.datamodel.TDSLogEnum.SYSTEM_CATEGORY_DATA_ERASE)
                    && (logDetail != (int)dravalix.datamodel.TDSLogEnum.SYSTEM_CATEGORY_RFID_REGIST)
                    )
                {
                    // The key is the prefix plus the decimal code; for example, logDetail 250
                    // looks up "TDS_MCP040_ALARM_250".
                    strDetail = dravalix.common.MultiLanguage.GetText(string.Format("TDS_MCP040_ALARM_{0}", logDetail));
                    // When the lookup returns the "No Language" text, the key is appended in
                    // brackets. Example: code 250 with no entry gives "No Language
                    // [TDS_MCP040_ALARM_250]". The comparison is exact and case-sensitive.
                    if (strDetail == "No Language")
                    {
                        strDetail = strDetail + string.Format(" [TDS_MCP040_ALARM_{0}]", logDetail);
                    }
                }
            }

            // The type comes only from the class switch; the detail switch and the range check
            // never change it.
            return aTchType;
        }

        /// <summary>
        /// Looks up the class and detail codes that match two display texts, by comparing them with
        /// the current-language texts for five classes. Both ref outputs are written on every path.
        /// A recognized class with an unrecognized detail gives that class code and detail 0; an
        /// unrecognized class gives 0 and 0. The comparisons are exact, case-sensitive string
        /// equality, so texts made in another language, or with a prefix or bracketed key added,
        /// don't match.
        /// </summary>
        public void GetMapEventCode(string strClass, string strDetail, ref int codeClass, ref int codeDetail)
        {
            // Each class block checks its own fixed list of detail texts in order and returns on
            // the first match. If two keys translate to the same text, the earlier check wins.
            if (strClass == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7502)) // "System Alarm") 
            {
                // Set before the detail checks, so the class code is kept even when no detail text
                // matches.
                codeClass = 1;

                // Under this class only the ATTEN_FAIL_* detail texts are recognized.
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7511)) //"Ground/Low 1M Over")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_GROUND_TROUBLE;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7512))//"Tip & Ring Short")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_SHORT;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7513)) //"Tip & Ring Open")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_OPEN;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7514)) //"Not Balanced")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_BALANCE;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7515)) //"Low Attenuation")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_LOW_ATTEN;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7516)) //"High Attenuation")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_HIGH_ATTEN;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7517)) //"Unmeterable")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.ATTEN_FAIL_UNMETERABLE;
                    return;
                }


                // No listed detail text matched; the class is known but the detail is reported as
                // 0.
                codeDetail = 0;    //"Unknown";
                return;
            }


            // Under this class only the LOOPAROUND_* detail texts are recognized.
            if (strClass == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7503)) //"Report")
            {
                codeClass = 2;

                // Each match returns the enum value directly, so the detail code doesn't depend on
                // which class block found it.
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7521)) //"Real")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_REAL;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7522))//"Real Reply")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_REAL_REPLY;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7523)) //"Slip")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_SLIP;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7524)) //"Polarity")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_POLAR;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7525)) //"Polarity Reply")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_POLAR_REPLY;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7526)) //"DCM Loop")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_DCM;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7527))//"Oper Loop")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_OPER;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7528)) //"SDP Loop")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_SDP;
                    return;
                }
                // The LANG_TYPE_7529 text maps to LOOPAROUND_ETC. A detail made from the
                // LANG_TYPE_7510 default text won't match here unless both keys translate to the
                // same string.
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7529)) //"Unknown")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.LOOPAROUND_ETC; //"Unknown";
                    return;
                }

                codeDetail = 0;    //"Unknown";
                return;
            }


            // Under this class only the CALL_* texts and the LANG_TYPE_10858 text are recognized.
            if (strClass == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7504)) //"Error")
            {
                codeClass = 3;

                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7531)) //"Call Made")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.CALL_MADE;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7532))//"Call Received")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.CALL_RECEIVED;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7533)) //"Terminate")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.CALL_TERMINATE;
                    return;
                }

                // Only the text from key 10858 maps back, to TERM_EMR_NODB2DIGIT; the key 14017
                // text produced for TERM_EMR_NODB3DIGIT falls through to detail 0.
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_10858)) //"DCM Error")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.TERM_EMR_NODB2DIGIT;
                    return;
                }


                codeDetail = 0;    //"Unknown";
                return;
            }

            // Under this class only the DIALING_* texts are recognized.
            if (strClass == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7505)) //"Line Trouble")
            {
                codeClass = 4;

                // Each check calls GetText again, so every comparison uses the language loaded at
                // the moment it runs.
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7541))//"No Receiver")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.DIALING_RECEIVER_FAIL;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7542))//"Signal Receive Fail")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.DIALING_SIGNAL_RECEIVE_FAIL;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7543)) //"Terminal No Service")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.DIALING_TERM_NO_SERVICE;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7544)) //"Terminal Busy")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.DIALING_TERM_BUSY;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7545)) //"No Answer")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.DIALING_RESP_NO_ANSWER;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7546)) //"Answer")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.DIALING_ANSWER;
                    return;
                }
                


                codeDetail = 0;    //"Unknown";
                return;
            }

            // Under this class only the talk, called-party and TERM_* texts are recognized.
            if (strClass == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7506)) //"Line Test")
            {
                codeClass = 5;

                // The same order of checks applies as in the other blocks: the first equal text
                // decides the code and ends the method.
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7551)) //"Calling Party Control Back")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.TALK_CALLING_PARTY_CONTROL_BACK;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7552))//"Called Party Control Back")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.CALLED_CALLED_PARTY_CONTROL_BACK;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7553)) //"Calling Party Drop Back")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.TALK_CALLING_DROP_BACK;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7554)) //"Called Party Drop Back")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.CALLED_DROP_BACK;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7555)) //"Not Login")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.CALLED_NO_LOGIN;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7556))//"CPCB OverTime")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.TERM_CPCB_OVERTIME;
                    return;
                }
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7557)) //"Denied Emergency Call")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.TERM_EMR_CALL_REJECT;
                    return;
                }
                // Last detail text checked under this class; anything else under Line Test gives
                // detail 0.
                if (strDetail == dravalix.common.MultiLanguage.GetText(dravalix.datamodel.MultiLanUnique.LANG_TYPE_7558)) //"Announcement Terminal")
                {
                    codeDetail = (int)dravalix.datamodel.TDSLogEnum.TERM_USING_INFORMATION;
                    return;
                }


                codeDetail = 0;    //"Unknown";
                return;
            }

            // Reached when strClass equals none of the five class texts. This includes a null or
            // empty strClass, and every class text built from an ALARMCLASS key in
            // GetMapEventString.
            codeClass = 0; // "Unknown";
            codeDetail = 0;    //"Unknown";
            return;
        }
    }
}
