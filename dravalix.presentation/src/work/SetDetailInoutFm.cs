/*
 * Edits the detailed in/out settings of one ShiftData object held in SD. These cover the daily
 * processing window, the auto-created in and out times, five fixed exclusion intervals, four
 * multi-range intervals, and two exclusion-record flags with their modes. On load, RefreshData
 * copies SD into the controls, turning minute counts into text with ConvDHHMMfromMinute and
 * showing any slot stored as -1 as unchecked. The CheckedChanged handlers enable or disable each
 * checkbox's paired inputs, and RefreshData also calls them directly so the enabled state matches
 * the loaded values. btnApply_Click parses every box back to minutes with ConvDHHMMtoMinute and
 * checks each value against the window through GetClockTime and GetAreaTimes. It writes into SD
 * only after every check has passed, then closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using dravalix.common;
using dravalix.common.work;
using dravalix.datamodel;

namespace dravalix.presentation.view.work
{
    public partial class SetDetailInoutFm : BasicStyle3Fm
    {
        /// <summary>
        /// The object being edited. It must be assigned before the form loads, because RefreshData
        /// reads it without a null check. The form changes its properties in place and never
        /// assigns SD itself.
        /// </summary>
        public ShiftData SD { get; set; }
        /// <summary>
        /// Shared converter between minute counts and display text, used in both directions:
        /// ConvDHHMMfromMinute when filling the boxes and ConvDHHMMtoMinute when reading them back.
        /// ConvDHHMMtoMinute returns a negative value when it cannot parse the text.
        /// </summary>
        WorkUtil wUtil = new WorkUtil();

        #region Constructor, Load
        /// <summary>
        /// The items are added after InitializeComponent because the combo boxes exist only from
        /// then on. Their order is significant: RefreshData sets SelectedIndex straight from
        /// SD.ExceptRtnMode and SD.ExceptInMode, and Apply stores SelectedIndex back. Index 0 and
        /// index 1 are therefore the stored mode values, and the stored values must fall within the
        /// item count.
        /// </summary>
        public SetDetailInoutFm()
        {
            InitializeComponent();
            cbbExceptRtnMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.ContinueWork));
            cbbExceptRtnMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.ContinueWorkReturn));
            cbbExceptInMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.ContinueWork));
            cbbExceptInMode.Items.Add(MultiLanguage.GetText(MultiLanUnique.ContinueWorkIn));
        }

        /// <summary>
        /// Loading is the only point where SD is pushed into the controls, so changing SD after the
        /// form is shown is not reflected on screen.
        /// </summary>
        private void SetDetailInoutFm_Load(object sender, EventArgs e)
        {
            RefreshData();
        }

        #endregion

        #region Form Localize
        /// <summary>
        /// Replaces every placeholder caption set by the designer with text from MultiLanguage. All
        /// ten "~" separators share the FromTo key, so changing that one entry changes every
        /// separator together.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();

            this.Text = MultiLanguage.GetText(MultiLanUnique.DetailInOutSetting);
            this.BasicStyleMessage = MultiLanguage.GetText(MultiLanUnique.DetailInOutSettingMessage);

            this.lblRangeTime.Text = MultiLanguage.GetText(MultiLanUnique.DailyProcessRange);

            this.chkAutoIn.Text = MultiLanguage.GetText(MultiLanUnique.AutoCreateIn);
            this.chkAutoOut.Text = MultiLanguage.GetText(MultiLanUnique.AutoCreateOut);

            this.chkRange1.Text = MultiLanguage.GetText(MultiLanUnique.Range1);
            this.chkRange2.Text = MultiLanguage.GetText(MultiLanUnique.Range2);
            this.chkRange3.Text = MultiLanguage.GetText(MultiLanUnique.Range3);
            this.chkRange4.Text = MultiLanguage.GetText(MultiLanUnique.Range4);

            this.chkExcept1.Text = MultiLanguage.GetText(MultiLanUnique.Except1);
            this.chkExcept2.Text = MultiLanguage.GetText(MultiLanUnique.Except2);
            this.chkExcept3.Text = MultiLanguage.GetText(MultiLanUnique.Except3);
            this.chkExcept4.Text = MultiLanguage.GetText(MultiLanUnique.Except4);
            this.chkExcept5.Text = MultiLanguage.GetText(MultiLanUnique.Except5);

            this.chkExceptExit.Text = MultiLanguage.GetText(MultiLanUnique.ExceptExit);
            this.lblExceptRtnMode.Text = MultiLanguage.GetText(MultiLanUnique.ExceptRtnMode);
            this.chkExceptOut.Text = MultiLanguage.GetText(MultiLanUnique.ExceptOut);
            this.lblExceptInMode.Text = MultiLanguage.GetText(MultiLanUnique.ExceptInMode);

            this.lblFromTo.Text = MultiLanguage.GetText(MultiLanUnique.FromTo);
            this.lblFromTo1.Text = MultiLanguage.GetText(MultiLanUnique.FromTo);
            this.lblFromTo2.Text = MultiLanguage.GetText(MultiLanUnique.FromTo);
            this.lblFromTo3.Text = MultiLanguage.GetText(MultiLanUnique.FromTo);
            this.lblFromTo4.Text = MultiLanguage.GetText(MultiLanUnique.FromTo);
            this.lblFromTo5.Text = MultiLanguage.GetText(MultiLanUnique.FromTo);
            this.lblFromTo6.Text = MultiLanguage.GetText(MultiLanUnique.FromTo);
            this.lblFromTo7.Text = MultiLanguage.GetText(MultiLanUnique.FromTo);
            this.lblFromTo8.Text = MultiLanguage.GetText(MultiLanUnique.FromTo);
            this.lblFromTo9.Text = MultiLanguage.GetText(MultiLanUnique.FromTo);

            this.btnApply.Text = MultiLanguage.GetText(MultiLanUnique.Apply);
            this.btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.Close);

            this.grbAutoRecord.Text = MultiLanguage.GetText(MultiLanUnique.AutoRecord);
            this.grbExceptTime.Text = MultiLanguage.GetText(MultiLanUnique.ExceptTime);
            this.grbExceptRecord.Text = MultiLanguage.GetText(MultiLanUnique.ExceptRecord);
            this.grbMultiRange.Text = MultiLanguage.GetText(MultiLanUnique.MultiRange);
        }

        /// <summary>
        /// this.Font is assigned before the buttons copy it, so the buttons end up with the same
        /// font as the form and the four group boxes.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            this.Font = base.Font;
            this.grbAutoRecord.Font = base.Font;
            this.grbExceptRecord.Font = base.Font;
            this.grbExceptTime.Font = base.Font;
            this.grbMultiRange.Font = base.Font;

            this.btnApply.Font = this.Font;
            this.btnCancel.Font = this.Font;
         }
        #endregion

        #region 기능
        /// <summary>
        /// Fills every control from SD. Any value of -1 marks an unused slot, which is shown
        /// unchecked with " 00:00" in its boxes. The method ends by running all thirteen checkbox
        /// handlers so that enabled states, and some reset values, follow the loaded data.
        /// </summary>
        private void RefreshData()
        {
            // The processing window is always shown, whichever mode is active, because Apply
            // checks every other time against it.
            this.txtRangeTm1.Text = wUtil.ConvDHHMMfromMinute(this.SD.RangeTime1);
            this.txtRangeTm2.Text = wUtil.ConvDHHMMfromMinute(this.SD.RangeTime2);

            // A MultiRange value of 0 selects auto-record mode: the four range slots are disabled
            // and cleared, and the auto times are loaded. Any other value selects multi-range
            // mode: the range slots are loaded, and the auto checkboxes are disabled and
            // unchecked. Only one of the two groups is editable at a time.
            if (this.SD.MultiRange == 0)
            {
                this.chkRange1.Enabled = this.chkRange2.Enabled = this.chkRange3.Enabled = this.chkRange4.Enabled = false;
                this.chkRange1.Checked = this.chkRange2.Checked = this.chkRange3.Checked = this.chkRange4.Checked = false;
                this.txtRange1Tm1.Text = this.txtRange1Tm2.Text = " 00:00";
                this.txtRange2Tm1.Text = this.txtRange2Tm2.Text = " 00:00";
                this.txtRange3Tm1.Text = this.txtRange3Tm2.Text = " 00:00";
                this.txtRange4Tm1.Text = this.txtRange4Tm2.Text = " 00:00";

                // -1 means no automatic in-record is created. For any other value, such as 540,
                // the box is checked and its text comes from ConvDHHMMfromMinute(540).
                if (this.SD.AutoInTime == -1)
                {
                    this.chkAutoIn.Checked = false;
                    this.txtAutoInTime.Text = " 00:00";
                }
                else
                {
                    this.chkAutoIn.Checked = true;
                    this.txtAutoInTime.Text = wUtil.ConvDHHMMfromMinute(this.SD.AutoInTime);
                }
                if (this.SD.AutoOutTime == -1)
                {
                    this.chkAutoOut.Checked = false;
                    this.txtAutoOutTime.Text = " 00:00";
                }
                else
                {
                    this.chkAutoOut.Checked = true;
                    this.txtAutoOutTime.Text = wUtil.ConvDHHMMfromMinute(this.SD.AutoOutTime);
                }
            }
            else
            {
                // A range slot counts as set only when both of its ends differ from -1. If either
                // end is -1, the whole slot is shown as unused and both of its boxes are reset.
                if (this.SD.Range1TM1 == -1 || this.SD.Range1TM2 == -1)
                {
                    this.chkRange1.Checked = false;
                    this.txtRange1Tm1.Text = this.txtRange1Tm2.Text = " 00:00";
                }
                else
                {
                    this.chkRange1.Checked = true;
                    this.txtRange1Tm1.Text = wUtil.ConvDHHMMfromMinute(this.SD.Range1TM1);
                    this.txtRange1Tm2.Text = wUtil.ConvDHHMMfromMinute(this.SD.Range1TM2);
                }
                if (this.SD.Range2TM1 == -1 || this.SD.Range2TM2 == -1)
                {
                    this.chkRange2.Checked = false;
                    this.txtRange2Tm1.Text = this.txtRange2Tm2.Text = " 00:00";
                }
                else
                {
                    this.chkRange2.Checked = true;
                    this.txtRange2Tm1.Text = wUtil.ConvDHHMMfromMinute(this.SD.Range2TM1);
                    this.txtRange2Tm2.Text = wUtil.ConvDHHMMfromMinute(this.SD.Range2TM2);
                }
                if (this.SD.Range3TM1 == -1 || this.SD.Range3TM2 == -1)
                {
                    this.chkRange3.Checked = false;
                    this.txtRange3Tm1.Text = this.txtRange3Tm2.Text = " 00:00";
                }
                else
                {
                    this.chkRange3.Checked = true;
                    this.txtRange3Tm1.Text = wUtil.ConvDHHMMfromMinute(this.SD.Range3TM1);
                    this.txtRange3Tm2.Text = wUtil.ConvDHHMMfromMinute(this.SD.Range3TM2);
                }
                if (this.SD.Range4TM1 == -1 || this.SD.Range4TM2 == -1)
                {
                    this.chkRange4.Checked = false;
                    this.txtRange4Tm1.Text = this.txtRange4Tm2.Text = " 00:00";
                }
                else
                {
                    this.chkRange4.Checked = true;
                    this.txtRange4Tm1.Text = wUtil.ConvDHHMMfromMinute(this.SD.Range4TM1);
                    this.txtRange4Tm2.Text = wUtil.ConvDHHMMfromMinute(this.SD.Range4TM2);
                }

                // Because both boxes are unchecked here, the handler calls at the end reset their
                // text, and Apply stores -1 for both auto times while this mode is active.
                this.chkAutoIn.Enabled = this.chkAutoOut.Enabled = false;
                this.chkAutoIn.Checked = this.chkAutoOut.Checked = false;
            }

            // The exclusion slots are loaded in both modes, using the same rule as the range
            // slots: the slot is unused if either end is -1.
            if (this.SD.Except1TM1 == -1 || this.SD.Except1TM2 == -1)
            {
                this.chkExcept1.Checked = false;
                this.txtExcept1Tm1.Text = this.txtExcept1Tm2.Text = " 00:00";
            }
            else
            {
                this.chkExcept1.Checked = true;
                this.txtExcept1Tm1.Text = wUtil.ConvDHHMMfromMinute(this.SD.Except1TM1);
                this.txtExcept1Tm2.Text = wUtil.ConvDHHMMfromMinute(this.SD.Except1TM2);
            }
            if (this.SD.Except2TM1 == -1 || this.SD.Except2TM2 == -1)
            {
                this.chkExcept2.Checked = false;
                this.txtExcept2Tm1.Text = this.txtExcept2Tm2.Text = " 00:00";
            }
            else
            {
                this.chkExcept2.Checked = true;
                this.txtExcept2Tm1.Text = wUtil.ConvDHHMMfromMinute(this.SD.Except2TM1);
                this.txtExcept2Tm2.Text = wUtil.ConvDHHMMfromMinute(this.SD.Except2TM2);
            }
            if (this.SD.Except3TM1 == -1 || this.SD.Except3TM2 == -1)
            {
                this.chkExcept3.Checked = false;
                this.txtExcept3Tm1.Text = this.txtExcept3Tm2.Text = " 00:00";
            }
            else
            {
                this.chkExcept3.Checked = true;
                this.txtExcept3Tm1.Text = wUtil.ConvDHHMMfromMinute(this.SD.Except3TM1);
                this.txtExcept3Tm2.Text = wUtil.ConvDHHMMfromMinute(this.SD.Except3TM2);
            }
            if (this.SD.Except4TM1 == -1 || this.SD.Except4TM2 == -1)
            {
                this.chkExcept4.Checked = false;
                this.txtExcept4Tm1.Text = this.txtExcept4Tm2.Text = " 00:00";
            }
            else
            {
                this.chkExcept4.Checked = true;
                this.txtExcept4Tm1.Text = wUtil.ConvDHHMMfromMinute(this.SD.Except4TM1);
                this.txtExcept4Tm2.Text = wUtil.ConvDHHMMfromMinute(this.SD.Except4TM2);
            }
            if (this.SD.Except5TM1 == -1 || this.SD.Except5TM2 == -1)
            {
                this.chkExcept5.Checked = false;
                this.txtExcept5Tm1.Text = this.txtExcept5Tm2.Text = " 00:00";
            }
            else
            {
                this.chkExcept5.Checked = true;
                this.txtExcept5Tm1.Text = wUtil.ConvDHHMMfromMinute(this.SD.Except5TM1);
                this.txtExcept5Tm2.Text = wUtil.ConvDHHMMfromMinute(this.SD.Except5TM2);
            }

            // Any non-zero flag shows as checked, but Apply writes back only 0 or 1, so a stored 2
            // becomes 1 after Apply.
            if (this.SD.ExceptExit == 0)
            {
                this.chkExceptExit.Checked = false;
            }
            else
            {
                this.chkExceptExit.Checked = true;
            }

            // The mode is set before the handler calls below. If the flag is unchecked,
            // chkExceptExit_CheckedChanged then forces the index back to 0, so a stored mode is
            // shown only while its flag is on.
            this.cbbExceptRtnMode.SelectedIndex = this.SD.ExceptRtnMode;

            if (this.SD.ExceptOut == 0)
            {
                this.chkExceptOut.Checked = false;
            }
            else
            {
                this.chkExceptOut.Checked = true;
            }

            this.cbbExceptInMode.SelectedIndex = this.SD.ExceptInMode;

            // The handlers are called explicitly so that the enabled states match the loaded
            // values, whether or not the Checked assignments above raised CheckedChanged. Some of
            // them also change values: when their box is unchecked, the auto handlers reset the
            // text to " 00:00" and the exit and out handlers reset their combo to index 0.
            chkAutoIn_CheckedChanged(this, new EventArgs());
            chkAutoOut_CheckedChanged(this, new EventArgs());
            chkRange1_CheckedChanged(this, new EventArgs());
            chkRange2_CheckedChanged(this, new EventArgs());
            chkRange3_CheckedChanged(this, new EventArgs());
            chkRange4_CheckedChanged(this, new EventArgs());
            chkExcept1_CheckedChanged(this, new EventArgs());
            chkExcept2_CheckedChanged(this, new EventArgs());
            chkExcept3_CheckedChanged(this, new EventArgs());
            chkExcept4_CheckedChanged(this, new EventArgs());
            chkExcept5_CheckedChanged(this, new EventArgs());
            chkExceptExit_CheckedChanged(this, new EventArgs());
            chkExceptOut_CheckedChanged(this, new EventArgs());
        }
        #endregion

        #region Event 메소드

        /// <summary>
        /// Unchecking clears any time already typed. That text is never read anyway, because
        /// GetClockTime stores -1 for an unchecked box without parsing it.
        /// </summary>
        private void chkAutoIn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAutoIn.Checked)
            {
                this.txtAutoInTime.Enabled = true;
            }
            else
            {
                this.txtAutoInTime.Enabled = false;
                this.txtAutoInTime.Text = " 00:00";
            }
        }

        /// <summary>
        /// Works the same way as chkAutoIn_CheckedChanged, but for the out-record time box.
        /// </summary>
        private void chkAutoOut_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAutoOut.Checked)
            {
                this.txtAutoOutTime.Enabled = true;
            }
            else
            {
                this.txtAutoOutTime.Enabled = false;
                this.txtAutoOutTime.Text = " 00:00";
            }
        }

        /// <summary>
        /// With the flag off, the return-mode combo is locked at index 0, so Apply always stores
        /// ExceptRtnMode as 0 whenever ExceptExit is 0.
        /// </summary>
        private void chkExceptExit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkExceptExit.Checked)
            {
                this.cbbExceptRtnMode.Enabled = true;
            }
            else
            {
                this.cbbExceptRtnMode.Enabled = false;
                this.cbbExceptRtnMode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Pairs chkExceptOut with cbbExceptInMode in the same way, so Apply stores ExceptInMode as
        /// 0 whenever ExceptOut is 0.
        /// </summary>
        private void chkExceptOut_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkExceptOut.Checked)
            {
                this.cbbExceptInMode.Enabled = true;
            }
            else
            {
                this.cbbExceptInMode.Enabled = false;
                this.cbbExceptInMode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Unlike the auto handlers, the exclusion and range handlers only toggle Enabled and leave
        /// the text in place. Re-checking a slot therefore brings back what was typed before. While
        /// the slot is unchecked, GetAreaTimes ignores that text and stores -1 for both ends.
        /// </summary>
        private void chkExcept1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkExcept1.Checked)
            {
                this.txtExcept1Tm1.Enabled = true;
                this.txtExcept1Tm2.Enabled = true;
            }
            else
            {
                this.txtExcept1Tm1.Enabled = false;
                this.txtExcept1Tm2.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as chkExcept1_CheckedChanged, applied to exclusion slot 2.
        /// </summary>
        private void chkExcept2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkExcept2.Checked)
            {
                this.txtExcept2Tm1.Enabled = true;
                this.txtExcept2Tm2.Enabled = true;
            }
            else
            {
                this.txtExcept2Tm1.Enabled = false;
                this.txtExcept2Tm2.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as chkExcept1_CheckedChanged, applied to exclusion slot 3.
        /// </summary>
        private void chkExcept3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkExcept3.Checked)
            {
                this.txtExcept3Tm1.Enabled = true;
                this.txtExcept3Tm2.Enabled = true;
            }
            else
            {
                this.txtExcept3Tm1.Enabled = false;
                this.txtExcept3Tm2.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as chkExcept1_CheckedChanged, applied to exclusion slot 4.
        /// </summary>
        private void chkExcept4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkExcept4.Checked)
            {
                this.txtExcept4Tm1.Enabled = true;
                this.txtExcept4Tm2.Enabled = true;
            }
            else
            {
                this.txtExcept4Tm1.Enabled = false;
                this.txtExcept4Tm2.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as chkExcept1_CheckedChanged, applied to exclusion slot 5.
        /// </summary>
        private void chkExcept5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkExcept5.Checked)
            {
                this.txtExcept5Tm1.Enabled = true;
                this.txtExcept5Tm2.Enabled = true;
            }
            else
            {
                this.txtExcept5Tm1.Enabled = false;
                this.txtExcept5Tm2.Enabled = false;
            }
        }

        /// <summary>
        /// Range slots follow the exclusion pattern. In auto-record mode RefreshData disables these
        /// checkboxes and leaves them unchecked, so their boxes stay disabled.
        /// </summary>
        private void chkRange1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkRange1.Checked)
            {
                this.txtRange1Tm1.Enabled = true;
                this.txtRange1Tm2.Enabled = true;
            }
            else
            {
                this.txtRange1Tm1.Enabled = false;
                this.txtRange1Tm2.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as chkRange1_CheckedChanged, applied to range slot 2.
        /// </summary>
        private void chkRange2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkRange2.Checked)
            {
                this.txtRange2Tm1.Enabled = true;
                this.txtRange2Tm2.Enabled = true;
            }
            else
            {
                this.txtRange2Tm1.Enabled = false;
                this.txtRange2Tm2.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as chkRange1_CheckedChanged, applied to range slot 3.
        /// </summary>
        private void chkRange3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkRange3.Checked)
            {
                this.txtRange3Tm1.Enabled = true;
                this.txtRange3Tm2.Enabled = true;
            }
            else
            {
                this.txtRange3Tm1.Enabled = false;
                this.txtRange3Tm2.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as chkRange1_CheckedChanged, applied to range slot 4.
        /// </summary>
        private void chkRange4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkRange4.Checked)
            {
                this.txtRange4Tm1.Enabled = true;
                this.txtRange4Tm2.Enabled = true;
            }
            else
            {
                this.txtRange4Tm1.Enabled = false;
                this.txtRange4Tm2.Enabled = false;
            }
        }

        /// <summary>
        /// Validates in a fixed order: window, auto times, exclusions, ranges. The first failure
        /// focuses the offending box, shows a message and returns, leaving SD untouched and the
        /// form open. The window has to be parsed first because every later check uses rangeTm1 and
        /// rangeTm2 as its bounds.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            #region 당일 근태 처리 구간
            // The parsed value is assigned to a local inside the test. A negative result means
            // ConvDHHMMtoMinute could not parse the text.
            int rangeTm1, rangeTm2;
            // An unparseable start stops the method before the end box is read, so only one error
            // is reported per click.
            if ((rangeTm1 = wUtil.ConvDHHMMtoMinute(this.txtRangeTm1.Text)) < 0)
            {
                this.txtRangeTm1.Focus();
                MessageBoxEx.Show(string.Format("[{0}] : {1} \n{2}", MultiLanguage.GetText(MultiLanUnique.DailyProcessRange), MultiLanguage.GetText(MultiLanUnique.InvalidTimeFormat), MultiLanguage.GetText(MultiLanUnique.TimeFormatExample)));
                return;
            }

            // The end of the window is parsed only after the start has parsed successfully.
            if ((rangeTm2 = wUtil.ConvDHHMMtoMinute(this.txtRangeTm2.Text)) < 0)
            {
                this.txtRangeTm2.Focus();
                MessageBoxEx.Show(string.Format("[{0}] : {1} \n{2}", MultiLanguage.GetText(MultiLanUnique.DailyProcessRange), MultiLanguage.GetText(MultiLanUnique.InvalidTimeFormat), MultiLanguage.GetText(MultiLanUnique.TimeFormatExample)));
                return;
            }
            // The window must be strictly increasing. For example, 540 and 540 is rejected, as is
            // 600 followed by 540, and focus goes to the start box in both cases.
            if (rangeTm1 >= rangeTm2)
            {
                this.txtRangeTm1.Focus();
                MessageBoxEx.Show(string.Format("[{0}] : {1}", MultiLanguage.GetText(MultiLanUnique.DailyProcessRange), MultiLanguage.GetText(MultiLanUnique.StartBeforeEnd)));
                return;
            }
            #endregion

            #region 자동 기록 생성
            // Local copies are passed by ref, so SD.AutoInTime and SD.AutoOutTime change only after
            // every check below passes. An unchecked box stores -1.
            int inTime = this.SD.AutoInTime;
            // The out-record time uses the same local copy, so SD.AutoOutTime changes only at the
            // commit step further down.
            int outTime = this.SD.AutoOutTime;

            // Auto times are checked against the window just read, inclusive at both ends.
            // For example, with a window of 540 to 1080, both 540 and 1080 are accepted.
            if (!GetClockTime(this.chkAutoIn.Checked, ref inTime, txtAutoInTime, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.AutoCreateIn))) return;

            // Both auto times are checked independently. In.le other words, an in-time later than
            // the out-time is not rejected, as long as both fall inside the window.
            if (!GetClockTime(this.chkAutoOut.Checked, ref outTime, txtAutoOutTime, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.AutoCreateOut))) return;
            #endregion

            #region 고정 제외 시간 설정
            // These locals exist only to satisfy the ref parameters. On success GetAreaTimes
            // overwrites both ends, with either parsed minutes or -1, so the starting values from
            // SD never reach SD again.
            int except1Tm1 = this.SD.Except1TM1;
            int except1Tm2 = this.SD.Except1TM2;
            int except2Tm1 = this.SD.Except2TM1;
            int except2Tm2 = this.SD.Except2TM2;
            int except3Tm1 = this.SD.Except3TM1;
            int except3Tm2 = this.SD.Except3TM2;
            int except4Tm1 = this.SD.Except4TM1;
            int except4Tm2 = this.SD.Except4TM2;
            int except5Tm1 = this.SD.Except5TM1;
            int except5Tm2 = this.SD.Except5TM2;

            // Each checked exclusion must satisfy start < end, start >= rangeTm1 and end <=
            // rangeTm2. For example, with a window of 540 to 1080, the interval 720–780 passes and
            // 500–600 fails on its start. Each slot is checked on its own, so overlapping slots
            // are accepted.
            if (!GetAreaTimes(this.chkExcept1.Checked, ref except1Tm1, ref except1Tm2, this.txtExcept1Tm1, this.txtExcept1Tm2, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.Except1))) return;
            if (!GetAreaTimes(this.chkExcept2.Checked, ref except2Tm1, ref except2Tm2, this.txtExcept2Tm1, this.txtExcept2Tm2, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.Except2))) return;
            if (!GetAreaTimes(this.chkExcept3.Checked, ref except3Tm1, ref except3Tm2, this.txtExcept3Tm1, this.txtExcept3Tm2, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.Except3))) return;
            if (!GetAreaTimes(this.chkExcept4.Checked, ref except4Tm1, ref except4Tm2, this.txtExcept4Tm1, this.txtExcept4Tm2, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.Except4))) return;
            if (!GetAreaTimes(this.chkExcept5.Checked, ref except5Tm1, ref except5Tm2, this.txtExcept5Tm1, this.txtExcept5Tm2, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.Except5))) return;
            #endregion

            #region 다중 출퇴근 구간 설정
            // Same purpose as the exclusion locals: they only provide definite assignment for the
            // ref arguments.
            int range1Tm1 = this.SD.Range1TM1;
            int range1Tm2 = this.SD.Range1TM2;
            int range2Tm1 = this.SD.Range2TM1;
            int range2Tm2 = this.SD.Range2TM2;
            int range3Tm1 = this.SD.Range3TM1;
            int range3Tm2 = this.SD.Range3TM2;
            int range4Tm1 = this.SD.Range4TM1;
            int range4Tm2 = this.SD.Range4TM2;

            // The range slots use the same bounds as the exclusions. In auto-record mode they are
            // unchecked, so all eight ends become -1.
            if (!GetAreaTimes(this.chkRange1.Checked, ref range1Tm1, ref range1Tm2, this.txtRange1Tm1, this.txtRange1Tm2, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.Range1))) return;
            if (!GetAreaTimes(this.chkRange2.Checked, ref range2Tm1, ref range2Tm2, this.txtRange2Tm1, this.txtRange2Tm2, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.Range2))) return;
            if (!GetAreaTimes(this.chkRange3.Checked, ref range3Tm1, ref range3Tm2, this.txtRange3Tm1, this.txtRange3Tm2, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.Range3))) return;
            if (!GetAreaTimes(this.chkRange4.Checked, ref range4Tm1, ref range4Tm2, this.txtRange4Tm1, this.txtRange4Tm2, rangeTm1, rangeTm2, MultiLanguage.GetText(MultiLanUnique.Range4))) return;

            // This is the commit point. No return statement follows, so SD is updated only when
            // every field above has passed. A failure partway through discards the partly filled
            // locals.
            this.SD.Except1TM1 = except1Tm1; this.SD.Except1TM2 = except1Tm2;
            this.SD.Except2TM1 = except2Tm1; this.SD.Except2TM2 = except2Tm2;
            this.SD.Except3TM1 = except3Tm1; this.SD.Except3TM2 = except3Tm2;
            this.SD.Except4TM1 = except4Tm1; this.SD.Except4TM2 = except4Tm2;
            this.SD.Except5TM1 = except5Tm1; this.SD.Except5TM2 = except5Tm2;

            this.SD.Range1TM1 = range1Tm1; this.SD.Range1TM2 = range1Tm2;
            this.SD.Range2TM1 = range2Tm1; this.SD.Range2TM2 = range2Tm2;
            this.SD.Range3TM1 = range3Tm1; this.SD.Range3TM2 = range3Tm2;
            this.SD.Range4TM1 = range4Tm1; this.SD.Range4TM2 = range4Tm2;
            #endregion

            // The window and the auto times are written together with the slots, so SD never ends
            // up holding slots validated against a window it does not store.
            this.SD.RangeTime1 = rangeTm1;
            this.SD.RangeTime2 = rangeTm2;
            this.SD.AutoInTime = inTime;
            this.SD.AutoOutTime = outTime;

            #region 기록 제외 시간 설정
            // The flag is stored as 1 or 0, whatever value it held before.
            if (this.chkExceptExit.Checked)
            {
                this.SD.ExceptExit = 1;
            }
            else
            {
                this.SD.ExceptExit = 0;
            }
            // When the flag is unchecked, the handler has already forced this index to 0.
            this.SD.ExceptRtnMode = this.cbbExceptRtnMode.SelectedIndex;

            if (this.chkExceptOut.Checked)
            {
                this.SD.ExceptOut = 1;
            }
            else
            {
                this.SD.ExceptOut = 0;
            }
            // Stored the same way as ExceptRtnMode: the combo index is saved as the mode, and it
            // is 0 whenever ExceptOut is off.
            this.SD.ExceptInMode = this.cbbExceptInMode.SelectedIndex;
            #endregion

            // SD has already been updated in place; OK tells the caller to show its new window.
            this.DialogResult = DialogResult.OK;
            // The caller reads the result through DialogResult. The new values are already stored
            // in SD by this point.
            this.Close();
        }

        /// <summary>
        /// Closes without writing anything, so SD keeps exactly the values it had when the form
        /// loaded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads one optional time. When fCheck is false, tm becomes -1 and the text is ignored,
        /// even if it would not parse. When fCheck is true, the time must parse and satisfy tmMin
        /// &lt;= tm &lt;= tmMax. For example, with a window of 540 to 1080, a value of 1100 fails
        /// with OutOfDailyRange. On false, tm may hold a partial result that the caller throws
        /// away.
        /// </summary>
        private bool GetClockTime(bool fCheck, ref int tm, TextBox pCtrl, int tmMin, int tmMax, string sTimeName)
        {
            string sTime = pCtrl.Text;
            if (fCheck)
            {
                // The parse result is assigned to tm before the comparison, so a negative parse
                // result fails immediately and the bounds check never sees it.
                if ((tm = this.wUtil.ConvDHHMMtoMinute(sTime)) < 0)
                {
                    pCtrl.Focus();
                    MessageBoxEx.Show(string.Format("[{0}] : {1} \n{2}", sTimeName, MultiLanguage.GetText(MultiLanUnique.InvalidTimeFormat), MultiLanguage.GetText(MultiLanUnique.TimeFormatExample)));
                    return false;
                }
                // Both bounds are inclusive, so a time equal to either end of the window passes.
                if (tm < tmMin || tm > tmMax)
                {
                    pCtrl.Focus();
                    MessageBoxEx.Show(string.Format("[{0}] : {1}", sTimeName, MultiLanguage.GetText(MultiLanUnique.OutOfDailyRange)));
                    return false;
                }
            }
            else
            {
                tm = -1;
            }
            return true;
        }

        /// <summary>
        /// Reads one optional interval, running its checks in order: parse start, parse end, start
        /// before end, lower bound, upper bound. Each check focuses the box responsible for the
        /// failure, so the user lands on the value that needs fixing. When fCheck is false, both
        /// ends become -1 without being parsed.
        /// </summary>
        private bool GetAreaTimes(bool fCheck, ref int tm1, ref int tm2, TextBox pCtrl1, TextBox pCtrl2, int tmMin, int tmMax, string sTimeName)
        {
            string sMsg = "";
            string sTm1 = pCtrl1.Text;
            string sTm2 = pCtrl2.Text;

            if (fCheck)
            {
                #region 시간 취득
                // The start is parsed first, and a bad start stops the method before the end box
                // is looked at.
                if ((tm1 = this.wUtil.ConvDHHMMtoMinute(sTm1)) < 0)
                {
                    pCtrl1.Focus();
                    sMsg = string.Format("[{0}] : {1} \n{2}", sTimeName, MultiLanguage.GetText(MultiLanUnique.InvalidTimeFormat), MultiLanguage.GetText(MultiLanUnique.TimeFormatExample));
                    MessageBoxEx.Show(sMsg);
                    return false;
                }
                // The end is parsed only after the start has parsed successfully.
                if ((tm2 = this.wUtil.ConvDHHMMtoMinute(sTm2)) < 0)
                {
                    pCtrl2.Focus();
                    sMsg = string.Format("[{0}] : {1} \n{2}", sTimeName, MultiLanguage.GetText(MultiLanUnique.InvalidTimeFormat), MultiLanguage.GetText(MultiLanUnique.TimeFormatExample));
                    MessageBoxEx.Show(sMsg);
                    return false;
                }
                #endregion

                #region 값 체크
                // A zero-length interval is rejected. For example, 600 to 600 fails here, with
                // focus on the start box.
                if (tm1 >= tm2)
                {
                    pCtrl1.Focus();
                    sMsg = string.Format("[{0}] : {1}", sTimeName, MultiLanguage.GetText(MultiLanUnique.StartBeforeEnd));
                    MessageBoxEx.Show(sMsg);
                    return false;
                }
                // Only the start is compared with the lower bound. Once start < end holds, the end
                // is above it too. For example, with tmMin 540, the interval 500–700 fails here.
                if (tm1 < tmMin)
                {
                    pCtrl1.Focus();
                    sMsg = string.Format("[{0}] : {1}", sTimeName, MultiLanguage.GetText(MultiLanUnique.OutOfDailyRange));
                    MessageBoxEx.Show(sMsg);
                    return false;
                }
                // Only the end is compared with the upper bound, because start < end already keeps
                // the start below it. For example, with tmMax 1080, the interval 600–1100 passes
                // the two earlier checks and fails here, with focus on the end box.
                if (tm2 > tmMax)
                {
                    pCtrl2.Focus();
                    sMsg = string.Format("[{0}] : {1}", sTimeName, MultiLanguage.GetText(MultiLanUnique.OutOfDailyRange));
                    MessageBoxEx.Show(sMsg);
                    return false;
                }
                #endregion
            }
            else
            {
                // An unchecked slot is stored as -1 at both ends, which RefreshData reads back as
                // an unused slot.
                tm1 = tm2 = -1;
            }
            return true;
        }
        #endregion
    }
}
