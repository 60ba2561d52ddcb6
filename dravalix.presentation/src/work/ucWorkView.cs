/*
 * Builds the time and attendance screen: a top bar with a title, a home button, a slide-menu
 * button and three text buttons, then a month bar with previous and next buttons, a weekday
 * header, and a 6 by 7 calendar grid. m_month holds the first day of the shown month. MoveMonth
 * and InitData pass m_month to the calendar panel and refresh the month label through ShowMonth.
 * InitControlText and InitFont set text and fonts after construction. InitFont also places the
 * three text buttons from their current widths. Each text button checks its own permission flag
 * from SystemConfig.LogonInfo before opening its modal dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.work
{
    /// <summary>
    /// The time and attendance view of the main window: a month calendar whose day cells show
    /// the day's attend, absent and late counts from wWorkResult, and the work state, except
    /// record and result transfer buttons that the menus press.
    /// </summary>
    public class ucWorkView : UserControl, IBasicStyle
    {
        /// <summary>
        /// The day grid, built for MainClassType.TimeAndAttendance; setMonth reloads it for a month
        /// and RefreshCount reloads its counts in place.
        /// </summary>
        private CalanderPanel m_calanderPnl;
        private CalanderYoilPanel m_calanderYoilPanel;
        /// <summary>
        /// Always the first day of a month: the constructor sets day 1 and AddMonths keeps day 1.
        /// For example, January 1 moved by -1 gives December 1 of the year before.
        /// </summary>
        private DateTime m_month;

        private Panel pnlTop;
        private Panel pnlMonth;
        private Panel pnlDayOfWeek;
        private Panel pnlCalendar;
        private Label lblTitle;
        private PictureBoxEx btnHome, btnShwoSlideMenu;
        private Label lblYear;
        private Button btnDownMonth;
        private Button btnUpMonth;
        public LabelEx btnWorkState, btnExceptResult, btnSendResult;

        /// <summary>
        /// Builds every child control in code and attaches the click handlers; texts and fonts stay
        /// empty until InitControlText and InitFont run.
        /// </summary>
        public ucWorkView()
        {
            pnlTop = new Panel();
            pnlMonth = new Panel();
            pnlDayOfWeek = new Panel();
            pnlCalendar = new Panel();
            lblTitle = new Label();
            btnHome = new PictureBoxEx();
            btnShwoSlideMenu = new PictureBoxEx();
            lblYear = new Label();
            btnDownMonth = new Button();
            btnUpMonth = new Button();
            btnWorkState = new LabelEx();
            btnExceptResult = new LabelEx();
            btnSendResult = new LabelEx();
            // Layout stays suspended while the controls are built and docked, and
            // ResumeLayout(false) at the end lifts it without forcing an immediate layout pass.
            SuspendLayout();

            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 60;
            lblTitle.AutoSize = true;
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(49, 19);
            lblTitle.Font = new Font(lblTitle.Font.FontFamily, 14F);
            pnlTop.Controls.Add(lblTitle);
            btnHome.BackColor = Color.Transparent;
            btnHome.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_icon_home;
            btnHome.BackgroundImageLayout = ImageLayout.Stretch;
            btnHome.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_icon_home_click;
            btnHome.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_icon_home;
            btnHome.ButtonText = "";
            btnHome.Location = new Point(3, 7);
            btnHome.Size = new Size(40, 40);
            btnHome.Click += new EventHandler(btnHome_Click);
            pnlTop.Controls.Add(btnHome);
            btnShwoSlideMenu.BackColor = Color.Transparent;
            btnShwoSlideMenu.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_right_nev;
            btnShwoSlideMenu.BackgroundImageLayout = ImageLayout.Zoom;
            btnShwoSlideMenu.ButtonDown = global::dravalix.presentation.Properties.Resources.bt_right_nev_click;
            btnShwoSlideMenu.ButtonUp = global::dravalix.presentation.Properties.Resources.bt_right_nev;
            btnShwoSlideMenu.ButtonText = "";
            btnShwoSlideMenu.Dock = DockStyle.Right;
            btnShwoSlideMenu.Size = new Size(50, 60);
            btnShwoSlideMenu.Click += new EventHandler(btnShwoSlideMenu_Click);
            pnlTop.Controls.Add(btnShwoSlideMenu);
            // The three text buttons get one shared style; each is added to pnlTop in the array's
            // order.
            foreach (LabelEx btn in new LabelEx[] { btnSendResult, btnExceptResult, btnWorkState })
            {
                btn.AutoSize = true;
                btn.Cursor = Cursors.Hand;
                btn.ForeColor = Color.White;
                btn.TextColor = Color.White;
                btn.TextEnterColor = Color.DarkCyan;
                btn.TextDownColor = Color.FromArgb(2, 115, 181);
                // Anchored top-right so that they keep their distance from the right edge when
                // pnlTop widens or narrows.
                btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                pnlTop.Controls.Add(btn);
            }
            btnWorkState.Click += new EventHandler(btnWorkState_Click);
            btnExceptResult.Click += new EventHandler(btnExceptResult_Click);
            btnSendResult.Click += new EventHandler(btnSendResult_Click);

            pnlMonth.Dock = DockStyle.Top;
            pnlMonth.Height = 50;
            btnDownMonth.Location = new Point(19, 12);
            btnDownMonth.Size = new Size(50, 25);
            btnDownMonth.Text = "<";
            btnDownMonth.Click += new EventHandler(btnDownMonth_Click);
            lblYear.Location = new Point(75, 0);
            lblYear.Size = new Size(300, 50);
            lblYear.ForeColor = Color.White;
            lblYear.TextAlign = ContentAlignment.MiddleCenter;
            lblYear.Font = new Font(lblYear.Font.FontFamily, 14F);
            btnUpMonth.Location = new Point(381, 12);
            btnUpMonth.Size = new Size(50, 25);
            btnUpMonth.Text = ">";
            btnUpMonth.Click += new EventHandler(btnUpMonth_Click);
            pnlMonth.Controls.AddRange(new Control[] { btnDownMonth, lblYear, btnUpMonth });

            pnlDayOfWeek.Dock = DockStyle.Top;
            pnlDayOfWeek.Height = 40;
            pnlDayOfWeek.BackColor = Color.Gainsboro;
            pnlCalendar.Dock = DockStyle.Fill;

            // WinForms docks controls in the reverse of the order they were added, so pnlTop,
            // added last, takes the top edge first, then pnlMonth and pnlDayOfWeek stack below it,
            // and pnlCalendar fills what is left; reordering these adds reorders the bands.
            Controls.Add(pnlCalendar);
            Controls.Add(pnlDayOfWeek);
            Controls.Add(pnlMonth);
            Controls.Add(pnlTop);
            BackColor = Color.FromArgb(43, 46, 55);
            Name = "ucWorkView";
            Size = new Size(1013, 608);

            m_calanderPnl = new CalanderPanel(MainClassType.TimeAndAttendance);
            m_calanderPnl.Dock = DockStyle.Fill;
            // Six rows of seven days, enough for any month's weeks.
            m_calanderPnl.setRowColumns(6, 7);
            m_calanderPnl.BackColor = Color.FromArgb(61, 59, 70);
            pnlCalendar.Controls.Add(m_calanderPnl);

            m_calanderYoilPanel = new CalanderYoilPanel();
            m_calanderYoilPanel.Dock = DockStyle.Fill;
            // Seven columns, one per weekday, matching the seven columns of the day grid below.
            m_calanderYoilPanel.setRowColumns(7);
            pnlDayOfWeek.Controls.Add(m_calanderYoilPanel);

            // Starts on the current month, before any data is read; InitData shows and loads it.
            m_month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            ResumeLayout(false);
        }

        /// <summary>
        /// Takes every visible string from MultiLanguage, so calling this again after a language
        /// change relabels the view, including the month name.
        /// </summary>
        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.TDC_MANAGEMENT_TNA);
            btnWorkState.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_WORK_STATE);
            btnExceptResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_OUTPUT_EXCEPT_RECORD);
            btnSendResult.Text = MultiLanguage.GetText(MultiLanUnique.TDS_TRANS_WORK_RESULT);
            m_calanderYoilPanel.setText();
            ShowMonth();
        }

        /// <summary>
        /// Positions depend on the buttons' AutoSize widths, which follow their text and font at
        /// the time of the call, so the placement matches the text that is set when this runs.
        /// </summary>
        public void InitFont(Font font)
        {
            Font = font;
            btnWorkState.Font = font;
            btnExceptResult.Font = font;
            btnSendResult.Font = font;
            // The buttons sit right to left from the panel's right edge, 20px apart.
            btnSendResult.Location = new Point(pnlTop.Width - btnSendResult.Width - 60, 20);
            btnExceptResult.Location = new Point(btnSendResult.Left - btnExceptResult.Width - 20, 20);
            btnWorkState.Location = new Point(btnExceptResult.Left - btnWorkState.Width - 20, 20);
        }

        /// <summary>
        /// Reads the day counts of the shown month.
        /// </summary>
        public void InitData()
        {
            // The slide-menu button shows only when the general config marks the menu as
            // collapsed.
            btnShwoSlideMenu.Visible = SystemConfig.RemoteConfig.General.MenuCollapsed;
            ShowMonth();
            // Loads the calendar for m_month, which keeps any month the user moved to earlier.
            m_calanderPnl.setMonth(m_month);
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// Reloads each day cell's counts, after the work results were processed again.
        /// </summary>
        public void RefreshCount()
        {
            m_calanderPnl.RefreshCount();
        }

        private void ShowMonth()
        {
            // Fills the label as the month text from Common.GetMonthStr, a comma, and the
            // four-digit year.
            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(m_month.Month), m_month.Year);
        }

        /// <summary>
        /// Moves by whole months from the first of the month, then updates the label and reloads
        /// the grid, so the label and the cells always show the same month.
        /// </summary>
        private void MoveMonth(int months)
        {
            m_month = m_month.AddMonths(months);
            ShowMonth();
            m_calanderPnl.setMonth(m_month);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Returns to the main view; this view stays as it is and is not reset.
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }

        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            MainControl.ShowSlideMenu();
        }

        private void btnDownMonth_Click(object sender, EventArgs e)
        {
            MoveMonth(-1);
        }

        private void btnUpMonth_Click(object sender, EventArgs e)
        {
            MoveMonth(1);
        }

        /// <summary>
        /// Without the permission flag, a message titled with the button's own text is shown and no
        /// dialog is created; otherwise the dialog opens modal, owned by this view.
        /// </summary>
        private void btnWorkState_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_outWorkState)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_HaveNotPermission), btnWorkState.Text);
                return;
            }
            SearchWorkStateFm fm = new SearchWorkStateFm();
            fm.ShowDialog(this);
        }

        /// <summary>
        /// Same permission-then-dialog pattern as btnWorkState_Click, using the except-record flag.
        /// </summary>
        private void btnExceptResult_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_outExceptRecord)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_HaveNotPermission), btnExceptResult.Text);
                return;
            }
            SearchExceptRecordFm fm = new SearchExceptRecordFm();
            fm.ShowDialog(this);
        }

        /// <summary>
        /// Same pattern, gated by the flag for sending work results.
        /// </summary>
        private void btnSendResult_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Tna_sendResult)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_HaveNotPermission), btnSendResult.Text);
                return;
            }
            TransWorkResultFm fm = new TransWorkResultFm();
            fm.ShowDialog(this);
        }
    }
}
