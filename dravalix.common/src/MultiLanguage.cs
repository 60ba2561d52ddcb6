using System;
using System.Collections.Generic;
using System.Globalization;
using dravalix.datamodel;

namespace dravalix.common
{
    /// <summary>
    /// Text of the program, keyed by MultiLanUnique. The text tables did not come with the
    /// program, so a text is the key's own name: the enum member's name, the number of an id
    /// that has no member, or the key string itself.
    /// </summary>
    public static class MultiLanguage
    {
        public const MultiLanUnique LID_COMMON_REFRESH = MultiLanUnique.TDM_REFRESH;
        public const MultiLanUnique LID_COMMON_SEARCH = MultiLanUnique.TDM_SEARCH;
        public const MultiLanUnique LID_COMMON_SAVE = MultiLanUnique.TDM_SAVE;
        public const MultiLanUnique LID_SAMS_SETCOLUMN_CAPTION = MultiLanUnique.TDC_SETCOLUMNS;
        public const MultiLanUnique CID_REGIST = MultiLanUnique.TDM_REGIST;
        public const MultiLanUnique CID_OK = MultiLanUnique.TDM_OK;
        public const MultiLanUnique CID_CANCEL = MultiLanUnique.TDM_CANCEL;
        public const MultiLanUnique CID_CLOSE = MultiLanUnique.TDM_CLOSE;
        public const MultiLanUnique CID_ALREADY_REGISTERFACE = MultiLanUnique.TDS_DUPLICATE_REG_FACE;
        public const MultiLanUnique MSG_ERROR_OCCURED = MultiLanUnique.TDS_UNKNOWN_ERROR;
        public const MultiLanUnique MSG_UNQUALIFIED_OPERATION = MultiLanUnique.TDS_NO_PERMISSION;
        public const MultiLanUnique FRM_TITLE_EMPLOYEE_REGFACE = MultiLanUnique.TDT_REGFACE;
        public const MultiLanUnique FRM_REGFACE_MSG2 = MultiLanUnique.TDS_DONE_REGIST;
        public const MultiLanUnique FRM_REGFACE_COUNTCHK = MultiLanUnique.TDS_REG_5FACE;
        public const MultiLanUnique FRM_USERINFO_ALLOWMATCHINGFACE = MultiLanUnique.TDS_ALLOW_SIMILAR_FACE;
        public const MultiLanUnique FRM_EMPLOYEE_REGISTER = MultiLanUnique.TDS_TITLE_USER_INSERT;
        public const MultiLanUnique SCREEN_MAP_INFOTERMINALMAP = MultiLanUnique.TDS_TERMINAL_INFO;
        // Keys that no MultiLanUnique member stands for are looked up by name.
        public const string FRM_REGFACE_MSG1 = "FRM_REGFACE_MSG1";
        public const string MSG_NO_MATCH_VERSION = "MSG_NO_MATCH_VERSION";

        public static string GetText(MultiLanUnique id)
        {
            return id.ToString();
        }

        public static string GetText(long id)
        {
            return GetText((MultiLanUnique)id);
        }

        public static string GetText(ulong id)
        {
            return GetText((MultiLanUnique)id);
        }

        public static string GetText(int id)
        {
            return GetText((MultiLanUnique)id);
        }

        public static string GetText(string key)
        {
            return key;
        }

        /// <summary>
        /// The languages in the order of RManager's Language setting: 0 the default (English),
        /// 1 Korean, 2 Japanese.
        /// </summary>
        public static List<string> GetColumnText()
        {
            List<string> list = new List<string>();
            foreach (string name in new string[] { "en", "ko", "ja" })
            {
                list.Add(new CultureInfo(name).NativeName);
            }
            return list;
        }
    }
}
