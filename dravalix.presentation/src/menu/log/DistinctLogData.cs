/*
 * Collects log rows while dropping duplicates. For each date, UID and mode only one entry is kept,
 * the one with the smallest time, along with its ListViewItem. The remaining classes are plain
 * property holders that group the options for saving auth-result logs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using dravalix.datamodel;

namespace dravalix.presentation.view.menu.log
{
    /// <summary>
    /// 중복 로그 리스트를 관리하는 모델 클래스
    /// </summary>
    public class DistinctLists
    {
        private List<DistinctList> Items = new List<DistinctList>();

        public void Add(string date, int time, int uid, string mode, ListViewItem lvi)
        {
            // Looks up an existing entry with the same date, UID and mode, whatever its time.
            DistinctList distinct = Get(date, uid, mode);

            //아이템 있을때 
            if (distinct != null && distinct.UID == uid && distinct.Time > time)
            {
                Items.Remove(distinct);

                distinct = null;
            }

            // Also reached when no match existed, so the first row for a key is always kept.
            if (distinct == null)
            {
                distinct = new DistinctList();
                distinct.Date = date;
                distinct.Time = time;
                distinct.UID = uid;
                distinct.Mode = mode;
                distinct.ListItem = lvi;
                Items.Add(distinct);
            }
        }

        public DistinctList Get(string date, int uid, string mode)
        {
            // Linear scan that returns the first match, or null when none is found.
            foreach (DistinctList distinct in Items)
            {
                if (distinct.Date == date && distinct.UID == uid && distinct.Mode == mode)
                    return distinct;
            }

            return null;
        }

        public List<DistinctList> Gets()
        {
            // Returns the internal list itself rather than a copy, so changes made by the caller
            // affect this collection.
            return Items;
        }

        public void Clear()
        {
            Items.Clear();
        }
    }

    public class DistinctList
    {
        public string Date;
        public int Time;
        public int UID;
        public string Mode;
        public ListViewItem ListItem;
    }

    /// <summary>
    /// Groups every save setting in one object. The three flags at the end are independent
    /// switches, and IsDistinctLog corresponds to the de-duplication done by DistinctLists.
    /// </summary>
    public class AuthResultSaveOption
    {
        public SelectedField SelectField { get; set; }
        public DateOption Date { get; set; }
        public TimeOption Time { get; set; }
        public TerminalOption Terminal { get; set; }
        public AuthModeSubstitution AuthMode { get; set; }
        public SepFieldOption SepFiled { get; set; }
        public LastFieldOption LastSepField { get; set; }
        
        public bool IsSaveOnlySuccess { get; set; }
        public bool IsSaveOnlyInOut { get; set; }
        public bool IsDistinctLog { get; set; }
    }

    public class SelectedField
    {
        /// <summary>
        /// Names of the fields that are selected, kept as plain strings.
        /// </summary>
        public List<string> Field { get; set; }        
    }

    public class DateOption
    {
        public bool IsSeparator { get; set; }
        public string Separator { get; set; }
    }

    public class TimeOption
    {
        public bool IsSeparator { get; set; }
        public string Separator { get; set; }

        /// <summary>
        /// The three flags pick which time parts are included, independently of each other.
        /// </summary>
        public bool Hour { get; set; }
        public bool Min { get; set; }
        public bool Second { get; set; }        
    }

    public class TerminalOption {
        public bool IsIDnName { get; set; }
        public string Separator { get; set; }
    }

    public class AuthModeSubstitution
    {
        /// <summary>
        /// When false, the four replacement strings below are expected to be ignored.
        /// </summary>
        public bool IsSubstitution { get; set; }
        public string Attend { get; set; }
        public string Leave { get; set; }
        public string Out { get; set; }
        public string In { get; set; }        
    }

    public class SepFieldOption
    {
        public bool IsSepField { get; set; }
        public string SepField { get; set; }
    }

    public class LastFieldOption
    {
        public bool IsLastField { get; set; }
        public string LastField { get; set; }
    }    
}
