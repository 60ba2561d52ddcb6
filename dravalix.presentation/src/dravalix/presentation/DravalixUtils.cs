/*
 * Holds nine static string-to-int dictionaries shared across the presentation assembly, and
 * internal visibility hides them from other assemblies.
 */
using System.Collections.Generic;

namespace dravalix.presentation
{
    /// <summary>
    /// Every member is static and there is no instance state, so a change made through one caller
    /// is seen by every other caller in the process.
    /// </summary>
    internal class DravalixUtils
    {
        internal static Dictionary<string, int> GateModules;  // 实名登记:gate
        internal static Dictionary<string, int> ConferenceModules;// 会议管理:unconference
        internal static Dictionary<string, int> LaborModules;	// 劳务登记:unlabor
        internal static Dictionary<string, int> SignInModules;   // 考勤签到:signin
        internal static Dictionary<string, int> GuestModules;	// 访客登记:guest
        internal static Dictionary<string, int> ForeignerModules;	// 外宾登记:foreigner
        internal static Dictionary<string, int> AssetModules;  // 资产管理:asset 
        internal static Dictionary<string, int> ChainModules; // epcis供应链：chain
        internal static Dictionary<string, int> EpcisModules; // epcis监控：epcis
    }
}
