/*
 * Runs a side panel of menu buttons that slides in from the right edge of the main form and lets
 * the section buttons unfold a submenu under themselves. SlideShow sizes the panel from
 * MainFormSize and starts a timer whose ticks move it left until it sits flush with the form's
 * right edge. A mouse leave makes the ticks slide it back out, and at the end of that slide
 * onClose is raised and the panel is hidden. For a click on a section button, CloseMenu first
 * folds any open submenu, then a worker thread grows the chosen one and pushes the buttons below
 * it down; m_menuThread and the m_isMnu*Visible flags are the shared state that guards this order.
 * Item picks from all seven submenus reach one handler, which checks the logged-in user's rights
 * and then asks MainControl.ChangeView for a view, opens a search dialog, or runs a database
 * backup.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using dravalix.datamodel;
using dravalix.common;
using dravalix.socket;
using dravalix.presentation.view.work;
using dravalix.presentation.view.meal;

namespace dravalix.presentation.view
{
    #region slide 메뉴
    public partial class ucSlideTabMenu : UserControl, IBasicStyle
    {
        /// <summary>
        /// Logger for this control; in the code here only the database backup branch of
        /// mnuCtrl_onSubMenuClick writes to it, when dbBackup returns a nonzero result.
        /// </summary>
        private dravalix.common.LogManager log = new dravalix.common.LogManager(LogType.Manager);
        /// <summary>
        /// Builds the child controls through InitializeComponent and then moves each submenu to x =
        /// 0 just under the button that unfolds it, overriding the positions given in
        /// InitializeComponent. Every submenu starts hidden, so this placement shows only once a
        /// Moving method makes its submenu visible and grows its height.
        /// </summary>
        public ucSlideTabMenu()
        {
            InitializeComponent();

            // Button rows are BTN_HEIGHT (43) tall and start at y = 0, so btnLiveView spans y 86
            // to 129 and its submenu starts right under it at 130. The other y values sit within a
            // few pixels of the lower edge of their own button.
            mnuLiveViewCtrl.Location    = new Point(0, 130);
            mnuUserCtrl.Location        = new Point(0, 173);
            mnuReportCtrl.Location      = new Point(0, 217);
            mnuOtherCtrl.Location       = new Point(0, 342);
            mnuAdvancedCtrl.Location    = new Point(0, 385);
            mnuConfigCtrl.Location      = new Point(0, 430);
            mnuHelpCtrl.Location        = new Point(0, 475);
        }

        /// <summary>
        /// Replaces the '#'-prefixed labels set in InitializeComponent with text looked up through
        /// MultiLanguage.GetText, then has each of the seven submenus localize its own items. Every
        /// label is fetched again on each call, so the method can be repeated after a language
        /// switch.
        /// </summary>
        public void InitControlText()
        {
            btnHome.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_MENU_HOME);
            btnMainMenu.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_MENU_MAIN_MENU);
            btnLiveView.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_LIVE_VIEW);
            btnUsers.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_USER_MANAGE);
            btnReports.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_RECORD_SEARCH);
            btnTNA.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_TNA_MANAGE);
            btnMeal.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_MEAL_MANAGE);
            btnOther.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_OTHER_MANAGE);
            btnAdvanced.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_ADVANCED);
            btnSettings.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_CONFIGURATION);
            btnHelp.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_HELP);
            btnExit.ButtonText = MultiLanguage.GetText(MultiLanUnique.UID_EXIT_SOFTWARE);
            // This control never touches the submenu labels directly; each submenu fills its own.
            mnuLiveViewCtrl.InitControlText();
            mnuUserCtrl.InitControlText();
            mnuReportCtrl.InitControlText();
            mnuOtherCtrl.InitControlText();
            mnuAdvancedCtrl.InitControlText();
            mnuConfigCtrl.InitControlText();
            mnuHelpCtrl.InitControlText();
        }
        /// <summary>
        /// Applies one font to the control itself, to eleven of the twelve buttons and, through
        /// InitFont, to each submenu. btnExit is not in the list, so it keeps the font given in
        /// InitializeComponent.
        /// </summary>
        public void InitFont(Font font)
        {
            // This sets the font on the UserControl itself, so child controls that leave their own
            // Font unset pick it up through the usual Windows Forms font inheritance.
            Font = font;
            btnHome.ButtonTextFont = font;
            btnMainMenu.ButtonTextFont = font;
            btnLiveView.ButtonTextFont = font;
            btnUsers.ButtonTextFont = font;
            btnReports.ButtonTextFont = font;
            btnTNA.ButtonTextFont = font;
            btnMeal.ButtonTextFont = font;
            btnOther.ButtonTextFont = font;
            btnAdvanced.ButtonTextFont = font;
            btnSettings.ButtonTextFont = font;
            btnHelp.ButtonTextFont = font;
            mnuLiveViewCtrl.InitFont(font);
            mnuUserCtrl.InitFont(font);
            mnuReportCtrl.InitFont(font);
            mnuOtherCtrl.InitFont(font);
            mnuAdvancedCtrl.InitFont(font);
            mnuConfigCtrl.InitFont(font);
            mnuHelpCtrl.InitFont(font);
        }
        public void InitData()
        {
        }
        public void Destroy()
        {
        }
        #region 슬라이드 백데이터
        /// <summary>
        /// Slide-out request. While it is set, each timer tick moves the panel 10 px right until
        /// the panel passes MainFormSize.Width and is hidden. button_MouseLeave and timer_Tick set
        /// it; SlideShow, SlideHide, button_MouseEnter and the end of a slide-out clear it.
        /// </summary>
        private bool m_close = false;
        /// <summary>
        /// True when the last mouse event on the panel or a child was an enter, false after a
        /// leave. timer_Tick reads it only for a panel that is already left of its target, to
        /// decide whether that panel should start sliding out.
        /// </summary>
        private bool m_enter = false;
        /// <summary>
        /// One flag per submenu, true while it is open or opening. The click handlers set a flag
        /// only after CloseMenu has run and m_menuThread is null, and CloseMenu clears the first
        /// set flag it finds. SlideTabMenuFm_Resize and the Moving methods read the flags to pick
        /// which submenu to size and which buttons to shift.
        /// </summary>
        private bool m_isMnuLiveViewCtrlVisible = false;
        private bool m_isMnuUserCtrlVisible = false;
        private bool m_isMnuAdvancedCtrlVisible = false;
        private bool m_isMnuConfigCtrlVisible = false;
        private bool m_isMnuHelpCtrlVisible = false;
        private bool m_isMnuReportCtrlVisible = false;
        private bool m_isMnuOtherCtrlVisible = false;

        /// <summary>
        /// Worker thread running the current expand animation, or null when none is running. Each
        /// Moving method sets it back to null when it ends. CloseMenu and the submenu toggles do
        /// nothing while it is non-null, so a second toggle during an expand is ignored.
        /// </summary>
        private Thread m_menuThread = null;

        /// <summary>
        /// Size of the hosting form, set by the owner before SlideShow is called. All of the slide
        /// geometry depends on it: the panel height is Height - 28, the panel parks at x = Width -
        /// 220, and it is hidden once x passes Width. SlideShow, SlideHide and every tick read it.
        /// </summary>
        public Size MainFormSize;

        /// <summary>
        /// onClose is raised when the panel goes away: by SlideHide before it hides the panel, by
        /// timer_Tick when a slide-out passes the form's right edge, and by
        /// SlideTabMenuFm_FormClosed. It carries no arguments and is skipped when nobody has
        /// subscribed.
        /// </summary>
        public delegate void CloseFormHandler();
        public event CloseFormHandler onClose;
        #endregion
        #region 슬라이드 show
        /// <summary>
        /// Starts the slide-in. It does not move the panel to a start position itself; the slide
        /// continues from wherever SlideHide or the last slide-out left the panel, which is x =
        /// MainFormSize.Width or a few pixels beyond it.
        /// </summary>
        public void SlideShow()
        {
            // Fits the panel to the form height less 28 px. When the size changes, the Resize
            // event pins btnExit to the new bottom and resizes any open submenu. With a form 800
            // px tall the panel gets 772 px, and an open submenu gets 772 - 516 = 256 px.
            this.Size = new Size(220,MainFormSize.Height - 28);

            // Clearing m_close and setting m_enter before the timer starts makes the first ticks
            // slide left. A close flag left over from before would instead move the panel 10 px
            // right and hide it again on the next tick.
            m_close = false;
            m_enter = true;
            // InitializeComponent sets the timer Interval to 1 ms, so in practice the tick rate,
            // and with it the slide speed, is set by the Windows Forms timer's resolution rather
            // than by the interval.
            this.timer.Start();
            this.Visible = true;
        }
        #endregion
        #region 슬라이드 hide
        /// <summary>
        /// Hides the panel at once, with no animation. It raises onClose, stops the timer, clears
        /// both mouse flags and parks the panel just off the right edge, which is where the next
        /// SlideShow slides from. Submenu flags are untouched, so an open submenu is still open
        /// when the panel shows again.
        /// </summary>
        public void SlideHide()
        {
            // onClose runs before the timer stops and Visible is cleared, so a handler still sees
            // the panel visible.
            if (onClose != null)
                onClose();

            this.timer.Stop();
            m_close = false;
            m_enter = false;
            this.Visible = false;
            // y is reset to 25 only here; the slide itself keeps Location.Y unchanged on every
            // tick.
            this.Location = new Point(MainFormSize.Width, 25);
        }
        #endregion
        #region timer tick
        /// <summary>
        /// Drives both directions of the slide, one step per tick. Sliding in, the panel moves 7 px
        /// left per tick and a final short step parks it at x = W - 220, where its 220 px width
        /// ends at the form's right edge. Sliding out, it moves 10 px right per tick until x passes
        /// W. Example with W = 1000, starting from x = 1000: 31 steps reach 783, the next step
        /// reaches 776, where subtemp is -4, so the final step moves the panel right to 780.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (m_close == false)
            {
                // Only a panel left of W - 227 takes this branch. If the pointer has left (m_enter
                // false), the branch turns into a slide-out on the next tick. A panel parked at W
                // - 220 fails this test and falls through to the clamping below, which leaves it
                // where it is.
                if (this.Location.X < MainFormSize.Width - 227)
                {
                    // m_enter false here means the last mouse event seen on the panel or its
                    // children was a leave.
                    if (m_enter == false)
                    {
                        m_close = true;
                    }

                    // Returns without moving in either case; the actual slide-out starts on the
                    // following tick through the m_close branch.
                    return;
                }

                // temp is W - 227; subtemp is how far the panel still is from temp + 7 = W - 220,
                // its parking spot.
                int temp = MainFormSize.Width - 227;
                int subtemp = this.Location.X - temp - 7;
                if (subtemp > 0)
                {
                    // The panel is more than one 7 px step from its parking spot, so it takes a
                    // full step left.
                    this.Location = new Point(this.Location.X - 7, this.Location.Y);
                }
                else
                {
                    // The panel is within one step of its parking spot, or past it, so moving by
                    // -subtemp lands it exactly on W - 220. Once parked, subtemp is 0 and the
                    // location stays the same on every tick, so the timer keeps running with no
                    // visible effect until a leave sets m_close.
                    this.Location = new Point(this.Location.X - subtemp, this.Location.Y);
                }
            }
            else
            {
                // The slide-out ends only once x is strictly beyond W. From the parked 780 with W
                // = 1000, 23 steps of 10 px reach 1010, and the next tick hides the panel there.
                if (this.Location.X > MainFormSize.Width)
                {
                    // As in SlideHide, onClose fires before the timer stops and the panel hides,
                    // and m_close is reset afterwards.
                    if (onClose != null)
                        onClose();

                    this.timer.Stop();
                    this.Visible = false;
                    m_close = false;
                }
                else
                {
                    // The panel slides out 10 px per tick and in only 7 px per tick, so hiding
                    // takes fewer ticks than showing.
                    this.Location = new Point(this.Location.X + 10, this.Location.Y);
                }
            }
        }
        #endregion

        /// <summary>
        /// Passes a FormClosed event on as onClose, with the same null check that SlideHide uses.
        /// </summary>
        private void SlideTabMenuFm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (onClose != null)
                onClose();
        }
        /// <summary>
        /// Wired to MouseEnter of the panel itself, all twelve buttons and all seven submenus. It
        /// cancels a pending slide-out, because a tick with m_close false never moves the panel
        /// right.
        /// </summary>
        private void button_MouseEnter(object sender, EventArgs e)
        {
            m_close = false;
            m_enter = true;
        }

        /// <summary>
        /// Wired to MouseLeave of the same controls. Setting m_close makes the next tick start
        /// sliding the panel out. The leave of one control and the enter of the next arrive as
        /// separate events, and whichever handler ran last before a tick decides that tick's
        /// direction.
        /// </summary>
        private void button_MouseLeave(object sender, EventArgs e)
        {
            m_close = true;
            m_enter = false;
        }

        /// <summary>
        /// Ties the layout to the current height, and always pins btnExit to the bottom edge.
        /// Offsets are multiples of BTN_HEIGHT: the twelve buttons take 12 × 43 = 516 px and an
        /// open submenu gets the rest. Example with only the live view submenu open and Height 661:
        /// the submenu is 145 px tall, btnUsers moves to 661 - 387 = 274, and btnHelp moves to 575,
        /// directly above btnExit at 618. With no submenu open, only btnExit moves.
        /// </summary>
        private void SlideTabMenuFm_Resize(object sender, EventArgs e)
        {
            btnExit.Location = new Point(0, (this.Height - btnExit.Size.Height));

            // Only the first set flag is handled, in the same order CloseMenu uses. Each branch
            // moves just the buttons below its submenu, to their closed positions plus Height -
            // 516, which is where the expand animation would have left them at this height.
            if (m_isMnuLiveViewCtrlVisible)
            {
                // The submenu must stay exactly Height - 516 tall, because the collapse recomputes
                // Height - 516 and subtracts that much; it ends at height 0 only when the two
                // values agree.
                int MenuHei = this.Height - 516;
                mnuLiveViewCtrl.Size = new Size(this.Width, MenuHei);

                btnUsers.Location = new Point(0, this.Height - 387);
                btnReports.Location = new Point(0, this.Height - 344);
                btnTNA.Location = new Point(0, this.Height - 301);
                btnMeal.Location = new Point(0, this.Height - 258);
                btnOther.Location = new Point(0, this.Height - 215);
                btnAdvanced.Location = new Point(0, this.Height - 172);
                btnSettings.Location = new Point(0, this.Height - 129);
                btnHelp.Location = new Point(0, this.Height - 86);
            }
            else if (m_isMnuUserCtrlVisible)
            {
                // The user submenu sits below btnUsers, so btnUsers keeps its place and only the
                // seven buttons under it move.
                int MenuHei = this.Height - 516;
                mnuUserCtrl.Size = new Size(this.Width, MenuHei);

                btnReports.Location = new Point(0, this.Height - 344);
                btnTNA.Location = new Point(0, this.Height - 301);
                btnMeal.Location = new Point(0, this.Height - 258);
                btnOther.Location = new Point(0, this.Height - 215);
                btnAdvanced.Location = new Point(0, this.Height - 172);
                btnSettings.Location = new Point(0, this.Height - 129);
                btnHelp.Location = new Point(0, this.Height - 86);
            }
            else if (m_isMnuReportCtrlVisible)
            {
                // Report submenu: btnTNA and the five buttons under it move.
                int MenuHei = this.Height - 516;
                mnuReportCtrl.Size = new Size(this.Width, MenuHei);

                btnTNA.Location = new Point(0, this.Height - 301);
                btnMeal.Location = new Point(0, this.Height - 258);
                btnOther.Location = new Point(0, this.Height - 215);
                btnAdvanced.Location = new Point(0, this.Height - 172);
                btnSettings.Location = new Point(0, this.Height - 129);
                btnHelp.Location = new Point(0, this.Height - 86);
            }
            else if (m_isMnuOtherCtrlVisible)
            {
                // btnTNA and btnMeal open no submenu; in this branch they keep their closed
                // positions above btnOther.
                int MenuHei = this.Height - 516;
                mnuOtherCtrl.Size = new Size(this.Width, MenuHei);

                btnAdvanced.Location = new Point(0, this.Height - 172);
                btnSettings.Location = new Point(0, this.Height - 129);
                btnHelp.Location = new Point(0, this.Height - 86);
            }
            else if (m_isMnuAdvancedCtrlVisible)
            {
                // Advanced submenu: only btnSettings and btnHelp are below it.
                int MenuHei = this.Height - 516;
                mnuAdvancedCtrl.Size = new Size(this.Width, MenuHei);

                btnSettings.Location = new Point(0, this.Height - 129);
                btnHelp.Location = new Point(0, this.Height - 86);
            }
            else if (m_isMnuConfigCtrlVisible)
            {
                int MenuHei = this.Height - 516;
                mnuConfigCtrl.Size = new Size(this.Width, MenuHei);

                btnHelp.Location = new Point(0, this.Height - 86);
            }
            else if (m_isMnuHelpCtrlVisible)
            {
                // The help submenu is the lowest one, so only its height changes; btnExit was
                // already placed at the bottom above.
                int MenuHei = this.Height - 516;
                mnuHelpCtrl.Size = new Size(this.Width, MenuHei);
            }


        }

        /// <summary>
        /// Expands or collapses the live view submenu, depending on m_isMnuLiveViewCtrlVisible,
        /// which the caller sets first. btnLiveView_Click sets the flag and runs this method on a
        /// new thread; CloseMenu clears the flag and calls it directly. Each step applies one UI
        /// update through SafeCallMethod.SafeInvoke and then sleeps 1 ms. The other six Moving
        /// methods repeat this shape for their own submenu and the buttons below it.
        /// </summary>
        private void Moving()
        {
            try
            {
                int MenuHei;
                int nSpeed;
                // iMoving counts the pixels moved so far; in both directions it runs from 0 up to
                // exactly MenuHei.
                int iMoving = 0;
                if (m_isMnuLiveViewCtrlVisible)
                {
                    // The submenu becomes visible before its first update, which sets its height
                    // to 1 and replaces the height given in InitializeComponent. Collapsing only
                    // shrinks it and never clears Visible.
                    SafeCallMethod.SafeInvoke(this, l => { return mnuLiveViewCtrl.Visible = true; });
                    // Height - 516 is the room left after the twelve 43 px buttons. With Height
                    // 661 that is 145; with Height 516 or less the loop does not run at all.
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        // Eased step: one third of the distance already covered, at least 1 and
                        // never past MenuHei. From 0 the steps are 1, 1, 1, 1, 1, 1, 2, 2, 3, 4,
                        // so iMoving goes 1, 2, 3, 4, 5, 6, 8, 10, 13, 17 and then grows by about
                        // a third per step. The last step is cut short so that iMoving ends
                        // exactly on MenuHei.
                        nSpeed = (iMoving/3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        // The lambda reads iMoving and nSpeed as captured variables, not copies,
                        // so it relies on running before iMoving += nSpeed below. The submenu
                        // height is set absolutely, while the buttons shift by nSpeed each step,
                        // so after the loop they have moved MenuHei in total.
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuLiveViewCtrl.Size = new Size(Width, iMoving + nSpeed);

                                btnUsers.Location = new Point(0, btnUsers.Location.Y + nSpeed);
                                btnReports.Location = new Point(0, btnReports.Location.Y + nSpeed);
                                btnTNA.Location = new Point(0, btnTNA.Location.Y + nSpeed);
                                btnMeal.Location = new Point(0, btnMeal.Location.Y + nSpeed);
                                btnOther.Location = new Point(0, btnOther.Location.Y + nSpeed);
                                btnAdvanced.Location = new Point(0, btnAdvanced.Location.Y + nSpeed);
                                btnSettings.Location = new Point(0, btnSettings.Location.Y + nSpeed);
                                btnHelp.Location = new Point(0, btnHelp.Location.Y + nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
                else
                {
                    // The collapse mirrors the expand. It recomputes MenuHei from the current
                    // Height and takes the same eased steps, but subtracts from the submenu's
                    // current height instead of setting an absolute one.
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving/3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                // The buttons move up by the same nSpeed, which returns them to
                                // their closed positions when the expand, or
                                // SlideTabMenuFm_Resize, and this collapse used the same Height.
                                mnuLiveViewCtrl.Size = new Size(Width, mnuLiveViewCtrl.Size.Height - nSpeed);

                                btnUsers.Location = new Point(0, btnUsers.Location.Y - nSpeed);
                                btnReports.Location = new Point(0, btnReports.Location.Y - nSpeed);
                                btnTNA.Location = new Point(0, btnTNA.Location.Y - nSpeed);
                                btnMeal.Location = new Point(0, btnMeal.Location.Y - nSpeed);
                                btnOther.Location = new Point(0, btnOther.Location.Y - nSpeed);
                                btnAdvanced.Location = new Point(0, btnAdvanced.Location.Y - nSpeed);
                                btnSettings.Location = new Point(0, btnSettings.Location.Y - nSpeed);
                                btnHelp.Location = new Point(0, btnHelp.Location.Y - nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch
            {
            }
            // Reached after either branch, and also after any exception caught above. Clearing the
            // field is what lets the next click start or close a submenu.
            m_menuThread = null;
        }

        /// <summary>
        /// Same animation as Moving, for mnuUserCtrl under btnUsers; it shifts the seven buttons
        /// from btnReports down to btnHelp.
        /// </summary>
        private void MovingUsers()
        {
            try
            {
                int MenuHei;
                int nSpeed;
                int iMoving = 0;
                // As in Moving, the flag picks the direction. btnUsers_Click starts this method on
                // a thread; CloseMenu calls it directly.
                if (m_isMnuUserCtrlVisible)
                {
                    SafeCallMethod.SafeInvoke(this, l => { return mnuUserCtrl.Visible = true; });
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuUserCtrl.Size = new Size(Width, iMoving + nSpeed);

                                btnReports.Location = new Point(0, btnReports.Location.Y + nSpeed);
                                btnTNA.Location = new Point(0, btnTNA.Location.Y + nSpeed);
                                btnMeal.Location = new Point(0, btnMeal.Location.Y + nSpeed);
                                btnOther.Location = new Point(0, btnOther.Location.Y + nSpeed);
                                btnAdvanced.Location = new Point(0, btnAdvanced.Location.Y + nSpeed);
                                btnSettings.Location = new Point(0, btnSettings.Location.Y + nSpeed);
                                btnHelp.Location = new Point(0, btnHelp.Location.Y + nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
                else
                {
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuUserCtrl.Size = new Size(Width, mnuUserCtrl.Size.Height - nSpeed);

                                btnReports.Location = new Point(0, btnReports.Location.Y - nSpeed);
                                btnTNA.Location = new Point(0, btnTNA.Location.Y - nSpeed);
                                btnMeal.Location = new Point(0, btnMeal.Location.Y - nSpeed);
                                btnOther.Location = new Point(0, btnOther.Location.Y - nSpeed);
                                btnAdvanced.Location = new Point(0, btnAdvanced.Location.Y - nSpeed);
                                btnSettings.Location = new Point(0, btnSettings.Location.Y - nSpeed);
                                btnHelp.Location = new Point(0, btnHelp.Location.Y - nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch
            {
            }
            m_menuThread = null;
        }

        /// <summary>
        /// Same animation for mnuReportCtrl; the six buttons from btnTNA down to btnHelp move.
        /// </summary>
        private void MovingReport()
        {
            try
            {
                int MenuHei;
                int nSpeed;
                int iMoving = 0;
                if (m_isMnuReportCtrlVisible)
                {
                    SafeCallMethod.SafeInvoke(this, l => { return mnuReportCtrl.Visible = true; });
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuReportCtrl.Size = new Size(Width, iMoving + nSpeed);

                                btnTNA.Location = new Point(0, btnTNA.Location.Y + nSpeed);
                                btnMeal.Location = new Point(0, btnMeal.Location.Y + nSpeed);
                                btnOther.Location = new Point(0, btnOther.Location.Y + nSpeed);
                                btnAdvanced.Location = new Point(0, btnAdvanced.Location.Y + nSpeed);
                                btnSettings.Location = new Point(0, btnSettings.Location.Y + nSpeed);
                                btnHelp.Location = new Point(0, btnHelp.Location.Y + nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
                else
                {
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuReportCtrl.Size = new Size(Width, mnuReportCtrl.Size.Height - nSpeed);

                                btnTNA.Location = new Point(0, btnTNA.Location.Y - nSpeed);
                                btnMeal.Location = new Point(0, btnMeal.Location.Y - nSpeed);
                                btnOther.Location = new Point(0, btnOther.Location.Y - nSpeed);
                                btnAdvanced.Location = new Point(0, btnAdvanced.Location.Y - nSpeed);
                                btnSettings.Location = new Point(0, btnSettings.Location.Y - nSpeed);
                                btnHelp.Location = new Point(0, btnHelp.Location.Y - nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch
            {
            }
            m_menuThread = null;
        }

        /// <summary>
        /// Same animation for mnuOtherCtrl; only btnAdvanced, btnSettings and btnHelp are below it
        /// and move.
        /// </summary>
        private void MovingOther()
        {
            try
            {
                int MenuHei;
                int nSpeed;
                int iMoving = 0;
                if (m_isMnuOtherCtrlVisible)
                {
                    SafeCallMethod.SafeInvoke(this, l => { return mnuOtherCtrl.Visible = true; });
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuOtherCtrl.Size = new Size(Width, iMoving + nSpeed);

                                btnAdvanced.Location = new Point(0, btnAdvanced.Location.Y + nSpeed);
                                btnSettings.Location = new Point(0, btnSettings.Location.Y + nSpeed);
                                btnHelp.Location = new Point(0, btnHelp.Location.Y + nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
                else
                {
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuOtherCtrl.Size = new Size(Width, mnuOtherCtrl.Size.Height - nSpeed);

                                btnAdvanced.Location = new Point(0, btnAdvanced.Location.Y - nSpeed);
                                btnSettings.Location = new Point(0, btnSettings.Location.Y - nSpeed);
                                btnHelp.Location = new Point(0, btnHelp.Location.Y - nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch
            {
            }
            m_menuThread = null;
        }

        /// <summary>
        /// Same animation for mnuAdvancedCtrl; btnSettings and btnHelp move.
        /// </summary>
        private void MovingAdvanced()
        {
            try
            {
                int MenuHei;
                int nSpeed;
                int iMoving = 0;
                if (m_isMnuAdvancedCtrlVisible)
                {
                    SafeCallMethod.SafeInvoke(this, l => { return mnuAdvancedCtrl.Visible = true; });
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuAdvancedCtrl.Size = new Size(Width, iMoving + nSpeed);

                                btnSettings.Location = new Point(0, btnSettings.Location.Y + nSpeed);
                                btnHelp.Location = new Point(0, btnHelp.Location.Y + nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
                else
                {
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuAdvancedCtrl.Size = new Size(Width, mnuAdvancedCtrl.Size.Height - nSpeed);

                                btnSettings.Location = new Point(0, btnSettings.Location.Y - nSpeed);
                                btnHelp.Location = new Point(0, btnHelp.Location.Y - nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch
            {
            }
            m_menuThread = null;
        }

        /// <summary>
        /// Same animation for mnuConfigCtrl; only btnHelp moves.
        /// </summary>
        private void MovingConfig()
        {
            try
            {
                int MenuHei;
                int nSpeed;
                int iMoving = 0;
                if (m_isMnuConfigCtrlVisible)
                {
                    SafeCallMethod.SafeInvoke(this, l => { return mnuConfigCtrl.Visible = true; });
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuConfigCtrl.Size = new Size(Width, iMoving + nSpeed);

                                btnHelp.Location = new Point(0, btnHelp.Location.Y + nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
                else
                {
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving/3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuConfigCtrl.Size = new Size(Width, mnuConfigCtrl.Size.Height - nSpeed);

                                btnHelp.Location = new Point(0, btnHelp.Location.Y - nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch
            {
            }
            m_menuThread = null;
        }

        /// <summary>
        /// Same animation for mnuHelpCtrl. No button moves, because btnExit is placed by
        /// SlideTabMenuFm_Resize rather than shifted.
        /// </summary>
        private void MovingHelp()
        {
            try
            {
                int MenuHei;
                int nSpeed;
                int iMoving = 0;
                if (m_isMnuHelpCtrlVisible)
                {
                    SafeCallMethod.SafeInvoke(this, l => { return mnuHelpCtrl.Visible = true; });
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                mnuHelpCtrl.Size = new Size(Width, iMoving + nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
                else
                {
                    MenuHei = this.Height - 516;
                    while (iMoving < MenuHei)
                    {
                        nSpeed = (iMoving / 3);
                        if (nSpeed < 1) nSpeed = 1;
                        else if (iMoving + nSpeed > MenuHei) nSpeed = MenuHei - iMoving;
                        SafeCallMethod.SafeInvoke(this, l =>
                        {
                                // The collapse shrinks the submenu by the same eased steps;
                                // nothing else moves.
                                mnuHelpCtrl.Size = new Size(Width, mnuHelpCtrl.Size.Height - nSpeed);
                        });
                        iMoving += nSpeed;
                        System.Threading.Thread.Sleep(1);
                    }
                }
            }
            catch
            {
            }
            m_menuThread = null;
        }

        /// <summary>
        /// Collapses whichever submenu is open, checking the flags in button order and handling
        /// only the first one set. It calls the Moving method directly, so the collapse loop runs
        /// to its end on the caller's thread before CloseMenu returns, which lets a click handler
        /// test the flags and open another submenu right after. While m_menuThread is non-null
        /// nothing happens, so a submenu that is still expanding is not interrupted.
        /// </summary>
        private void CloseMenu()
        {
            if ((this.m_isMnuLiveViewCtrlVisible == true) && (m_menuThread == null))
            {
                btnLiveView.KeepPress = false;
                // The flag must be cleared before the Moving call, because Moving picks its
                // collapse branch from the flag's current value. The same order holds in every
                // branch below.
                this.m_isMnuLiveViewCtrlVisible = false;
                this.Moving();
            }
            else if ((this.m_isMnuUserCtrlVisible == true) && (m_menuThread == null))
            {
                btnUsers.KeepPress = false;
                this.m_isMnuUserCtrlVisible = false;
                this.MovingUsers();
            }
            else if ((this.m_isMnuReportCtrlVisible == true) && (m_menuThread == null))
            {
                btnReports.KeepPress = false;
                this.m_isMnuReportCtrlVisible = false;
                this.MovingReport();
            }
            else if ((this.m_isMnuOtherCtrlVisible == true) && (m_menuThread == null))
            {
                btnOther.KeepPress = false;
                this.m_isMnuOtherCtrlVisible = false;
                this.MovingOther();
            }
            else if ((this.m_isMnuAdvancedCtrlVisible == true) && (m_menuThread == null))
            {
                btnAdvanced.KeepPress = false;
                this.m_isMnuAdvancedCtrlVisible = false;
                this.MovingAdvanced();
            }
            else if ((this.m_isMnuConfigCtrlVisible == true) && (m_menuThread == null))
            {
                btnSettings.KeepPress = false;
                this.m_isMnuConfigCtrlVisible = false;
                this.MovingConfig();
            }
            else if ((this.m_isMnuHelpCtrlVisible == true) && (m_menuThread == null))
            {
                btnHelp.KeepPress = false;
                this.m_isMnuHelpCtrlVisible = false;
                this.MovingHelp();
            }
        }
        #region Menu Button Click
        #region btnHome Click
        /// <summary>
        /// Asks MainControl for the main view and then folds any open submenu; the panel itself
        /// stays shown.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Main);
            CloseMenu();
        }
        #endregion

        #region btnMainMenu Click
        /// <summary>
        /// Same as btnHome_Click, but for the SiteMap view.
        /// </summary>
        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.SiteMap);
            CloseMenu();
        }
        #endregion

        /// <summary>
        /// Row height of every button. InitializeComponent uses it for their sizes and for
        /// btnMainMenu's y. The literals in SlideTabMenuFm_Resize and the Moving methods are
        /// multiples of it (86 = 2 × 43, 516 = 12 × 43), so changing it means changing those as
        /// well.
        /// </summary>
        private const int BTN_HEIGHT = 43;

        #region btnLiveView Click
        /// <summary>
        /// Toggles the live view submenu. Clicked while the submenu is open, CloseMenu folds it.
        /// Clicked while it is closed, CloseMenu first folds any other open submenu, and then the
        /// live view submenu opens on a new thread, provided no expand is still running.
        /// </summary>
        private void btnLiveView_Click(object sender, EventArgs e)
        {
            if ((this.m_isMnuLiveViewCtrlVisible == true))
            {
                this.CloseMenu();
            }
            else
            {
                // Folds whichever other submenu is open. The test below still sees this submenu
                // closed, because CloseMenu only ever clears flags.
                this.CloseMenu();
                // If an expand thread is still running, CloseMenu did nothing, this test fails,
                // and the click has no effect.
                if ((this.m_isMnuLiveViewCtrlVisible == false) && (m_menuThread == null))
                {
                    // KeepPress and the flag are set before the thread starts. For the flag the
                    // order matters, because Moving reads it once, at its start, to choose the
                    // expand branch.
                    btnLiveView.KeepPress = true;
                    this.m_isMnuLiveViewCtrlVisible = true;
                    try
                    {
                        if (m_menuThread.IsAlive) m_menuThread.Abort();
                    }
                    catch { }
                    // The thread is stored in m_menuThread, so CloseMenu and the other toggles see
                    // an animation in progress until Moving clears the field at its end.
                    m_menuThread = new Thread(new ThreadStart(this.Moving));
                    m_menuThread.Start();
                }
            }
        }
        #endregion

        #region btnUsers Click
        /// <summary>
        /// Same toggle as btnLiveView_Click, for mnuUserCtrl driven by MovingUsers.
        /// </summary>
        private void btnUsers_Click(object sender, EventArgs e)
        {
            if ((this.m_isMnuUserCtrlVisible == true))
            {
                this.CloseMenu();
            }
            else
            {
                this.CloseMenu();
                if ((this.m_isMnuUserCtrlVisible == false) && (m_menuThread == null))
                {
                    btnUsers.KeepPress = true;
                    this.m_isMnuUserCtrlVisible = true;
                    try
                    {
                        if (m_menuThread.IsAlive) m_menuThread.Abort();
                    }
                    catch { }
                    m_menuThread = new Thread(new ThreadStart(this.MovingUsers));
                    m_menuThread.Start();
                }
            }
        }
        #endregion
        #region btnReport Click
        /// <summary>
        /// Same toggle for mnuReportCtrl driven by MovingReport.
        /// </summary>
        private void btnReports_Click(object sender, EventArgs e)
        {
            if ((this.m_isMnuReportCtrlVisible == true))
            {
                this.CloseMenu();
            }
            else
            {
                this.CloseMenu();
                if ((this.m_isMnuReportCtrlVisible == false) && (m_menuThread == null))
                {
                    btnReports.KeepPress = true;
                    this.m_isMnuReportCtrlVisible = true;
                    try
                    {
                        if (m_menuThread.IsAlive) m_menuThread.Abort();
                    }
                    catch { }
                    m_menuThread = new Thread(new ThreadStart(this.MovingReport));
                    m_menuThread.Start();
                }
            }
        }
        #endregion
        #region btnTNA Click
        /// <summary>
        /// Does nothing unless SystemConfig.bDravalixWork is set, not even collapsing an open submenu.
        /// </summary>
        private void btnTNA_Click(object sender, EventArgs e)
        {
            // The flag is read from SystemConfig at click time, so a change to it takes effect on
            // the next click without rebuilding the menu.
            if (SystemConfig.bDravalixWork == true)
            {
                MainControl.ChangeView(MainClassType.TimeAndAttendance);
                CloseMenu();
            }
        }
        #endregion
        #region btnMeal Click
        /// <summary>
        /// Does nothing unless SystemConfig.bDravalixMeal is set, not even collapsing an open submenu.
        /// </summary>
        private void btnMeal_Click(object sender, EventArgs e)
        {
            // Same check for the meal view, using bDravalixMeal.
            if (SystemConfig.bDravalixMeal == true)
            {
                MainControl.ChangeView(MainClassType.Meal);
                CloseMenu();
            }
        }
        #endregion
        #region btnOther Click
        /// <summary>
        /// Same toggle for mnuOtherCtrl driven by MovingOther.
        /// </summary>
        private void btnOther_Click(object sender, EventArgs e)
        {
            if ((this.m_isMnuOtherCtrlVisible == true))
            {
                this.CloseMenu();
            }
            else
            {
                this.CloseMenu();
                if ((this.m_isMnuOtherCtrlVisible == false) && (m_menuThread == null))
                {
                    btnOther.KeepPress = true;
                    this.m_isMnuOtherCtrlVisible = true;
                    try
                    {
                        if (m_menuThread.IsAlive) m_menuThread.Abort();
                    }
                    catch { }
                    m_menuThread = new Thread(new ThreadStart(this.MovingOther));
                    m_menuThread.Start();
                }
            }
        }
        #endregion
        #region btnAdvanced Click
        /// <summary>
        /// Same toggle for mnuAdvancedCtrl driven by MovingAdvanced.
        /// </summary>
        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            if ((this.m_isMnuAdvancedCtrlVisible == true))
            {
                this.CloseMenu();
            }
            else
            {
                this.CloseMenu();
                if ((this.m_isMnuAdvancedCtrlVisible == false) && (m_menuThread == null))
                {
                    btnAdvanced.KeepPress = true;
                    this.m_isMnuAdvancedCtrlVisible = true;
                    try
                    {
                        if (m_menuThread.IsAlive) m_menuThread.Abort();
                    }
                    catch { }
                    m_menuThread = new Thread(new ThreadStart(this.MovingAdvanced));
                    m_menuThread.Start();
                }
            }
        }
        #endregion
        #region btnSettings Click
        /// <summary>
        /// Same toggle for mnuConfigCtrl driven by MovingConfig; the button is btnSettings.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            if ((this.m_isMnuConfigCtrlVisible == true))
            {
                this.CloseMenu();
            }
            else
            {
                this.CloseMenu();
                if ((this.m_isMnuConfigCtrlVisible == false) && (m_menuThread == null))
                {
                    btnSettings.KeepPress = true;
                    this.m_isMnuConfigCtrlVisible = true;
                    try
                    {
                        if (m_menuThread.IsAlive) m_menuThread.Abort();
                    }
                    catch { }
                    m_menuThread = new Thread(new ThreadStart(this.MovingConfig));
                    m_menuThread.Start();
                }
            }
        }
        #endregion
        #region btnHelp Click
        /// <summary>
        /// Same toggle for mnuHelpCtrl driven by MovingHelp.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            if ((this.m_isMnuHelpCtrlVisible == true))
            {
                this.CloseMenu();
            }
            else
            {
                this.CloseMenu();
                if ((this.m_isMnuHelpCtrlVisible == false) && (m_menuThread == null))
                {
                    btnHelp.KeepPress = true;
                    this.m_isMnuHelpCtrlVisible = true;
                    try
                    {
                        if (m_menuThread.IsAlive) m_menuThread.Abort();
                    }
                    catch { }
                    m_menuThread = new Thread(new ThreadStart(this.MovingHelp));
                    m_menuThread.Start();
                }
            }
        }
        #endregion
        #region btnExit Click
        /// <summary>
        /// Requests only the Exit view. CloseMenu is not called, so an open submenu stays open.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            MainControl.ChangeView(MainClassType.Exit);
        }
        #endregion
        #endregion
        #region menu Submenu Click
        /// <summary>
        /// Single handler for the onSubMenuClick event of all seven submenus. text is compared with
        /// the ToString() of MultiLanUnique keys, not with MultiLanguage.GetText output, so the
        /// submenus must raise a key's string form, not its shown label. Most matches call
        /// MainControl.ChangeView with a main view type and sometimes a sub view type. Guarded
        /// matches first test a right from SystemConfig.LogonInfo; when it is missing they show a
        /// no-authorities box and return without changing the view. A text that matches no branch
        /// does nothing beyond the optional SlideHide.
        /// </summary>
        private void mnuCtrl_onSubMenuClick(string text)
        {
            // With MenuCollapsed set, the panel is hidden before the chosen item is handled,
            // including items that are then refused for lack of rights.
            if (SystemConfig.RemoteConfig.General.MenuCollapsed == true)
            {
                this.SlideHide();
            }
            // Branches are tested top to bottom and the first match wins, so a key should be
            // tested only once in this chain.
            if (text == (MultiLanUnique.TDC_MANAGEMENT_MONITOR).ToString())
            {
                MainControl.ChangeView(MainClassType.Monitor);
            }
            else if (text == (MultiLanUnique.TDC_MANAGEMENT_LOCATION).ToString())
            {
                MainControl.ChangeView(MainClassType.Location);
            }
            else if (text == (MultiLanUnique.UID_MENU_LIVE_VIEW1).ToString())
            {
                // The live view layouts differ only in the SubClassType passed with
                // MainClassType.LIVEVIEW.
                MainControl.ChangeView(MainClassType.LIVEVIEW, SubClassType.LIVEVIEW_VERTICAL1);
            }
            else if (text == (MultiLanUnique.UID_MENU_LIVE_VIEW4).ToString())
            {
                MainControl.ChangeView(MainClassType.LIVEVIEW, SubClassType.LIVEVIEW_4);
            }
            else if (text == (MultiLanUnique.UID_MENU_LIVE_VIEW16).ToString())
            {
                MainControl.ChangeView(MainClassType.LIVEVIEW, SubClassType.LIVEVIEW_16);
            }
            else if (text == (MultiLanUnique.UID_MENU_LIVE_VIEW9X).ToString())
            {
                MainControl.ChangeView(MainClassType.LIVEVIEW, SubClassType.LIVEVIEW_9x);
            }
            else if (text == (MultiLanUnique.UID_MENU_LIVE_VIEW10).ToString())
            {
                MainControl.ChangeView(MainClassType.LIVEVIEW, SubClassType.LIVEVIEW_10);
            }
            else if (text == (MultiLanUnique.UID_LIVE_VIEW_MEAL_STATE).ToString())
            {
                // Guard pattern used throughout this handler: a false right shows
                // UID_NO_AUTHORITIES and returns before ChangeView. RegInfo guards the items whose
                // refusal box is titled UID_REGISTER, LogMgr the log and alarm items, and
                // TerminalMgr the terminal items.
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.MEAL_LIVE_STATE_VIEW);
            }
            else if (text == (MultiLanUnique.UID_LIVE_VIEW_WORK_STATE).ToString())
            {
                MainControl.ChangeView(MainClassType.STATE_VIEW, SubClassType.LIVE_WORK_STATE_VIEW);
            }
            else if (text == (MultiLanUnique.UID_LIVE_VIEW_DOOR_STATE).ToString())
            {
                MainControl.ChangeView(MainClassType.STATE_VIEW, SubClassType.LIVEVIEW_4);
            }
            else if (text == (MultiLanUnique.UID_MENU_PLAYBACK1).ToString())
            {
                // Playback views reuse the live view SubClassType values for their layout.
                MainControl.ChangeView(MainClassType.PLAYBACK, SubClassType.LIVEVIEW_VERTICAL1);
            }
            else if (text == (MultiLanUnique.UID_MENU_PLAYBACK4).ToString())
            {
                MainControl.ChangeView(MainClassType.PLAYBACK, SubClassType.LIVEVIEW_4);
            }
            else if (text == (MultiLanUnique.UID_VIEW_LOG).ToString())
            {
                MainControl.ChangeView(MainClassType.PLAYBACK, SubClassType.VIEW_LOG);
            }
            else if (text == (MultiLanUnique.UID_ALARM_ALARM_SEARCH_SETTING).ToString())
            {
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_ALARM_ALARM_SEARCH_SETTING));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ALARM_SEARCH_SETTING_VIEW);
            }
            else if (text == (MultiLanUnique.UID_EMP_IMPORT_LOG).ToString())
            {
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_EMP_IMPORT_LOG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.IMPORT_USER_LOG);
            }
            else if (text == (MultiLanUnique.UID_LIVE_ALARM_SEARCH_SETTING).ToString())
            {
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_EMP_IMPORT_LOG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.LIVE_ALARM_SEARCH_SETTING_VIEW);
            }
            else if (text == (MultiLanUnique.UID_POPUP_ALARM_SETTING).ToString())
            {
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_EMP_IMPORT_LOG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.POPUP_ALARM_VIEW);
            }
            else if (text == ((MultiLanUnique.TDS_OUTPUT_WORK_STATE)).ToString())
            {
                if (SystemConfig.LogonInfo.auth.Tna_outWorkState == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_WORK_STATE_RECORD));
                    return;
                }
                // Opened as a modal dialog owned by this control. ShowDialog blocks this handler
                // until the form closes, and no view change happens for this item.
                SearchWorkStateFm swsf = new SearchWorkStateFm();
                swsf.ShowDialog(this);
            }
            else if (text == ((MultiLanUnique.TDS_OUTPUT_MEAL_HISTORY)).ToString())
            {
                if (SystemConfig.LogonInfo.auth.Meal_outRecord == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_OTHER_ORG_MEAL_RECORD));
                    return;
                }
                // Same modal pattern for the meal record search, guarded by Meal_outRecord.
                SearchRecordFm srf = new SearchRecordFm();
                srf.ShowDialog(this);
            }
            else if (text == (MultiLanUnique.TDM_IMPORT_USER).ToString())
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ImportUser);
            }
            else if (text == (MultiLanUnique.UID_IMPORT_EMPLOYEE_LIST).ToString())
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.IMPORT_USER_SCREEN);
            }
            else if (text == (MultiLanUnique.UID_BIO_EMP_INFO_IMPORT_LOG).ToString())
            {
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_EMP_IMPORT_LOG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.BIO_INFO_IMPORT_LOG);
            }
            else if (text == (MultiLanUnique.UID_LOG_AUTO_INQUIRY_LOG).ToString())
            {
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_EMP_IMPORT_LOG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.LOG_AUTO_INQUIRY);
            }
            else if (text == (MultiLanUnique.UID_EMP_IMPORT_INQUIRY_LOG).ToString())
            {
                if (SystemConfig.LogonInfo.auth.LogMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_EMP_IMPORT_LOG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEE_INFO_IMPORT_AUTO_INQUIRY_Log_FORM);
            }
            else if (text == (MultiLanUnique.TDM_ENVIRONMENT_SETTINGS).ToString())
            {
                // With MenuCollapsed set, this is the second SlideHide for this click, so onClose
                // is raised twice.
                if (SystemConfig.RemoteConfig.General.MenuCollapsed == true)
                {
                    this.SlideHide();
                }
                // The SetMgr right guards the environment settings view.
                if (SystemConfig.LogonInfo.auth.SetMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_SETTING_MANAGE));
                    return;
                }
                MainControl.ChangeView(MainClassType.Envirenment);
            }
            else if (text == (MultiLanUnique.UID_CAMERA_IMPORT).ToString())
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.CAMERA_IMPORT_VIEW);
            }
            else if (text == (MultiLanUnique.UID_MENU_DVR_VIEW9).ToString())
            {
                // DVR views pass their grid layout as the SubClassType with
                // MainClassType.DVR_VIEW.
                MainControl.ChangeView(MainClassType.DVR_VIEW, SubClassType.LIVEVIEW_9);
            }
            else if (text == (MultiLanUnique.UID_MENU_DVR_VIEW8).ToString())
            {
                MainControl.ChangeView(MainClassType.DVR_VIEW, SubClassType.LIVEVIEW_8);
            }
            else if (text == (MultiLanUnique.UID_MENU_DVR_VIEW_SEQUENCE).ToString())
            {
                MainControl.ChangeView(MainClassType.DVR_VIEW, SubClassType.LIVEVIEW_SEQUENCE);
            }
            else if (text == (MultiLanUnique.UID_MENU_DVR_VIEW4).ToString())
            {
                MainControl.ChangeView(MainClassType.DVR_VIEW, SubClassType.LIVEVIEW_4);
            }
            else if (text == (MultiLanUnique.UID_MENU_DVR_VIEW1).ToString())
            {
                MainControl.ChangeView(MainClassType.DVR_VIEW, SubClassType.LIVEVIEW_VERTICAL1);
            }
            else if (text == (MultiLanUnique.UID_MENU_DVR_VIEW6).ToString())
            {
                MainControl.ChangeView(MainClassType.DVR_VIEW, SubClassType.LIVEVIEW_6);
            }
            else if (text == (MultiLanUnique.UID_IMPORT_USER_PHOTO).ToString())
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.IMPORT_USER_PHOTO);
            }
            else if (text == (MultiLanUnique.UID_MONITORING_DOOR).ToString())
            {
                // These monitor items pass a SubClassType; the TDC_MANAGEMENT_MONITOR item at the
                // top of the chain passes none.
                MainControl.ChangeView(MainClassType.Monitor, SubClassType.MONITORING_DOOR);
            }
            else if (text == (MultiLanUnique.UID_MONITORING_TERMINAL).ToString())
            {
                MainControl.ChangeView(MainClassType.Monitor, SubClassType.MONITORING_TERMINAL);
            }
            else if (text == (MultiLanUnique.UID_MONITORING_ALARM).ToString())
            {
                MainControl.ChangeView(MainClassType.Monitor, SubClassType.MONITORING_ALARM);
            }
            else if (text == (MultiLanUnique.UID_EMP_CARD_INFO).ToString())
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEES_CARD_INFO);
            }
            else if (text == (MultiLanUnique.UID_EMP_PHOTO_INFO).ToString())
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEES_PHOTO_INFO);
            }
            else if (text == (MultiLanUnique.UID_EMP_ACCESS_INFO).ToString())
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEES_ACCESS_INFO);
            }
            else if (text == (MultiLanUnique.UID_EMP_MESSAGE_INFO).ToString())
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEES_MESSAGE_INFO);
            }
            else if (text == (MultiLanUnique.UID_DVR_INFORMATION).ToString())
            {
                // The next six branches (DVR, network and DVR state information, and system
                // backup, restore and reset) carry no rights check in this handler.
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DVR_INFORMATION);
            }
            else if (text == (MultiLanUnique.UID_NET_INFORMATION).ToString())
            {
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.NET_INFORMATION);
            }
            else if (text == (MultiLanUnique.UID_DVR_STATE_INFORMATION).ToString())
            {
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DVR_STATE_INFORMATION);
            }
            else if (text == (MultiLanUnique.UID_SYSTEM_BACKUP).ToString())
            {
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_BACKUP);
            }
            else if (text == (MultiLanUnique.UID_SYSTEM_RESTORE).ToString())
            {
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_RESTORE);
            }
            else if (text == (MultiLanUnique.UID_SYSTEM_RESET).ToString())
            {
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_RESET);
            }
            else if (text == (MultiLanUnique.UID_MENU_DB_CONVERT).ToString())
            {
                // This checks the login id instead of a right: only the login whose uid is 0 may
                // open this view. Any other uid gets the no-authorities box, shown without a
                // title.
                if (SystemConfig.LogonInfo.uid != 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DB_CONVERT);
            }
            else if (text == (MultiLanUnique.UID_PERSONAL_MESSAGE).ToString())
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.PERSONAL_MESSAGE);
            }
            else if (text == (MultiLanUnique.TDM_PROGRAM_INFO).ToString())
            {
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.Info);
            }
            else if (text == (MultiLanUnique.TDM_PROGRAM_HELP).ToString())
            {
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.Help);
            }
            else if (text == (MultiLanUnique.UID_MENU_SYSTEM_INIT).ToString())
            {
                // Same uid 0 rule as for the database convert item.
                if (SystemConfig.LogonInfo.uid != 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SYSTEM_INIT);
            }
            else if (text == (MultiLanUnique.TDM_DB_BACKUP).ToString())
            {
                // The backup item does its work here instead of opening a view: it checks the
                // DataBackup right, checks the database type, calls the backup and reconnects.
                if (SystemConfig.LogonInfo.auth.DataBackup == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_DATA_BACKUP));
                    return;
                }

                // This handler runs the backup only when the UDBClient's dbType equals DB_ACCESS;
                // any other type gets the UID_MSG_CLIENT_DB_BACKUP message and returns.
                if (SocketManager.UDBClient.dbType != (int)dravalix.socket.client.UDBClient.DefDB.DB_ACCESS)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_MSG_CLIENT_DB_BACKUP), MultiLanguage.GetText(MultiLanUnique.UID_DATA_BACKUP));
                    return;
                }

                // dbBackup signals success by returning 0 in this byte; any other value is treated
                // as failure.
                byte result = SocketManager.UDBClient.dbBackup("");

                if (result == 0)
                {
                    // After a successful backup the client disconnects and connects again with the
                    // arguments given here, before the completion message. That message is fixed
                    // English text, not looked up through MultiLanguage.
                    SocketManager.UDBClient.dbDisconnect();
                    SocketManager.UDBClient.dbConnect("DRAVALIX", "<DB_USER>", "<DB_PASSWORD>");
                    MessageBoxEx.Show("Database backup is completed !!!");
                }
                else
                {
                    // A failure is logged through the log field and reported with a localized
                    // message; this path makes no reconnect.
                    log.Error("[MDB_Backup] Database backup is failed !!!");
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_MSG_CLIENT_DB_BACKUP_FAIL));
                }
            }
            else if (text == (MultiLanUnique.UID_MENU_MDB_IMPORT).ToString())
            {
                // Same uid 0 rule, here for the MDB import view.
                if (SystemConfig.LogonInfo.uid != 0)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.MDB_IMPORT);
            }
            else if (text == (MultiLanUnique.UID_POWER_USER_INFO).ToString())
            {
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.POWER_USER_INFO);
            }
            else if (text == (MultiLanUnique.UID_HOST_TERMINAL_SERVER).ToString())
            {
                // TerminalMgr guards the terminal host item and the terminal management items
                // below; the title of the refusal box differs between them.
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_HOST_TERMINAL_SERVER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TERMINAL_HOST_CONFIG);
            }
            else if (text == (MultiLanUnique.UID_TERMINAL_ENVIRONMENT_SETTING).ToString())
            {
                // Terminal environment settings need mgrScope to equal exactly 2; any other scope
                // value is refused.
                if (SystemConfig.LogonInfo.auth.mgrScope != 2)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_GROUP_MANAGE));
                    return;
                }

                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TEMINAL_ENVIRONMENT_SETTINGS);
            }
            else if (text == (MultiLanUnique.UID_TERMINAL_MANAGE).ToString())
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_TERMINAL_MNG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TERMINAL_MANAGEMENT);
            }
            else if (text == (MultiLanUnique.UID_TERMINAL_TIME_LOCATION).ToString())
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_TERMINAL_MNG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TERMINAL_TIME_LOCATION);
            }
            else if (text == (MultiLanUnique.UID_TERMINAL_BUTTON_ICON).ToString())
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_TERMINAL_MNG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TERMINAL_BUTTON_ICON);
            }
            else if (text == (MultiLanUnique.UID_TERMINAL_SCREEN_IMAGE).ToString())
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_TERMINAL_MNG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TERMINAL_SCREEN_IMAGE);
            }
            else if (text == (MultiLanUnique.UID_TERMINAL_SERVER_INFO).ToString())
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_TERMINAL_MNG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TERMINAL_SERVER_INFO);
            }
            else if (text == (MultiLanUnique.UID_TERMINAL_SERVER_BACKUP).ToString())
            {
                if (SystemConfig.LogonInfo.auth.TerminalMgr == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_TERMINAL_MNG));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.TERMINAL_SERVER_BACKUP);
            }
            else if (text == (MultiLanUnique.UID_EMP_BIO_INFO).ToString())
            {
                // Last guarded item: the branches after it route to their views without any rights
                // check in this handler.
                if (SystemConfig.LogonInfo.auth.RegInfo == false)
                {
                    MessageBoxEx.Show(MultiLanguage.GetText(MultiLanUnique.UID_NO_AUTHORITIES), MultiLanguage.GetText(MultiLanUnique.UID_REGISTER));
                    return;
                }
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.EMPLOYEES_BIO_INFO);
            }
            // The slide menus' own items, routed as the site map and the views route the same jobs.
            else if (text == (MultiLanUnique.TDS_ADD_USER).ToString())
                MainControl.ChangeView(MainClassType.Employee, SubClassType.Add);
            else if (text == (MultiLanUnique.TDS_DELETE_USER).ToString())
                MainControl.ChangeView(MainClassType.Employee, SubClassType.Delete);
            else if (text == (MultiLanUnique.TDS_TERMINAL_USER_MGR).ToString())
                MainControl.ChangeView(MainClassType.Employee, SubClassType.TerminalUserMgr);
            else if (text == (MultiLanUnique.TDM_SEND_TO_TERMINAL).ToString())
                MainControl.ChangeView(MainClassType.Employee, SubClassType.SendUserToTerminal);
            else if (text == (MultiLanUnique.TDS_MKEY_MANAGEMENT).ToString())
                MainControl.ChangeView(MainClassType.Employee, SubClassType.MobileKeyIssueManagements);
            else if (text == (MultiLanUnique.TDM_ISSUE_CARD).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.CardIssue);
            else if (text == (MultiLanUnique.TDT_BLACKLIST_DOWNLOAD).ToString())
                MainControl.ChangeView(MainClassType.Blacklist, SubClassType.BlacklistDownload);
            else if (text == (MultiLanUnique.TDT_DELETE_BLACKLIST).ToString())
                MainControl.ChangeView(MainClassType.Blacklist, SubClassType.Delete);
            else if (text == (MultiLanUnique.TDS_ADD_VISITOR).ToString())
                MainControl.ChangeView(MainClassType.Visitor, SubClassType.Add);
            else if (text == (MultiLanUnique.TDS_DELETE_VISITOR).ToString())
                MainControl.ChangeView(MainClassType.Visitor, SubClassType.Delete);
            else if (text == (MultiLanUnique.TDM_VISITOR_SEARCH).ToString())
                MainControl.ChangeView(MainClassType.Visitor, SubClassType.SearchUserAuthType);
            else if (text == (MultiLanUnique.TDM_LOG_MNG).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SearchLogData);
            else if (text == (MultiLanUnique.TDM_INOUT_BOARD).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.InOutBoard);
            else if (text == (MultiLanUnique.TDS_SEARCH_AUDITSERVER).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SearchLogData1);
            else if (text == (MultiLanUnique.TDS_SEARCH_AUDITTERMINAL).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SearchLogData2);
            else if (text == (MultiLanUnique.TDM_CHANGE_MASTERPWD).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ChangeMasterPwd);
            else if (text == (MultiLanUnique.TDM_SERVICE_MANAGER).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ServerControl);
            else if (text == (MultiLanUnique.TDM_SEARCH_TERMINAL_DATA).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SearchTerminalData);
            else if (text == (MultiLanUnique.TDM_RESET_EMGCY_STATUS).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ResetEmergency);
            else if (text == (MultiLanUnique.TDM_SET_LOCKDOWN).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SetLockdown);
            else if (text == (MultiLanUnique.TDM_RELEASE_LOCKDOWN).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ReleaseLockdown);
            else if (text == (MultiLanUnique.TDM_DOOROPEN).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DoorOpen);
            else if (text == (MultiLanUnique.TDM_DOORUNLOCK).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DoorUnlock);
            else if (text == (MultiLanUnique.TDM_DOORLOCK).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DoorLock);
            else if (text == (MultiLanUnique.TDM_SEND_NOTICE).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SendToNotice);
            else if (text == (MultiLanUnique.TDM_MNG_USERBATCH).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.UserBatch);
            else if (text == (MultiLanUnique.TDM_DATA_QEERY).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.SearchUserData);
            else if (text == (MultiLanUnique.TDM_CREATE_LOG).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ExportAthenLog);
            else if (text == (MultiLanUnique.TDM_MERGE_LOG).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ImportAthenLog);
            else if (text == (MultiLanUnique.TDM_IMPORT_LOG).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.ImportLog);
            else if (text == (MultiLanUnique.TDM_MNG_COMPANY).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.CompanyInfo);
            else if (text == (MultiLanUnique.TDS_ADD_TERMINAL).ToString())
                MainControl.ChangeView(MainClassType.Terminal, SubClassType.Add);
            else if (text == (MultiLanUnique.TDS_DELETE_TERMINAL).ToString())
                MainControl.ChangeView(MainClassType.Terminal, SubClassType.Delete);
            else if (text == (MultiLanUnique.TDS_UPGRADE_FIRMWARE).ToString())
                MainControl.ChangeView(MainClassType.Terminal, SubClassType.SendFirmware);
            else if (text == (MultiLanUnique.TDS_SETUP_ADMIN).ToString())
                MainControl.ChangeView(MainClassType.Terminal, SubClassType.TerminalAdmin);
            else if (text == (MultiLanUnique.TDT_USERFILE_DOWNLOAD).ToString())
                MainControl.ChangeView(MainClassType.Terminal, SubClassType.SendUserFile);
            else if (text == (MultiLanUnique.TDS_SETUP_TERMINAL).ToString())
                MainControl.ChangeView(MainClassType.Terminal, SubClassType.TerminalOption);
            else if (text == (MultiLanUnique.TDM_MNG_ANTIPASSBACK).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.AntiPassbackInfo);
            else if (text == (MultiLanUnique.TDS_TITLE_MAPSETDRAWING).ToString())
                MainControl.ChangeView(MainClassType.Location, SubClassType.MapLocation);
            else if (text == (MultiLanUnique.TDS_TITLE_MAPSETTERMINAL).ToString())
                MainControl.ChangeView(MainClassType.Location, SubClassType.TerminalLocation);
            else if (text == (MultiLanUnique.TDT_WIZARDMAP).ToString())
                MainControl.ChangeView(MainClassType.Location, SubClassType.WizardMap);
            else if (text == (MultiLanUnique.TDM_SET_WIEGANDIN).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.WiegandFormat);
            else if (text == (MultiLanUnique.TDM_SET_CARDLAYOUT).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.CardLayout);
            else if (text == (MultiLanUnique.TDM_SET_MOBILEKEY).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.MobileKey);
            else if (text == (MultiLanUnique.TDM_SET_DVR).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.DVRSetting);
            else if (text == (MultiLanUnique.TDM_MNG_HOLIDAY).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.HolidayInfo);
            else if (text == (MultiLanUnique.TDS_TIMEZONE).ToString())
                MainControl.ChangeView(MainClassType.Access, SubClassType.TimeZone);
            else if (text == (MultiLanUnique.TDS_ACCESSTIME).ToString())
                MainControl.ChangeView(MainClassType.Access, SubClassType.AccessTime);
            else if (text == (MultiLanUnique.TDS_ACCESSAREA).ToString())
                MainControl.ChangeView(MainClassType.Access, SubClassType.AccessArea);
            else if (text == (MultiLanUnique.TDS_ACCESSGROUP).ToString())
                MainControl.ChangeView(MainClassType.Access, SubClassType.AccessGroup);
            else if (text == (MultiLanUnique.TDT_WIZARD_ACCESS).ToString())
                MainControl.ChangeView(MainClassType.Access, SubClassType.AccessWizard);
            else if (text == (MultiLanUnique.TDS_TITLE_ACCESSINFOSEND).ToString())
                MainControl.ChangeView(MainClassType.Access, SubClassType.SendAccessToTerminal);
            else if (text == (MultiLanUnique.TDM_GROUP_SHIFT_SETTINS).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.AccessGroupSchedule);
            else if (text == (MultiLanUnique.TDM_MNG_AUTHORITY).ToString())
                MainControl.ChangeView(MainClassType.SubMenu, SubClassType.RegAuthority);
        }
        #endregion
    }
    #endregion
}
