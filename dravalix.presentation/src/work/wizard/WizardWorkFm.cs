/*
 * Runs a five-step wizard that builds one or more shift definitions and one work type from them,
 * then writes both through the UDB client and tells other clients. The five page controls share
 * the pnlPage panel, and m_pageIndex, cast to an int, picks the visible one. btnNext_Click checks
 * the page being left before it moves forward and copies that page's inputs into m_workSet. The
 * current WorkSet joins m_workinfo either when the schedule page is entered or when the specific
 * page raises onRegistry, which sends the wizard back to page one for another shift.
 * btnFinish_Click calls RegWorkShift before RegistWorkType, and each of them updates the
 * SystemConfig caches and broadcasts only after a successful write.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravalix.presentation.Properties;
using dravalix.datamodel;
using dravalix.common;
using dravalix.socket;
using dravalix.socket.client;
using dravalix.common.work;

namespace dravalix.presentation.view.work.wizard
{
    public partial class WizardWorkFm : BasicStyleFm
    {
        #region variables declaration
        //LogManager
        LogManager log = new LogManager(LogType.Manager);
        /// <summary>
        /// Converts the wizard's time strings to minute counts, both for the range checks in
        /// btnNext_Click and for the ShiftData built in GetShiftData.
        /// </summary>
        WorkUtil wUtil = new WorkUtil();
        /// <summary>
        /// The five wizard pages are created once in the constructor and reused for every shift.
        /// InitData resets them when another shift is started.
        /// </summary>
        private ucSetBasicTime m_basicTime;
        private ucSetExpansionTime m_exTime;
        private ucSpecificTime m_specific;
        private ucSetSchedule m_schedule;
        private ucFinish m_finish;
        /// <summary>
        /// Holds the pages in the same order as SelectedPageIndex, so casting m_pageIndex to int
        /// indexes this array directly. Reordering one without the other shows the wrong page and
        /// runs the wrong checks.
        /// </summary>
        private Control[] m_pages;

        /// <summary>
        /// The visible page. showPage writes it, and both button handlers read it to choose which
        /// check and which copy step run.
        /// </summary>
        private SelectedPageIndex m_pageIndex;
        /// <summary>
        /// Collects every WorkSet defined during this run, plus the WD block of work-type values.
        /// RegWorkShift writes each WorkSet and RegistWorkType writes WD.
        /// </summary>
        private WorkSetInfo m_workinfo;
        /// <summary>
        /// The shift currently being edited. btnNext_Click fills it step by step, and it is added
        /// to m_workinfo either on entering the schedule page or in m_specific_onRegistry.
        /// </summary>
        private WorkSet m_workSet;


        /// <summary>
        /// The numeric value of each member is used as an index into m_pages and is moved by ++ and
        /// -- in the button handlers, so the declaration order is the page order.
        /// </summary>
        private enum SelectedPageIndex
        {
            SetBasicTime,
            SetExTime,
            SetSpecific,
            SetSchedule,
            Finish
        }

        #endregion variables declaration
        
        #region constructor

        /// <summary>
        /// Builds every page before anything is shown, because showPage indexes m_pages and the
        /// onRegistry handler has to be attached before the specific page can raise it.
        /// </summary>
        public WizardWorkFm()
        {
            InitializeComponent();

            m_basicTime = new ucSetBasicTime();
            m_exTime = new ucSetExpansionTime();
            m_specific = new ucSpecificTime();
            // Lets the specific page finish the current shift and start another one without
            // leaving the wizard; m_specific_onRegistry does the bookkeeping.
            m_specific.onRegistry += new ucSpecificTime.UpdateDelegate(m_specific_onRegistry);
            m_schedule = new ucSetSchedule();
            m_finish = new ucFinish();
            m_workinfo = new WorkSetInfo();
            m_workSet = new WorkSet();
            // Index 0 is the basic-time page and index 4 is the finish page, matching
            // SelectedPageIndex.
            m_pages = new Control[5] { m_basicTime, m_exTime, m_specific, m_schedule, m_finish };

            // Every page is hidden first and docked to fill pnlPage, so each page covers the whole
            // panel and only the one that showPage shows is visible.
            for (int i = 0; i < m_pages.Length; i++)
            {
                m_pages[i].Hide();
                m_pages[i].Dock = DockStyle.Fill;
                pnlPage.Controls.Add(m_pages[i]);
            }
            m_pageIndex = SelectedPageIndex.SetBasicTime;
            // Starts on page 0. Before stays disabled until btnNext_Click reaches the
            // extension-time page.
            showPage(0);
            btnBefore.Enabled = false;
            // Only the basic-time, extension-time and finish pages are initialised here. The
            // specific and schedule pages get InitData only when m_specific_onRegistry restarts
            // the cycle.
            this.m_basicTime.InitData();
            this.m_exTime.InitData();
            this.m_finish.InitData();
        }
        #endregion constructor

        #region internalEvent
        /// <summary>
        /// Runs when the specific page registers a shift. It stores the given code, name and mode
        /// in m_workSet and adds that WorkSet to m_workinfo. It then sends the wizard back to the
        /// basic-time page with every page reset, so the user can define another shift before
        /// building the work type.
        /// </summary>
        private void m_specific_onRegistry(string code, string name, int authMode)
        {
            m_workSet.Code = code;
            m_workSet.Name = name;
            m_workSet.AuthMode = authMode;
            m_workinfo.Add(m_workSet);
            // Hides whichever page raised the event before page 0 is shown, so two pages are never
            // visible together.
            int i = (int)m_pageIndex;

            // hidePage does not change m_pageIndex, so showPage(0) and the assignment below are
            // what move the index back to the first step.
            hidePage(i);
            showPage(0);
            m_pageIndex = SelectedPageIndex.SetBasicTime;
            btnBefore.Enabled = false;
            // Called after the index change so that the header texts, the bold step label and the
            // background image belong to the basic-time step again.
            UpdateMessage();
            // A new WorkSet is required so that the next pass fills a fresh object instead of
            // changing the one just passed to m_workinfo.Add.
            m_workSet = new WorkSet();
            this.m_basicTime.InitData();
            this.m_exTime.InitData();
            this.m_specific.InitData();
            // Every page is reset, including the schedule page, whose list is rebuilt later by
            // SetData when the schedule step is entered again.
            this.m_schedule.InitData();
            this.m_finish.InitData(); 
        }
        #endregion internalEvent

        #region Local Function
        /// <summary>
        /// Replaces the designer captions with MultiLanguage texts, then asks each page to do the
        /// same for its own controls.
        /// </summary>
        public override void InitControlText()
        {
            base.InitControlText();
            this.Text = MultiLanguage.GetText(MultiLanUnique.hh_Meal_Setup_Wizzard);
            this.btnCancel.Text = MultiLanguage.GetText(MultiLanUnique.sh_Cancel);
            this.btnBefore.Text = MultiLanguage.GetText(MultiLanUnique.sh_Prev);
            this.btnNext.Text = MultiLanguage.GetText(MultiLanUnique.sh_Next);
            this.btnFinish.Text = MultiLanguage.GetText(MultiLanUnique.sh_End);
            this.lblTree1.Text = MultiLanguage.GetText(MultiLanUnique.sh_result_time_setup);
            this.lblTree2.Text = MultiLanguage.GetText(MultiLanUnique.sh_AddTime);
            this.lblTree3.Text = MultiLanguage.GetText(MultiLanUnique.hh_work_code_setting);
            this.lblTree4.Text = MultiLanguage.GetText(MultiLanUnique.sh_work_schedule_setup);
            this.lblTree5.Text = MultiLanguage.GetText(MultiLanUnique.sh_End);
            // This header title and message match page 0. UpdateMessage swaps them whenever the
            // page changes.
            this.lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.hh_Concepts_of_results_volume);
            this.lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.hh_result_basic_info);
            this.m_basicTime.InitControlText();
            this.m_exTime.InitControlText();
            this.m_specific.InitControlText();
            this.m_schedule.InitControlText();
            this.m_finish.InitControlText();
        }

        /// <summary>
        /// Copies the form font onto the four buttons and passes the same font to each page.
        /// UpdateMessage derives its bold step-label font from this.Font as well.
        /// </summary>
        public override void InitFont()
        {
            base.InitFont();
            this.btnBefore.Font = this.Font;
            this.btnNext.Font = this.Font;
            this.btnFinish.Font = this.Font;
            this.btnCancel.Font = this.Font;
            this.m_basicTime.InitFont(this.Font);
            this.m_exTime.InitFont(this.Font);
            this.m_specific.InitFont(this.Font);
            this.m_schedule.InitFont(this.Font);
            this.m_finish.InitFont(this.Font);
        }

        /// <summary>
        /// Shows page i and records it in m_pageIndex. It does not hide the previous page, so
        /// callers run hidePage first. A negative index throws ArgumentOutOfRangeException.
        /// </summary>
        private void showPage(int i)
        {
            if (i > m_pages.Length || i < 0) { throw new ArgumentOutOfRangeException(); }
            m_pageIndex = (SelectedPageIndex)i;
            m_pages[i].Show();
        }

        /// <summary>
        /// Hides page i after the same bounds test as showPage. It leaves m_pageIndex unchanged.
        /// </summary>
        private void hidePage(int i)
        {
            if (i > m_pages.Length || i < 0) { throw new ArgumentOutOfRangeException(); }
            m_pages[i].Hide();
        }

        /// <summary>
        /// Steps back one page without checking anything, then adjusts the buttons and m_workinfo
        /// according to the page that was reached.
        /// </summary>
        private void btnBefore_Click(object sender, EventArgs e)
        {
            int i = (int)this.m_pageIndex;
            hidePage(i);
            // The old page is hidden before the previous one is shown, so only one page is visible
            // in pnlPage.
            --i; showPage(i);
            this.m_pageIndex = (SelectedPageIndex)i;
            // Runs before the switch so that the header always reflects the page that was reached.
            UpdateMessage();
            // The switch looks at the page reached, not the page left. Reaching page 0 disables
            // Before, because there is nothing earlier to go to.
            switch (m_pageIndex)
            {
                case SelectedPageIndex.SetBasicTime:
                    btnBefore.Enabled = false;
                    break;
                case SelectedPageIndex.SetExTime:
                    // Going back to the extension-time page removes the m_workinfo entry whose
                    // code matches the current WorkSet's code.
                    this.m_workinfo.Remove(this.m_workSet.Code);
                    break;
                // The schedule page is reached this way only from Finish. Finish is hidden again
                // and Next is re-enabled, so the schedule has to pass its check once more before
                // the last page. Before is disabled here as well.
                case SelectedPageIndex.SetSchedule:
                    btnBefore.Enabled = false;
                    this.btnFinish.Visible = false;
                    btnNext.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Works in two phases. The first switch checks the page being left and returns early,
        /// after showing a message, on any failed check. Only then does the index advance, and the
        /// second switch copies inputs into m_workSet or m_workinfo for the page that was reached.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            int i;
            string msg = "";
            switch (this.m_pageIndex)
            {
                case SelectedPageIndex.SetBasicTime:
                    {
                        // The time text is reduced to its digits by removing ':', '-' and '+', so
                        // a value such as "18:00" becomes 1800 for the comparisons below. Any
                        // other non-numeric remainder makes Convert.ToInt32 throw a
                        // FormatException.
                        int first = Convert.ToInt32(m_basicTime.tsStart.Time.Replace(":", "").Replace("-", "").Replace("+", ""));
                        int second = Convert.ToInt32(m_basicTime.tsEnd.Time.Replace(":", "").Replace("-", "").Replace("+", ""));
                        // Rejects a start and an end that both reduce to 0, unless the end text
                        // contains a '+'.
                        if (first < 1 && second < 1 && !m_basicTime.tsEnd.Time.Contains('+'))
                        {
                            msg = string.Format("[{0}] : {1} \n{2}", MultiLanguage.GetText(MultiLanUnique.sh_Work_Time), MultiLanguage.GetText(MultiLanUnique.sh_InputError), MultiLanguage.GetText(MultiLanUnique.sh_InputError_Desc));
                            MessageBoxEx.Show(msg);
                            return;
                        }
                        // The start must not be later than the end. For example, 2200 and 0600
                        // fail here, but an end whose text contains '+' skips this ordering check.
                        if (first > second && !m_basicTime.tsEnd.Time.Contains('+'))
                        {
                            msg = string.Format("[{0}] : {1}", MultiLanguage.GetText(MultiLanUnique.sh_Work_Time), MultiLanguage.GetText(MultiLanUnique.sh_InputError));
                            MessageBoxEx.Show(msg);
                            return;
                        }
                        // Either value above 2400 is rejected; for example, 2500 fails even when
                        // the ordering check passed.
                        if (first > 2400 || second > 2400)
                        {
                            msg = string.Format("[{0}] : {1}", MultiLanguage.GetText(MultiLanUnique.sh_Work_Time), MultiLanguage.GetText(MultiLanUnique.sh_InputError));
                            MessageBoxEx.Show(msg);
                            return;
                        }
                    }
                    break;
                case SelectedPageIndex.SetExTime:
                    {
                        //근로 시간 분
                        int workMin1 = this.wUtil.ConvDHHMMtoMinute(this.m_basicTime.tsStart.Time);
                        // Both basic times as minute counts. They are the bounds that the
                        // before-shift and overtime ranges are checked against.
                        int workMin2 = this.wUtil.ConvDHHMMtoMinute(this.m_basicTime.tsEnd.Time);
                        // All four flags are cleared on every attempt, so a range unticked since
                        // the last Next does not keep its flag. A failed check below returns after
                        // its own flag was already set, but the next attempt clears it again here.
                        m_workSet.IsWorkTime2 = m_workSet.IsWorkTime3 = m_workSet.IsWorkTime4 = m_workSet.IsWorkTime5 = false;

                        //근로전
                        if (this.m_exTime.chkTimeBeforeShift.Checked)
                        {
                            int exMin1, exMin2;
                            m_workSet.IsWorkTime2 = true;
                            exMin1 = this.wUtil.ConvDHHMMtoMinute(this.m_exTime.tsTimeBeforeShift1.Time);
                            exMin2 = this.wUtil.ConvDHHMMtoMinute(this.m_exTime.tsTimeBeforeShift2.Time);

                            // Each enabled range must not be 0 or less at both ends, and its start
                            // must not be after its end. All four ranges repeat these two checks
                            // with the same warning.
                            if (exMin1 < 1 && exMin2 < 1)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            if (exMin1 > exMin2)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // The before-shift range must end no later than the basic start. With
                            // a basic start of 540, a range from 480 to 540 passes, while one
                            // ending at 600 fails.
                            if (workMin1 < exMin2)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                        }

                        //연장
                        if (this.m_exTime.chkOvertime.Checked)
                        {
                            m_workSet.IsWorkTime3 = true;

                            int exMin1, exMin2;
                            exMin1 = this.wUtil.ConvDHHMMtoMinute(this.m_exTime.tsOvertime1.Time);
                            exMin2 = this.wUtil.ConvDHHMMtoMinute(this.m_exTime.tsOvertime2.Time);

                            if (exMin1 < 1 && exMin2 < 1)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            if (exMin1 > exMin2)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // Overtime must begin at or after the basic end. With a basic end of
                            // 1080, an overtime start of 1080 passes and 1020 fails.
                            if (workMin2 > exMin1)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        //야간
                        if (this.m_exTime.chkNightShift.Checked)
                        {
                            // Night-shift values fill special time 4 in GetShiftData once this
                            // flag is true.
                            m_workSet.IsWorkTime4 = true;
                            int exMin1, exMin2;
                            exMin1 = this.wUtil.ConvDHHMMtoMinute(this.m_exTime.tsNightShift1.Time);
                            exMin2 = this.wUtil.ConvDHHMMtoMinute(this.m_exTime.tsNightShift2.Time);

                            if (exMin1 < 1 && exMin2 < 1)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            if (exMin1 > exMin2)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // When overtime is also ticked, its end must not come after the night
                            // start. An overtime end of 1320 with a night start of 1260 is
                            // rejected.
                            if (this.m_exTime.chkOvertime.Checked)
                            {
                                int exMin3 = this.wUtil.ConvDHHMMtoMinute(this.m_exTime.tsOvertime2.Time);
                                if (exMin3 > exMin1)
                                {
                                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }

                        //휴일
                        if (this.m_exTime.chkOffDay.Checked)
                        {
                            // The off-day range is checked only for being non-empty and ordered,
                            // not against the basic hours or the other ranges.
                            m_workSet.IsWorkTime5 = true;
                            int exMin1, exMin2;
                            exMin1 = this.wUtil.ConvDHHMMtoMinute(this.m_exTime.tsOffDay1.Time);
                            exMin2 = this.wUtil.ConvDHHMMtoMinute(this.m_exTime.tsOffDay2.Time);

                            if (exMin1 < 1 && exMin2 < 1)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            if (exMin1 > exMin2)
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_check_extend_time), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        // Passing every ticked check falls through to the advance step. The ranges
                        // themselves are copied into m_workSet only when the specific page is
                        // entered.
                        break;
                    }
                case SelectedPageIndex.SetSpecific:
                    {
                        // The shift code needs at least two characters. On failure, focus returns
                        // to the code box so the user can correct it at once.
                        if (string.IsNullOrEmpty(m_specific.txtCode.Text) || m_specific.txtCode.Text.Length < 2)
                        {
                            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.sh_input_work_code), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_specific.txtCode.Focus();
                            return;
                        }
                        else
                        {
                            if (this.m_workinfo.Contains(m_specific.txtCode.Text))
                            {
                            }
                            else if (SystemConfig.WorkShiftInfo.Contains(m_specific.txtCode.Text))
                            {
                            }
                        }
                        // A shift name is required, and focus goes to the name box when it is
                        // missing.
                        if (string.IsNullOrEmpty(m_specific.txtName.Text))
                        {
                            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.sh_input_work_codename), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            m_specific.txtName.Focus();
                            return;
                        }
                        // Without a selection in cbbInoutMode the page does not advance, and no
                        // message is shown. Its selected index later becomes AuthMode.
                        if (m_specific.cbbInoutMode.SelectedIndex < 0)
                            return;
                        break;
                    }
                case SelectedPageIndex.SetSchedule:
                    {
                        string code = string.Empty;
                        // ShiftCode is rebuilt from empty on each attempt, so codes appended by a
                        // failed earlier attempt do not pile up.
                        this.m_workinfo.WD.ShiftCode = string.Empty;
                        for (int i1 = 0; i1 < m_schedule.lsvSchedule.Items.Count; i1++)
                        {
                            // Column 2 of each schedule row holds that row's shift code; only its
                            // first two characters are kept.
                            code = m_schedule.lsvSchedule.Items[i1].SubItems[2].Text;
                            // The length test comes first so Remove(2) never runs on a string
                            // shorter than two characters. A short cell, or one starting with
                            // "**", stops the loop, selects that row and keeps the wizard here.
                            // Otherwise codes are appended in row order, so rows holding "A1" and
                            // "B2" give "A1B2".
                            if (code.Length < 2 || (code.Remove(2) == "**"))
                            {
                                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.sh_setup_work_schedule));
                                m_schedule.lsvSchedule.Focus();
                                m_schedule.lsvSchedule.Items[i1].Selected = true;
                                return;
                            }
                            else
                                this.m_workinfo.WD.ShiftCode += code.Remove(2);
                        }

                        break;
                    }
                case SelectedPageIndex.Finish:
                    break;
            }

            // Advance: the checked page is hidden and the next one shown. showPage already stores
            // the new index.
            i = (int)this.m_pageIndex;
            hidePage(i);
            ++i; showPage(i);
            this.m_pageIndex = (SelectedPageIndex)i;
            UpdateMessage();
            // This switch is keyed on the page just entered, so each case stores what the previous
            // page collected and checked.
            switch (m_pageIndex)
            {
                case SelectedPageIndex.SetExTime:
                    // The basic times are copied into WorkTime1 only after page 0 has checked
                    // them. GetShiftData turns WorkTime1 into special time 1.
                    this.m_workSet.WorkTime1[0] = m_basicTime.tsStart.Time;
                    this.m_workSet.WorkTime1[1] = m_basicTime.tsEnd.Time;
                    // Before becomes usable from the second page onward.
                    btnBefore.Enabled = true;
                    break;
                case SelectedPageIndex.SetSpecific:
                    // Only ticked ranges are copied into WorkTime2 to WorkTime5. An unticked range
                    // keeps whatever its array already held, and GetShiftData skips it because its
                    // IsWorkTime flag is false.
                    if (m_exTime.chkTimeBeforeShift.Checked)
                    {
                        this.m_workSet.WorkTime2[0] = m_exTime.tsTimeBeforeShift1.Time;
                        this.m_workSet.WorkTime2[1] = m_exTime.tsTimeBeforeShift2.Time;
                    }

                    if (m_exTime.chkOvertime.Checked)
                    {
                        this.m_workSet.WorkTime3[0] = m_exTime.tsOvertime1.Time;
                        this.m_workSet.WorkTime3[1] = m_exTime.tsOvertime2.Time;
                    }

                    if (m_exTime.chkNightShift.Checked)
                    {
                        this.m_workSet.WorkTime4[0] = m_exTime.tsNightShift1.Time;
                        this.m_workSet.WorkTime4[1] = m_exTime.tsNightShift2.Time;
                    }

                    if (m_exTime.chkOffDay.Checked)
                    {
                        this.m_workSet.WorkTime5[0] = m_exTime.tsOffDay1.Time;
                        this.m_workSet.WorkTime5[1] = m_exTime.tsOffDay2.Time;
                    }
                    // Passes the specific page the collected shifts and the next sequence number,
                    // one more than the current count; with two shifts stored it gets 3.
                    this.m_specific.SetWorkInfo(m_workinfo, this.m_workinfo.Count + 1);
                    break;
                case SelectedPageIndex.SetSchedule:
                    btnBefore.Enabled = true;
                    // Code, name and mode are read from the specific page now, after its checks
                    // passed. The WorkSet is added before SetData, so the schedule page lists it
                    // together with any shifts registered earlier.
                    this.m_workSet.Code = this.m_specific.txtCode.Text;
                    this.m_workSet.Name = this.m_specific.txtName.Text;
                    this.m_workSet.AuthMode = this.m_specific.cbbInoutMode.SelectedIndex;
                    this.m_workinfo.Add(this.m_workSet);
                    this.m_schedule.SetData(this.m_workinfo);
                    break;
                // On the last page Next is disabled and Finish is shown. Saving happens only in
                // btnFinish_Click.
                case SelectedPageIndex.Finish:
                    btnBefore.Enabled = true;
                    btnNext.Enabled = false;
                    btnFinish.Visible = true;
                    break;
            }

        }

        /// <summary>
        /// Checks the work-type code and name on the finish page, writes all shifts and then the
        /// work type, runs the chosen follow-up actions and closes the form. It closes only when
        /// both writes succeed.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            #region new code
            // The work-type code needs at least four characters, unlike the two required for a
            // shift code on the specific page.
            if (string.IsNullOrEmpty(m_finish.txtCode.Text) || m_finish.txtCode.Text.Length < 4)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.sh_input_work_code), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_finish.txtCode.Focus();
                return;
            }

            // A code already present in the cached SystemConfig.WorkTypeInfo is refused before
            // anything is written to the database.
            if (SystemConfig.WorkTypeInfo.Contains(m_finish.txtCode.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.hh_work_type_code_already_exist), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_finish.txtCode.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(m_finish.txtName.Text))
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.sh_input_work_codename), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_finish.txtName.Focus();
                return;
            }
            // Shifts are written first so the work type is stored after the shifts its ShiftCode
            // lists. If either call returns false the form stays open, and any shift records
            // RegWorkShift already wrote remain.
            if (!RegWorkShift()) return;
            if (!RegistWorkType()) return;

            // An optional follow-up chosen on the finish page: the main view switches to employee
            // work settings.
            if (m_finish.chkSetEmp.Checked) MainControl.ChangeView(MainClassType.TimeAndAttendance, SubClassType.SetEmployeeWork);
            // The pay registration dialog opens modally over this form. The completion message and
            // Close wait until it is dismissed.
            if (m_finish.chkRegPay.Checked) { RegPayMoneyFm fm = new RegPayMoneyFm(); fm.ShowDialog(this); }
            MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.sh_Save_Complete), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
            #endregion 
        }

        /// <summary>
        /// Closes without writing anything. Shifts collected in m_workinfo have existed only in
        /// memory up to this point.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Refreshes the step header for m_pageIndex. It sets the step labels back to the normal
        /// font, makes the current step's label bold, gives the status panel that step's background
        /// image, and sets the header title and message. Both navigation handlers call it after
        /// every page change.
        /// </summary>
        private void UpdateMessage()
        {
            // A new bold font is created from the current form font on every call, so it follows
            // whatever InitFont set.
            Font newfont = new Font(this.Font, FontStyle.Bold);
            lblTree1.Font = this.Font;
            lblTree2.Font = this.Font;
            lblTree3.Font = this.Font;
            lblTree4.Font = this.Font;
            if (m_pageIndex == SelectedPageIndex.SetBasicTime)
            { pnlStatus.BackgroundImage = Resources.step5_1; lblTree1.Font = newfont; lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.sh_result_time_setup); lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.hh_result_basic_info); }
            else if (m_pageIndex == SelectedPageIndex.SetExTime)
            { pnlStatus.BackgroundImage = Resources.step5_2; lblTree2.Font = newfont; lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.sh_AddTime); lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.hh_result_expand_info); }
            else if (m_pageIndex == SelectedPageIndex.SetSpecific)
            { pnlStatus.BackgroundImage = Resources.step5_3; lblTree3.Font = newfont; lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.hh_work_code_setting); lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.hh_work_code_setting_desc); }
            else if (m_pageIndex == SelectedPageIndex.SetSchedule)
            { pnlStatus.BackgroundImage = Resources.step5_4; lblTree4.Font = newfont; lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.sh_work_schedule_setup); lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.hh_work_schedule_sx_result); }
            else if (m_pageIndex == SelectedPageIndex.Finish)
            { pnlStatus.BackgroundImage = Resources.step5_5; lblTree4.Font = newfont; lblHeadTitle.Text = MultiLanguage.GetText(MultiLanUnique.sh_End); lblMsg.Text = MultiLanguage.GetText(MultiLanUnique.hh_Achievement_work_type_set_up); }
        }

        /// <summary>
        /// Writes one wWorkShift record for each WorkSet in m_workinfo, in the order Gets returns
        /// them. After each successful write it logs an audit entry, caches the shift in
        /// SystemConfig.WorkShiftInfo and broadcasts an ADD. The first failed write logs an error
        /// and returns false; records already written stay.
        /// </summary>
        private Boolean RegWorkShift()
        {
            #region NewCode
            foreach (WorkSet ws in this.m_workinfo.Gets())
            {
                // ShiftData supplies every column value; most of them come from the fixed defaults
                // in GetShiftData.
                ShiftData sxData = this.GetShiftData(ws);
                // The byte length passed with each COL_LONG column.
                int VarLongSize = 4;
                // 83 equals the number of name, type, value and length groups that follow: 2 text
                // columns, 31 general settings, and 10 columns for each of the five special times.
                // Text columns are sized by Common.GetLength of their value.
                byte retVal = SocketManager.UDBClient.dbRecordWrite("wWorkShift", 83,
                                                                    "C_Code", UDBClient.DefColType.COL_CHAR, ws.Code, Common.GetLength(ws.Code),
                                                                    "C_Name", UDBClient.DefColType.COL_VCHAR, ws.Name, Common.GetLength(ws.Name),
                                                                    "L_InOutMode", UDBClient.DefColType.COL_LONG, sxData.InOutMode, VarLongSize,
                                                                    "L_RangeTime1", UDBClient.DefColType.COL_LONG, sxData.RangeTime1, VarLongSize,
                                                                    "L_RangeTime2", UDBClient.DefColType.COL_LONG, sxData.RangeTime2, VarLongSize,
                                                                    "L_IgnoreAbsent", UDBClient.DefColType.COL_LONG, sxData.IgnoreAbsent, VarLongSize,
                                                                    "L_MultiRange", UDBClient.DefColType.COL_LONG, sxData.MultiRange, VarLongSize,
                                                                    "L_LateTime", UDBClient.DefColType.COL_LONG, sxData.LateTime, VarLongSize,
                                                                    "L_LackTime", UDBClient.DefColType.COL_LONG, sxData.LackTime, VarLongSize,
                                                                    "L_AutoInTime", UDBClient.DefColType.COL_LONG, sxData.AutoInTime, VarLongSize,
                                                                    "L_AutoOutTime", UDBClient.DefColType.COL_LONG, sxData.AutoOutTime, VarLongSize,
                                                                    "L_Range1TM1", UDBClient.DefColType.COL_LONG, sxData.Range1TM1, VarLongSize,
                                                                    "L_Range1TM2", UDBClient.DefColType.COL_LONG, sxData.Range1TM2, VarLongSize,
                                                                    "L_Range2TM1", UDBClient.DefColType.COL_LONG, sxData.Range2TM1, VarLongSize,
                                                                    "L_Range2TM2", UDBClient.DefColType.COL_LONG, sxData.Range2TM2, VarLongSize,
                                                                    "L_Range3TM1", UDBClient.DefColType.COL_LONG, sxData.Range3TM1, VarLongSize,
                                                                    "L_Range3TM2", UDBClient.DefColType.COL_LONG, sxData.Range3TM2, VarLongSize,
                                                                    "L_Range4TM1", UDBClient.DefColType.COL_LONG, sxData.Range4TM1, VarLongSize,
                                                                    "L_Range4TM2", UDBClient.DefColType.COL_LONG, sxData.Range4TM2, VarLongSize,
                                   // 예외근로
                                                                    "L_ExceptExit", UDBClient.DefColType.COL_LONG, sxData.ExceptExit, VarLongSize,
                                                                    "L_ExceptRtnMode", UDBClient.DefColType.COL_LONG, sxData.ExceptRtnMode, VarLongSize,
                                                                    "L_ExceptOut", UDBClient.DefColType.COL_LONG, sxData.ExceptOut, VarLongSize,
                                                                    "L_ExceptInMode", UDBClient.DefColType.COL_LONG, sxData.ExceptInMode, VarLongSize,
                                                                    "L_Except1TM1", UDBClient.DefColType.COL_LONG, sxData.Except1TM1, VarLongSize,
                                                                    "L_Except1TM2", UDBClient.DefColType.COL_LONG, sxData.Except1TM2, VarLongSize,
                                                                    "L_Except2TM1", UDBClient.DefColType.COL_LONG, sxData.Except2TM1, VarLongSize,
                                                                    "L_Except2TM2", UDBClient.DefColType.COL_LONG, sxData.Except2TM2, VarLongSize,
                                                                    "L_Except3TM1", UDBClient.DefColType.COL_LONG, sxData.Except3TM1, VarLongSize,
                                                                    "L_Except3TM2", UDBClient.DefColType.COL_LONG, sxData.Except3TM2, VarLongSize,
                                                                    "L_Except4TM1", UDBClient.DefColType.COL_LONG, sxData.Except4TM1, VarLongSize,
                                                                    "L_Except4TM2", UDBClient.DefColType.COL_LONG, sxData.Except4TM2, VarLongSize,
                                                                    "L_Except5TM1", UDBClient.DefColType.COL_LONG, sxData.Except5TM1, VarLongSize,
                                                                    "L_Except5TM2", UDBClient.DefColType.COL_LONG, sxData.Except5TM2, VarLongSize,
                                   // 특별시간1
                                                                    "L_SF1Work", UDBClient.DefColType.COL_LONG, sxData.SF1.Work, VarLongSize,
                                                                    "L_SF1Type", UDBClient.DefColType.COL_LONG, sxData.SF1.Type, VarLongSize,
                                                                    "L_SF1Time1", UDBClient.DefColType.COL_LONG, sxData.SF1.Time1, VarLongSize,
                                                                    "L_SF1Time2", UDBClient.DefColType.COL_LONG, sxData.SF1.Time2, VarLongSize,
                                                                    "L_SF1Range", UDBClient.DefColType.COL_LONG, sxData.SF1.Range, VarLongSize,
                                                                    "L_SF1AutoOut", UDBClient.DefColType.COL_LONG, sxData.SF1.AutoOut, VarLongSize,
                                                                    "L_SF1Unit", UDBClient.DefColType.COL_LONG, sxData.SF1.Unit, VarLongSize,
                                                                    "L_SF1Min", UDBClient.DefColType.COL_LONG, sxData.SF1.Min, VarLongSize,
                                                                    "L_SF1Max", UDBClient.DefColType.COL_LONG, sxData.SF1.Max, VarLongSize,
                                                                    "L_SF1Rate", UDBClient.DefColType.COL_LONG, sxData.SF1.Rate, VarLongSize,
                                   // 특별시간2
                                                                    "L_SF2Work", UDBClient.DefColType.COL_LONG, sxData.SF2.Work, VarLongSize,
                                                                    "L_SF2Type", UDBClient.DefColType.COL_LONG, sxData.SF2.Type, VarLongSize,
                                                                    "L_SF2Time1", UDBClient.DefColType.COL_LONG, sxData.SF2.Time1, VarLongSize,
                                                                    "L_SF2Time2", UDBClient.DefColType.COL_LONG, sxData.SF2.Time2, VarLongSize,
                                                                    "L_SF2Range", UDBClient.DefColType.COL_LONG, sxData.SF2.Range, VarLongSize,
                                                                    "L_SF2AutoOut", UDBClient.DefColType.COL_LONG, sxData.SF2.AutoOut, VarLongSize,
                                                                    "L_SF2Unit", UDBClient.DefColType.COL_LONG, sxData.SF2.Unit, VarLongSize,
                                                                    "L_SF2Min", UDBClient.DefColType.COL_LONG, sxData.SF2.Min, VarLongSize,
                                                                    "L_SF2Max", UDBClient.DefColType.COL_LONG, sxData.SF2.Max, VarLongSize,
                                                                    "L_SF2Rate", UDBClient.DefColType.COL_LONG, sxData.SF2.Rate, VarLongSize,
                                   // 특별시간3
                                                                    "L_SF3Work", UDBClient.DefColType.COL_LONG, sxData.SF3.Work, VarLongSize,
                                                                    "L_SF3Type", UDBClient.DefColType.COL_LONG, sxData.SF3.Type, VarLongSize,
                                                                    "L_SF3Time1", UDBClient.DefColType.COL_LONG, sxData.SF3.Time1, VarLongSize,
                                                                    "L_SF3Time2", UDBClient.DefColType.COL_LONG, sxData.SF3.Time2, VarLongSize,
                                                                    "L_SF3Range", UDBClient.DefColType.COL_LONG, sxData.SF3.Range, VarLongSize,
                                                                    "L_SF3AutoOut", UDBClient.DefColType.COL_LONG, sxData.SF3.AutoOut, VarLongSize,
                                                                    "L_SF3Unit", UDBClient.DefColType.COL_LONG, sxData.SF3.Unit, VarLongSize,
                                                                    "L_SF3Min", UDBClient.DefColType.COL_LONG, sxData.SF3.Min, VarLongSize,
                                                                    "L_SF3Max", UDBClient.DefColType.COL_LONG, sxData.SF3.Max, VarLongSize,
                                                                    "L_SF3Rate", UDBClient.DefColType.COL_LONG, sxData.SF3.Rate, VarLongSize,
                                   // 특별시간4
                                                                    "L_SF4Work", UDBClient.DefColType.COL_LONG, sxData.SF4.Work, VarLongSize,
                                                                    "L_SF4Type", UDBClient.DefColType.COL_LONG, sxData.SF4.Type, VarLongSize,
                                                                    "L_SF4Time1", UDBClient.DefColType.COL_LONG, sxData.SF4.Time1, VarLongSize,
                                                                    "L_SF4Time2", UDBClient.DefColType.COL_LONG, sxData.SF4.Time2, VarLongSize,
                                                                    "L_SF4Range", UDBClient.DefColType.COL_LONG, sxData.SF4.Range, VarLongSize,
                                                                    "L_SF4AutoOut", UDBClient.DefColType.COL_LONG, sxData.SF4.AutoOut, VarLongSize,
                                                                    "L_SF4Unit", UDBClient.DefColType.COL_LONG, sxData.SF4.Unit, VarLongSize,
                                                                    "L_SF4Min", UDBClient.DefColType.COL_LONG, sxData.SF4.Min, VarLongSize,
                                                                    "L_SF4Max", UDBClient.DefColType.COL_LONG, sxData.SF4.Max, VarLongSize,
                                                                    "L_SF4Rate", UDBClient.DefColType.COL_LONG, sxData.SF4.Rate, VarLongSize,
                                   // 특별시간5
                                                                    "L_SF5Work", UDBClient.DefColType.COL_LONG, sxData.SF5.Work, VarLongSize,
                                                                    "L_SF5Type", UDBClient.DefColType.COL_LONG, sxData.SF5.Type, VarLongSize,
                                                                    "L_SF5Time1", UDBClient.DefColType.COL_LONG, sxData.SF5.Time1, VarLongSize,
                                                                    "L_SF5Time2", UDBClient.DefColType.COL_LONG, sxData.SF5.Time2, VarLongSize,
                                                                    "L_SF5Range", UDBClient.DefColType.COL_LONG, sxData.SF5.Range, VarLongSize,
                                                                    "L_SF5AutoOut", UDBClient.DefColType.COL_LONG, sxData.SF5.AutoOut, VarLongSize,
                                                                    "L_SF5Unit", UDBClient.DefColType.COL_LONG, sxData.SF5.Unit, VarLongSize,
                                                                    "L_SF5Min", UDBClient.DefColType.COL_LONG, sxData.SF5.Min, VarLongSize,
                                                                    "L_SF5Max", UDBClient.DefColType.COL_LONG, sxData.SF5.Max, VarLongSize,
                                                                    "L_SF5Rate", UDBClient.DefColType.COL_LONG, sxData.SF5.Rate, VarLongSize
                                                                    );
                // Only a return value of 0 counts as success. Audit log, cache and broadcast
                // follow only in that case, so the cache gets no shift whose write failed.
                if (retVal == 0)
                {
                    DBFunction df = new DBFunction();
                    df.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_SHIFTCONFIG, LOG.PROC_INSERT, ws.Code, "");
                    CodeName cn = new CodeName();
                    cn.Code = ws.Code;
                    cn.Name = ws.Name;
                    // The cached entry carries the full ShiftData as ExInfo, not just the code and
                    // name.
                    cn.ExInfo = sxData;
                    SystemConfig.WorkShiftInfo.Add(cn);
                    SocketFunction sf = new SocketFunction();
                    // Tells other connected clients that a shift with this code was added.
                    sf.BroadcastClientModify(JOB.JOB_TNAWORKSHIFT, JOB.ADD, ws.Code);
                }
                else
                {
                    log.Error("[W:wWorkShift] Fail to Regist Shift");
                    return false;
                }
            }
            return true;
            #endregion
        }

        /// <summary>
        /// Completes WD through GetWorkTypeValue, then writes one tWorkType record under the finish
        /// page's code and name. The record carries the concatenated ShiftCode and the WT1 to WT6
        /// and ST1 to ST6 values of m_workinfo.WD. On success it caches the type, writes an audit
        /// entry and broadcasts an ADD.
        /// </summary>
        private Boolean RegistWorkType()
        {
            #region New Code

            // GetWorkTypeValue has to run before the write because it sets BasicDay, SpinCount,
            // HoliCode and HoliShift.
            if (!GetWorkTypeValue()) return false;

            // ShiftCode grows by two characters per schedule row, so its column is sized by its
            // actual length rather than by a constant.
            int sxLen = Common.GetLength(this.m_workinfo.WD.ShiftCode);
            // TINYSIZE, SHORTSIZE and INTSIZE serve here as the lengths of fixed text columns: 4
            // for HoliCode "****", 2 for HoliShift "**" and 8 for the yyyyMMdd BasicDay. These
            // match the strings GetWorkTypeValue sets.
            int TINYSIZE = 4;
            int SHORTSIZE = 2;
            int INTSIZE = 8;
            int LONGSIZE = 4;
            string code = m_finish.txtCode.Text;
            string name = m_finish.txtName.Text;

            UDBClient.DefColType fix = UDBClient.DefColType.COL_CHAR;
            UDBClient.DefColType num = UDBClient.DefColType.COL_LONG;

            // 97 equals the groups listed: 7 header columns, then 8 WT and 7 ST columns for each
            // of the six indexes. The name uses the fixed COL_CHAR type but is sized by its own
            // length.
            byte retVal = SocketManager.UDBClient.dbRecordWrite("tWorkType", 97,
                                                            "C_Code", fix, code, Common.GetLength(code),
                                                            "C_Name", fix, name, Common.GetLength(name),
                                                            "C_BasicDay", UDBClient.DefColType.COL_CHAR, m_workinfo.WD.BasicDay, INTSIZE,
                                                            "L_SpinCount", num, m_workinfo.WD.SpinCount, LONGSIZE,
                                                            "C_ShiftCode", fix, m_workinfo.WD.ShiftCode, sxLen,
                                                            "C_HoliCode", UDBClient.DefColType.COL_CHAR, m_workinfo.WD.HoliCode, TINYSIZE,
                                                            "C_HoliShift", UDBClient.DefColType.COL_CHAR, m_workinfo.WD.HoliShift, SHORTSIZE,
                                                            "L_WT1Unit", num, m_workinfo.WD.WT1.Unit, LONGSIZE,
                                                            "L_WT1AddTime", num, m_workinfo.WD.WT1.AddTime, LONGSIZE,
                                                            "L_WT1AddCondi", num, m_workinfo.WD.WT1.AddCondi, LONGSIZE,
                                                            "L_WT1DelTime", num, m_workinfo.WD.WT1.DelTime, LONGSIZE,
                                                            "L_WT1DelCondi", num, m_workinfo.WD.WT1.DelCondi, LONGSIZE,
                                                            "L_WT1Min", num, m_workinfo.WD.WT1.Min, LONGSIZE,
                                                            "L_WT1Max", num, m_workinfo.WD.WT1.Max, LONGSIZE,
                                                            "L_WT1Rate", num, m_workinfo.WD.WT1.Rate, LONGSIZE,
                                                            "L_ST1AddTime", num, m_workinfo.WD.ST1.AddTime, LONGSIZE,
                                                            "L_ST1AddCondi", num, m_workinfo.WD.ST1.AddCondi, LONGSIZE,
                                                            "L_ST1DelTime", num, m_workinfo.WD.ST1.DelTime, LONGSIZE,
                                                            "L_ST1DelCondi", num, m_workinfo.WD.ST1.DelCondi, LONGSIZE,
                                                            "L_ST1Min", num, m_workinfo.WD.ST1.Min, LONGSIZE,
                                                            "L_ST1Max", num, m_workinfo.WD.ST1.Max, LONGSIZE,
                                                            "L_ST1Trans", num, m_workinfo.WD.ST1.Trans, LONGSIZE,
                                                            "L_WT2Unit", num, m_workinfo.WD.WT2.Unit, LONGSIZE,
                                                            "L_WT2AddTime", num, m_workinfo.WD.WT2.AddTime, LONGSIZE,
                                                            "L_WT2AddCondi", num, m_workinfo.WD.WT2.AddCondi, LONGSIZE,
                                                            "L_WT2DelTime", num, m_workinfo.WD.WT2.DelTime, LONGSIZE,
                                                            "L_WT2DelCondi", num, m_workinfo.WD.WT2.DelCondi, LONGSIZE,
                                                            "L_WT2Min", num, m_workinfo.WD.WT2.Min, LONGSIZE,
                                                            "L_WT2Max", num, m_workinfo.WD.WT2.Max, LONGSIZE,
                                                            "L_WT2Rate", num, m_workinfo.WD.WT2.Rate, LONGSIZE,
                                                            "L_ST2AddTime", num, m_workinfo.WD.ST2.AddTime, LONGSIZE,
                                                            "L_ST2AddCondi", num, m_workinfo.WD.ST2.AddCondi, LONGSIZE,
                                                            "L_ST2DelTime", num, m_workinfo.WD.ST2.DelTime, LONGSIZE,
                                                            "L_ST2DelCondi", num, m_workinfo.WD.ST2.DelCondi, LONGSIZE,
                                                            "L_ST2Min", num, m_workinfo.WD.ST2.Min, LONGSIZE,
                                                            "L_ST2Max", num, m_workinfo.WD.ST2.Max, LONGSIZE,
                                                            "L_ST2Trans", num, m_workinfo.WD.ST2.Trans, LONGSIZE,
                                                            "L_WT3Unit", num, m_workinfo.WD.WT3.Unit, LONGSIZE,
                                                            "L_WT3AddTime", num, m_workinfo.WD.WT3.AddTime, LONGSIZE,
                                                            "L_WT3AddCondi", num, m_workinfo.WD.WT3.AddCondi, LONGSIZE,
                                                            "L_WT3DelTime", num, m_workinfo.WD.WT3.DelTime, LONGSIZE,
                                                            "L_WT3DelCondi", num, m_workinfo.WD.WT3.DelCondi, LONGSIZE,
                                                            "L_WT3Min", num, m_workinfo.WD.WT3.Min, LONGSIZE,
                                                            "L_WT3Max", num, m_workinfo.WD.WT3.Max, LONGSIZE,
                                                            "L_WT3Rate", num, m_workinfo.WD.WT3.Rate, LONGSIZE,
                                                            "L_ST3AddTime", num, m_workinfo.WD.ST3.AddTime, LONGSIZE,
                                                            "L_ST3AddCondi", num, m_workinfo.WD.ST3.AddCondi, LONGSIZE,
                                                            "L_ST3DelTime", num, m_workinfo.WD.ST3.DelTime, LONGSIZE,
                                                            "L_ST3DelCondi", num, m_workinfo.WD.ST3.DelCondi, LONGSIZE,
                                                            "L_ST3Min", num, m_workinfo.WD.ST3.Min, LONGSIZE,
                                                            "L_ST3Max", num, m_workinfo.WD.ST3.Max, LONGSIZE,
                                                            "L_ST3Trans", num, m_workinfo.WD.ST3.Trans, LONGSIZE,
                                                            "L_WT4Unit", num, m_workinfo.WD.WT4.Unit, LONGSIZE,
                                                            "L_WT4AddTime", num, m_workinfo.WD.WT4.AddTime, LONGSIZE,
                                                            "L_WT4AddCondi", num, m_workinfo.WD.WT4.AddCondi, LONGSIZE,
                                                            "L_WT4DelTime", num, m_workinfo.WD.WT4.DelTime, LONGSIZE,
                                                            "L_WT4DelCondi", num, m_workinfo.WD.WT4.DelCondi, LONGSIZE,
                                                            "L_WT4Min", num, m_workinfo.WD.WT4.Min, LONGSIZE,
                                                            "L_WT4Max", num, m_workinfo.WD.WT4.Max, LONGSIZE,
                                                            "L_WT4Rate", num, m_workinfo.WD.WT4.Rate, LONGSIZE,
                                                            "L_ST4AddTime", num, m_workinfo.WD.ST4.AddTime, LONGSIZE,
                                                            "L_ST4AddCondi", num, m_workinfo.WD.ST4.AddCondi, LONGSIZE,
                                                            "L_ST4DelTime", num, m_workinfo.WD.ST4.DelTime, LONGSIZE,
                                                            "L_ST4DelCondi", num, m_workinfo.WD.ST4.DelCondi, LONGSIZE,
                                                            "L_ST4Min", num, m_workinfo.WD.ST4.Min, LONGSIZE,
                                                            "L_ST4Max", num, m_workinfo.WD.ST4.Max, LONGSIZE,
                                                            "L_ST4Trans", num, m_workinfo.WD.ST4.Trans, LONGSIZE,
                                                            "L_WT5Unit", num, m_workinfo.WD.WT5.Unit, LONGSIZE,
                                                            "L_WT5AddTime", num, m_workinfo.WD.WT5.AddTime, LONGSIZE,
                                                            "L_WT5AddCondi", num, m_workinfo.WD.WT5.AddCondi, LONGSIZE,
                                                            "L_WT5DelTime", num, m_workinfo.WD.WT5.DelTime, LONGSIZE,
                                                            "L_WT5DelCondi", num, m_workinfo.WD.WT5.DelCondi, LONGSIZE,
                                                            "L_WT5Min", num, m_workinfo.WD.WT5.Min, LONGSIZE,
                                                            "L_WT5Max", num, m_workinfo.WD.WT5.Max, LONGSIZE,
                                                            "L_WT5Rate", num, m_workinfo.WD.WT5.Rate, LONGSIZE,
                                                            "L_ST5AddTime", num, m_workinfo.WD.ST5.AddTime, LONGSIZE,
                                                            "L_ST5AddCondi", num, m_workinfo.WD.ST5.AddCondi, LONGSIZE,
                                                            "L_ST5DelTime", num, m_workinfo.WD.ST5.DelTime, LONGSIZE,
                                                            "L_ST5DelCondi", num, m_workinfo.WD.ST5.DelCondi, LONGSIZE,
                                                            "L_ST5Min", num, m_workinfo.WD.ST5.Min, LONGSIZE,
                                                            "L_ST5Max", num, m_workinfo.WD.ST5.Max, LONGSIZE,
                                                            "L_ST5Trans", num, m_workinfo.WD.ST5.Trans, LONGSIZE,
                                                            "L_WT6Unit", num, m_workinfo.WD.WT6.Unit, LONGSIZE,
                                                            "L_WT6AddTime", num, m_workinfo.WD.WT6.AddTime, LONGSIZE,
                                                            "L_WT6AddCondi", num, m_workinfo.WD.WT6.AddCondi, LONGSIZE,
                                                            "L_WT6DelTime", num, m_workinfo.WD.WT6.DelTime, LONGSIZE,
                                                            "L_WT6DelCondi", num, m_workinfo.WD.WT6.DelCondi, LONGSIZE,
                                                            "L_WT6Min", num, m_workinfo.WD.WT6.Min, LONGSIZE,
                                                            "L_WT6Max", num, m_workinfo.WD.WT6.Max, LONGSIZE,
                                                            "L_WT6Rate", num, m_workinfo.WD.WT6.Rate, LONGSIZE,
                                                            "L_ST6AddTime", num, m_workinfo.WD.ST6.AddTime, LONGSIZE,
                                                            "L_ST6AddCondi", num, m_workinfo.WD.ST6.AddCondi, LONGSIZE,
                                                            "L_ST6DelTime", num, m_workinfo.WD.ST6.DelTime, LONGSIZE,
                                                            "L_ST6DelCondi", num, m_workinfo.WD.ST6.DelCondi, LONGSIZE,
                                                            "L_ST6Min", num, m_workinfo.WD.ST6.Min, LONGSIZE,
                                                            "L_ST6Max", num, m_workinfo.WD.ST6.Max, LONGSIZE,
                                                            "L_ST6Trans", num, m_workinfo.WD.ST6.Trans, LONGSIZE
                                                            );
            // As in RegWorkShift, a result of 0 is success, and only then is the type added to
            // SystemConfig.WorkTypeInfo and announced.
            if (retVal == 0)
            {
                CodeName cn = new CodeName();
                cn.Code = m_finish.txtCode.Text;
                cn.Name = m_finish.txtName.Text;
                // The cached entry keeps the whole WD block as ExInfo.
                cn.ExInfo = m_workinfo.WD;
                SystemConfig.WorkTypeInfo.Add(cn);
                DBFunction df = new DBFunction();
                df.DBSaveAuditServerLog(SystemConfig.LogonInfo.uid, LOG.SECTION_TNA, LOG.DETAIL_SHIFTCONFIG, LOG.PROC_INSERT, m_finish.txtCode.Text, "");
                SocketFunction sf = new SocketFunction();
                sf.BroadcastClientModify(JOB.JOB_TNAWORKTYPE, JOB.ADD, m_finish.txtCode.Text);
            }
            else
            {
                log.Error("[W:wWorkShift] Fail to Regist Shift");
                return false;
            }
            return true;
            #endregion
        }

        /// <summary>
        /// Builds the ShiftData for one WorkSet. First every column gets a default: -1 for the
        /// late, lack, auto and range check times and the exception times, 0 for the flags and
        /// modes, 1440 for the range times and special-time bounds, and 0, 5940 and 100 for each
        /// special time's Min, Max and Rate. The values the wizard collected then overwrite a few
        /// of these defaults.
        /// </summary>
        private ShiftData GetShiftData(WorkSet ws)
        {
            ShiftData sxdata = new ShiftData();
            sxdata.InOutMode = 0;      // 인식모드
            sxdata.RangeTime1 = 1440;    // 시간별 근무자(전일출입방지시간)
            sxdata.RangeTime2 = 1440;    // 시간별 근무자(익일출입방지시간)
            sxdata.IgnoreAbsent = 0;      // 결근제외
            sxdata.MultiRange = 0;      // 다중출입방지
            // 이상근태 체크시간
            sxdata.LateTime = -1;           // 지각 
            sxdata.LackTime = -1;           // 조퇴 
            sxdata.AutoInTime = -1;           // 자동출근 
            sxdata.AutoOutTime = -1;           // 자동퇴근
            sxdata.Range1TM1 = -1;           // 전일출입방지시간1 
            sxdata.Range1TM2 = -1;           // 익일출입방지 
            sxdata.Range2TM1 = -1; 			     // 전일출입방지시간2 
            sxdata.Range2TM2 = -1;           // 익일출입방지
            sxdata.Range3TM1 = -1; 			     // 전일출입방지시간3 
            sxdata.Range3TM2 = -1;           // 익일출입방지
            sxdata.Range4TM1 = -1; 			     // 전일출입방지시간4 
            sxdata.Range4TM2 = -1;           // 익일출입방지
            // 예외근로
            sxdata.ExceptExit = 0; 			     // 예외일 퇴근가능
            sxdata.ExceptRtnMode = 0; 			 // 퇴근후 복귀모드
            sxdata.ExceptOut = 0; 			     // 예외외출
            sxdata.ExceptInMode = 0; 			 // 시간별 근무자(전일출입방지시간)
            sxdata.Except1TM1 = -1; 			 // 예외근로1 
            sxdata.Except1TM2 = -1;             // 종료
            sxdata.Except2TM1 = -1; 			     // 예외근로2 
            sxdata.Except2TM2 = -1;             // 종료
            sxdata.Except3TM1 = -1; 			     // 예외근로3 
            sxdata.Except3TM2 = -1;             // 종료
            sxdata.Except4TM1 = -1; 			     // 예외근로4 
            sxdata.Except4TM2 = -1;             // 종료
            sxdata.Except5TM1 = -1; 			     // 예외근로5 
            sxdata.Except5TM2 = -1;             // 종료
            // 특별시간1
            sxdata.SF1.Work = 0; 			     // (특별1)적용
            sxdata.SF1.Type = 0; 			     // (특별1)분류
            sxdata.SF1.Time1 = 1440; 				 // (특별1)시작
            sxdata.SF1.Time2 = 1440; 				 // (특별1)종료
            sxdata.SF1.Range = 0; 				 // (특별1)범위 
            sxdata.SF1.AutoOut = 0; 			     // (특별1)자동외출 
            sxdata.SF1.Unit = 0; 			     // (특별1)단위
            sxdata.SF1.Min = 0;                 // 최소제한시간
            sxdata.SF1.Max = 5940;                 // 최대제한시간
            sxdata.SF1.Rate = 100; 			     // (특별1)수당계수
            // 특별시간2
            sxdata.SF2.Work = 0; 			     // (특별2)적용
            sxdata.SF2.Type = 0; 			     // (특별2)분류
            sxdata.SF2.Time1 = 1440; 				 // (특별2)시작
            sxdata.SF2.Time2 = 1440; 				 // (특별2)종료
            sxdata.SF2.Range = 0; 				 // (특별2)범위 
            sxdata.SF2.AutoOut = 0; 			     // (특별2)자동외출 
            sxdata.SF2.Unit = 0; 			     // (특별2)단위
            sxdata.SF2.Min = 0;                 // 최소제한시간
            sxdata.SF2.Max = 5940;                 // 최대제한시간
            sxdata.SF2.Rate = 100; 			     // (특별2)수당계수
            // 특별시간3
            sxdata.SF3.Work = 0; 			     // (특별3)적용
            sxdata.SF3.Type = 0; 			     // (특별3)분류
            sxdata.SF3.Time1 = 1440; 				 // (특별3)시작
            sxdata.SF3.Time2 = 1440; 				 // (특별3)종료
            sxdata.SF3.Range = 0; 				 // (특별3)범위 
            sxdata.SF3.AutoOut = 0; 			     // (특별3)자동외출 
            sxdata.SF3.Unit = 0; 			     // (특별3)단위
            sxdata.SF3.Min = 0;                 // 최소제한시간
            sxdata.SF3.Max = 5940;                 // 최대제한시간
            sxdata.SF3.Rate = 100; 			     // (특별3)수당계수
            // 특별시간4
            sxdata.SF4.Work = 0; 			     // (특별4)적용
            sxdata.SF4.Type = 0; 			     // (특별4)분류
            sxdata.SF4.Time1 = 1440; 				 // (특별4)시작
            sxdata.SF4.Time2 = 1440; 				 // (특별4)종료
            sxdata.SF4.Range = 0; 				 // (특별4)범위 
            sxdata.SF4.AutoOut = 0; 			     // (특별4)자동외출 
            sxdata.SF4.Unit = 0; 			     // (특별4)단위
            sxdata.SF4.Min = 0;                 // 최소제한시간
            sxdata.SF4.Max = 5940;                 // 최대제한시간
            sxdata.SF4.Rate = 100; 			     // (특별4)수당계수
            // 특별시간5
            sxdata.SF5.Work = 0; 			     // (특별5)적용
            sxdata.SF5.Type = 0; 			     // (특별5)분류
            sxdata.SF5.Time1 = 1440; 				 // (특별5)시작
            sxdata.SF5.Time2 = 1440; 				 // (특별5)종료
            sxdata.SF5.Range = 0; 				 // (특별5)범위 
            sxdata.SF5.AutoOut = 0; 			     // (특별5)자동외출 
            sxdata.SF5.Unit = 0; 			     // (특별5)단위
            sxdata.SF5.Min = 0;                 // 최소제한시간
            sxdata.SF5.Max = 5940;                 // 최대제한시간
            sxdata.SF5.Rate = 100; 			     // (특별5)수당계수
            #region 입력
            // The two range times are replaced by the WorkSet's own values, converted to minutes,
            // which overrides the 1440 defaults set above.
            sxdata.RangeTime1 = wUtil.ConvDHHMMtoMinute(ws.RangeTime1());	//시간별 전일 출입방지 시간
            sxdata.RangeTime2 = wUtil.ConvDHHMMtoMinute(ws.RangeTime2());	//시간별 익일 출입방지 시간
            sxdata.IgnoreAbsent = 0; 			    // 결근제외
            sxdata.MultiRange = 0; 			    // 다중출입방지
            // InOutMode carries the cbbInoutMode selection index that was stored as AuthMode.
            sxdata.InOutMode = ws.AuthMode;

            #region 특별시간 1
            // Special time 1 is always enabled, with Work 1, and holds the basic work hours from
            // WorkTime1.
            sxdata.SF1.Work = 1;
            // Type is set to 1 just before the test, so the ConvDHHMMtoMinute branch is the one
            // that runs here and in the four blocks below.
            sxdata.SF1.Type = 1; // 0 : hhmm, 1 : (dhh)mm
            if (sxdata.SF1.Type == 1)
            {
                sxdata.SF1.Time1 = wUtil.ConvDHHMMtoMinute(ws.WorkTime1[0]);
                sxdata.SF1.Time2 = wUtil.ConvDHHMMtoMinute(ws.WorkTime1[1]);
            }
            else
            {
                sxdata.SF1.Time1 = wUtil.ConvHHMMtoMinute(ws.WorkTime1[0]);
                sxdata.SF1.Time2 = wUtil.ConvHHMMtoMinute(ws.WorkTime1[1]);
            }
            #endregion
            #region 특별시간 2
            // Special times 2 to 5 follow the ranges ticked on the extension page. Work is set to
            // the slot number, 2 to 5, only when the matching IsWorkTime flag is true; unticked
            // ranges stay at Work 0 with the default times.
            if (ws.IsWorkTime2)
            {
                sxdata.SF2.Work = 2;
                sxdata.SF2.Type = 1; // 0 : hhmm, 1 : (dhh)mm
                if (sxdata.SF2.Type == 1)
                {
                    sxdata.SF2.Time1 = wUtil.ConvDHHMMtoMinute(ws.WorkTime2[0]);
                    sxdata.SF2.Time2 = wUtil.ConvDHHMMtoMinute(ws.WorkTime2[1]);
                }
                else
                {
                    sxdata.SF2.Time1 = wUtil.ConvHHMMtoMinute(ws.WorkTime2[0]);
                    sxdata.SF2.Time2 = wUtil.ConvHHMMtoMinute(ws.WorkTime2[1]);
                }
            }
            #endregion
            #region 특별시간 3
            // Overtime data from WorkTime3 becomes special time 3.
            if (ws.IsWorkTime3)
            {
                sxdata.SF3.Work = 3;
                sxdata.SF3.Type = 1; // 0 : hhmm, 1 : (dhh)mm
                if (sxdata.SF3.Type == 1)
                {
                    sxdata.SF3.Time1 = wUtil.ConvDHHMMtoMinute(ws.WorkTime3[0]);
                    sxdata.SF3.Time2 = wUtil.ConvDHHMMtoMinute(ws.WorkTime3[1]);
                }
                else
                {
                    sxdata.SF3.Time1 = wUtil.ConvHHMMtoMinute(ws.WorkTime3[0]);
                    sxdata.SF3.Time2 = wUtil.ConvHHMMtoMinute(ws.WorkTime3[1]);
                }
            }
            #endregion
            #region 특별시간 4
            // Night-shift data from WorkTime4 becomes special time 4.
            if (ws.IsWorkTime4)
            {
                sxdata.SF4.Work = 4;
                sxdata.SF4.Type = 1; // 0 : hhmm, 1 : (dhh)mm
                if (sxdata.SF4.Type == 1)
                {
                    sxdata.SF4.Time1 = wUtil.ConvDHHMMtoMinute(ws.WorkTime4[0]);
                    sxdata.SF4.Time2 = wUtil.ConvDHHMMtoMinute(ws.WorkTime4[1]);
                }
                else
                {
                    sxdata.SF4.Time1 = wUtil.ConvHHMMtoMinute(ws.WorkTime4[0]);
                    sxdata.SF4.Time2 = wUtil.ConvHHMMtoMinute(ws.WorkTime4[1]);
                }
            }
            #endregion
            #region 특별시간 5
            // Off-day data from WorkTime5 becomes special time 5.
            if (ws.IsWorkTime5)
            {
                sxdata.SF5.Work = 5;
                sxdata.SF5.Type = 1; // 0 : hhmm, 1 : (dhh)mm
                if (sxdata.SF5.Type == 1)
                {
                    sxdata.SF5.Time1 = wUtil.ConvDHHMMtoMinute(ws.WorkTime5[0]);
                    sxdata.SF5.Time2 = wUtil.ConvDHHMMtoMinute(ws.WorkTime5[1]);
                }
                else
                {
                    sxdata.SF5.Time1 = wUtil.ConvHHMMtoMinute(ws.WorkTime5[0]);
                    sxdata.SF5.Time2 = wUtil.ConvHHMMtoMinute(ws.WorkTime5[1]);
                }
            }
            #endregion
            #endregion
            // Every column RegWorkShift writes has a value here, either a default or a collected
            // one.
            return sxdata;
        }

        private Boolean GetAreaTimes(bool fCheck, ref int tm1, ref int tm2, TextBox pCtrl1, TextBox pCtrl2,
                                       int tmMin, int tmMax, String sTimeName)
        {
            String sTm1 = pCtrl1.Text;
            String sTm2 = pCtrl2.Text;

            if (fCheck)
            {
                tm1 = wUtil.ConvDHHMMtoMinute(sTm1);
                tm2 = wUtil.ConvDHHMMtoMinute(sTm2);
            }
            else
            {
                tm1 = tm2 = -1;
            }
            return true;
        }

        /// <summary>
        /// Sets the WD fields that do not come from the schedule rows. The holiday fields get the
        /// fixed strings "****" and "**", and BasicDay gets the schedule page's date as eight
        /// yyyyMMdd digits. SpinCount is the selected index plus one, so index 2 gives 3 and no
        /// selection (-1) gives 0. It always returns true.
        /// </summary>
        private Boolean GetWorkTypeValue()
        {
            m_workinfo.WD.HoliCode = "****";
            m_workinfo.WD.HoliShift = "**";
            m_workinfo.WD.BasicDay = m_schedule.dtpBasicDay.Value.ToString("yyyyMMdd");
            m_workinfo.WD.SpinCount = m_schedule.cbbSpinCount.SelectedIndex + 1;
            return true;
        }
        #endregion Local Function
    }
}
