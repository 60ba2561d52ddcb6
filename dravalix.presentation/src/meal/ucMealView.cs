/*
 * Shows a month calendar of meal data with a top bar of meal buttons, a month label with previous
 * and next arrows, and a date picker that opens from the label. The constructor builds the day
 * grid and the weekday header, and the text on lblYear is the only record of which month is shown:
 * every navigation handler reads it back, works out the target month, rewrites the label and
 * passes that month to m_calanderPnl.setMonth. InitControlText, InitFont and InitData are public
 * setup steps. InitFont must run after the button texts are final, because it lays out the top bar
 * from the buttons' current widths. The Resize handler keeps the calendar panels and the date
 * picker fitted to the control's size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.presentation.view.meal.wizard;

namespace dravalix.presentation.view.meal
{
    public partial class ucMealView : UserControl, IBasicStyle
    {
        /// <summary>
        /// Day grid for the shown month; created in the constructor and updated by each handler
        /// that moves the month.
        /// </summary>
        CalanderPanel m_calanderPnl;
        /// <summary>
        /// Weekday header strip above the day grid; its labels are rebuilt by setText whenever the
        /// language or size changes.
        /// </summary>
        CalanderYoilPanel m_calanderYoilPanel;

        /// <summary>
        /// InitializeComponent creates and places these labels; they act as the top bar's buttons.
        /// </summary>
        public LabelEx btnRegMealPay, btnRegMealsCode, btnSetCode, btnSearchUser, btnSearchDept, btnSearchHistroy, btnWizard, btnSetMeal, btnProcMeal;
        LogManager log = new LogManager(LogType.Manager);

        public ucMealView()
        {
            InitializeComponent();

            DateTime currentDate = DateTime.Now;

            // 차트
            m_calanderPnl = new CalanderPanel(MainClassType.Meal);
            m_calanderPnl.Dock = DockStyle.Fill;
            // A 6-by-7 grid: seven weekday columns and six week rows, which is the most weeks any
            // month can span.
            m_calanderPnl.setRowColumns(6, 7);
            m_calanderPnl.BackColor = Color.FromArgb(61, 59, 70);
            pnlCalendar.Controls.Add(m_calanderPnl);
            m_calanderPnl.setMonth(currentDate);

            // 달력
            m_calanderYoilPanel = new CalanderYoilPanel();
            m_calanderYoilPanel.Dock = DockStyle.Fill;
            m_calanderYoilPanel.setRowColumns(7);
            pnlDayOfWeek.Controls.Add(m_calanderYoilPanel);
            m_calanderYoilPanel.setText();

            // 달력 - 날짜
            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(currentDate.Month), currentDate.Year);

            btnSetMeal.ForeColor = Color.White;
            btnSearchHistroy.ForeColor = Color.White;
            btnSearchDept.ForeColor = Color.White;
            btnSearchUser.ForeColor = Color.White;
            btnProcMeal.ForeColor = Color.White;
        }

        public void InitControlText()
        {
            lblTitle.Text = MultiLanguage.GetText(MultiLanUnique.MNG_MealView);
            btnProcMeal.Text = MultiLanguage.GetText(MultiLanUnique.TXT_ProcMealTitle);
            btnSearchHistroy.Text = MultiLanguage.GetText(MultiLanUnique.TXT_SearchHistroy);
            btnSearchDept.Text = MultiLanguage.GetText(MultiLanUnique.MNG_SearchDeptMeal);
            btnSearchUser.Text = MultiLanguage.GetText(MultiLanUnique.MNG_SearchPerson);
            btnSetMeal.Text = MultiLanguage.GetText(MultiLanUnique.TXT_Setting);
            m_calanderYoilPanel.setText();

            // Swaps the designer's placeholder texts for plain arrows; these buttons stay hidden
            // unless other code shows them.
            btnDownYear.Text = "<<";
            btnDownMonth.Text = "<";
            btnUpYear.Text = ">>";
            btnUpMonth.Text = ">";

            SetMealMenu.InitControlText();
        }

        #region  CControl Functions

        public void InitFont(Font font)
        {
            this.Font = font;

            pnlTop.Font = font;
            pnlCalendar.Font = font;

            // The title keeps its own size and uses the configured font name; it only takes the
            // bold or regular style from the given font.
            lblTitle.Font = new Font(SystemConfig.RemoteConfig.General.FontName, lblTitle.Font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
            btnSearchHistroy.Font = font;
            btnSearchDept.Font = font;
            btnSearchUser.Font = font;
            btnSetCode.Font = font;

            // The month label keeps its size and is always regular, whatever style the given font
            // has.
            lblYear.Font = new Font(SystemConfig.RemoteConfig.General.FontName, lblYear.Font.Size, FontStyle.Regular);

            SetMealMenu.InitFont(font);

            // Lays out the buttons right to left from the top bar's right edge: btnSetMeal sits 60
            // px in from the edge and each next button sits 20 px left of the previous one. With a
            // 1013 px bar and a 63 px wide btnSetMeal, X = 1013 - 63 - 60 = 890; a 103 px
            // btnSearchUser then gets 890 - 103 - 20 = 767. The labels are AutoSize, so this must
            // run after the font and text are set.
            btnSetMeal.Location = new Point(pnlTop.Width - btnSetMeal.Size.Width - 60, 20);
            btnSearchUser.Location = new Point(btnSetMeal.Location.X - btnSearchUser.Size.Width - 20, 20);
            btnSearchDept.Location = new Point(btnSearchUser.Location.X - btnSearchDept.Size.Width - 20, 20);
            btnSearchHistroy.Location = new Point(btnSearchDept.Location.X - btnSearchHistroy.Size.Width - 20, 20);

            btnProcMeal.Location = new Point(btnSearchHistroy.Location.X - btnProcMeal.Size.Width - 20, 20);

            // Repaints the top bar so pnlTop_Paint draws the separators at the buttons' new
            // positions.
            pnlTop.Invalidate();
        }

        public void InitData()
        {
            SetMealMenu.InitData();

            // The button that opens the slide menu shows only when the configured main menu is
            // collapsed.
            if (SystemConfig.RemoteConfig.General.MenuCollapsed)
            {
                btnShwoSlideMenu.Visible = true;
            }
            else
            {
                btnShwoSlideMenu.Visible = false;
            }
        }

        public void Destroy() { SetMealMenu.Destroy(); }

        /// <summary>
        /// Returns how many week rows a Sunday-first seven-column grid needs for the month of
        /// DayNow. It starts from the full weeks, then adds rows for the leftover days and for the
        /// offset of the first weekday.
        /// </summary>
        int GetRowCount(DateTime DayNow)
        {
            DateTime FirstDay = new DateTime(DayNow.Year, DayNow.Month, 1);

            int DayCount = DateTime.DaysInMonth(DayNow.Year, DayNow.Month);
            int DayOfWeek = (int)FirstDay.DayOfWeek;

            // DayCount / 7 is integer division, so this is the number of full weeks: 4 for any
            // month of 28 to 31 days.
            int iFloor = (int)Math.Floor((double)(DayCount / 7));
            int iMod = DayCount % 7;

            int module = 0;
            // A month that starts after Sunday (DayOfWeek 1 to 6) has a partial first row. If that
            // offset plus the leftover days still fits in 7 columns, one extra row is enough;
            // otherwise two are needed. Example: 31 days starting on a Friday (5) gives iMod 3,
            // and 5 + 3 = 8 > 7, so 4 + 2 = 6 rows.
            if (DayOfWeek != 0)
            {
                if (DayOfWeek + iMod <= 7)
                {
                    module = iFloor + 1;
                }
                else
                {
                    module = iFloor + 2;
                }
            }
            else
            {
                // A month that starts on Sunday needs an extra row only for leftover days; a
                // 28-day February that starts on Sunday fits in exactly 4 rows.
                if (iMod != 0)
                {
                    module = iFloor + 1;
                }
                else
                {
                    module = iFloor;
                }
            }
            return module;
        }

        #endregion

        #region EventFuntion

        private void uMain_SizeChanged(object sender, EventArgs e)
        {
            // The size can change before the constructor creates the header panel, so the null
            // check keeps this from running on a header that doesn't exist yet.
            if (m_calanderYoilPanel != null)
            {
                m_calanderYoilPanel.setText();
            }
        }

        private void btnYearDown_Click(object sender, EventArgs e)
        {
            // Rebuilds the shown month from the label: the part before the comma goes through
            // Common.GetMonthInt, and the part after it is the year. The new date keeps the parsed
            // month and day and is one year earlier.
            string[] sTemp = lblYear.Text.Split(',');
            DateTime currentDate = DateTime.Parse(string.Format("{0}-{1}", Common.GetMonthInt(sTemp[0]), sTemp[1]));
            DateTime Move = new DateTime(currentDate.Year - 1, currentDate.Month, currentDate.Day);

            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(Move.Month), Move.Year);
            m_calanderPnl.setMonth(Move);
        }

        private void btnMonthDown_Click(object sender, EventArgs e)
        {
            string[] sTemp = lblYear.Text.Split(',');
            DateTime currentDate = DateTime.Parse(string.Format("{0}-{1}", Common.GetMonthInt(sTemp[0]), sTemp[1]));
            DateTime Move;

            // Going back from January wraps to December of the previous year, so January 2024
            // becomes December 2023; other months step back to day 1 of the previous month.
            if (currentDate.Month > 1)
            {
                Move = new DateTime(currentDate.Year, currentDate.Month - 1, 1);
            }
            else
            {
                Move = new DateTime(currentDate.Year - 1, 12, 1);
            }

            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(Move.Month), Move.Year);
            m_calanderPnl.setMonth(Move);
        }

        private void btnMonthUp_Click(object sender, EventArgs e)
        {
            string[] sTemp = lblYear.Text.Split(',');
            DateTime currentDate = DateTime.Parse(string.Format("{0}-{1}", Common.GetMonthInt(sTemp[0]), sTemp[1]));
            DateTime Move;


            // Going forward from December wraps to January of the next year; the parsed day is
            // kept in both branches.
            if (currentDate.Month < 12)
            {
                Move = new DateTime(currentDate.Year, currentDate.Month + 1, currentDate.Day);
            }
            else
            {
                Move = new DateTime(currentDate.Year + 1, 1, currentDate.Day);
            }

            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(Move.Month), Move.Year);
            m_calanderPnl.setMonth(Move);
        }

        private void btnYearUp_Click(object sender, EventArgs e)
        {
            string[] sTemp = lblYear.Text.Split(',');
            DateTime currentDate = DateTime.Parse(string.Format("{0}-{1}", Common.GetMonthInt(sTemp[0]), sTemp[1]));
            DateTime Move = new DateTime(currentDate.Year + 1, currentDate.Month, currentDate.Day);

            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(Move.Month), Move.Year);
            m_calanderPnl.setMonth(Move);
        }

        /// <summary>
        /// The designer wires this handler to the hidden btnDownYear; it moves the shown month back
        /// one year.
        /// </summary>
        private void btnDownYear_Click(object sender, EventArgs e)
        {
            string[] sTemp = lblYear.Text.Split(',');
            DateTime currentDate = DateTime.Parse(string.Format("{0}-{1}", Common.GetMonthInt(sTemp[0]), sTemp[1]));
            DateTime Move = new DateTime(currentDate.Year - 1, currentDate.Month, currentDate.Day);

            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(Move.Month), Move.Year);
            m_calanderPnl.setMonth(Move);
        }

        /// <summary>
        /// The left arrow next to the month label runs this handler. After moving back one month it
        /// also closes the date picker, so a picker left open never shows a month other than the
        /// grid's.
        /// </summary>
        private void btnDownMonth_Click(object sender, EventArgs e)
        {
            string[] sTemp = lblYear.Text.Split(',');
            DateTime currentDate = DateTime.Parse(string.Format("{0}-{1}", Common.GetMonthInt(sTemp[0]), sTemp[1]));
            DateTime Move;

            if (currentDate.Month > 1)
            {
                Move = new DateTime(currentDate.Year, currentDate.Month - 1, 1);
            }
            else
            {
                Move = new DateTime(currentDate.Year - 1, 12, 1);
            }

            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(Move.Month), Move.Year);
            m_calanderPnl.setMonth(Move);

            this.monthCalendar1.Visible = false;
        }

        /// <summary>
        /// The right arrow next to the month label runs this handler: it moves forward one month
        /// and closes the date picker, using the same December-to-January wrap as the other forward
        /// handler.
        /// </summary>
        private void btnUpMonth_Click(object sender, EventArgs e)
        {
            string[] sTemp = lblYear.Text.Split(',');
            DateTime currentDate = DateTime.Parse(string.Format("{0}-{1}", Common.GetMonthInt(sTemp[0]), sTemp[1]));
            DateTime Move;

            if (currentDate.Month < 12)
            {
                Move = new DateTime(currentDate.Year, currentDate.Month + 1, currentDate.Day);
            }
            else
            {
                Move = new DateTime(currentDate.Year + 1, 1, currentDate.Day);
            }

            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(Move.Month), Move.Year);
            m_calanderPnl.setMonth(Move);

            this.monthCalendar1.Visible = false;
        }

        /// <summary>
        /// The designer wires this handler to the hidden btnUpYear; it moves the shown month
        /// forward one year.
        /// </summary>
        private void btnUpYear_Click(object sender, EventArgs e)
        {
            string[] sTemp = lblYear.Text.Split(',');
            DateTime currentDate = DateTime.Parse(string.Format("{0}-{1}", Common.GetMonthInt(sTemp[0]), sTemp[1]));
            DateTime Move = new DateTime(currentDate.Year + 1, currentDate.Month, currentDate.Day);

            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(Move.Month), Move.Year);
            m_calanderPnl.setMonth(Move);
        }

        private void btnProcMeal_Click(object sender, EventArgs e)
        {
            ProcEmployeeMealFm fm = new ProcEmployeeMealFm();
            fm.ShowDialog();
        }

        private void btnSetCode_Click(object sender, EventArgs e)
        {
            RegMealCodeFm fm = new RegMealCodeFm();
            fm.ShowDialog(this);
        }

        private void btnRegMealsCode_Click(object sender, EventArgs e)
        {
            RegMealsCodeFm fm = new RegMealsCodeFm();
            fm.ShowDialog(this);
        }

        private void btnRegMealPay_Click(object sender, EventArgs e)
        {
            RegMealPayFm fm = new RegMealPayFm();
            fm.ShowDialog(this);
        }

        private void btnHome_Click(object sender, EventArgs e)
        {
            // Hands control back to the main view through MainControl; this control does not close
            // itself.
            MainControl.ChangeView(MainClassType.Main, SubClassType.None);
        }

        private void btnSearchDept_Click(object sender, EventArgs e)
        {
            // Each search dialog first checks its own permission flag on the logged-in user.
            // Without it, a message titled with the feature's name is shown and no dialog opens.
            if (!SystemConfig.LogonInfo.auth.Meal_outDept)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_HaveNotPermission), MultiLanguage.GetText(MultiLanUnique.MNG_SearchDeptMeal));
                return;
            }

            SearchDeptFm fm = new SearchDeptFm();
            fm.ShowDialog(this);
        }

        private void btnSearchUser_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_outPerson)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_HaveNotPermission), MultiLanguage.GetText(MultiLanUnique.MNG_SearchPerson));
                return;
            }

            SearchPersonFm fm = new SearchPersonFm();
            fm.ShowDialog(this);
        }

        private void btnSearchHistroy_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_outRecord)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_HaveNotPermission), MultiLanguage.GetText(MultiLanUnique.TXT_SearchHistroy));
                return;
            }

            SearchRecordFm fm = new SearchRecordFm();
            fm.ShowDialog(this);
        }

        private void btnWizard_Click(object sender, EventArgs e)
        {
            if (!SystemConfig.LogonInfo.auth.Meal_set)
            {
                MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.MSG_HaveNotPermission), MultiLanguage.GetText(MultiLanUnique.TXT_Wizard));
                return;
            }

            WizardMealFm fm = new WizardMealFm();
            fm.ShowDialog(this);
        }

        private void btnSetMeal_MouseEnter(object sender, EventArgs e)
        {
            // Places the settings menu 30 px below the button. If it would run past the control's
            // right edge, it is instead right-aligned 30 px in from that edge. Example: width
            // 1013, button X 890, menu width 616: 890 + 616 > 1013, so X = 1013 - 616 - 30 = 367.
            if (this.Width < btnSetMeal.Location.X + SetMealMenu.Width)
                SetMealMenu.Location = new Point(this.Width - SetMealMenu.Width - 30, btnSetMeal.Location.Y + 30);
            else
                SetMealMenu.Location = new Point(btnSetMeal.Location.X - 30, btnSetMeal.Location.Y + 30);

            SetMealMenu.ShowMenu();
        }

        private void btnSetMeal_MouseLeave(object sender, EventArgs e)
        {
            SetMealMenu.HideMenu();
        }

        private void btnSetMeal_Click(object sender, EventArgs e)
        {
            // A click opens the menu the same way hovering does, so the menu can also be opened
            // without a hover.
            btnSetMeal_MouseEnter(this, new EventArgs());
        }

        private void m_setMealMenu_onUpdate(JOB info, int id)
        {
        }

        /// <summary>
        /// Draws a two-pixel separator 10 px to the right of each of the three search buttons: a
        /// dark 1 px line, then a light 1 px line, 12 px tall from y = 22. Because the positions
        /// come from the buttons' current locations, any move of a button needs a repaint.
        /// </summary>
        private void pnlTop_Paint(object sender, PaintEventArgs e)
        {
            Brush shadow = new SolidBrush(Color.FromArgb(87, 78, 71));
            Brush light = new SolidBrush(Color.FromArgb(160, 152, 141));

            Rectangle h_head_right = new Rectangle(btnSearchHistroy.Location.X + btnSearchHistroy.Size.Width + 10, 22, 1, 12);
            e.Graphics.FillRectangle(shadow, h_head_right);

            Rectangle h_head_left = new Rectangle(btnSearchHistroy.Location.X + btnSearchHistroy.Size.Width + 11, 22, 1, 12);
            e.Graphics.FillRectangle(light, h_head_left);

            Rectangle h_head_right1 = new Rectangle(btnSearchDept.Location.X + btnSearchDept.Size.Width + 10, 22, 1, 12);
            e.Graphics.FillRectangle(shadow, h_head_right1);

            Rectangle h_head_left1 = new Rectangle(btnSearchDept.Location.X + btnSearchDept.Size.Width + 11, 22, 1, 12);
            e.Graphics.FillRectangle(light, h_head_left1);

            Rectangle h_head_right2 = new Rectangle(btnSearchUser.Location.X + btnSearchUser.Size.Width + 10, 22, 1, 12);
            e.Graphics.FillRectangle(shadow, h_head_right2);

            Rectangle h_head_left2 = new Rectangle(btnSearchUser.Location.X + btnSearchUser.Size.Width + 11, 22, 1, 12);
            e.Graphics.FillRectangle(light, h_head_left2);

            // Lays a semi-transparent band over the left 200 px of the bar, behind the home button
            // and the title.
            Brush b1 = new SolidBrush(Color.FromArgb(50, 153, 153, 154));
            Rectangle r = new Rectangle(0, 0, 200, pnlTop.Height);
            e.Graphics.FillRectangle(b1, r);
        }

        private void btnShwoSlideMenu_Click(object sender, EventArgs e)
        {
            MainControl.ShowSlideMenu();
        }

        private void lblYear_Click(object sender, EventArgs e)
        {
            // Clicking the month label toggles the date picker open or closed.
            if (monthCalendar1.Visible)
            {
                monthCalendar1.Visible = false;
                return;
            }
            else
            {
                this.monthCalendar1.Visible = true;
            }
        }

        #endregion

        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {

        }

        /// <summary>
        /// The picker allows a single date, so e.Start is the picked day. The grid jumps to that
        /// month, the label gets the same "&lt;month text&gt;, &lt;year&gt;" form the navigation
        /// handlers parse, and the picker closes.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            lblYear.Text = string.Format("{0}, {1}", Common.GetMonthStr(e.Start.Month), e.Start.Year);
            m_calanderPnl.setMonth(e.Start);
            monthCalendar1.Visible = false;
        }

        private void ucMealView_Resize(object sender, EventArgs e)
        {
            // tableMain fills the whole area below the top bar. Its rows then size pnlSkipCalendar
            // and pnlMain, which the lines below read.
            this.tableMain.Location = new Point(0, this.pnlTop.Height);
            this.tableMain.Size = new Size(this.Width, this.Height - this.pnlTop.Height);

            this.pnlDayOfWeek.Location = new Point(2, 1);


            this.pnlDayOfWeek.Size = new Size(this.pnlMain.Width - 4, 40);

            // The calendar panel starts 2 px above the bottom of the weekday strip and takes the
            // rest of pnlMain's height, less 3 px.
            this.pnlCalendar.Location = new Point(2, this.pnlDayOfWeek.Height - 2);

            this.pnlCalendar.Size = new Size(this.pnlMain.Width - 4, this.pnlMain.Height - this.pnlDayOfWeek.Height - 3);

            // Centres the month label and its arrows inside pnlSkipCalendar. With a 853 px wide
            // panel and the 420 px wide pnlYoil, X = 426 - 210 = 216.
            pnlYoil.Location = new Point((pnlSkipCalendar.Width / 2) - (pnlYoil.Width / 2), (pnlSkipCalendar.Height / 2) - (pnlYoil.Height / 2));
            // The picker belongs to the control itself, while pnlYoil sits inside tableMain below
            // the top bar. Adding pnlTop.Height and pnlYoil.Height therefore opens the picker just
            // under the month label, 5 px further left.
            monthCalendar1.Location = new Point(pnlYoil.Location.X - 5, pnlYoil.Location.Y + pnlTop.Height + pnlYoil.Height);
        }
    }
}
