/*
 * Holds the alarm list for a terminal and edits it through a form. AlarmList is the data that the
 * ListView mirrors, one row per entry, with rows and entries paired by their "HH:mm" text in the
 * first column. Add, modify and delete change AlarmList and the matching row together. Selecting a
 * row loads that entry back into the editor. Import and save move the list to and from a file of
 * fixed-size records, each a marshalled Alarm_Config followed by a 50-byte comment area.
 * InitControlText fills the combo box that presets the weekday checkboxes, so call it before the
 * form is used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using dravalix.socket;
using dravalix.common;
using dravalix.controls;
using dravalix.common.converter;
using System.Runtime.InteropServices;
using System.IO;
using dravalix.common.file_IO;
using dravalix.datamodel;

namespace dravalix.presentation.view.terminal
{
    public partial class ucTerminalOption_Alarm : UserControl, IBasicStyle
    {
        #region Public Field & Property...

        /// <summary>
        /// The shared alarm entries. Two entries with the same hour and minute are treated as the
        /// same alarm, because every lookup here matches on time alone.
        /// </summary>
        public List<Alarm_Config> AlarmList { get; set; }
        public bool m_isMcp040Control;              // 040단말의 경우 기능 달라짐

        #endregion
        #region Constructure & Init...

        
        /// <summary>
        /// InitializeComponent runs first so the controls exist before the list is created.
        /// AlarmList starts empty, so RefreshList shows no rows until a caller sets it or Import
        /// fills it.
        /// </summary>
        public ucTerminalOption_Alarm()
        {
            InitializeComponent();
            AlarmList = new List<Alarm_Config>();
        }

        /// <summary>
        /// Sets every caption from MultiLanguage and fills cbbSetting with five presets. The
        /// presets' order is the order that cbbSetting_SelectedIndexChanged switches on.
        /// </summary>
        public void InitControlText()
        {
            grbInput.GroupTitle = MultiLanguage.GetText(MultiLanUnique.LID_INPUT);
            
            col_alTime.Text = MultiLanguage.GetText(MultiLanUnique.LID_ALARMTIME);
            col_duTime.Text = MultiLanguage.GetText(MultiLanUnique.LID_DURATION);
            col_content.Text = MultiLanguage.GetText(MultiLanUnique.LID_CONTENTS);
            // This flag chooses the time label's caption and nothing else in this method.
            if (m_isMcp040Control)
                lblSetTime.Text = MultiLanguage.GetText(MultiLanUnique.LID_BOOKINGTIME);
            else
                lblSetTime.Text = MultiLanguage.GetText(MultiLanUnique.LID_ALARMTIME);
            lblHour.Text = MultiLanguage.GetText(MultiLanUnique.LID_HOUR);
            lblMin.Text = MultiLanguage.GetText(MultiLanUnique.LID_MIN);
            lblSetting.Text = MultiLanguage.GetText(MultiLanUnique.LID_SETTING);
            chkSun.Text = MultiLanguage.GetText(MultiLanUnique.LID_SUNDAY);
            chkMon.Text = MultiLanguage.GetText(MultiLanUnique.LID_MONDAY);
            chkTue.Text = MultiLanguage.GetText(MultiLanUnique.LID_TUESDAY);
            chkWed.Text = MultiLanguage.GetText(MultiLanUnique.LID_WEDNESDAY);
            chkThu.Text = MultiLanguage.GetText(MultiLanUnique.LID_THURSDAY);
            chkFri.Text = MultiLanguage.GetText(MultiLanUnique.LID_FRIDAY);
            chkSat.Text = MultiLanguage.GetText(MultiLanUnique.LID_SATURDAY);
            chkHol.Text = MultiLanguage.GetText(MultiLanUnique.LID_HOLIDAY);
            lblDuration.Text = MultiLanguage.GetText(MultiLanUnique.LID_DURATION);
            lblSecond.Text = MultiLanguage.GetText(MultiLanUnique.LID_SECOND);
            lblContents.Text = MultiLanguage.GetText(MultiLanUnique.LID_CONTENTS);
            btnImport.Text = MultiLanguage.GetText(MultiLanUnique.LID_IMPORT);
            btnSaveFile.Text = MultiLanguage.GetText(MultiLanUnique.LID_SAVEFILE);
            btnAdd.Text = MultiLanguage.GetText(MultiLanUnique.LID_ADD);
            btnModify.Text = MultiLanguage.GetText(MultiLanUnique.LID_MODIFY);
            btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.LID_DELETE);

            // Index 0 selects all days. Indexes 1 to 3 are day ranges built as "from~to" text, and
            // index 4 clears every day.
            cbbSetting.Items.Add(MultiLanguage.GetText(MultiLanUnique.LID_ALL));

            string strAdd = string.Format("{0}~{1}", MultiLanguage.GetText(MultiLanUnique.LID_MON),
                MultiLanguage.GetText(MultiLanUnique.LID_FIN));
            cbbSetting.Items.Add(strAdd);
            strAdd = string.Format("{0}~{1}", MultiLanguage.GetText(MultiLanUnique.LID_MON),
                MultiLanguage.GetText(MultiLanUnique.LID_SAT));
            cbbSetting.Items.Add(strAdd);
            strAdd = string.Format("{0}~{1}", MultiLanguage.GetText(MultiLanUnique.LID_SAT),
                MultiLanguage.GetText(MultiLanUnique.LID_SUN));
            cbbSetting.Items.Add(strAdd);
            cbbSetting.Items.Add(MultiLanguage.GetText(MultiLanUnique.LID_IDLE));
            cbbSetting.SelectedIndex = 0;
            // Calls the handler directly, so the checkboxes match preset 0 whether or not setting
            // SelectedIndex raised the event.
            cbbSetting_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Applies the font only to the buttons and the combo box. Labels and checkboxes keep their
        /// designer fonts.
        /// </summary>
        public void InitFont(System.Drawing.Font font)
        {
            btnAdd.Font = font;
            btnModify.Font = font;
            btnDelete.Font = font;
            btnImport.Font = font;
            btnSaveFile.Font = font;
            cbbSetting.Font = font;
        }

        public void InitData()
        {
            RefreshList();
        }

        public void Destroy()
        {
        }

        #endregion

        #region Public Method...

        /// <summary>
        /// Rebuilds every row from AlarmList. The contents column is left blank, because
        /// Alarm_Config carries no text here. Comments exist only in rows added by hand or by
        /// Import.
        /// </summary>
        public void RefreshList()
        {
            lsvAlarm.Items.Clear();
            if (AlarmList == null)
                return;
            


            // Uses d2 on the byte fields, so 7:05 becomes "07:05", the same key that the "{0:00}"
            // formatting of the decimal editor values produces elsewhere.
            foreach (Alarm_Config cfg in AlarmList)
            {
                string strTime = string.Format("{0:d2}:{1:d2}", cfg.Hour, cfg.Min);
                string strDuration = string.Format("{0:d2}", cfg.Duration);

                ListViewItem item = new ListViewItem(strTime);
                item.SubItems.Add(strDuration);
                item.SubItems.Add("");
                lsvAlarm.Items.Add(item);
            }
        }

        #endregion


        /// <summary>
        /// Maps the preset index to the seven day checkboxes. 0 checks all seven, 1 checks Monday
        /// to Friday, 2 checks Monday to Saturday, and 3 checks only Saturday and Sunday. Only case
        /// 4 also clears the holiday box; cases 0 to 3 leave it as it was. An index of -1 or any
        /// other value changes nothing.
        /// </summary>
        private void cbbSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cbbSetting.SelectedIndex;

            switch (index)
            {
                case 0:
                    chkSun.Checked = true; chkMon.Checked = true; chkTue.Checked = true;
                    chkWed.Checked = true; chkThu.Checked = true; chkFri.Checked = true; chkSat.Checked = true;
                    break;
                case 1:
                    chkSun.Checked = false; chkMon.Checked = true; chkTue.Checked = true;
                    chkWed.Checked = true; chkThu.Checked = true; chkFri.Checked = true; chkSat.Checked = false;
                    break;
                case 2:
                    chkSun.Checked = false; chkMon.Checked = true; chkTue.Checked = true;
                    chkWed.Checked = true; chkThu.Checked = true; chkFri.Checked = true; chkSat.Checked = true;
                    break;
                case 3:
                    chkSun.Checked = true; chkMon.Checked = false; chkTue.Checked = false;
                    chkWed.Checked = false; chkThu.Checked = false; chkFri.Checked = false; chkSat.Checked = true;
                    break;
                case 4:
                    chkSun.Checked = false; chkMon.Checked = false; chkTue.Checked = false;
                    chkWed.Checked = false; chkThu.Checked = false; chkFri.Checked = false; chkSat.Checked = false;
                    chkHol.Checked = false;
                    break;
                default:
                    break;
            }
        }

        #region Func Key Events...

        /// <summary>
        /// Adds a new alarm from the editor, after checking the time is unique and in range. It
        /// appends to both AlarmList and the ListView, which keeps the pairing by time.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Builds the same "HH:mm" key the rows use. For example, hour 9 and minute 0 give
            // "09:00".
            string strKey = string.Format("{0:00}:{1:00}", nudHour.Value, nudMinute.Value);
            if (GetItemIndex(strKey) >= 0)
            {
                MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(MultiLanUnique.LID_ALREADY_TIME));

                return;
            }

            // The designer caps the spinners at 23 and 59, so this check only triggers if those
            // limits change.
            if (nudHour.Value > 23 || nudMinute.Value > 59)
            {
                MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(MultiLanUnique.LID_INVALID_TIME));
                return;
            }


            Alarm_Config cfg = new Alarm_Config();

            // Convert.ToByte takes the decimal spinner values. Duration comes from the read-only
            // seconds spinner, whose designer maximum is 24.
            cfg.Duration = Convert.ToByte(nudSecond.Value);
            cfg.Hour = Convert.ToByte(nudHour.Value);
            cfg.Min = Convert.ToByte(nudMinute.Value);
            WeekDay_Flag flag = new WeekDay_Flag();
            // Each weekday flag is stored as byte 1 when checked and 0 when not.
            flag.Sunday = chkSun.Checked ? (byte)0x01 : (byte)0x00;
            flag.Monday = chkMon.Checked ? (byte)0x01 : (byte)0x00;
            flag.Tuesday = chkTue.Checked ? (byte)0x01 : (byte)0x00;
            flag.Wednesday = chkWed.Checked ? (byte)0x01 : (byte)0x00;
            flag.Thursday = chkThu.Checked ? (byte)0x01 : (byte)0x00;
            flag.Friday = chkFri.Checked ? (byte)0x01 : (byte)0x00;
            flag.Saturday = chkSat.Checked ? (byte)0x01 : (byte)0x00;
            flag.OffHoliday = chkHol.Checked ? (byte)0x01 : (byte)0x00;
            cfg.SetWeekDayFlag(flag);

            AlarmList.Add(cfg);


            // PadLeft gives the same two-digit text as the key format used elsewhere, such as "5"
            // becoming "05".
            string strHour = nudHour.Value.ToString().PadLeft(2, '0');
            string strMin = nudMinute.Value.ToString().PadLeft(2, '0');
            string strTime = string.Format("{0}:{1}", strHour, strMin);
            string strDuration = string.Format("{0}", nudSecond.Value.ToString().PadLeft(2, '0'));

            ListViewItem item = new ListViewItem(strTime);
            item.SubItems.Add(strDuration);
            item.SubItems.Add(txtContents.Text);
            lsvAlarm.Items.Add(item);

            // Resets the editor so the next entry starts from 00:00 with all days checked.
            InitValue();
        }

        /// <summary>
        /// Replaces the selected row's alarm with the editor values. It needs a selected row, a
        /// valid time, and a time that no other row uses.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lsvAlarm.SelectedItems.Count == 0)
                return;

            if (nudHour.Value > 23 || nudMinute.Value > 59)
            {
                MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(MultiLanUnique.LID_INVALID_TIME));
                return;
            }

            string strCheckKey = string.Format("{0:00}:{1:00}", nudHour.Value, nudMinute.Value);
            int nExistIndex = GetItemIndex(strCheckKey);
            // A match on the selected row itself is allowed, so keeping the same time while
            // changing days or duration passes this check.
            if (nExistIndex >= 0 && nExistIndex != lsvAlarm.SelectedIndices[0])
            {
                MessageBoxEx.Show(dravalix.common.MultiLanguage.GetText(MultiLanUnique.LID_ALREADY_TIME));
                return;
            }

            bool isModify = false;
            Alarm_Config selcCfg = new Alarm_Config();
            // Finds the entry by the selected row's old time text. For example, "07:30" splits
            // into 7 and 30, which are compared with Hour and Min.
            string strKey = lsvAlarm.SelectedItems[0].SubItems[0].Text;
            string[] strTime = strKey.Split(':');

            for (int i = 0; i < AlarmList.Count; i++)
            {
                if (AlarmList[i].Hour == Convert.ToByte(strTime[0]) && AlarmList[i].Min == Convert.ToByte(strTime[1]))
                {
                    selcCfg = AlarmList[i];
                    // Removes the entry and adds it back at the end, so AlarmList order can drift
                    // from row order. Nothing here relies on the two orders matching.
                    AlarmList.RemoveAt(i);
                    isModify = true;
                    break;
                }
            }

            // If no entry has the old time, both the list and the row stay unchanged.
            if (!isModify)
                return;

            selcCfg.Duration = Convert.ToByte(nudSecond.Value);
            selcCfg.Hour = Convert.ToByte(nudHour.Value);
            selcCfg.Min = Convert.ToByte(nudMinute.Value);
            WeekDay_Flag flag = new WeekDay_Flag();
            flag.Sunday = chkSun.Checked ? (byte)0x01 : (byte)0x00;
            flag.Monday = chkMon.Checked ? (byte)0x01 : (byte)0x00;
            flag.Tuesday = chkTue.Checked ? (byte)0x01 : (byte)0x00;
            flag.Wednesday = chkWed.Checked ? (byte)0x01 : (byte)0x00;
            flag.Thursday = chkThu.Checked ? (byte)0x01 : (byte)0x00;
            flag.Friday = chkFri.Checked ? (byte)0x01 : (byte)0x00;
            flag.Saturday = chkSat.Checked ? (byte)0x01 : (byte)0x00;
            flag.OffHoliday = chkHol.Checked ? (byte)0x01 : (byte)0x00;
            selcCfg.SetWeekDayFlag(flag);

            AlarmList.Add(selcCfg);

            string strNewTime = string.Format("{0:00}:{1:00}", nudHour.Value, nudMinute.Value);
            string strNewDuration = string.Format("{0:00}", nudSecond.Value);
            // Updates the selected row in place, so it keeps its position in the ListView.
            lsvAlarm.SelectedItems[0].SubItems[0].Text = strNewTime;
            lsvAlarm.SelectedItems[0].SubItems[1].Text = strNewDuration;
            lsvAlarm.SelectedItems[0].SubItems[2].Text = txtContents.Text;

            InitValue();
        }

        /// <summary>
        /// Deletes by the time currently in the spinners, not by the row selection. Clicking a row
        /// first loads its time, so that row's alarm is the one removed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            bool isDelete = false;
            // Scans from the end and stops at the first match, so at most one entry is removed.
            for (int i = AlarmList.Count - 1; i >= 0; i--)
            {
                if (AlarmList[i].Hour == (byte)nudHour.Value && AlarmList[i].Min == (byte)nudMinute.Value)
                {
                    AlarmList.RemoveAt(i);
                    isDelete = true;
                    break;
                }
            }

            if (!isDelete)
                return;

            string strTime = string.Format("{0:00}:{1:00}", nudHour.Value, nudMinute.Value);

            // The row with the same key is removed. This relies on every AlarmList entry having a
            // row with matching time text.
            int index = FindItemIndexFromList(strTime);
            lsvAlarm.Items.RemoveAt(index);

            InitValue();
        }

        /// <summary>
        /// Resets the hour, minute and duration spinners and the contents box to empty, then
        /// reapplies preset 0. The holiday box is not cleared.
        /// </summary>
        private void InitValue()
        {
            nudHour.Value = 0;
            nudMinute.Value = 0;
            nudSecond.Value = 0;
            txtContents.Text = "";
            cbbSetting.SelectedIndex = 0;
            cbbSetting_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// A linear search on the first column that returns the first matching row index, or -1. It
        /// behaves the same as GetItemIndex.
        /// </summary>
        private int FindItemIndexFromList(string str)
        {
            for (int i = 0; i < lsvAlarm.Items.Count; i++)
            {
                if (lsvAlarm.Items[i].SubItems[0].Text == str)
                    return i;
            }

            return -1;
        }


        /// <summary>
        /// Replaces the list and all rows with the records in Alarm.dat under the startup path. If
        /// the read returns null, nothing is cleared.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            FileManager fm = new FileManager();
            byte[] data = fm.ReadByteArray(Global.StartupPath + "\\Alarm.dat", FileAccess.Read);

            if (data == null)
                return;

            // The record size is the marshalled struct size plus 50 comment bytes. The struct part
            // is copied into buf for conversion.
            int nOffset = Marshal.SizeOf(new Alarm_Config()) + 50;
            byte[] buf = new byte[nOffset - 50];
            byte[] cData = new byte[50];

            lsvAlarm.Items.Clear();
            AlarmList.Clear();

            // Integer division reads only whole records. Trailing bytes that don't fill a full
            // record are ignored.
            for (int i = 0; i < data.Length / nOffset; i++)
            {
                Common.memcpy(buf, 0, data, i * nOffset, nOffset - 50);
                Alarm_Config cfg = new Alarm_Config();
                cfg = (Alarm_Config)DataManager.ByteToStruct(buf, cfg);
                AlarmList.Add(cfg);
                // The comment is read from 8 bytes into each record. This is the same offset that
                // btnSaveFile_Click writes to, so the two must change together.
                Common.memcpy(cData, 0, data, i * nOffset + 8, 50);
                string strComment = Common.GetString(cData);


                string strTime = string.Format("{0:d2}:{1:d2}", cfg.Hour, cfg.Min);
                string strDuration = string.Format("{0:d2}", cfg.Duration);

                ListViewItem item = new ListViewItem(strTime);
                item.SubItems.Add(strDuration);
                item.SubItems.Add(strComment);
                lsvAlarm.Items.Add(item);
            }
        }

        /// <summary>
        /// Writes every AlarmList entry as one fixed-size record, overwriting Alarm.dat under the
        /// startup path. The new byte array starts zero-filled, so unused comment bytes are saved
        /// as zeros.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            Alarm_Config cfg = new Alarm_Config();
            int nOffset = Marshal.SizeOf(cfg) + 50;
            byte[] buf = new byte[AlarmList.Count * nOffset];
            for (int i = 0; i < AlarmList.Count; i++)
            {
                cfg = AlarmList[i];
                byte[] byteData = DataManager.StructToByte(cfg);
                // Each record starts at i times the record size. For example, with a 20-byte
                // struct the record size is 70, and the second record starts at byte 70.
                Common.memcpy(buf, i * nOffset, byteData, 0, byteData.Length);

                string strTime = string.Format("{0:d2}:{1:d2}", cfg.Hour, cfg.Min);
                // The comment comes from the row whose time matches the entry, so comments follow
                // their alarm even if AlarmList order differs from row order.
                int index = GetItemIndex(strTime);
                byte[] comment = Common.GetBytes(lsvAlarm.Items[index].SubItems[2].Text);
                // Writes the comment at 8 bytes into the record, matching the offset Import reads
                // from.
                Common.memcpy(buf, i * nOffset + 8, comment, 0, comment.Length);
            }

            FileManager fm = new FileManager();
            fm.WriteByteArray(Global.StartupPath + "\\Alarm.dat", buf);
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.LID_SAVE), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Loads the selected row's alarm into the editor so it can be changed or deleted. The
        /// contents text box is not filled from the row.
        /// </summary>
        private void lsvAlarm_MouseClick(object sender, MouseEventArgs e)
        {
            if (lsvAlarm.SelectedIndices.Count == 0)
                return;

            string strSelect = lsvAlarm.SelectedItems[0].SubItems[0].Text;
            bool isFind = false;
            Alarm_Config cfg = new Alarm_Config();

            // Matches the row text against each entry's formatted time. The search runs from the
            // end and takes the first hit.
            for (int i = AlarmList.Count - 1; i >= 0; i--)
            {
                string strTime = string.Format("{0:d2}:{1:d2}", AlarmList[i].Hour, AlarmList[i].Min);

                if (strSelect == strTime)
                {
                    isFind = true;
                    cfg = AlarmList[i];
                    break;
                }
            }

            if (!isFind)
                return;


            // The spinners and checkboxes are set directly, and cbbSetting stays on whatever
            // preset was last chosen.
            nudSecond.Value = cfg.Duration;
            nudHour.Value = cfg.Hour;
            nudMinute.Value = cfg.Min;

            WeekDay_Flag temp = cfg.GetWeekDayFlag();

            // Any non-zero flag byte counts as checked, not only 1.
            chkSun.Checked = (temp.Sunday == 0x00) ? false : true;
            chkMon.Checked = (temp.Monday == 0x00) ? false : true;
            chkTue.Checked = (temp.Tuesday == 0x00) ? false : true;
            chkWed.Checked = (temp.Wednesday == 0x00) ? false : true;
            chkThu.Checked = (temp.Thursday == 0x00) ? false : true;
            chkFri.Checked = (temp.Friday == 0x00) ? false : true;
            chkSat.Checked = (temp.Saturday == 0x00) ? false : true;
            chkHol.Checked = (temp.OffHoliday == 0x00) ? false : true;
        }

        #endregion

        /// <summary>
        /// Returns the index of the first row whose time column equals the given "HH:mm" text, or
        /// -1. Add and Modify use it to find duplicate times, and save uses it to fetch comments.
        /// </summary>
        private int GetItemIndex(string str)
        {
            for (int i = 0; i < lsvAlarm.Items.Count; i++)
            {
                if (lsvAlarm.Items[i].SubItems[0].Text == str)
                    return i;
            }

            return -1;
        }
    }
}
