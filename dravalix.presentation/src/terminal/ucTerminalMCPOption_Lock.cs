/*
 * Edits lock and open time ranges for four readers, each stored as a 300-byte buffer of ten
 * 30-byte day blocks: seven weekdays and three holidays. Ranges are typed into six text boxes or
 * set on two input timelines, and the timeline change callbacks refuse a lock range that overlaps
 * an open range, and the reverse, while keeping the minute pairs and text boxes in step. Apply
 * parses the text boxes into one block, copies it into the selected reader's buffer for the days
 * picked in the type combo, and redraws those day lines. Picking a reader redraws all ten lines
 * from its buffer, and clicking a day line loads that day's ranges back into the inputs. The
 * constructor must run before InitData, which fills both combos and selects reader 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.terminal
{
    /// <summary>
    /// 단말기 상세속성에 대한 잠금/열림 스케줄을 처리하는 컨트롤이다.
    /// </summary>
    public class ucTerminalMCPOption_Lock : UserControl, IBasicStyle
    {
        /// <summary>
        /// 스케줄정보
        /// </summary>
        public MCP_Schedule[] m_schedule = new MCP_Schedule[4];

        /// <summary>
        /// 리더기에 대한 인덱스값
        /// </summary>
        public int m_readerIndex;

        /// <summary>
        /// 요일/휴일별 스케줄 표시 컨트롤
        /// </summary>
        private ucTimeLine[] m_scheduleTimes;
        /// <summary>
        /// Holds minutes since midnight for each of the three lock slots as [start, end]. A [0, 0]
        /// entry marks an unused slot, and the overlap check skips it.
        /// tlSetLock_onChangedValue writes it, and SetTimeText resets it.
        /// </summary>
        private int[][] m_setLockArr = new int[3][];
        /// <summary>
        /// Same layout for the three open slots. tlSetOpen_onChangedValue writes it, SetTimeText
        /// resets it, and the lock check reads it.
        /// </summary>
        private int[][] m_setOpenArr = new int[3][];

        /// <summary>
        /// Builds the designer controls, gives each reader entry its own schedule buffer, binds the
        /// ten day timelines to their day indexes and allocates the six [start, end] minute pairs;
        /// no combo items exist until InitData runs.
        /// </summary>
        public ucTerminalMCPOption_Lock()
        {
            // Must come before the m_scheduleTimes assignments below, which copy references to the
            // timelines this call creates; done later, those entries would be null and every Clear
            // or SetValue call on them would throw.
            InitializeComponent();
            // Reader 0 is the default, so btnApply_Click and UpdateSchedule index a valid entry of
            // m_schedule before any reader is picked in the combo.
            this.m_readerIndex = 0;
            // The loop bound comes from the field initializer's array length of 4, which matches
            // the four reader items InitData adds.
            for (int r = 0; r < this.m_schedule.Length; r++)
            {
                // 300 bytes is ten day blocks of 30 bytes. A new byte array is zero-filled, so
                // every hour and minute byte of a new reader starts at 0 and UpdateSchedule passes
                // 0, 0, 0, 0 for each of its ranges.
                this.m_schedule[r].scheduletmp = new byte[300];
            }
            // This index is the day index used throughout: 0 to 6 are Sunday to Saturday and 7 to
            // 9 are holidays 1 to 3. It matches the 30-byte block order in scheduletmp and cbbType
            // items 4 to 13.
            this.m_scheduleTimes = new ucTimeLine[10];
            // Sunday at index 0 owns bytes 0 to 29 of scheduletmp, the block the weekend case of
            // btnApply_Click writes at offset 0.
            this.m_scheduleTimes[0] = this.tlSun;
            // Monday at index 1 is the first day of the weekday case, which loops over indexes 1
            // to 5.
            this.m_scheduleTimes[1] = this.tlMon;
            this.m_scheduleTimes[2] = this.tlTue;
            this.m_scheduleTimes[3] = this.tlWed;
            this.m_scheduleTimes[4] = this.tlThu;
            // Friday at index 5 is the last day of the weekday case and owns bytes 150 to 179.
            this.m_scheduleTimes[5] = this.tlFri;
            // Saturday at index 6 owns bytes 180 to 209, matching the 30 * 6 offset in the weekend
            // case.
            this.m_scheduleTimes[6] = this.tlSat;
            // Holiday lines start at index 7, so holiday 1 owns bytes 210 to 239 and the holiday
            // case loops over 7 to 9.
            this.m_scheduleTimes[7] = this.tlHol1;
            this.m_scheduleTimes[8] = this.tlHol2;
            // Holiday 3 at index 9 is the last block, bytes 270 to 299, which ends the 300-byte
            // buffer exactly.
            this.m_scheduleTimes[9] = this.tlHol3;

            // Each lock pair starts as [0, 0], the unused marker, so the first open range entered
            // meets no lock range to conflict with.
            this.m_setLockArr[0] = new int[2];
            this.m_setLockArr[1] = new int[2];
            this.m_setLockArr[2] = new int[2];

            // Open pairs start as [0, 0] for the same reason, so the first lock range entered is
            // not checked against anything.
            this.m_setOpenArr[0] = new int[2];
            this.m_setOpenArr[1] = new int[2];
            this.m_setOpenArr[2] = new int[2];
        }

        /// <summary>
        /// 단말기 상세속성에대한 잠금/열림 스케줄 페이지 컨트롤의 텍스트 정보를 다국어 처리를 위해 설정.
        /// </summary>
        public void InitControlText()
        {
            // These texts replace the '#' placeholder texts set in the designer with the active
            // language.
            this.grbInput.GroupTitle = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_txt);
            // lblReader only labels cbbReader; the reader items themselves are plain digits
            // written by InitData and are not translated.
            this.lblReader.Text = MultiLanguage.GetText(MultiLanUnique.reader_info_txt);
            this.lblSetLock.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_lock_txt);
            this.lblSetOpen.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_open_txt);
            this.lblStatus.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_status_txt);
            // The day labels use the same text keys as the cbbType day items in InitData and the
            // day MouseClick handlers, so a label, its combo item and the text set on click read
            // alike.
            this.lblSun.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_sun_txt);
            this.lblMon.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_mon_txt);
            this.lblTue.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_tue_txt);
            this.lblWed.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_wed_txt);
            this.lblThu.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_thu_txt);
            this.lblFri.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_fri_txt);
            this.lblSat.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_sat_txt);
            // Holiday labels use their own keys, while the holiday combo items are built from
            // holiday_txt plus a number.
            this.lblHol1.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_hol1_txt);
            this.lblHol2.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_hol2_txt);
            this.lblHol3.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_hol3_txt);
            // Only the apply button gets a caption here; its click runs btnApply_Click.
            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_apply_btn_txt);
        }

        /// <summary>
        /// 단말기 상세속성에대한 잠금/열림 스케줄 페이지 컨트롤의 폰트 정보를 다국어 처리를 위해 설정.
        /// </summary>
        /// <param name="font">폰트정보</param>
        public void InitFont(Font font)
        {
            // Only this control's Font is set; child controls that have no Font of their own
            // follow it through WinForms ambient font inheritance.
            this.Font = font;
        }

        /// <summary>
        /// 단말기 상세속성에대한 잠금/열림 스케줄 페이지 컨트롤의 데이터를 초기화.
        /// </summary>
        public void InitData()
        {
            //리더
            cbbReader.Items.Clear();
            // Both combos are cleared before they are filled, so calling InitData again rebuilds
            // four reader items and fourteen type items instead of appending another set.
            int i;
            // Readers 1 to 4 are listed, so SelectedIndex 0 to 3 indexes the four entries of
            // m_schedule.
            for (i = 1; i < 5; i++)
            {
                // Item text is the 1-based reader number, so item "1" at index 0 selects
                // m_schedule[0] and item "4" selects m_schedule[3].
                cbbReader.Items.Add(i.ToString());
            }
            // m_schedule[0] and its scheduletmp must already be set, because UpdateSchedule reads
            // them whenever the reader selection reaches cbbReader_SelectedIndexChanged.
            cbbReader.SelectedIndex = 0;

            //타입
            cbbType.Items.Clear();
            // The order of these items is part of the logic. btnApply_Click switches on the index,
            // and items from index 4 on must follow m_scheduleTimes order.
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.terminal_mcp_option_lock_allday));
            // Item 1 pairs the Monday and Friday names around '~'; btnApply_Click treats index 1
            // as days 1 to 5.
            string typetxt = string.Format("{0}~{1}", MultiLanguage.GetText(MultiLanUnique.mcp_schedule_mon_txt), MultiLanguage.GetText(MultiLanUnique.mcp_schedule_fri_txt));
            cbbType.Items.Add(typetxt);
            // Item 2 names Saturday first, but the weekend case writes blocks 0 and 6 whatever
            // this text says.
            typetxt = string.Format("{0}~{1}", MultiLanguage.GetText(MultiLanUnique.mcp_schedule_sat_txt), MultiLanguage.GetText(MultiLanUnique.mcp_schedule_sun_txt));
            cbbType.Items.Add(typetxt);
            // Item 3 stands for all three holidays at once, days 7 to 9.
            typetxt = string.Format("{0} 1,2,3", MultiLanguage.GetText(MultiLanUnique.holiday_txt));
            cbbType.Items.Add(typetxt);
            // Sunday is item 4, so idx - 4 gives day 0, the first entry of m_scheduleTimes.
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.mcp_schedule_sun_txt));
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.mcp_schedule_mon_txt));
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.mcp_schedule_tue_txt));
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.mcp_schedule_wed_txt));
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.mcp_schedule_thu_txt));
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.mcp_schedule_fri_txt));
            // Saturday is item 10, which the default case maps to day 6.
            cbbType.Items.Add(MultiLanguage.GetText(MultiLanUnique.mcp_schedule_sat_txt));
            // The holiday formats must stay identical to the ones in tlHol1_MouseClick to
            // tlHol3_MouseClick so the texts match these items.
            typetxt = string.Format("{0} 1", MultiLanguage.GetText(MultiLanUnique.holiday_txt));
            // Holiday 1 is item 11 and maps to day 7.
            cbbType.Items.Add(typetxt);
            typetxt = string.Format("{0} 2", MultiLanguage.GetText(MultiLanUnique.holiday_txt));
            // Holiday 2 is item 12 and maps to day 8.
            cbbType.Items.Add(typetxt);
            typetxt = string.Format("{0} 3", MultiLanguage.GetText(MultiLanUnique.holiday_txt));
            // Holiday 3 is item 13 and maps to day 9, the last valid index of m_scheduleTimes.
            cbbType.Items.Add(typetxt);
            // The type starts at item 0, so an apply made without changing the type writes every
            // day block of the current reader.
            cbbType.SelectedIndex = 0;
        }

        /// <summary>
        /// 리소스 반환
        /// </summary>
        public void Destroy()
        {

        }

        /// <summary>
        /// 리더기 인덱스 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void cbbReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            // m_readerIndex is the only link between this combo and the data: btnApply_Click
            // writes into and UpdateSchedule draws from the m_schedule entry it names.
            this.m_readerIndex = cbbReader.SelectedIndex;
            // Redraws all ten day lines from the newly selected reader's stored blocks. The lock
            // and open input boxes are left as they were.
            UpdateSchedule();
        }

        /// <summary>
        /// 적용버튼의 이벤드를 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // 30 bytes is one day block: six slots (three lock, three open) of 5 bytes each.
            byte[] tmpSchedule = new byte[30];

            // Pass i reads the i-th lock and i-th open text boxes and fills lock slot i and open
            // slot i of the same block.
            for (int i = 0; i < 3; i++)
            {
                // Four bytes per range: start hour, start minute, end hour, end minute.
                byte[] settimelock = new byte[4];
                // settimeopen is filled from the open text box of the same pass with the same
                // parsing rules as settimelock.
                byte[] settimeopen = new byte[4];

                // The three branches differ only in which pair of text boxes they read, so any
                // change to the parsing has to be made in all three.
                if (i == 0)
                {
                    // The text must contain '~' with a ':' on each side. Empty fields become 0
                    // because Convert.ToByte throws on an empty string. Non-numeric text or a
                    // value above 255 makes Convert.ToByte throw before any day block is written.
                    string[] stmp = this.txtLockTime1.Text.Split('~');
                    // stmp[0] is the start half and stmp[1] the end half. For "08:30~12:00", sset
                    // becomes {"08","30"} and eset {"12","00"}, which gives bytes 8, 30, 12 and 0.
                    string[] sset = stmp[0].Split(':');
                    string[] eset = stmp[1].Split(':');
                    // Convert.ToByte reads "08" as 8, so the leading zeros the text boxes show are
                    // accepted.
                    settimelock[0] = string.IsNullOrEmpty(sset[0]) ? (byte)0 : Convert.ToByte(sset[0]);
                    settimelock[1] = string.IsNullOrEmpty(sset[1]) ? (byte)0 : Convert.ToByte(sset[1]);
                    settimelock[2] = string.IsNullOrEmpty(eset[0]) ? (byte)0 : Convert.ToByte(eset[0]);
                    settimelock[3] = string.IsNullOrEmpty(eset[1]) ? (byte)0 : Convert.ToByte(eset[1]);

                    // The open box is split the same way; an open text of "00:00~00:00" stores
                    // four zero bytes, the same values a never-edited slot holds.
                    string[] stmp1 = this.txtOpenTime1.Text.Split('~');
                    string[] sset1 = stmp1[0].Split(':');
                    string[] eset1 = stmp1[1].Split(':');
                    settimeopen[0] = string.IsNullOrEmpty(sset1[0]) ? (byte)0 : Convert.ToByte(sset1[0]);
                    settimeopen[1] = string.IsNullOrEmpty(sset1[1]) ? (byte)0 : Convert.ToByte(sset1[1]);
                    settimeopen[2] = string.IsNullOrEmpty(eset1[0]) ? (byte)0 : Convert.ToByte(eset1[0]);
                    settimeopen[3] = string.IsNullOrEmpty(eset1[1]) ? (byte)0 : Convert.ToByte(eset1[1]);
                }
                else if (i == 1)
                {
                    // Pass 1 reads the second pair of boxes, txtLockTime2 and txtOpenTime2.
                    string[] stmp = this.txtLockTime2.Text.Split('~');
                    string[] sset = stmp[0].Split(':');
                    string[] eset = stmp[1].Split(':');
                    settimelock[0] = string.IsNullOrEmpty(sset[0]) ? (byte)0 : Convert.ToByte(sset[0]);
                    settimelock[1] = string.IsNullOrEmpty(sset[1]) ? (byte)0 : Convert.ToByte(sset[1]);
                    settimelock[2] = string.IsNullOrEmpty(eset[0]) ? (byte)0 : Convert.ToByte(eset[0]);
                    settimelock[3] = string.IsNullOrEmpty(eset[1]) ? (byte)0 : Convert.ToByte(eset[1]);

                    // Same open parsing as pass 0, but from txtOpenTime2.
                    string[] stmp1 = this.txtOpenTime2.Text.Split('~');
                    string[] sset1 = stmp1[0].Split(':');
                    string[] eset1 = stmp1[1].Split(':');
                    settimeopen[0] = string.IsNullOrEmpty(sset1[0]) ? (byte)0 : Convert.ToByte(sset1[0]);
                    settimeopen[1] = string.IsNullOrEmpty(sset1[1]) ? (byte)0 : Convert.ToByte(sset1[1]);
                    settimeopen[2] = string.IsNullOrEmpty(eset1[0]) ? (byte)0 : Convert.ToByte(eset1[0]);
                    settimeopen[3] = string.IsNullOrEmpty(eset1[1]) ? (byte)0 : Convert.ToByte(eset1[1]);
                }
                else if (i == 2)
                {
                    // Pass 2 reads the third pair of boxes, txtLockTime3 and txtOpenTime3.
                    string[] stmp = this.txtLockTime3.Text.Split('~');
                    string[] sset = stmp[0].Split(':');
                    string[] eset = stmp[1].Split(':');
                    settimelock[0] = string.IsNullOrEmpty(sset[0]) ? (byte)0 : Convert.ToByte(sset[0]);
                    settimelock[1] = string.IsNullOrEmpty(sset[1]) ? (byte)0 : Convert.ToByte(sset[1]);
                    settimelock[2] = string.IsNullOrEmpty(eset[0]) ? (byte)0 : Convert.ToByte(eset[0]);
                    settimelock[3] = string.IsNullOrEmpty(eset[1]) ? (byte)0 : Convert.ToByte(eset[1]);

                    // Same open parsing as the other passes, but from txtOpenTime3.
                    string[] stmp1 = this.txtOpenTime3.Text.Split('~');
                    string[] sset1 = stmp1[0].Split(':');
                    string[] eset1 = stmp1[1].Split(':');
                    settimeopen[0] = string.IsNullOrEmpty(sset1[0]) ? (byte)0 : Convert.ToByte(sset1[0]);
                    settimeopen[1] = string.IsNullOrEmpty(sset1[1]) ? (byte)0 : Convert.ToByte(sset1[1]);
                    settimeopen[2] = string.IsNullOrEmpty(eset1[0]) ? (byte)0 : Convert.ToByte(eset1[0]);
                    settimeopen[3] = string.IsNullOrEmpty(eset1[1]) ? (byte)0 : Convert.ToByte(eset1[1]);
                }

                // Each 30-byte day block holds three 5-byte lock slots in bytes 0 to 14, then
                // three open slots in bytes 15 to 29. The first byte of a slot is always written
                // as 1. The next four bytes are start hour, start minute, end hour and end minute.
                // Example: lock slot 2 set to 08:30~12:00 fills bytes 5 to 9 with 1, 8, 30, 12, 0.
                tmpSchedule[i * 5] = 1;
                // With i = 0 the four lock bytes go to 1 to 4, and with i = 2 they go to 11 to 14.
                tmpSchedule[i * 5 + 1] = settimelock[0];
                tmpSchedule[i * 5 + 2] = settimelock[1];
                tmpSchedule[i * 5 + 3] = settimelock[2];
                tmpSchedule[i * 5 + 4] = settimelock[3];

                // Each open slot sits 15 bytes after the matching lock slot, so open slot 3 set to
                // 13:00~18:00 fills bytes 25 to 29 with 1, 13, 0, 18, 0. UpdateSchedule reads
                // these back with the same +16 to +19 offsets, so both places must change
                // together.
                tmpSchedule[i * 5 + 15] = 1;
                // Open slot 1 therefore fills bytes 15 to 19 and open slot 2 fills bytes 20 to 24.
                tmpSchedule[i * 5 + 16] = settimeopen[0];
                tmpSchedule[i * 5 + 17] = settimeopen[1];
                tmpSchedule[i * 5 + 18] = settimeopen[2];
                tmpSchedule[i * 5 + 19] = settimeopen[3];
            }

            // Only the selected reader's entry in m_schedule changes, and the other readers keep
            // their data. Index 0 is every day, 1 is Monday to Friday, 2 is Saturday and Sunday, 3
            // is all three holidays, and 4 and up is a single day.
            int idx = this.cbbType.SelectedIndex;
            // Each case does the same three steps for its days: clear the day line, copy the block
            // into scheduletmp at day * 30, and draw the six ranges from tmpSchedule. The copy and
            // the drawing use one source block, so each affected line shows exactly what was
            // stored.
            switch (idx)
            {
                // Case 0 covers indexes 0 to 9, so one apply overwrites the selected reader's
                // whole 300-byte buffer.
                case 0: // Everyday
                    {
                        // All ten blocks, holidays included, receive the same data.
                        for (int i = 0; i < 10; i++)
                        {
                            // The line is cleared first so it shows only the ranges just applied.
                            this.m_scheduleTimes[i].Clear();
                            // Day i owns bytes i*30 to i*30+29 of scheduletmp, in m_scheduleTimes
                            // order. Wednesday (3) uses bytes 90 to 119 and holiday 3 (9) uses
                            // bytes 270 to 299, so scheduletmp must hold at least 300 bytes.
                            Common.memcpy(m_schedule[m_readerIndex].scheduletmp, i * 30, tmpSchedule, 0, 30);

                            //시간값변경
                            // 잠금 스케줄 시간 변경
                            // 열림 스케줄 시간 변경
                            for (int j = 0; j < 3; j++)
                            {
                                string errMessage;
                                // The first argument picks the line on the day timeline: 0 is the
                                // lock line and 1 the open line, matching the two LineValues the
                                // designer gives each day timeline, ColorIndex 0 in red tones and
                                // 1 in blue tones.
                                this.m_scheduleTimes[i].SetValue(0, tmpSchedule[j * 5 + 1], tmpSchedule[j * 5 + 2], tmpSchedule[j * 5 + 3], tmpSchedule[j * 5 + 4], out errMessage);
                                // Open slot j is read from bytes j*5+16 to j*5+19; for j = 1 these
                                // are bytes 21 to 24.
                                this.m_scheduleTimes[i].SetValue(1, tmpSchedule[j * 5 + 16], tmpSchedule[j * 5 + 17], tmpSchedule[j * 5 + 18], tmpSchedule[j * 5 + 19], out errMessage);
                                // Refresh runs once per slot, three times per day, each after that
                                // slot's lock and open ranges are set.
                                this.m_scheduleTimes[i].Refresh();
                            }
                        }
                    }
                    break;
                // Case 1 writes only Monday to Friday; the Sunday, Saturday and holiday blocks
                // keep their stored bytes and drawings.
                case 1: // Weekdays
                    {
                        // Indexes 1 to 5 are Monday to Friday.
                        for (int i = 1; i < 6; i++)
                        {
                            this.m_scheduleTimes[i].Clear();
                            // Day i's block starts at i * 30, so Monday (1) fills bytes 30 to 59
                            // and Friday (5) fills bytes 150 to 179.
                            Common.memcpy(m_schedule[m_readerIndex].scheduletmp, i * 30, tmpSchedule, 0, 30);

                            //시간값변경
                            // 잠금 스케줄 시간 변경
                            // 열림 스케줄 시간 변경
                            for (int j = 0; j < 3; j++)
                            {
                                string errMessage;
                                this.m_scheduleTimes[i].SetValue(0, tmpSchedule[j * 5 + 1], tmpSchedule[j * 5 + 2], tmpSchedule[j * 5 + 3], tmpSchedule[j * 5 + 4], out errMessage);
                                this.m_scheduleTimes[i].SetValue(1, tmpSchedule[j * 5 + 16], tmpSchedule[j * 5 + 17], tmpSchedule[j * 5 + 18], tmpSchedule[j * 5 + 19], out errMessage);
                                this.m_scheduleTimes[i].Refresh();
                            }
                        }
                    }
                    break;
                // Case 2 has no loop because its two days, 0 and 6, are not next to each other;
                // each gets an explicit copy.
                case 2: // Weekends
                    {
                        // The weekend is block 0 (Sunday) and block 6 (Saturday, at offset 30 * 6
                        // = 180).
                        Common.memcpy(m_schedule[m_readerIndex].scheduletmp, 0, tmpSchedule, 0, 30);
                        Common.memcpy(m_schedule[m_readerIndex].scheduletmp, 30 * 6, tmpSchedule, 0, 30);

                        // Only the Sunday and Saturday lines are cleared; no other day line is
                        // touched by this case.
                        this.m_scheduleTimes[0].Clear();
                        this.m_scheduleTimes[6].Clear();

                        //시간값변경
                        // 잠금 스케줄 시간 변경
                        // 열림 스케줄 시간 변경
                        for (int j = 0; j < 3; j++)
                        {
                            // Sunday's line is redrawn from the same tmpSchedule block that was
                            // copied to offset 0.
                            string errMessage;
                            this.m_scheduleTimes[0].SetValue(0, tmpSchedule[j * 5 + 1], tmpSchedule[j * 5 + 2], tmpSchedule[j * 5 + 3], tmpSchedule[j * 5 + 4], out errMessage);
                            this.m_scheduleTimes[0].SetValue(1, tmpSchedule[j * 5 + 16], tmpSchedule[j * 5 + 17], tmpSchedule[j * 5 + 18], tmpSchedule[j * 5 + 19], out errMessage);
                            this.m_scheduleTimes[0].Refresh();
                        }

                        //시간값변경
                        // 잠금 스케줄 시간 변경
                        // 열림 스케줄 시간 변경
                        for (int j = 0; j < 3; j++)
                        {
                            // Saturday's line gets the same ranges as Sunday's, since both blocks
                            // came from one tmpSchedule.
                            string errMessage;
                            this.m_scheduleTimes[6].SetValue(0, tmpSchedule[j * 5 + 1], tmpSchedule[j * 5 + 2], tmpSchedule[j * 5 + 3], tmpSchedule[j * 5 + 4], out errMessage);
                            this.m_scheduleTimes[6].SetValue(1, tmpSchedule[j * 5 + 16], tmpSchedule[j * 5 + 17], tmpSchedule[j * 5 + 18], tmpSchedule[j * 5 + 19], out errMessage);
                            this.m_scheduleTimes[6].Refresh();
                        }
                    }
                    break;
                // Case 3 writes blocks 7 to 9, which together are bytes 210 to 299.
                case 3: // Holidays
                    {
                        // Indexes 7 to 9 are holidays 1 to 3.
                        for (int i = 7; i < 10; i++)
                        {
                            this.m_scheduleTimes[i].Clear();
                            Common.memcpy(m_schedule[m_readerIndex].scheduletmp, i * 30, tmpSchedule, 0, 30);

                            //시간값변경
                            // 잠금 스케줄 시간 변경
                            // 열림 스케줄 시간 변경
                            for (int j = 0; j < 3; j++)
                            {
                                string errMessage;
                                this.m_scheduleTimes[i].SetValue(0, tmpSchedule[j * 5 + 1], tmpSchedule[j * 5 + 2], tmpSchedule[j * 5 + 3], tmpSchedule[j * 5 + 4], out errMessage);
                                this.m_scheduleTimes[i].SetValue(1, tmpSchedule[j * 5 + 16], tmpSchedule[j * 5 + 17], tmpSchedule[j * 5 + 18], tmpSchedule[j * 5 + 19], out errMessage);
                                this.m_scheduleTimes[i].Refresh();
                            }
                        }
                    }
                    break;
                // Example: Wednesday is item 7, idx - 4 = 3, so bytes 90 to 119 are written and
                // tlWed is redrawn.
                default:
                    {
                        // cbbType items 4 to 13 are Sunday to Saturday, then holidays 1 to 3.
                        // Subtracting 4 gives the day index used by m_scheduleTimes and
                        // scheduletmp: Sunday (4) maps to 0 and holiday 3 (13) maps to 9.
                        // Reordering the items in InitData breaks this mapping.
                        Common.memcpy(m_schedule[m_readerIndex].scheduletmp, (idx - 4) * 30, tmpSchedule, 0, 30);
                        // The same idx - 4 picks the timeline, so the stored block and the redrawn
                        // line always belong to one day.
                        this.m_scheduleTimes[idx - 4].Clear();

                        //시간값변경
                        // 잠금 스케줄 시간 변경
                        // 열림 스케줄 시간 변경
                        for (int j = 0; j < 3; j++)
                        {
                            string errMessage;
                            // The single day's line gets three lock and three open ranges, the
                            // same drawing steps as the multi-day cases.
                            this.m_scheduleTimes[idx - 4].SetValue(0, tmpSchedule[j * 5 + 1], tmpSchedule[j * 5 + 2], tmpSchedule[j * 5 + 3], tmpSchedule[j * 5 + 4], out errMessage);
                            this.m_scheduleTimes[idx - 4].SetValue(1, tmpSchedule[j * 5 + 16], tmpSchedule[j * 5 + 17], tmpSchedule[j * 5 + 18], tmpSchedule[j * 5 + 19], out errMessage);
                            this.m_scheduleTimes[idx - 4].Refresh();
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 스케줄 정보를 업데이트.
        /// </summary>
        public void UpdateSchedule() // 리더기 인덱스가 변경되면,
        {
            // 요일별 스케줄 정보를 가져와서 스케줄 정보를 변경
            byte[] schedule = new byte[30];

            // Every day line is redrawn, not only the changed ones, so the weekly view always
            // reflects one reader's full set of blocks.
            for (int i = 0; i < 10; i++)
            {
                // Clearing comes before the copy and drawing so ranges from the reader shown
                // before do not stay on the line.
                this.m_scheduleTimes[i].Clear();    // 기존 데이터를 삭제한 후
                // Copies day i's 30-byte block out of scheduletmp, the reverse of the copy in
                // btnApply_Click.
                Common.memcpy(schedule, 0, m_schedule[m_readerIndex].scheduletmp, i * 30, 30);

                //시간값변경
                // 잠금 스케줄 시간 변경
                // 열림 스케줄 시간 변경
                for (int j = 0; j < 3; j++)
                {
                    string errMessage;
                    // Only hour and minute bytes are read: the slot flag bytes at j*5 and j*5+15
                    // are skipped, so a line's drawing depends on bytes 1-4, 6-9, 11-14 for lock
                    // and 16-19, 21-24, 26-29 for open.
                    this.m_scheduleTimes[i].SetValue(0, schedule[j * 5 + 1], schedule[j * 5 + 2], schedule[j * 5 + 3], schedule[j * 5 + 4], out errMessage);
                    this.m_scheduleTimes[i].SetValue(1, schedule[j * 5 + 16], schedule[j * 5 + 17], schedule[j * 5 + 18], schedule[j * 5 + 19], out errMessage);
                    // For a never-written block, all six SetValue calls on the day receive 0, 0,
                    // 0, 0.
                    this.m_scheduleTimes[i].Refresh();
                }
            }
        }

        /// <summary>
        /// 잠금 스케줄 정보가 변경됐을 이벤트 처리.
        /// </summary>
        /// <param name="index1">지정된 Line의 index</param>
        /// <param name="index2">변경된 시간의 인덱스</param>
        /// <param name="value">변경된 값</param>
        /// <returns>변경 여부</returns>
        private bool tlSetLock_onChangedValue(int index1, int index2, string value)
        {
            // value has the same HH:MM~HH:MM form the text boxes hold; splitting on '~' gives the
            // start and end halves.
            string[] timestmp = value.Split('~');
            string[] tmpSet = timestmp[0].Split(':');
            string[] tmpEnd = timestmp[1].Split(':');
            // Unlike btnApply_Click, empty fields are not mapped to 0 here, so value must carry
            // all four numbers. It also needs a '~' with a ':' on each side, or the split indexing
            // or Convert.ToInt32 throws.
            int tmpHourSet = Convert.ToInt32(tmpSet[0]);
            int tmpMinSet = Convert.ToInt32(tmpSet[1]);
            int tmpHourEnd = Convert.ToInt32(tmpEnd[0]);
            int tmpMinEnd = Convert.ToInt32(tmpEnd[1]);

            // Times become minutes since midnight for the overlap test, so 08:30~12:00 gives 510
            // and 720.
            int intSet = tmpHourSet * 60 + tmpMinSet;
            // Example: 22:00~23:30 gives intSet 1320 and intEnd 1410.
            int intEnd = tmpHourEnd * 60 + tmpMinEnd;

            // Lock ranges are checked only against the three open ranges. Lock ranges are not
            // compared with each other here.
            for (int i = 0; i < 3; i++)
            {
                // An open slot counts as empty only when both minutes are 0, so a slot from 00:00
                // to any later time still takes part in the check.
                if (m_setOpenArr[i][0] == 0 && m_setOpenArr[i][1] == 0) // 열림시간이 0분~0분이면 열림시간을 설정하지 않으므로 중복시간 체크를 하지 않는다.
                    continue;
                    
                // The four tests catch a candidate inside an existing range, a start inside it, an
                // end inside it, and a candidate that covers it. All bounds are inclusive, so
                // ranges that only touch are refused too. Example: open 09:00~12:00 (540~720) and
                // lock 12:00~18:00 (720~1080) meet the second test because 720 <= 720.
                if ((m_setOpenArr[i][0] <= intSet && m_setOpenArr[i][1] >= intEnd) ||
                        (m_setOpenArr[i][0] <= intSet && m_setOpenArr[i][1] >= intSet) ||
                            (m_setOpenArr[i][0] <= intEnd && m_setOpenArr[i][1] >= intEnd) ||
                                (intSet <= m_setOpenArr[i][0] && intEnd >= m_setOpenArr[i][1])
                    )
                {
                    // The first overlapping open slot ends the check. For example, open
                    // 10:00~11:00 (600~660) inside a new lock 09:00~12:00 (540~720) fails the
                    // first three tests and meets only the fourth, so the method returns here.
                    return false;
                }
            }

            // The slot's minutes and its text box change only after the check passes, so a refused
            // range leaves the previous value in both. index2 must be 0 to 2, or the array access
            // throws.
            this.m_setLockArr[index2][0] = intSet;
            // A value of 00:00~00:00 stores [0, 0], which marks the slot unused again, so later
            // open-range checks skip it.
            this.m_setLockArr[index2][1] = intEnd;

            // index2 0, 1 and 2 map to txtLockTime1, 2 and 3. Setting Text from code raises no key
            // event, so the KeyUp handlers do not run again here.
            if (index2 == 0)
                this.txtLockTime1.Text = value;
            else if (index2 == 1)
                this.txtLockTime2.Text = value;
            else if (index2 == 2)
                this.txtLockTime3.Text = value;

            // Reached only when every non-empty open slot was tested without an overlap.
            return true;
        }

        /// <summary>
        /// 열림 스케줄 정보가 변경됐을 이벤트 처리.
        /// </summary>
        /// <param name="index1">지정된 Line의 index</param>
        /// <param name="index2">변경된 시간의 인덱스</param>
        /// <param name="value">변경된 값</param>
        /// <returns>변경 여부</returns>
        private bool tlSetOpen_onChangedValue(int index1, int index2, string value)
        {
            // Parsed exactly as in the lock handler, so value must hold four numbers in
            // HH:MM~HH:MM form.
            string[] timestmp = value.Split('~');
            string[] tmpSet = timestmp[0].Split(':');
            string[] tmpEnd = timestmp[1].Split(':');
            int tmpHourSet = Convert.ToInt32(tmpSet[0]);
            int tmpMinSet = Convert.ToInt32(tmpSet[1]);
            int tmpHourEnd = Convert.ToInt32(tmpEnd[0]);
            int tmpMinEnd = Convert.ToInt32(tmpEnd[1]);

            // Minutes since midnight again: 13:00~18:00 gives 780 and 1080.
            int intSet = tmpHourSet * 60 + tmpMinSet;
            int intEnd = tmpHourEnd * 60 + tmpMinEnd;

            // This mirrors the lock check: the new open range is compared with each non-empty lock
            // range using the same inclusive tests.
            for (int i = 0; i < 3; i++)
            {
                if (m_setLockArr[i][0] == 0 && m_setLockArr[i][1] == 0) // 잠금시간이 0분~0분이면 잠금시간을 설정하지 않으므로 중복시간 체크를 하지 않는다.
                    continue;
                    
                // Example: lock 08:00~09:00 (480~540) and new open 09:00~10:00 (540~600) meet the
                // second test, because 480 <= 540 and 540 >= 540, so ranges that only touch are
                // refused here too.
                if ((m_setLockArr[i][0] <= intSet && m_setLockArr[i][1] >= intEnd) ||
                        (m_setLockArr[i][0] <= intSet && m_setLockArr[i][1] >= intSet) ||
                            (m_setLockArr[i][0] <= intEnd && m_setLockArr[i][1] >= intEnd) ||
                                (intSet <= m_setLockArr[i][0] && intEnd >= m_setLockArr[i][1])
                    )
                {
                    // The open range is refused at the first lock slot it overlaps; later lock
                    // slots are not examined.
                    return false;
                }
            }
            // As on the lock side, the range is stored and shown only when no lock range overlaps
            // it.
            this.m_setOpenArr[index2][0] = intSet;
            // index2 must be 0 to 2 here as well; the pair is written only after the loop found no
            // overlap.
            this.m_setOpenArr[index2][1] = intEnd;

            // index2 0, 1 and 2 map to txtOpenTime1, 2 and 3; as on the lock side, setting Text
            // raises no KeyUp.
            if (index2 == 0)
                this.txtOpenTime1.Text = value;
            else if (index2 == 1)
                this.txtOpenTime2.Text = value;
            else if (index2 == 2)
                this.txtOpenTime3.Text = value;

            // True is returned only after all three lock slots were skipped as empty or passed the
            // overlap tests.
            return true;
        }

        /// <summary>
        /// 잠금 스케줄1의 텍스트를 수정했을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void txtLockTime1_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter pushes the typed range to the timeline; other keys leave it unchanged.
            // SetTimeText relies on this by passing a constructed Enter event.
            if (e.KeyCode == Keys.Enter)
            {
                // The box text must contain '~' with a ':' on each side; "08:30~12:00" splits into
                // sset {"08","30"} and eset {"12","00"}.
                string[] stmp = this.txtLockTime1.Text.Split('~');
                string[] sset = stmp[0].Split(':');
                string[] eset = stmp[1].Split(':');
                // The first ChangeValue argument, 0, is the line index; tlSetLock has a single
                // LineValue in the designer.
                string errMessage;
                // The second argument is the slot index: 0 here, with txtLockTime2 and
                // txtLockTime3 passing 1 and 2. Empty fields are sent as 0.
                this.tlSetLock.ChangeValue(0, 0,
                    sset[0] == "" ? 0 : Convert.ToInt32(sset[0]),
                    sset[1] == "" ? 0 : Convert.ToInt32(sset[1]),
                    eset[0] == "" ? 0 : Convert.ToInt32(eset[0]),
                    eset[1] == "" ? 0 : Convert.ToInt32(eset[1]),
                    out errMessage);

                // tlSetLock's onChangedValue event is wired to tlSetLock_onChangedValue in
                // InitializeComponent; Refresh redraws the timeline afterwards.
                this.tlSetLock.Refresh();
            }
        }
        /// <summary>
        /// 잠금 스케줄2의 텍스트를 수정했을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void txtLockTime2_KeyUp(object sender, KeyEventArgs e)
        {
            // SetTimeText also calls this handler directly with a constructed Enter event, after
            // putting a loaded range into txtLockTime2.
            if (e.KeyCode == Keys.Enter)
            {
                string[] stmp = this.txtLockTime2.Text.Split('~');
                string[] sset = stmp[0].Split(':');
                string[] eset = stmp[1].Split(':');
                string errMessage;
                // Same call as for the first box, but with slot index 1.
                this.tlSetLock.ChangeValue(0, 1,
                    sset[0] == "" ? 0 : Convert.ToInt32(sset[0]),
                    sset[1] == "" ? 0 : Convert.ToInt32(sset[1]),
                    eset[0] == "" ? 0 : Convert.ToInt32(eset[0]),
                    eset[1] == "" ? 0 : Convert.ToInt32(eset[1]),
                    out errMessage);

                // Redraws the lock timeline once the second slot was pushed.
                this.tlSetLock.Refresh();
            }
        }

        /// <summary>
        /// 잠금 스케줄3의 텍스트를 수정했을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void txtLockTime3_KeyUp(object sender, KeyEventArgs e)
        {
            // SetTimeText reaches this handler through its else branch, which covers the third
            // lock slot.
            if (e.KeyCode == Keys.Enter)
            {
                string[] stmp = this.txtLockTime3.Text.Split('~');
                string[] sset = stmp[0].Split(':');
                string[] eset = stmp[1].Split(':');
                string errMessage;
                // Slot index 2 here, the last of the three lock slots.
                this.tlSetLock.ChangeValue(0, 2,
                    sset[0] == "" ? 0 : Convert.ToInt32(sset[0]),
                    sset[1] == "" ? 0 : Convert.ToInt32(sset[1]),
                    eset[0] == "" ? 0 : Convert.ToInt32(eset[0]),
                    eset[1] == "" ? 0 : Convert.ToInt32(eset[1]),
                    out errMessage);

                // Redraws the lock timeline after the third slot was pushed.
                this.tlSetLock.Refresh();
            }
        }
        /// <summary>
        /// 열림 스케줄1의 텍스트를 수정했을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void txtOpenTime1_KeyUp(object sender, KeyEventArgs e)
        {
            // The open boxes follow the lock pattern but push into tlSetOpen, whose onChangedValue
            // is wired to tlSetOpen_onChangedValue.
            if (e.KeyCode == Keys.Enter)
            {
                string[] stmp = this.txtOpenTime1.Text.Split('~');
                string[] sset = stmp[0].Split(':');
                string[] eset = stmp[1].Split(':');
                string errMessage;
                // With text "13:00~18:00" the values 13, 0, 18 and 0 are passed for open slot 0;
                // line index 0 is tlSetOpen's only line.
                this.tlSetOpen.ChangeValue(0, 0,
                    sset[0] == "" ? 0 : Convert.ToInt32(sset[0]),
                    sset[1] == "" ? 0 : Convert.ToInt32(sset[1]),
                    eset[0] == "" ? 0 : Convert.ToInt32(eset[0]),
                    eset[1] == "" ? 0 : Convert.ToInt32(eset[1]),
                    out errMessage);

                // Redraws the open timeline after the first slot was pushed.
                this.tlSetOpen.Refresh();
            }
        }
        /// <summary>
        /// 열림 스케줄2의 텍스트를 수정했을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void txtOpenTime2_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter acts; SetTimeText calls this handler after loading the second open range.
            if (e.KeyCode == Keys.Enter)
            {
                string[] stmp = this.txtOpenTime2.Text.Split('~');
                string[] sset = stmp[0].Split(':');
                string[] eset = stmp[1].Split(':');
                string errMessage;
                // Slot index 1, the second open range.
                this.tlSetOpen.ChangeValue(0, 1,
                    sset[0] == "" ? 0 : Convert.ToInt32(sset[0]),
                    sset[1] == "" ? 0 : Convert.ToInt32(sset[1]),
                    eset[0] == "" ? 0 : Convert.ToInt32(eset[0]),
                    eset[1] == "" ? 0 : Convert.ToInt32(eset[1]),
                    out errMessage);

                // Redraws the open timeline after the second slot was pushed.
                this.tlSetOpen.Refresh();
            }
        }

        /// <summary>
        /// 열림 스케줄3의 텍스트를 수정했을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void txtOpenTime3_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter acts; SetTimeText reaches this handler for the third open range.
            if (e.KeyCode == Keys.Enter)
            {
                string[] stmp = this.txtOpenTime3.Text.Split('~');
                string[] sset = stmp[0].Split(':');
                string[] eset = stmp[1].Split(':');
                string errMessage;
                // Slot index 2, the last of the three open slots.
                this.tlSetOpen.ChangeValue(0, 2,
                    sset[0] == "" ? 0 : Convert.ToInt32(sset[0]),
                    sset[1] == "" ? 0 : Convert.ToInt32(sset[1]),
                    eset[0] == "" ? 0 : Convert.ToInt32(eset[0]),
                    eset[1] == "" ? 0 : Convert.ToInt32(eset[1]),
                    out errMessage);

                // Redraws the open timeline after the third slot was pushed.
                this.tlSetOpen.Refresh();
            }
        }
        /// <summary>
        /// 요일의 Line이 눌렀을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void tlSun_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking a day line copies its drawn ranges, as GetValue returns them, back into the
            // lock and open inputs so they can be edited and applied again.
            SetTimeText(this.tlSun.GetValue());
            // Setting the type text to this day's name points the type selection at the clicked
            // day. The text must match the item added in InitData.
            this.cbbType.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_sun_txt);
        }

        /// <summary>
        /// 요일의 Line이 눌렀을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void tlMon_MouseClick(object sender, MouseEventArgs e)
        {
            // Loads Monday's ranges into the inputs the same way as for Sunday.
            SetTimeText(this.tlMon.GetValue());
            // The matching item is index 5, so the next apply writes only block 1, bytes 30 to 59.
            this.cbbType.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_mon_txt);
        }

        /// <summary>
        /// 요일의 Line이 눌렀을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void tlTue_MouseClick(object sender, MouseEventArgs e)
        {
            // Loads Tuesday's ranges into the inputs.
            SetTimeText(this.tlTue.GetValue());
            // The matching item is index 6, so the next apply writes block 2, bytes 60 to 89.
            this.cbbType.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_tue_txt);
        }

        /// <summary>
        /// 요일의 Line이 눌렀을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void tlWed_MouseClick(object sender, MouseEventArgs e)
        {
            // Loads Wednesday's ranges into the inputs.
            SetTimeText(this.tlWed.GetValue());
            // The matching item is index 7, so the next apply writes block 3, bytes 90 to 119.
            this.cbbType.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_wed_txt);
        }

        /// <summary>
        /// 요일의 Line이 눌렀을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void tlThu_MouseClick(object sender, MouseEventArgs e)
        {
            // Loads Thursday's ranges into the inputs.
            SetTimeText(this.tlThu.GetValue());
            // The matching item is index 8, so the next apply writes block 4, bytes 120 to 149.
            this.cbbType.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_thu_txt);
        }

        /// <summary>
        /// 요일의 Line이 눌렀을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void tlFri_MouseClick(object sender, MouseEventArgs e)
        {
            // Loads Friday's ranges into the inputs.
            SetTimeText(this.tlFri.GetValue());
            // The matching item is index 9, so the next apply writes block 5, bytes 150 to 179.
            this.cbbType.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_fri_txt);
        }

        /// <summary>
        /// 요일의 Line이 눌렀을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void tlSat_MouseClick(object sender, MouseEventArgs e)
        {
            // Loads Saturday's ranges into the inputs.
            SetTimeText(this.tlSat.GetValue());
            // The matching item is index 10, so the next apply writes block 6, bytes 180 to 209.
            this.cbbType.Text = MultiLanguage.GetText(MultiLanUnique.mcp_schedule_sat_txt);
        }

        /// <summary>
        /// 휴일1의 Line이 눌렀을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void tlHol1_MouseClick(object sender, MouseEventArgs e)
        {
            // Loads holiday 1's ranges into the inputs; the matching item is index 11, block 7.
            SetTimeText(this.tlHol1.GetValue());
            // Uses the same "{0} 1" format as the InitData item so the two texts match.
            this.cbbType.Text = string.Format("{0} 1", MultiLanguage.GetText(MultiLanUnique.holiday_txt));
        }

        /// <summary>
        /// 휴일2의 Line이 눌렀을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void tlHol2_MouseClick(object sender, MouseEventArgs e)
        {
            // Loads holiday 2's ranges into the inputs.
            SetTimeText(this.tlHol2.GetValue());
            // Matches item 12, so the next apply writes block 8, bytes 240 to 269.
            this.cbbType.Text = string.Format("{0} 2", MultiLanguage.GetText(MultiLanUnique.holiday_txt));
        }

        /// <summary>
        /// 휴일3의 Line이 눌렀을 때 이벤트 처리.
        /// </summary>
        /// <param name="sender">변경이 발생한 개체를 참조아 대리자에 대한 매개변수.</param>
        /// <param name="e">이벤트 처리시 대리자와 함게 사용되는 이벤트 데이터.</param>
        private void tlHol3_MouseClick(object sender, MouseEventArgs e)
        {
            // Loads holiday 3's ranges into the inputs.
            SetTimeText(this.tlHol3.GetValue());
            // Matches item 13, so the next apply writes block 9, bytes 270 to 299.
            this.cbbType.Text = string.Format("{0} 3", MultiLanguage.GetText(MultiLanUnique.holiday_txt));
        }

        /// <summary>
        /// 적용된 시간값을 UI에 반영.
        /// </summary>
        /// <param name="strArr">적용할 시간의 배열</param>
        private void SetTimeText(string[][] strArr)
        {
            // Both input timelines are cleared before the clicked day's ranges are loaded into
            // them.
            this.tlSetLock.Clear();
            // Both timelines are emptied before any loaded range is pushed, so they end up showing
            // only the clicked day's ranges.
            this.tlSetOpen.Clear();
            // All six pairs go back to [0, 0]; without this, ranges from the day clicked before
            // would still take part in the overlap checks and could refuse the new ones.
            for (int n = 0; n < 3; n++)
            {
                this.m_setLockArr[n][0] = 0;
                this.m_setLockArr[n][1] = 0;
                this.m_setOpenArr[n][0] = 0;
                this.m_setOpenArr[n][1] = 0;
            }
            // Slots the clicked day leaves empty then show 00:00~00:00 instead of the previous
            // day's values, and btnApply_Click parses them as zero.
            this.txtLockTime1.Text = "00:00~00:00";
            this.txtLockTime2.Text = "00:00~00:00";
            this.txtLockTime3.Text = "00:00~00:00";
            this.txtOpenTime1.Text = "00:00~00:00";
            this.txtOpenTime2.Text = "00:00~00:00";
            this.txtOpenTime3.Text = "00:00~00:00";

            // A constructed Enter event lets each KeyUp handler run its normal parse-and-push path
            // for every loaded slot.
            KeyEventArgs k = new KeyEventArgs(Keys.Enter);

            // strArr[0] holds the three lock ranges and strArr[1] the three open ranges, so strArr
            // must be at least 2 by 3.
            for (int i = 0; i < 2; i++)
            {
                // Lock slots are loaded first (i = 0), then open slots (i = 1), so any overlap
                // check an open range goes through already sees the loaded lock ranges.
                for (int j = 0; j < 3; j++)
                {
                    // Only the exact text "00:00~00:00" counts as empty; such slots keep the reset
                    // state set above.
                    if (strArr[i][j] != "00:00~00:00")
                    {
                        // i == 0 is the lock row; the else branch handles the open row.
                        if (i == 0) // 잠금 스케줄 시간이면
                        {
                            // j picks the box: 0 is the first, 1 the second, and the final else
                            // the third.
                            if (j == 0)
                            {
                                // The text is set first because txtLockTime1_KeyUp parses the
                                // box's current Text, not a passed-in string.
                                txtLockTime1.Text = strArr[i][j];
                                // Calling the handler directly with k runs its Enter path; sender
                                // is this rather than the box, and the handler does not read
                                // sender.
                                txtLockTime1_KeyUp(this, k);
                            }
                            else if (j == 1)
                            {
                                // Second lock range goes into txtLockTime2 before its handler
                                // parses it.
                                txtLockTime2.Text = strArr[i][j];
                                // Pushes the second lock range to tlSetLock as slot 1.
                                txtLockTime2_KeyUp(this, k);
                            }
                            else
                            {
                                // The else covers j == 2, the only value left in the 0 to 2 loop.
                                txtLockTime3.Text = strArr[i][j];
                                // Pushes the third lock range to tlSetLock as slot 2.
                                txtLockTime3_KeyUp(this, k);
                            }
                        }
                        else
                        {
                            // Open row: same box-then-handler order, into the open boxes and
                            // tlSetOpen.
                            if (j == 0)
                            {
                                // First open range goes into txtOpenTime1 before its handler
                                // parses it.
                                txtOpenTime1.Text = strArr[i][j];
                                // Pushes the first open range to tlSetOpen as slot 0.
                                txtOpenTime1_KeyUp(this, k);
                            }
                            else if (j == 1)
                            {
                                // Second open range goes into txtOpenTime2.
                                txtOpenTime2.Text = strArr[i][j];
                                // Pushes the second open range as slot 1.
                                txtOpenTime2_KeyUp(this, k);
                            }
                            else
                            {
                                // The final else covers the third open range.
                                txtOpenTime3.Text = strArr[i][j];
                                // Pushes the third open range as slot 2.
                                txtOpenTime3_KeyUp(this, k);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip created in InitializeComponent with this.components; it
            // stays null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes toolTip1, which was registered with it.
                components.Dispose();
            }
            // base.Dispose runs in both cases, so the UserControl and its child controls are
            // released as well.
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            dravalix.controls.GradientModeLineColor gradientModeLineColor1 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue1 = new dravalix.controls.LineValue();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTerminalMCPOption_Lock));
            dravalix.controls.GradientModeLineColor gradientModeLineColor2 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue2 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor3 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.GradientModeLineColor gradientModeLineColor4 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue3 = new dravalix.controls.LineValue();
            dravalix.controls.LineValue lineValue4 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor5 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.GradientModeLineColor gradientModeLineColor6 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue5 = new dravalix.controls.LineValue();
            dravalix.controls.LineValue lineValue6 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor7 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.GradientModeLineColor gradientModeLineColor8 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue7 = new dravalix.controls.LineValue();
            dravalix.controls.LineValue lineValue8 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor9 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.GradientModeLineColor gradientModeLineColor10 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue9 = new dravalix.controls.LineValue();
            dravalix.controls.LineValue lineValue10 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor11 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.GradientModeLineColor gradientModeLineColor12 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue11 = new dravalix.controls.LineValue();
            dravalix.controls.LineValue lineValue12 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor13 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.GradientModeLineColor gradientModeLineColor14 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue13 = new dravalix.controls.LineValue();
            dravalix.controls.LineValue lineValue14 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor15 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.GradientModeLineColor gradientModeLineColor16 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue15 = new dravalix.controls.LineValue();
            dravalix.controls.LineValue lineValue16 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor17 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.GradientModeLineColor gradientModeLineColor18 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue17 = new dravalix.controls.LineValue();
            dravalix.controls.LineValue lineValue18 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor19 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.GradientModeLineColor gradientModeLineColor20 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue19 = new dravalix.controls.LineValue();
            dravalix.controls.LineValue lineValue20 = new dravalix.controls.LineValue();
            dravalix.controls.GradientModeLineColor gradientModeLineColor21 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.GradientModeLineColor gradientModeLineColor22 = new dravalix.controls.GradientModeLineColor();
            dravalix.controls.LineValue lineValue21 = new dravalix.controls.LineValue();
            dravalix.controls.LineValue lineValue22 = new dravalix.controls.LineValue();
            this.lblSetLock = new System.Windows.Forms.Label();
            this.lblSetOpen = new System.Windows.Forms.Label();
            this.btnApply = new dravalix.controls.ColorButton();
            this.txtLockTime3 = new dravalix.controls.StartEndTimeControl();
            this.tlSetLock = new dravalix.controls.ucTimeLine();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tlSetOpen = new dravalix.controls.ucTimeLine();
            this.txtLockTime1 = new dravalix.controls.StartEndTimeControl();
            this.txtOpenTime3 = new dravalix.controls.StartEndTimeControl();
            this.txtOpenTime1 = new dravalix.controls.StartEndTimeControl();
            this.txtLockTime2 = new dravalix.controls.StartEndTimeControl();
            this.txtOpenTime2 = new dravalix.controls.StartEndTimeControl();
            this.lblMon = new System.Windows.Forms.Label();
            this.lblTue = new System.Windows.Forms.Label();
            this.lblWed = new System.Windows.Forms.Label();
            this.lblThu = new System.Windows.Forms.Label();
            this.lblFri = new System.Windows.Forms.Label();
            this.lblSat = new System.Windows.Forms.Label();
            this.lblHol1 = new System.Windows.Forms.Label();
            this.lblHol2 = new System.Windows.Forms.Label();
            this.lblHol3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblSun = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tlHol3 = new dravalix.controls.ucTimeLine();
            this.tlHol2 = new dravalix.controls.ucTimeLine();
            this.tlFri = new dravalix.controls.ucTimeLine();
            this.tlTue = new dravalix.controls.ucTimeLine();
            this.tlHol1 = new dravalix.controls.ucTimeLine();
            this.tlThu = new dravalix.controls.ucTimeLine();
            this.tlMon = new dravalix.controls.ucTimeLine();
            this.tlSat = new dravalix.controls.ucTimeLine();
            this.tlWed = new dravalix.controls.ucTimeLine();
            this.tlSun = new dravalix.controls.ucTimeLine();
            this.grbInput = new dravalix.controls.GradationGroupBox();
            this.cbbType = new dravalix.controls.CustomComboBox();
            this.gradationGroupBox1 = new dravalix.controls.GradationGroupBox();
            this.cbbReader = new dravalix.controls.CustomComboBox();
            this.lblReader = new System.Windows.Forms.Label();
            this.grbInput.SuspendLayout();
            this.gradationGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSetLock
            // 
            this.lblSetLock.AutoSize = true;
            this.lblSetLock.ForeColor = System.Drawing.Color.Black;
            this.lblSetLock.Location = new System.Drawing.Point(8, 72);
            this.lblSetLock.Name = "lblSetLock";
            this.lblSetLock.Size = new System.Drawing.Size(35, 12);
            this.lblSetLock.TabIndex = 0;
            this.lblSetLock.Text = "#잠금";
            // 
            // lblSetOpen
            // 
            this.lblSetOpen.AutoSize = true;
            this.lblSetOpen.ForeColor = System.Drawing.Color.Black;
            this.lblSetOpen.Location = new System.Drawing.Point(8, 138);
            this.lblSetOpen.Name = "lblSetOpen";
            this.lblSetOpen.Size = new System.Drawing.Size(35, 12);
            this.lblSetOpen.TabIndex = 0;
            this.lblSetOpen.Text = "#열림";
            // 
            // btnApply
            // 
            this.btnApply.AccessibleDescription = "";
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(124, 174, 14);
            this.btnApply.ButtonColor = System.Drawing.Color.FromArgb(124, 174, 14);
            this.btnApply.ButtonDownColor = System.Drawing.Color.FromArgb(124, 164, 14);
            this.btnApply.ButtonText = "#적용";
            this.btnApply.ButtonTextColor = System.Drawing.Color.White;
            this.btnApply.ButtonTextDownColor = System.Drawing.Color.FromArgb(109, 60, 123);
            this.btnApply.Location = new System.Drawing.Point(284, 226);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 27);
            this.btnApply.TabIndex = 0;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtLockTime3
            // 
            this.txtLockTime3.AllowInternalTab = false;
            this.txtLockTime3.AutoHeight = true;
            this.txtLockTime3.BackColor = System.Drawing.SystemColors.Window;
            this.txtLockTime3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLockTime3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLockTime3.FieldCount = 4;
            this.txtLockTime3.Location = new System.Drawing.Point(264, 41);
            this.txtLockTime3.Name = "txtLockTime3";
            this.txtLockTime3.ReadOnly = false;
            this.txtLockTime3.Size = new System.Drawing.Size(90, 21);
            this.txtLockTime3.TabIndex = 3;
            this.txtLockTime3.Text = "00:00~00:00";
            this.txtLockTime3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLockTime3_KeyUp);
            // 
            // tlSetLock
            // 
            this.tlSetLock.BackColor = System.Drawing.Color.White;
            this.tlSetLock.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlSetLock.IntervalDisplay = true;
            this.tlSetLock.IsSetAllow = true;
            gradientModeLineColor1.GradientEndColor = System.Drawing.Color.Red;
            gradientModeLineColor1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor1.GradientStartColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor1.Name = null;
            this.tlSetLock.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor1};
            lineValue1.ColorIndex = 0;
            lineValue1.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlSetLock.LineValues = new dravalix.controls.LineValue[] {
        lineValue1};
            this.tlSetLock.Location = new System.Drawing.Point(52, 67);
            this.tlSetLock.Margin = new System.Windows.Forms.Padding(2);
            this.tlSetLock.Name = "tlSetLock";
            this.tlSetLock.OutLineDisplay = true;
            this.tlSetLock.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlSetLock.Size = new System.Drawing.Size(340, 40);
            this.tlSetLock.SplitColor = System.Drawing.Color.Silver;
            this.tlSetLock.TabIndex = 0;
            this.tlSetLock.TimeCount = 3;
            this.tlSetLock.TimeDisplay = true;
            this.tlSetLock.UnitTime = 60;
            this.tlSetLock.onChangedValue += new dravalix.controls.ucTimeLine.ChangedValueDelegate(this.tlSetLock_onChangedValue);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.Black;
            this.lblStatus.Location = new System.Drawing.Point(8, 207);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(211, 12);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "#현재 설정을 다음과 같이 적용합니다.";
            // 
            // tlSetOpen
            // 
            this.tlSetOpen.BackColor = System.Drawing.Color.White;
            this.tlSetOpen.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlSetOpen.IntervalDisplay = true;
            this.tlSetOpen.IsSetAllow = true;
            gradientModeLineColor2.GradientEndColor = System.Drawing.Color.Blue;
            gradientModeLineColor2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            gradientModeLineColor2.GradientStartColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor2.Name = null;
            this.tlSetOpen.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor2};
            lineValue2.ColorIndex = 0;
            lineValue2.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlSetOpen.LineValues = new dravalix.controls.LineValue[] {
        lineValue2};
            this.tlSetOpen.Location = new System.Drawing.Point(52, 149);
            this.tlSetOpen.Margin = new System.Windows.Forms.Padding(2);
            this.tlSetOpen.Name = "tlSetOpen";
            this.tlSetOpen.OutLineDisplay = true;
            this.tlSetOpen.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlSetOpen.Size = new System.Drawing.Size(340, 40);
            this.tlSetOpen.SplitColor = System.Drawing.Color.Silver;
            this.tlSetOpen.TabIndex = 0;
            this.tlSetOpen.TimeCount = 3;
            this.tlSetOpen.TimeDisplay = true;
            this.tlSetOpen.UnitTime = 60;
            this.tlSetOpen.onChangedValue += new dravalix.controls.ucTimeLine.ChangedValueDelegate(this.tlSetOpen_onChangedValue);
            // 
            // txtLockTime1
            // 
            this.txtLockTime1.AllowInternalTab = false;
            this.txtLockTime1.AutoHeight = true;
            this.txtLockTime1.BackColor = System.Drawing.SystemColors.Window;
            this.txtLockTime1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLockTime1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLockTime1.FieldCount = 4;
            this.txtLockTime1.Location = new System.Drawing.Point(52, 41);
            this.txtLockTime1.Name = "txtLockTime1";
            this.txtLockTime1.ReadOnly = false;
            this.txtLockTime1.Size = new System.Drawing.Size(90, 21);
            this.txtLockTime1.TabIndex = 1;
            this.txtLockTime1.Text = "00:00~00:00";
            this.toolTip1.SetToolTip(this.txtLockTime1, "텍스트에서 직접 수정을 원하시면 해당된 시간 설정 후 엔터키를 누르세요!");
            this.txtLockTime1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLockTime1_KeyUp);
            // 
            // txtOpenTime3
            // 
            this.txtOpenTime3.AllowInternalTab = false;
            this.txtOpenTime3.AutoHeight = true;
            this.txtOpenTime3.BackColor = System.Drawing.SystemColors.Window;
            this.txtOpenTime3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOpenTime3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOpenTime3.FieldCount = 4;
            this.txtOpenTime3.Location = new System.Drawing.Point(264, 123);
            this.txtOpenTime3.Name = "txtOpenTime3";
            this.txtOpenTime3.ReadOnly = false;
            this.txtOpenTime3.Size = new System.Drawing.Size(90, 21);
            this.txtOpenTime3.TabIndex = 6;
            this.txtOpenTime3.Text = "00:00~00:00";
            this.txtOpenTime3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOpenTime3_KeyUp);
            // 
            // txtOpenTime1
            // 
            this.txtOpenTime1.AllowInternalTab = false;
            this.txtOpenTime1.AutoHeight = true;
            this.txtOpenTime1.BackColor = System.Drawing.SystemColors.Window;
            this.txtOpenTime1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOpenTime1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOpenTime1.FieldCount = 4;
            this.txtOpenTime1.Location = new System.Drawing.Point(52, 123);
            this.txtOpenTime1.Name = "txtOpenTime1";
            this.txtOpenTime1.ReadOnly = false;
            this.txtOpenTime1.Size = new System.Drawing.Size(90, 21);
            this.txtOpenTime1.TabIndex = 4;
            this.txtOpenTime1.Text = "00:00~00:00";
            this.txtOpenTime1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOpenTime1_KeyUp);
            // 
            // txtLockTime2
            // 
            this.txtLockTime2.AllowInternalTab = false;
            this.txtLockTime2.AutoHeight = true;
            this.txtLockTime2.BackColor = System.Drawing.SystemColors.Window;
            this.txtLockTime2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtLockTime2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtLockTime2.FieldCount = 4;
            this.txtLockTime2.Location = new System.Drawing.Point(158, 41);
            this.txtLockTime2.Name = "txtLockTime2";
            this.txtLockTime2.ReadOnly = false;
            this.txtLockTime2.Size = new System.Drawing.Size(90, 21);
            this.txtLockTime2.TabIndex = 2;
            this.txtLockTime2.Text = "00:00~00:00";
            this.txtLockTime2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLockTime2_KeyUp);
            // 
            // txtOpenTime2
            // 
            this.txtOpenTime2.AllowInternalTab = false;
            this.txtOpenTime2.AutoHeight = true;
            this.txtOpenTime2.BackColor = System.Drawing.SystemColors.Window;
            this.txtOpenTime2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOpenTime2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOpenTime2.FieldCount = 4;
            this.txtOpenTime2.Location = new System.Drawing.Point(158, 123);
            this.txtOpenTime2.Name = "txtOpenTime2";
            this.txtOpenTime2.ReadOnly = false;
            this.txtOpenTime2.Size = new System.Drawing.Size(90, 21);
            this.txtOpenTime2.TabIndex = 5;
            this.txtOpenTime2.Text = "00:00~00:00";
            this.txtOpenTime2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOpenTime2_KeyUp);
            // 
            // lblMon
            // 
            this.lblMon.AutoSize = true;
            this.lblMon.ForeColor = System.Drawing.Color.Black;
            this.lblMon.Location = new System.Drawing.Point(10, 81);
            this.lblMon.Name = "lblMon";
            this.lblMon.Size = new System.Drawing.Size(47, 12);
            this.lblMon.TabIndex = 0;
            this.lblMon.Text = "#월요일";
            // 
            // lblTue
            // 
            this.lblTue.AutoSize = true;
            this.lblTue.ForeColor = System.Drawing.Color.Black;
            this.lblTue.Location = new System.Drawing.Point(10, 109);
            this.lblTue.Name = "lblTue";
            this.lblTue.Size = new System.Drawing.Size(47, 12);
            this.lblTue.TabIndex = 0;
            this.lblTue.Text = "#화요일";
            // 
            // lblWed
            // 
            this.lblWed.AutoSize = true;
            this.lblWed.ForeColor = System.Drawing.Color.Black;
            this.lblWed.Location = new System.Drawing.Point(10, 137);
            this.lblWed.Name = "lblWed";
            this.lblWed.Size = new System.Drawing.Size(47, 12);
            this.lblWed.TabIndex = 0;
            this.lblWed.Text = "#수요일";
            // 
            // lblThu
            // 
            this.lblThu.AutoSize = true;
            this.lblThu.ForeColor = System.Drawing.Color.Black;
            this.lblThu.Location = new System.Drawing.Point(10, 165);
            this.lblThu.Name = "lblThu";
            this.lblThu.Size = new System.Drawing.Size(47, 12);
            this.lblThu.TabIndex = 0;
            this.lblThu.Text = "#목요일";
            // 
            // lblFri
            // 
            this.lblFri.AutoSize = true;
            this.lblFri.ForeColor = System.Drawing.Color.Black;
            this.lblFri.Location = new System.Drawing.Point(10, 193);
            this.lblFri.Name = "lblFri";
            this.lblFri.Size = new System.Drawing.Size(47, 12);
            this.lblFri.TabIndex = 0;
            this.lblFri.Text = "#금요일";
            // 
            // lblSat
            // 
            this.lblSat.AutoSize = true;
            this.lblSat.ForeColor = System.Drawing.Color.Black;
            this.lblSat.Location = new System.Drawing.Point(10, 221);
            this.lblSat.Name = "lblSat";
            this.lblSat.Size = new System.Drawing.Size(47, 12);
            this.lblSat.TabIndex = 0;
            this.lblSat.Text = "#토요일";
            // 
            // lblHol1
            // 
            this.lblHol1.AutoSize = true;
            this.lblHol1.ForeColor = System.Drawing.Color.Black;
            this.lblHol1.Location = new System.Drawing.Point(10, 249);
            this.lblHol1.Name = "lblHol1";
            this.lblHol1.Size = new System.Drawing.Size(41, 12);
            this.lblHol1.TabIndex = 0;
            this.lblHol1.Text = "#휴일1";
            // 
            // lblHol2
            // 
            this.lblHol2.AutoSize = true;
            this.lblHol2.ForeColor = System.Drawing.Color.Black;
            this.lblHol2.Location = new System.Drawing.Point(10, 277);
            this.lblHol2.Name = "lblHol2";
            this.lblHol2.Size = new System.Drawing.Size(41, 12);
            this.lblHol2.TabIndex = 0;
            this.lblHol2.Text = "#휴일2";
            // 
            // lblHol3
            // 
            this.lblHol3.AutoSize = true;
            this.lblHol3.ForeColor = System.Drawing.Color.Black;
            this.lblHol3.Location = new System.Drawing.Point(10, 305);
            this.lblHol3.Name = "lblHol3";
            this.lblHol3.Size = new System.Drawing.Size(41, 12);
            this.lblHol3.TabIndex = 0;
            this.lblHol3.Text = "#휴일3";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(108, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "3";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(144, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "6";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(181, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "9";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(214, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "12";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(249, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(17, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "15";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(285, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "18";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(321, 22);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "21";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(354, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "24";
            // 
            // lblSun
            // 
            this.lblSun.AutoSize = true;
            this.lblSun.ForeColor = System.Drawing.Color.Black;
            this.lblSun.Location = new System.Drawing.Point(10, 53);
            this.lblSun.Name = "lblSun";
            this.lblSun.Size = new System.Drawing.Size(47, 12);
            this.lblSun.TabIndex = 0;
            this.lblSun.Text = "#일요일";
            // 
            // tlHol3
            // 
            this.tlHol3.BackColor = System.Drawing.Color.White;
            this.tlHol3.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlHol3.IntervalDisplay = true;
            this.tlHol3.IsSetAllow = false;
            gradientModeLineColor3.GradientEndColor = System.Drawing.Color.IndianRed;
            gradientModeLineColor3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor3.GradientStartColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor3.Name = null;
            gradientModeLineColor4.GradientEndColor = System.Drawing.Color.RoyalBlue;
            gradientModeLineColor4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor4.GradientStartColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor4.Name = null;
            this.tlHol3.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor3,
        gradientModeLineColor4};
            lineValue3.ColorIndex = 0;
            lineValue3.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            lineValue4.ColorIndex = 1;
            lineValue4.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlHol3.LineValues = new dravalix.controls.LineValue[] {
        lineValue3,
        lineValue4};
            this.tlHol3.Location = new System.Drawing.Point(78, 301);
            this.tlHol3.Margin = new System.Windows.Forms.Padding(2);
            this.tlHol3.Name = "tlHol3";
            this.tlHol3.OutLineDisplay = false;
            this.tlHol3.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlHol3.Size = new System.Drawing.Size(290, 20);
            this.tlHol3.SplitColor = System.Drawing.Color.Silver;
            this.tlHol3.TabIndex = 0;
            this.tlHol3.TimeCount = 6;
            this.tlHol3.TimeDisplay = false;
            this.tlHol3.UnitTime = 60;
            this.tlHol3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlHol3_MouseClick);
            // 
            // tlHol2
            // 
            this.tlHol2.BackColor = System.Drawing.Color.White;
            this.tlHol2.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlHol2.IntervalDisplay = true;
            this.tlHol2.IsSetAllow = false;
            gradientModeLineColor5.GradientEndColor = System.Drawing.Color.IndianRed;
            gradientModeLineColor5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor5.GradientStartColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor5.Name = null;
            gradientModeLineColor6.GradientEndColor = System.Drawing.Color.RoyalBlue;
            gradientModeLineColor6.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor6.GradientStartColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor6.Name = null;
            this.tlHol2.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor5,
        gradientModeLineColor6};
            lineValue5.ColorIndex = 0;
            lineValue5.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            lineValue6.ColorIndex = 1;
            lineValue6.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlHol2.LineValues = new dravalix.controls.LineValue[] {
        lineValue5,
        lineValue6};
            this.tlHol2.Location = new System.Drawing.Point(78, 273);
            this.tlHol2.Margin = new System.Windows.Forms.Padding(2);
            this.tlHol2.Name = "tlHol2";
            this.tlHol2.OutLineDisplay = false;
            this.tlHol2.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlHol2.Size = new System.Drawing.Size(290, 20);
            this.tlHol2.SplitColor = System.Drawing.Color.Silver;
            this.tlHol2.TabIndex = 0;
            this.tlHol2.TimeCount = 6;
            this.tlHol2.TimeDisplay = false;
            this.tlHol2.UnitTime = 60;
            this.tlHol2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlHol2_MouseClick);
            // 
            // tlFri
            // 
            this.tlFri.BackColor = System.Drawing.Color.White;
            this.tlFri.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlFri.IntervalDisplay = true;
            this.tlFri.IsSetAllow = false;
            gradientModeLineColor7.GradientEndColor = System.Drawing.Color.IndianRed;
            gradientModeLineColor7.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor7.GradientStartColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor7.Name = null;
            gradientModeLineColor8.GradientEndColor = System.Drawing.Color.RoyalBlue;
            gradientModeLineColor8.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor8.GradientStartColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor8.Name = null;
            this.tlFri.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor7,
        gradientModeLineColor8};
            lineValue7.ColorIndex = 0;
            lineValue7.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            lineValue8.ColorIndex = 1;
            lineValue8.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlFri.LineValues = new dravalix.controls.LineValue[] {
        lineValue7,
        lineValue8};
            this.tlFri.Location = new System.Drawing.Point(78, 189);
            this.tlFri.Margin = new System.Windows.Forms.Padding(2);
            this.tlFri.Name = "tlFri";
            this.tlFri.OutLineDisplay = false;
            this.tlFri.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlFri.Size = new System.Drawing.Size(290, 20);
            this.tlFri.SplitColor = System.Drawing.Color.Silver;
            this.tlFri.TabIndex = 0;
            this.tlFri.TimeCount = 6;
            this.tlFri.TimeDisplay = false;
            this.tlFri.UnitTime = 60;
            this.tlFri.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlFri_MouseClick);
            // 
            // tlTue
            // 
            this.tlTue.BackColor = System.Drawing.Color.White;
            this.tlTue.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlTue.IntervalDisplay = true;
            this.tlTue.IsSetAllow = false;
            gradientModeLineColor9.GradientEndColor = System.Drawing.Color.IndianRed;
            gradientModeLineColor9.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor9.GradientStartColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor9.Name = null;
            gradientModeLineColor10.GradientEndColor = System.Drawing.Color.RoyalBlue;
            gradientModeLineColor10.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor10.GradientStartColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor10.Name = null;
            this.tlTue.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor9,
        gradientModeLineColor10};
            lineValue9.ColorIndex = 0;
            lineValue9.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            lineValue10.ColorIndex = 1;
            lineValue10.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlTue.LineValues = new dravalix.controls.LineValue[] {
        lineValue9,
        lineValue10};
            this.tlTue.Location = new System.Drawing.Point(78, 105);
            this.tlTue.Margin = new System.Windows.Forms.Padding(2);
            this.tlTue.Name = "tlTue";
            this.tlTue.OutLineDisplay = false;
            this.tlTue.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlTue.Size = new System.Drawing.Size(290, 20);
            this.tlTue.SplitColor = System.Drawing.Color.Silver;
            this.tlTue.TabIndex = 0;
            this.tlTue.TimeCount = 6;
            this.tlTue.TimeDisplay = false;
            this.tlTue.UnitTime = 60;
            this.tlTue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlTue_MouseClick);
            // 
            // tlHol1
            // 
            this.tlHol1.BackColor = System.Drawing.Color.White;
            this.tlHol1.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlHol1.IntervalDisplay = true;
            this.tlHol1.IsSetAllow = false;
            gradientModeLineColor11.GradientEndColor = System.Drawing.Color.IndianRed;
            gradientModeLineColor11.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor11.GradientStartColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor11.Name = null;
            gradientModeLineColor12.GradientEndColor = System.Drawing.Color.RoyalBlue;
            gradientModeLineColor12.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor12.GradientStartColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor12.Name = null;
            this.tlHol1.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor11,
        gradientModeLineColor12};
            lineValue11.ColorIndex = 0;
            lineValue11.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            lineValue12.ColorIndex = 1;
            lineValue12.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlHol1.LineValues = new dravalix.controls.LineValue[] {
        lineValue11,
        lineValue12};
            this.tlHol1.Location = new System.Drawing.Point(78, 245);
            this.tlHol1.Margin = new System.Windows.Forms.Padding(2);
            this.tlHol1.Name = "tlHol1";
            this.tlHol1.OutLineDisplay = false;
            this.tlHol1.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlHol1.Size = new System.Drawing.Size(290, 20);
            this.tlHol1.SplitColor = System.Drawing.Color.Silver;
            this.tlHol1.TabIndex = 0;
            this.tlHol1.TimeCount = 6;
            this.tlHol1.TimeDisplay = false;
            this.tlHol1.UnitTime = 60;
            this.tlHol1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlHol1_MouseClick);
            // 
            // tlThu
            // 
            this.tlThu.BackColor = System.Drawing.Color.White;
            this.tlThu.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlThu.IntervalDisplay = true;
            this.tlThu.IsSetAllow = false;
            gradientModeLineColor13.GradientEndColor = System.Drawing.Color.IndianRed;
            gradientModeLineColor13.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor13.GradientStartColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor13.Name = null;
            gradientModeLineColor14.GradientEndColor = System.Drawing.Color.RoyalBlue;
            gradientModeLineColor14.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor14.GradientStartColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor14.Name = null;
            this.tlThu.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor13,
        gradientModeLineColor14};
            lineValue13.ColorIndex = 0;
            lineValue13.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            lineValue14.ColorIndex = 1;
            lineValue14.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlThu.LineValues = new dravalix.controls.LineValue[] {
        lineValue13,
        lineValue14};
            this.tlThu.Location = new System.Drawing.Point(78, 161);
            this.tlThu.Margin = new System.Windows.Forms.Padding(2);
            this.tlThu.Name = "tlThu";
            this.tlThu.OutLineDisplay = false;
            this.tlThu.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlThu.Size = new System.Drawing.Size(290, 20);
            this.tlThu.SplitColor = System.Drawing.Color.Silver;
            this.tlThu.TabIndex = 0;
            this.tlThu.TimeCount = 6;
            this.tlThu.TimeDisplay = false;
            this.tlThu.UnitTime = 60;
            this.tlThu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlThu_MouseClick);
            // 
            // tlMon
            // 
            this.tlMon.BackColor = System.Drawing.Color.White;
            this.tlMon.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlMon.IntervalDisplay = true;
            this.tlMon.IsSetAllow = false;
            gradientModeLineColor15.GradientEndColor = System.Drawing.Color.IndianRed;
            gradientModeLineColor15.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor15.GradientStartColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor15.Name = null;
            gradientModeLineColor16.GradientEndColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor16.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor16.GradientStartColor = System.Drawing.Color.RoyalBlue;
            gradientModeLineColor16.Name = null;
            this.tlMon.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor15,
        gradientModeLineColor16};
            lineValue15.ColorIndex = 0;
            lineValue15.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            lineValue16.ColorIndex = 1;
            lineValue16.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlMon.LineValues = new dravalix.controls.LineValue[] {
        lineValue15,
        lineValue16};
            this.tlMon.Location = new System.Drawing.Point(78, 77);
            this.tlMon.Margin = new System.Windows.Forms.Padding(2);
            this.tlMon.Name = "tlMon";
            this.tlMon.OutLineDisplay = false;
            this.tlMon.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlMon.Size = new System.Drawing.Size(290, 20);
            this.tlMon.SplitColor = System.Drawing.Color.Silver;
            this.tlMon.TabIndex = 0;
            this.tlMon.TimeCount = 6;
            this.tlMon.TimeDisplay = false;
            this.tlMon.UnitTime = 60;
            this.tlMon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlMon_MouseClick);
            // 
            // tlSat
            // 
            this.tlSat.BackColor = System.Drawing.Color.White;
            this.tlSat.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlSat.IntervalDisplay = true;
            this.tlSat.IsSetAllow = false;
            gradientModeLineColor17.GradientEndColor = System.Drawing.Color.IndianRed;
            gradientModeLineColor17.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor17.GradientStartColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor17.Name = null;
            gradientModeLineColor18.GradientEndColor = System.Drawing.Color.RoyalBlue;
            gradientModeLineColor18.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor18.GradientStartColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor18.Name = null;
            this.tlSat.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor17,
        gradientModeLineColor18};
            lineValue17.ColorIndex = 0;
            lineValue17.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            lineValue18.ColorIndex = 1;
            lineValue18.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlSat.LineValues = new dravalix.controls.LineValue[] {
        lineValue17,
        lineValue18};
            this.tlSat.Location = new System.Drawing.Point(78, 217);
            this.tlSat.Margin = new System.Windows.Forms.Padding(2);
            this.tlSat.Name = "tlSat";
            this.tlSat.OutLineDisplay = false;
            this.tlSat.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlSat.Size = new System.Drawing.Size(290, 20);
            this.tlSat.SplitColor = System.Drawing.Color.Silver;
            this.tlSat.TabIndex = 0;
            this.tlSat.TimeCount = 6;
            this.tlSat.TimeDisplay = false;
            this.tlSat.UnitTime = 60;
            this.tlSat.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlSat_MouseClick);
            // 
            // tlWed
            // 
            this.tlWed.BackColor = System.Drawing.Color.White;
            this.tlWed.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlWed.IntervalDisplay = true;
            this.tlWed.IsSetAllow = false;
            gradientModeLineColor19.GradientEndColor = System.Drawing.Color.IndianRed;
            gradientModeLineColor19.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor19.GradientStartColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor19.Name = null;
            gradientModeLineColor20.GradientEndColor = System.Drawing.Color.RoyalBlue;
            gradientModeLineColor20.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor20.GradientStartColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor20.Name = null;
            this.tlWed.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor19,
        gradientModeLineColor20};
            lineValue19.ColorIndex = 0;
            lineValue19.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            lineValue20.ColorIndex = 1;
            lineValue20.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlWed.LineValues = new dravalix.controls.LineValue[] {
        lineValue19,
        lineValue20};
            this.tlWed.Location = new System.Drawing.Point(78, 133);
            this.tlWed.Margin = new System.Windows.Forms.Padding(2);
            this.tlWed.Name = "tlWed";
            this.tlWed.OutLineDisplay = false;
            this.tlWed.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlWed.Size = new System.Drawing.Size(290, 20);
            this.tlWed.SplitColor = System.Drawing.Color.Silver;
            this.tlWed.TabIndex = 0;
            this.tlWed.TimeCount = 6;
            this.tlWed.TimeDisplay = false;
            this.tlWed.UnitTime = 60;
            this.tlWed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlWed_MouseClick);
            // 
            // tlSun
            // 
            this.tlSun.BackColor = System.Drawing.Color.White;
            this.tlSun.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.tlSun.IntervalDisplay = true;
            this.tlSun.IsSetAllow = false;
            gradientModeLineColor21.GradientEndColor = System.Drawing.Color.FromArgb(255, 192, 192);
            gradientModeLineColor21.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor21.GradientStartColor = System.Drawing.Color.IndianRed;
            gradientModeLineColor21.Name = null;
            gradientModeLineColor22.GradientEndColor = System.Drawing.Color.FromArgb(192, 192, 255);
            gradientModeLineColor22.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            gradientModeLineColor22.GradientStartColor = System.Drawing.Color.RoyalBlue;
            gradientModeLineColor22.Name = null;
            this.tlSun.LineColors = new dravalix.controls.GradientModeLineColor[] {
        gradientModeLineColor21,
        gradientModeLineColor22};
            lineValue21.ColorIndex = 0;
            lineValue21.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            lineValue22.ColorIndex = 1;
            lineValue22.Rect = new System.Drawing.RectangleF[] {
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty,
        System.Drawing.RectangleF.Empty};
            this.tlSun.LineValues = new dravalix.controls.LineValue[] {
        lineValue21,
        lineValue22};
            this.tlSun.Location = new System.Drawing.Point(78, 49);
            this.tlSun.Margin = new System.Windows.Forms.Padding(2);
            this.tlSun.Name = "tlSun";
            this.tlSun.OutLineDisplay = false;
            this.tlSun.RectColor = System.Drawing.Color.WhiteSmoke;
            this.tlSun.Size = new System.Drawing.Size(290, 20);
            this.tlSun.SplitColor = System.Drawing.Color.Silver;
            this.tlSun.TabIndex = 0;
            this.tlSun.TimeCount = 6;
            this.tlSun.TimeDisplay = false;
            this.tlSun.UnitTime = 60;
            this.tlSun.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlSun_MouseClick);
            // 
            // grbInput
            // 
            this.grbInput.BackgroundColor = System.Drawing.Color.White;
            this.grbInput.BackgroundGradientColor = System.Drawing.Color.Silver;
            this.grbInput.BackgroundGradientMode = dravalix.controls.GradationGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            this.grbInput.BorderColor = System.Drawing.Color.Silver;
            this.grbInput.BorderThickness = 1F;
            this.grbInput.Controls.Add(this.cbbType);
            this.grbInput.Controls.Add(this.btnApply);
            this.grbInput.Controls.Add(this.txtLockTime1);
            this.grbInput.Controls.Add(this.txtLockTime3);
            this.grbInput.Controls.Add(this.txtOpenTime2);
            this.grbInput.Controls.Add(this.txtLockTime2);
            this.grbInput.Controls.Add(this.tlSetLock);
            this.grbInput.Controls.Add(this.txtOpenTime1);
            this.grbInput.Controls.Add(this.lblStatus);
            this.grbInput.Controls.Add(this.txtOpenTime3);
            this.grbInput.Controls.Add(this.lblSetOpen);
            this.grbInput.Controls.Add(this.lblSetLock);
            this.grbInput.Controls.Add(this.tlSetOpen);
            this.grbInput.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grbInput.GroupImage = null;
            this.grbInput.GroupTitle = "Input";
            this.grbInput.Location = new System.Drawing.Point(5, 40);
            this.grbInput.Name = "grbInput";
            this.grbInput.Padding = new System.Windows.Forms.Padding(20);
            this.grbInput.PaintGroupBox = false;
            this.grbInput.RoundCorners = 1;
            this.grbInput.ShadowColor = System.Drawing.Color.Silver;
            this.grbInput.ShadowControl = false;
            this.grbInput.ShadowThickness = 3;
            this.grbInput.Size = new System.Drawing.Size(406, 280);
            this.grbInput.TabIndex = 0;
            // 
            // cbbType
            // 
            this.cbbType.BackColor = System.Drawing.Color.White;
            this.cbbType.CheckText = "";
            this.cbbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbType.Location = new System.Drawing.Point(162, 226);
            this.cbbType.Name = "cbbType";
            this.cbbType.SelectedIndex = -1;
            this.cbbType.Size = new System.Drawing.Size(116, 25);
            this.cbbType.TabIndex = 0;
            this.cbbType.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // gradationGroupBox1
            // 
            this.gradationGroupBox1.BackgroundColor = System.Drawing.Color.White;
            this.gradationGroupBox1.BackgroundGradientColor = System.Drawing.Color.Silver;
            this.gradationGroupBox1.BackgroundGradientMode = dravalix.controls.GradationGroupBox.GroupBoxGradientMode.ForwardDiagonal;
            this.gradationGroupBox1.BorderColor = System.Drawing.Color.Silver;
            this.gradationGroupBox1.BorderThickness = 1F;
            this.gradationGroupBox1.Controls.Add(this.lblSun);
            this.gradationGroupBox1.Controls.Add(this.lblMon);
            this.gradationGroupBox1.Controls.Add(this.tlHol3);
            this.gradationGroupBox1.Controls.Add(this.label13);
            this.gradationGroupBox1.Controls.Add(this.tlHol2);
            this.gradationGroupBox1.Controls.Add(this.label14);
            this.gradationGroupBox1.Controls.Add(this.tlFri);
            this.gradationGroupBox1.Controls.Add(this.label15);
            this.gradationGroupBox1.Controls.Add(this.tlTue);
            this.gradationGroupBox1.Controls.Add(this.label16);
            this.gradationGroupBox1.Controls.Add(this.tlHol1);
            this.gradationGroupBox1.Controls.Add(this.label17);
            this.gradationGroupBox1.Controls.Add(this.tlThu);
            this.gradationGroupBox1.Controls.Add(this.label18);
            this.gradationGroupBox1.Controls.Add(this.tlMon);
            this.gradationGroupBox1.Controls.Add(this.label19);
            this.gradationGroupBox1.Controls.Add(this.tlSat);
            this.gradationGroupBox1.Controls.Add(this.label20);
            this.gradationGroupBox1.Controls.Add(this.tlWed);
            this.gradationGroupBox1.Controls.Add(this.lblTue);
            this.gradationGroupBox1.Controls.Add(this.lblWed);
            this.gradationGroupBox1.Controls.Add(this.tlSun);
            this.gradationGroupBox1.Controls.Add(this.lblThu);
            this.gradationGroupBox1.Controls.Add(this.lblHol3);
            this.gradationGroupBox1.Controls.Add(this.lblFri);
            this.gradationGroupBox1.Controls.Add(this.lblHol2);
            this.gradationGroupBox1.Controls.Add(this.lblSat);
            this.gradationGroupBox1.Controls.Add(this.lblHol1);
            this.gradationGroupBox1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.gradationGroupBox1.GroupImage = null;
            this.gradationGroupBox1.GroupTitle = "";
            this.gradationGroupBox1.Location = new System.Drawing.Point(417, 10);
            this.gradationGroupBox1.Name = "gradationGroupBox1";
            this.gradationGroupBox1.Padding = new System.Windows.Forms.Padding(20);
            this.gradationGroupBox1.PaintGroupBox = false;
            this.gradationGroupBox1.RoundCorners = 1;
            this.gradationGroupBox1.ShadowColor = System.Drawing.Color.Silver;
            this.gradationGroupBox1.ShadowControl = true;
            this.gradationGroupBox1.ShadowThickness = 3;
            this.gradationGroupBox1.Size = new System.Drawing.Size(380, 339);
            this.gradationGroupBox1.TabIndex = 14;
            // 
            // cbbReader
            // 
            this.cbbReader.BackColor = System.Drawing.Color.White;
            this.cbbReader.CheckText = "";
            this.cbbReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbReader.Location = new System.Drawing.Point(145, 10);
            this.cbbReader.Name = "cbbReader";
            this.cbbReader.SelectedIndex = -1;
            this.cbbReader.Size = new System.Drawing.Size(117, 21);
            this.cbbReader.TabIndex = 39;
            this.cbbReader.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cbbReader.SelectedIndexChanged += new dravalix.controls.CustomComboBox.EventHandler(this.cbbReader_SelectedIndexChanged);
            // 
            // lblReader
            // 
            this.lblReader.AutoSize = true;
            this.lblReader.Location = new System.Drawing.Point(5, 10);
            this.lblReader.Name = "lblReader";
            this.lblReader.Size = new System.Drawing.Size(35, 12);
            this.lblReader.TabIndex = 40;
            this.lblReader.Text = "#리더";
            // 
            // ucTerminalMCPOption_Lock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cbbReader);
            this.Controls.Add(this.lblReader);
            this.Controls.Add(this.gradationGroupBox1);
            this.Controls.Add(this.grbInput);
            this.Name = "ucTerminalMCPOption_Lock";
            this.Size = new System.Drawing.Size(800, 400);
            this.grbInput.ResumeLayout(false);
            this.grbInput.PerformLayout();
            this.gradationGroupBox1.ResumeLayout(false);
            this.gradationGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region UI 컨트롤 관련 변수
        /// <summary>
        /// components의 필요한 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 실시간으로 설정시간을 알기위한 컨트롤
        /// 잠금시간
        /// </summary>
        private dravalix.controls.ucTimeLine tlSetLock;
        /// <summary>
        /// 출입문을 잠그는 시간.
        /// </summary>
        private dravalix.controls.StartEndTimeControl txtLockTime1;
        /// <summary>
        /// 출입문을 잠그는 시간.
        /// </summary>
        private dravalix.controls.StartEndTimeControl txtLockTime2;
        /// <summary>
        /// 출입문을 잠그는 시간.
        /// </summary>
        private dravalix.controls.StartEndTimeControl txtLockTime3;
        /// <summary>
        /// 출입문을 여는 시간.
        /// </summary>
        private dravalix.controls.StartEndTimeControl txtOpenTime1;
        /// <summary>
        /// 출입문을 여는 시간.
        /// </summary>
        private dravalix.controls.StartEndTimeControl txtOpenTime2;
        /// <summary>
        /// 출입문을 여는 시간.
        /// </summary>
        private dravalix.controls.StartEndTimeControl txtOpenTime3;
        /// <summary>
        /// 실시간으로 설정시간을 알기위한 컨트롤
        /// 열림시간
        /// </summary>
        private dravalix.controls.ucTimeLine tlSetOpen;
        /// <summary>
        /// 일요의 출입문 열림/잠금 스케줄.
        /// </summary>
        private dravalix.controls.ucTimeLine tlSun;
        /// <summary>
        /// 잠금 시간.
        /// </summary>
        private System.Windows.Forms.Label lblSetLock;
        /// <summary>
        /// 열림 시간.
        /// </summary>
        private System.Windows.Forms.Label lblSetOpen;
        /// <summary>
        /// 적용 시간.
        /// </summary>
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// 월요일
        /// </summary>
        private System.Windows.Forms.Label lblMon;
        /// <summary>
        /// 월요의 출입문 열림/잠금 스케줄.
        /// </summary>
        private dravalix.controls.ucTimeLine tlMon;
        /// <summary>
        /// 화요의 출입문 열림/잠금 스케줄.
        /// </summary>
        private dravalix.controls.ucTimeLine tlTue;
        /// <summary>
        /// 수요의 출입문 열림/잠금 스케줄.
        /// </summary>
        private dravalix.controls.ucTimeLine tlWed;
        /// <summary>
        /// 목요의 출입문 열림/잠금 스케줄.
        /// </summary>
        private dravalix.controls.ucTimeLine tlThu;
        /// <summary>
        /// 금요의 출입문 열림/잠금 스케줄.
        /// </summary>
        private dravalix.controls.ucTimeLine tlFri;
        /// <summary>
        /// 토요의 출입문 열림/잠금 스케줄.
        /// </summary>
        private dravalix.controls.ucTimeLine tlSat;
        /// <summary>
        /// 휴일1 출입문 열림/잠금 스케줄.
        /// </summary>
        private dravalix.controls.ucTimeLine tlHol1;
        /// <summary>
        /// 휴일2 출입문 열림/잠금 스케줄.
        /// </summary>
        private dravalix.controls.ucTimeLine tlHol2;
        /// <summary>
        /// 화요일
        /// </summary>
        private System.Windows.Forms.Label lblTue;
        /// <summary>
        /// 수요일
        /// </summary>
        private System.Windows.Forms.Label lblWed;
        /// <summary>
        /// 목요일
        /// </summary>
        private System.Windows.Forms.Label lblThu;
        /// <summary>
        /// 금요일
        /// </summary>
        private System.Windows.Forms.Label lblFri;
        /// <summary>
        /// 토요일
        /// </summary>
        private System.Windows.Forms.Label lblSat;
        /// <summary>
        /// 휴일1
        /// </summary>
        private System.Windows.Forms.Label lblHol1;
        /// <summary>
        /// 휴일2
        /// </summary>
        private System.Windows.Forms.Label lblHol2;
        /// <summary>
        /// 휴일3
        /// </summary>
        private System.Windows.Forms.Label lblHol3;
        /// <summary>
        /// 시간인터벌 - 3
        /// </summary>
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// 시간인터벌 - 6
        /// </summary>
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// 시간인터벌 - 9
        /// </summary>
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// 시간인터벌 - 12
        /// </summary>
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// 시간인터벌 - 15
        /// </summary>
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// 시간인터벌 - 18
        /// </summary>
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// 시간인터벌 - 21
        /// </summary>
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// 시간인터벌 - 24
        /// </summary>
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// 일요일
        /// </summary>
        private System.Windows.Forms.Label lblSun;
        /// <summary>
        /// 휴일3의 출입문 열림/잠금 스케줄.
        /// </summary>
        private dravalix.controls.ucTimeLine tlHol3;
        /// <summary>
        /// Shows the hint on txtLockTime1; it belongs to components, so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Its Click event runs btnApply_Click, which writes the parsed block into the selected
        /// reader's buffer.
        /// </summary>
        private dravalix.controls.ColorButton btnApply;
        /// <summary>
        /// Holds the type combo, apply button, six range boxes and the two input timelines.
        /// </summary>
        private dravalix.controls.GradationGroupBox grbInput;
        /// <summary>
        /// Holds the ten day timelines, their day labels and the hour labels from 3 to 24.
        /// </summary>
        private dravalix.controls.GradationGroupBox gradationGroupBox1;
        /// <summary>
        /// Public, so outside code can read or set the type; the item order built in InitData
        /// decides what btnApply_Click writes.
        /// </summary>
        public dravalix.controls.CustomComboBox cbbType;
        /// <summary>
        /// Public; a change of its selection updates m_readerIndex and redraws all day lines
        /// through cbbReader_SelectedIndexChanged.
        /// </summary>
        public dravalix.controls.CustomComboBox cbbReader;
        /// <summary>
        /// Labels the reader combo; InitControlText sets its text.
        /// </summary>
        private System.Windows.Forms.Label lblReader;
        #endregion
    }
}
