/*
 * A user control that edits a list of timed schedule entries, each an MCP_Alarm_Config, kept in
 * AlarmList and shown in lsvAlarm as rows of "HH:MM" time, duration and content text. The add,
 * modify and delete buttons read the hour, minute and duration spinners, the weekday boxes and
 * three groups of numbered boxes into a config, and find entries by hour and minute. The list view
 * row is found by the same time as text through FindItemIndexFromList. Selecting a row loads its
 * entry back into the form. Import and save use a .sch file of fixed-size records, each the
 * marshalled struct followed by 50 bytes of content text, which is kept only in the view's third
 * column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using dravalix.controls;
using dravalix.common;
using dravalix.datamodel;
using dravalix.socket;
using System.Runtime.InteropServices;

namespace dravalix.presentation.view.terminal

{
    public partial class ucTerminalMCPOption_Alarm : UserControl, IBasicStyle
    {
        /// <summary>
        /// The model behind the list view. Rows are paired with entries only by their "HH:MM" text,
        /// so every change here must be matched by a change in lsvAlarm. RefreshList treats a null
        /// list as empty.
        /// </summary>
        public List<MCP_Alarm_Config> AlarmList { get; set; }

        /// <summary>
        /// Read only by InitControlText to pick the caption of the time label, so it must be set
        /// before that call.
        /// </summary>
        public bool m_isMcp040Control;

        public ucTerminalMCPOption_Alarm()
        {
            InitializeComponent();

            // Starts empty so the buttons can add entries before any caller assigns a list.
            AlarmList = new List<MCP_Alarm_Config>();
        }

        /// <summary>
        /// Applies localised captions and fills cbbSetting with five presets. Their order (every
        /// day, Mon~Fri, Mon~Sat, Sat~Sun, release) is the index order that
        /// cbbSetting_SelectedIndexChanged switches on. Items are only appended, so each further
        /// call adds five more entries to the combo.
        /// </summary>
        public void InitControlText()
        {          
            this.grbInput.GroupTitle = MultiLanguage.GetText(MultiLanUnique.TDS_PGM_INPUT);

            this.col_alTime.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ALARMTIME);
            this.col_duTime.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_DURATION);
            this.col_content.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_CONTENT);
            if (m_isMcp040Control == true)
            {
                lblSetTime.Text = MultiLanguage.GetText(MultiLanUnique.TDS_MCP040_ONTIME);
            }
            else
            {
                lblSetTime.Text = MultiLanguage.GetText(MultiLanUnique.TDS_ALARMTIME);
            }
            this.lblHour.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_HOUR); 
            this.lblMin.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_MINUTE); 
            this.lblSetting.Text = MultiLanguage.GetText(MultiLanUnique.TDS_SETTINGS);
            this.chkSun.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DAYOFWEEK0);
            this.chkMon.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DAYOFWEEK1);
            this.chkTue.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DAYOFWEEK2);
            this.chkWed.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DAYOFWEEK3);
            this.chkThu.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DAYOFWEEK4);
            this.chkFri.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DAYOFWEEK5);
            this.chkSat.Text = MultiLanguage.GetText(MultiLanUnique.TDC_DAYOFWEEK6);
            this.chkHol.Text = MultiLanguage.GetText(MultiLanUnique.TDC_OFFHOLIDAY);
            this.lblDuration.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_DURATION);
            this.lblSecond.Text = MultiLanguage.GetText(MultiLanUnique.TDC_ST_SECOND);           
            this.lblAutoArm.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AUTOARM_PARTITIOIN);            
            this.lblAutoDisArm.Text = MultiLanguage.GetText(MultiLanUnique.TDS_AUTODISARM_PARTITIOIN);            
            this.lblOutput.Text = MultiLanguage.GetText(MultiLanUnique.TDS_PGM_OUTPUT);            
            this.lblContents.Text =	MultiLanguage.GetText(MultiLanUnique.TDC_ST_CONTENT); 
            this.btnImport.Text = MultiLanguage.GetText(MultiLanUnique.TDM_GET);           
            this.btnSaveFile.Text =	MultiLanguage.GetText(MultiLanUnique.TDM_FILESAVE); 
            this.btnAdd.Text = MultiLanguage.GetText(MultiLanUnique.TDM_ADD);           
            this.btnModify.Text = MultiLanguage.GetText(MultiLanUnique.TDM_MODIFY);            
            this.btnDelete.Text = MultiLanguage.GetText(MultiLanUnique.TDM_DELETE);
            // Index 0: every day.
            this.cbbSetting.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_EVERYDAY));

            // Indices 1 to 3 are day ranges built as "start~end" from two localised day names.
            string temp = string.Format("{0}~{1}",
                MultiLanguage.GetText(MultiLanUnique.TDC_ST_MON),
                MultiLanguage.GetText(MultiLanUnique.TDC_ST_FRI));
            this.cbbSetting.Items.Add(temp);

            temp = string.Format("{0}~{1}",
                MultiLanguage.GetText(MultiLanUnique.TDC_ST_MON),
                MultiLanguage.GetText(MultiLanUnique.TDC_ST_SAT));
            this.cbbSetting.Items.Add(temp);

            temp = string.Format("{0}~{1}",
                MultiLanguage.GetText(MultiLanUnique.TDC_ST_SAT),
                MultiLanguage.GetText(MultiLanUnique.TDC_ST_SUN));
            this.cbbSetting.Items.Add(temp);
            // Index 4: release, which clears all day boxes in the preset handler.
            this.cbbSetting.Items.Add(MultiLanguage.GetText(MultiLanUnique.TDS_RELEASE));
            this.cbbSetting.SelectedIndex = 0;

        }

        public void InitFont(Font font)
        {
        }

        /// <summary>
        /// Loading data here only rebuilds the rows from AlarmList.
        /// </summary>
        public void InitData()
        {
            RefreshList();
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// Rebuilds every row from AlarmList. The content column is written empty because the
        /// entries hold no text, so content from an earlier import or add is lost from the view.
        /// </summary>
        public void RefreshList()
        {
            lsvAlarm.Items.Clear();

            if (AlarmList == null)
                return;
            
            foreach(MCP_Alarm_Config alarm_Config in AlarmList)
            {
                // The d2 format pads to two digits, for example hour 7, minute 5 gives "07:05".
                // This is the same text the other handlers build as the lookup key.
                string time = string.Format("{0:d2}:{1:d2}", alarm_Config.Hour, alarm_Config.Min);
                string duration = string.Format("{0:d2}", alarm_Config.Duration);
                ListViewItem lst = new ListViewItem(time);
                lst.SubItems.Add(duration);
                lst.SubItems.Add("");
                lsvAlarm.Items.Add(lst);
            }
            
        }

        /// <summary>
        /// Maps a preset index to the seven weekday boxes. Only the release case (4) also clears
        /// the holiday box. The other presets leave it as it was, and any other index, such as -1,
        /// changes nothing.
        /// </summary>
        private void cbbSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.cbbSetting.SelectedIndex;

            switch (index)
            {
                case 0:
                    this.chkSun.Checked = true;
                    this.chkMon.Checked = true;
                    this.chkTue.Checked = true;
                    this.chkWed.Checked = true;
                    this.chkThu.Checked = true;
                    this.chkFri.Checked = true;
                    this.chkSat.Checked = true;
                    break;

                case 1:
                    this.chkSun.Checked = false;
                    this.chkMon.Checked = true;
                    this.chkTue.Checked = true;
                    this.chkWed.Checked = true;
                    this.chkThu.Checked = true;
                    this.chkFri.Checked = true;
                    this.chkSat.Checked = false;
                    break;

                case 2:
                    this.chkSun.Checked = false;
                    this.chkMon.Checked = true;
                    this.chkTue.Checked = true;
                    this.chkWed.Checked = true;
                    this.chkThu.Checked = true;
                    this.chkFri.Checked = true;
                    this.chkSat.Checked = true;
                    break;

                case 3:
                    this.chkSun.Checked = true;
                    this.chkMon.Checked = false;
                    this.chkTue.Checked = false;
                    this.chkWed.Checked = false;
                    this.chkThu.Checked = false;
                    this.chkFri.Checked = false;
                    this.chkSat.Checked = true;
                    break;

                case 4:
                    this.chkSun.Checked = false;
                    this.chkMon.Checked = false;
                    this.chkTue.Checked = false;
                    this.chkWed.Checked = false;
                    this.chkThu.Checked = false;
                    this.chkFri.Checked = false;
                    this.chkSat.Checked = false;
                    this.chkHol.Checked = false;
                    break;
                default:
                    break;
            }


        }

        /// <summary>
        /// Builds a new entry from the form and appends it to both AlarmList and the view. Existing
        /// times are not checked, so a second entry at the same time is added as well. Modify and
        /// delete then reach only one of the matches, and selection may reach the other.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            MCP_Alarm_Config temp = new MCP_Alarm_Config();
            // The duration comes from the spinner named nudSecond. The byte casts fit the designer
            // maxima: 24 for hour and duration, 59 for minute.
            temp.Duration = (byte)this.nudSecond.Value;
            temp.Hour = (byte)this.nudHour.Value;
            temp.Min = (byte)this.nudMinute.Value;

            // Each day is stored as 1 or 0, and the holiday box sets the OffHoliday field.
            WeekDay_Flag weekDayFlag = new WeekDay_Flag();
            weekDayFlag.Sunday = this.chkSun.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Monday = this.chkMon.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Tuesday = this.chkTue.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Wednesday = this.chkWed.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Thursday = this.chkThu.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Friday = this.chkFri.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Saturday = this.chkSat.Checked ? (byte)1 : (byte)0;
            weekDayFlag.OffHoliday = this.chkHol.Checked ? (byte)1 : (byte)0;
            temp.SetWeekDayFlag(weekDayFlag);

            // Flag group 0 holds the four auto-arm boxes in b0 to b3. The same index mapping (0
            // auto-arm, 1 auto-disarm, 2 output) is used when saving and when loading a selection.
            MCP040_Bit_Flag AutoArmFlag = new MCP040_Bit_Flag();
            AutoArmFlag.b0 = this.chkAutoArm1.Checked ? (byte)1 : (byte)0;
            AutoArmFlag.b1 = this.chkAutoArm2.Checked ? (byte)1 : (byte)0;
            AutoArmFlag.b2 = this.chkAutoArm3.Checked ? (byte)1 : (byte)0;
            AutoArmFlag.b3 = this.chkAutoArm4.Checked ? (byte)1 : (byte)0;
            temp.SetBitFlag(0, AutoArmFlag);

            MCP040_Bit_Flag AutoDisArmFlag = new MCP040_Bit_Flag();
            AutoDisArmFlag.b0 = this.chkAutoDisArm1.Checked ? (byte)1 : (byte)0;
            AutoDisArmFlag.b1 = this.chkAutoDisArm2.Checked ? (byte)1 : (byte)0;
            AutoDisArmFlag.b2 = this.chkAutoDisArm3.Checked ? (byte)1 : (byte)0;
            AutoDisArmFlag.b3 = this.chkAutoDisArm4.Checked ? (byte)1 : (byte)0;
            temp.SetBitFlag(1, AutoDisArmFlag);


            // Group 2 uses all eight bits, one for each output box 1 to 8.
            MCP040_Bit_Flag OutputFlag = new MCP040_Bit_Flag();
            OutputFlag.b0 = this.chkOutput1.Checked ? (byte)1 : (byte)0;
            OutputFlag.b1 = this.chkOutput2.Checked ? (byte)1 : (byte)0;
            OutputFlag.b2 = this.chkOutput3.Checked ? (byte)1 : (byte)0;
            OutputFlag.b3 = this.chkOutput4.Checked ? (byte)1 : (byte)0;
            OutputFlag.b4 = this.chkOutput5.Checked ? (byte)1 : (byte)0;
            OutputFlag.b5 = this.chkOutput6.Checked ? (byte)1 : (byte)0;
            OutputFlag.b6 = this.chkOutput7.Checked ? (byte)1 : (byte)0;
            OutputFlag.b7 = this.chkOutput8.Checked ? (byte)1 : (byte)0;
            temp.SetBitFlag(2, OutputFlag);

            AlarmList.Add(temp);

            // PadLeft gives the same text as the d2 format for whole values below 100, for example
            // 9 becomes "09". This keeps the row findable by FindItemIndexFromList.
            string strTime = string.Format("{0}:{1}", this.nudHour.Value.ToString().PadLeft(2, '0'), this.nudMinute.Value.ToString().PadLeft(2, '0'));
            string strDur = string.Format("{0}", this.nudSecond.Value.ToString().PadLeft(2, '0'));
            ListViewItem lst = new ListViewItem(strTime);
            lst.SubItems.Add(strDur);
            // The content text is stored only in this row and not in the entry, and the save
            // handler reads it back from here.
            lst.SubItems.Add(this.txtContents.Text);
            lsvAlarm.Items.Add(lst);
        }

        /// <summary>
        /// Uses the form's current hour and minute as the key for the first matching entry. The
        /// time of an entry therefore can't be changed here: after the spinners change, the handler
        /// targets another entry or does nothing. The new values are applied to temp, and the
        /// matching row's duration and content cells are rewritten.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            bool isExist = false;
            MCP_Alarm_Config temp = new MCP_Alarm_Config();
            foreach (MCP_Alarm_Config alarm_Config in AlarmList)
            {
                if (alarm_Config.Hour == (byte)this.nudHour.Value &&
                    alarm_Config.Min == (byte)this.nudMinute.Value)
                {
                    temp = alarm_Config;
                    isExist = true;
                    break;
                }
            }
            // No entry has this time, so neither the list nor the view is touched.
            if (!isExist)
                return;
            temp.Duration = (byte)this.nudSecond.Value;
            temp.Hour = (byte)this.nudHour.Value;
            temp.Min = (byte)this.nudMinute.Value;

            WeekDay_Flag weekDayFlag = new WeekDay_Flag();
            weekDayFlag.Sunday = this.chkSun.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Monday = this.chkMon.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Tuesday = this.chkTue.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Wednesday = this.chkWed.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Thursday = this.chkThu.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Friday = this.chkFri.Checked ? (byte)1 : (byte)0;
            weekDayFlag.Saturday = this.chkSat.Checked ? (byte)1 : (byte)0;
            weekDayFlag.OffHoliday = this.chkHol.Checked ? (byte)1 : (byte)0;
            temp.SetWeekDayFlag(weekDayFlag);



            MCP040_Bit_Flag AutoArmFlag = new MCP040_Bit_Flag();
            AutoArmFlag.b0 = this.chkAutoArm1.Checked ? (byte)1 : (byte)0;
            AutoArmFlag.b1 = this.chkAutoArm2.Checked ? (byte)1 : (byte)0;
            AutoArmFlag.b2 = this.chkAutoArm3.Checked ? (byte)1 : (byte)0;
            AutoArmFlag.b3 = this.chkAutoArm4.Checked ? (byte)1 : (byte)0;
            temp.SetBitFlag(0, AutoArmFlag);

            MCP040_Bit_Flag AutoDisArmFlag = new MCP040_Bit_Flag();
            AutoDisArmFlag.b0 = this.chkAutoDisArm1.Checked ? (byte)1 : (byte)0;
            AutoDisArmFlag.b1 = this.chkAutoDisArm2.Checked ? (byte)1 : (byte)0;
            AutoDisArmFlag.b2 = this.chkAutoDisArm3.Checked ? (byte)1 : (byte)0;
            AutoDisArmFlag.b3 = this.chkAutoDisArm4.Checked ? (byte)1 : (byte)0;
            temp.SetBitFlag(1, AutoDisArmFlag);

            MCP040_Bit_Flag OutputFlag = new MCP040_Bit_Flag();
            OutputFlag.b0 = this.chkOutput1.Checked ? (byte)1 : (byte)0;
            OutputFlag.b1 = this.chkOutput2.Checked ? (byte)1 : (byte)0;
            OutputFlag.b2 = this.chkOutput3.Checked ? (byte)1 : (byte)0;
            OutputFlag.b3 = this.chkOutput4.Checked ? (byte)1 : (byte)0;
            OutputFlag.b4 = this.chkOutput5.Checked ? (byte)1 : (byte)0;
            OutputFlag.b5 = this.chkOutput6.Checked ? (byte)1 : (byte)0;
            OutputFlag.b6 = this.chkOutput7.Checked ? (byte)1 : (byte)0;
            OutputFlag.b7 = this.chkOutput8.Checked ? (byte)1 : (byte)0;
            temp.SetBitFlag(2, OutputFlag);

            // The "00" custom format pads the decimal spinner values to two digits, giving the
            // same "HH:MM" key that RefreshList and btnAdd_Click produce.
            string strTime = string.Format("{0:00}:{1:00}", this.nudHour.Value, this.nudMinute.Value);
            string strDur = string.Format("{0:00}", this.nudSecond.Value);
            int itemIndex = FindItemIndexFromList(strTime);
            lsvAlarm.Items[itemIndex].SubItems[1].Text = strDur;
            lsvAlarm.Items[itemIndex].SubItems[2].Text = this.txtContents.Text;
        }

        /// <summary>
        /// Removes one entry whose hour and minute match the spinners, then the first row with that
        /// time text. The scan runs from the end, so among duplicates the most recently added entry
        /// is removed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            bool isExist = false;
            for (int i = AlarmList.Count - 1; i >= 0; i--)
            {
                if (AlarmList[i].Hour == (byte)this.nudHour.Value &&
                    AlarmList[i].Min == (byte)this.nudMinute.Value)
                {
                    AlarmList.RemoveAt(i);
                    isExist = true;
                    break;
                }
            }

            if (!isExist)
                return;

            string strTime = string.Format("{0:00}:{1:00}", this.nudHour.Value, this.nudMinute.Value);
            int itemIndex = FindItemIndexFromList(strTime);
            lsvAlarm.Items.RemoveAt(itemIndex);
        }

        /// <summary>
        /// A linear scan that compares the first column text exactly and returns the first matching
        /// row index, or -1 when no row matches.
        /// </summary>
        private int FindItemIndexFromList(string str)
        {
            for (int i = 0; i < lsvAlarm.Items.Count; i++)
            {
                if (lsvAlarm.Items[i].SubItems[0].Text == str)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Replaces the list and the view with the records from a chosen .sch file. Cancelling the
        /// dialog, or a null read result, leaves the current data untouched.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog FileDialog = new OpenFileDialog();
            FileDialog.Title = "Open Binary File";
            FileDialog.Filter = "Schedult File(*.sch)|*.sch";

            if (FileDialog.ShowDialog(this) == DialogResult.OK)
            {
                dravalix.common.file_IO.FileManager fileManager = new dravalix.common.file_IO.FileManager();
                byte[] fileData = fileManager.ReadByteArray(FileDialog.FileName, System.IO.FileAccess.Read);

                if (fileData == null)
                    return;
                
                MCP_Alarm_Config temp = new MCP_Alarm_Config();
                // Record size is the marshalled struct size S plus 50 content bytes. Integer
                // division drops any partial tail: if S were 10, a 185-byte file would give 3
                // records at offsets 0, 60 and 120, and its last 5 bytes would be ignored.
                int structSize = Marshal.SizeOf(temp);

                int itemSize = fileData.Length / (structSize + 50);
                byte[] bStruct = new byte[structSize];
                byte[] bContent = new byte[50];

                // Both collections are cleared together so that rows and entries stay paired by
                // time.
                lsvAlarm.Items.Clear();
                AlarmList.Clear();

                for (int i = 0; i < itemSize; i++)
                {
                    temp = new MCP_Alarm_Config();
                    // Record i starts at i * (S + 50). Its first S bytes are turned back into the
                    // struct.
                    Common.memcpy(bStruct, 0, fileData, i * structSize + (i * 50), structSize);
                    temp = (MCP_Alarm_Config)dravalix.common.converter.DataManager.ByteToStruct(bStruct, temp);
                    AlarmList.Add(temp);
                
                    string time = string.Format("{0:d2}:{1:d2}", temp.Hour, temp.Min);
                    string duration = string.Format("{0:d2}", temp.Duration);

                    // The content buffer is reused for every record and is zeroed before each
                    // copy.
                    Array.Clear(bContent, 0, bContent.Length);
                    // The 50 content bytes follow the struct bytes and go straight into the row's
                    // third column. They are not stored in the entry.
                    Common.memcpy(bContent, 0, fileData, i * structSize + (i * 50) + structSize, 50);
                    string conv_title = Common.GetString(bContent, 0, 50);
                    ListViewItem lst = new ListViewItem(time);
                    lst.SubItems.Add(duration);
                    lst.SubItems.Add(conv_title);
                    lsvAlarm.Items.Add(lst);
                }
            }
        }

        /// <summary>
        /// Writes every entry in list order using the same record layout that import reads. The
        /// buffer starts zeroed, so content shorter than 50 bytes is followed by zero bytes, and
        /// longer content is cut to 50 bytes. The file is written in one call, and a completion
        /// message is shown afterwards.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Schedult File(*.sch)|*.sch";

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {          
                MCP_Alarm_Config temp = new MCP_Alarm_Config();
                int structSize = Marshal.SizeOf(temp);
                byte[] fileData = new byte[AlarmList.Count * structSize + (AlarmList.Count * 50)];
                
                for (int i = 0; i < AlarmList.Count; i++)
                {
                    temp = AlarmList[i];
                    byte[] byteValue = dravalix.common.converter.DataManager.StructToByte(temp);
                    // The struct bytes go at the start of record i, offset i * (S + 50).
                    Common.memcpy(fileData, (i * structSize) + i * 50, byteValue, 0, byteValue.Length);

                    string time = string.Format("{0:d2}:{1:d2}", temp.Hour, temp.Min);
                    // Content is taken from the view row with the same time. When two entries
                    // share a time, both are saved with the first row's text.
                    int itemIndex = FindItemIndexFromList(time);
                    byte[] content = Common.GetBytes(lsvAlarm.Items[itemIndex].SubItems[2].Text);
                    Common.memcpy(fileData, (i * structSize) + (i * 50) + structSize, content, 0, Math.Min(content.Length, 50));
                }

                dravalix.common.file_IO.FileManager fileManager = new dravalix.common.file_IO.FileManager();
                fileManager.WriteByteArray(saveFileDialog.FileName, fileData);

                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.TDS_DONE_FILESAVE), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Does nothing. Loading the form is handled on selection change.
        /// </summary>
        private void lsvAlarm_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Loads the selected row's entry into the form. This event also fires when the selection
        /// is cleared, hence the count check. The scan runs from the end, so among duplicates it
        /// picks the last entry, while btnModify_Click picks the first.
        /// </summary>
        private void lsvAlarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lsvAlarm.SelectedIndices.Count < 1)
                return;

            string strTime = lsvAlarm.SelectedItems[0].SubItems[0].Text;

            bool isExist = false;
            MCP_Alarm_Config temp = new MCP_Alarm_Config();
            for (int i = AlarmList.Count - 1; i >= 0; i--)
            {
                string time = string.Format("{0:d2}:{1:d2}", AlarmList[i].Hour, AlarmList[i].Min);
                if (strTime == time)
                {
                    isExist = true;
                    temp = AlarmList[i];
                    break;
                }
            }
           
            if (!isExist)
                return;

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside its range. An
            // imported entry with hour or duration above 24, or minute above 59, will fail here.
            this.nudSecond.Value = temp.Duration;
            this.nudHour.Value = temp.Hour;
            this.nudMinute.Value = temp.Min;

            // Any nonzero flag value counts as checked, the reverse of the 1/0 encoding used when
            // adding.
            WeekDay_Flag weekDayFlag = temp.GetWeekDayFlag();
            this.chkSun.Checked = weekDayFlag.Sunday == 0 ? false : true;
            this.chkMon.Checked = weekDayFlag.Monday == 0 ? false : true;
            this.chkTue.Checked = weekDayFlag.Tuesday == 0 ? false : true;
            this.chkWed.Checked = weekDayFlag.Wednesday == 0 ? false : true;
            this.chkThu.Checked = weekDayFlag.Thursday == 0 ? false : true;
            this.chkFri.Checked = weekDayFlag.Friday == 0 ? false : true;
            this.chkSat.Checked = weekDayFlag.Saturday == 0 ? false : true;
            this.chkHol.Checked = weekDayFlag.OffHoliday == 0 ? false : true;

            // Group indices match the add and modify handlers: 0 auto-arm, 1 auto-disarm, 2
            // outputs.
            MCP040_Bit_Flag AutoArmFlag = temp.GetBitFlag(0);
            MCP040_Bit_Flag AutoDisArmFlag = temp.GetBitFlag(1);
            MCP040_Bit_Flag OutputFlag = temp.GetBitFlag(2);

            this.chkAutoArm1.Checked = AutoArmFlag.b0 == 0 ? false : true;
            this.chkAutoArm2.Checked = AutoArmFlag.b1 == 0 ? false : true;
            this.chkAutoArm3.Checked = AutoArmFlag.b2 == 0 ? false : true;
            this.chkAutoArm4.Checked = AutoArmFlag.b3 == 0 ? false : true;

            this.chkAutoDisArm1.Checked = AutoDisArmFlag.b0 == 0 ? false : true;
            this.chkAutoDisArm2.Checked = AutoDisArmFlag.b1 == 0 ? false : true;
            this.chkAutoDisArm3.Checked = AutoDisArmFlag.b2 == 0 ? false : true;
            this.chkAutoDisArm4.Checked = AutoDisArmFlag.b3 == 0 ? false : true;

            this.chkOutput1.Checked = OutputFlag.b0 == 0 ? false : true;
            this.chkOutput2.Checked = OutputFlag.b1 == 0 ? false : true;
            this.chkOutput3.Checked = OutputFlag.b2 == 0 ? false : true;
            this.chkOutput4.Checked = OutputFlag.b3 == 0 ? false : true;
            this.chkOutput5.Checked = OutputFlag.b4 == 0 ? false : true;
            this.chkOutput6.Checked = OutputFlag.b5 == 0 ? false : true;
            this.chkOutput7.Checked = OutputFlag.b6 == 0 ? false : true;
            this.chkOutput8.Checked = OutputFlag.b7 == 0 ? false : true;
            // Content comes from the row, because the entry carries no text.
            this.txtContents.Text = lsvAlarm.SelectedItems[0].SubItems[2].Text;
        }

    }
}
