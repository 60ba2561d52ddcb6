/*
 * A vertically scrolling, three-level slide menu whose rows are built from the items of the
 * ctmMain context menu tree. On load, one top-level button is created per item, stacked in
 * 34-pixel rows inside pnlMenuCtrl. Clicking a parent row inserts its child rows below it, and
 * background threads slide the rows beneath downward. Clicking a leaf row raises onSubMenuClick
 * with that row's untranslated item text. m_curActiveIdx, m_curSubIdx and the button arrays are
 * shared by the click handlers and the animation threads. The arrow buttons, the mouse wheel and
 * resizing move pnlMenuCtrl up or down inside the control and show or hide the arrows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using dravalix.common;
using dravalix.controls;

namespace dravalix.presentation.view
{
    public class ucSlideMenu : UserControl
    {
        /// <summary>
        /// Top-level buttons, one per ctmMain item in the same order, so a button's Index is also
        /// its item's position in ctmMain.Items.
        /// </summary>
        ucSlideSubBtn[] m_menuArr;
        /// <summary>
        /// The second-level buttons of the currently expanded item. btnSub_Click uses this array to
        /// put them back in place, and Moving2 uses it to slide them.
        /// </summary>
        ucSlideSubMenuBtn[] m_submenuArr;
        /// <summary>
        /// The same second-level buttons as m_submenuArr, kept so btn_Click can remove them from
        /// the panel on the next top-level click.
        /// </summary>
        List<ucSlideSubMenuBtn> m_subMenuList;
        List<ucSlideSub2MenuBtn> m_sub2MenuList;

        /// <summary>
        /// Index of the expanded top-level item, or -1 when none is open.
        /// </summary>
        int m_curActiveIdx = -1;

        /// <summary>
        /// Index of the expanded second-level item within the active item, or -1 when none is open.
        /// </summary>
        int m_curSubIdx = -1;

        Thread m_movingThread;
        Thread m_moving2Thread;

        private IContainer components;
        private PictureBoxEx btnTop;
        private PictureBoxEx btnDown;
        private Panel pnlMenuCtrl;
        private ContextMenuStrip ctmMain;
        private ToolStripMenuItem mnuStart;
        private ToolStripMenuItem mnuMainMenu;

        public ucSlideMenu()
        {
            InitializeComponent();

            m_subMenuList = new List<ucSlideSubMenuBtn>();
            m_sub2MenuList = new List<ucSlideSub2MenuBtn>();

            // Overrides the designer's panel placement at (3, 21) so that the panel starts flush
            // with the control's top-left corner at the control's own size.
            this.pnlMenuCtrl.Size = Size;
            pnlMenuCtrl.Location = new Point(0, 0);

            pnlMenuCtrl.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
        }

        /// <summary>
        /// Re-reads each top-level caption from MultiLanguage, keyed by the button's Name, which
        /// holds the item's untranslated text. Before Load, m_menuArr is null and nothing happens.
        /// Sub-level captions are not refreshed here.
        /// </summary>
        public void InitControlText()
        {
            if (m_menuArr == null)
                return;

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].ButtonText = MultiLanguage.GetText(m_menuArr[i].Name);
            }
        }

        /// <summary>
        /// Stores the font even when no buttons exist yet. Load and the sub-button creation read
        /// Font later, so a font set before Load still reaches every button.
        /// </summary>
        public void InitFont(Font font)
        {
            Font = font;

            if (m_menuArr == null)
                return;

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].ButtonTextFont = font;
            }
        }



        /// <summary>
        /// Grows the panel to exactly one 34-pixel row per item; for example, the two designer
        /// items give a height of 68. Each button sits at y = i * 34 and is indented 10 pixels.
        /// </summary>
        private void ucSlideMenu_Load(object sender, EventArgs e)
        {
            this.pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, ctmMain.Items.Count * 34);


            m_menuArr = new ucSlideSubBtn[ctmMain.Items.Count];
            for (int i = 0; i < ctmMain.Items.Count; i++)
            {
                ToolStripItem item = ctmMain.Items[i];

                ucSlideSubBtn btn = new ucSlideSubBtn();
                btn.Name = item.Text;
                btn.ButtonTextAlign = ContentAlignment.MiddleLeft;
                btn.ButtonTextSize = 11f;
                btn.ButtonTextColor = Color.White;
                btn.ButtonTextDownColor = Color.FromArgb(0xA3, 0xE8, 0x11);
                btn.ButtonText = MultiLanguage.GetText(item.Text);
                btn.ButtonTextFont = Font;
                btn.BackColor = Color.FromArgb(33, 33, 33);
                btn.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
                btn.Index = i;
                btn.Size = new Size(Width-10, 34);
                btn.Location = new Point(10, i * 34);
                btn.Click += new EventHandler(btn_Click);
                btn.MouseEnter += new EventHandler(btn_MouseEnter);
                btn.MouseLeave += new EventHandler(btn_MouseLeave);
                pnlMenuCtrl.Controls.Add(btn);

                m_menuArr[i] = btn;
            }
        }

        #region 컨트롤 큭클시 이벤트 처리
        /// <summary>
        /// Collapses everything first: it clears the pressed state, removes the sub and sub2
        /// buttons and puts the top rows back at i * 34. After that, a leaf raises the event, the
        /// already open item stays collapsed, and any other item expands. Example: 3 items,
        /// clicking index 0 with 2 children sets the panel to (3 + 2) * 34 = 170. Rows 1 and 2
        /// slide 68 pixels from y 34 and 68 to 102 and 136. The children take rows 1 and 2.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            ucSlideSubBtn b = sender as ucSlideSubBtn;
            if (b == null)
                return;

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].KeepPress = false;
            }

            foreach (ucSlideSubMenuBtn subbtn in m_subMenuList)
            {
                pnlMenuCtrl.Controls.Remove(subbtn);
            }

            foreach (ucSlideSub2MenuBtn sub2btn in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(sub2btn);
            }

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].Location = new Point(10, i * 34);
            }


            ToolStripMenuItem mitem = null;
            mitem = (ToolStripMenuItem)ctmMain.Items[b.Index];

            if (mitem.DropDownItems.Count == 0)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                if (onSubMenuClick != null)
                    onSubMenuClick(b.Name);
                return;
            }

            // The rows were already removed above, so returning here leaves a second click on the
            // open item as a collapse.
            if (m_curActiveIdx == b.Index)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                return;
            }

            b.KeepPress = true;
            m_curActiveIdx = b.Index;
            m_curSubIdx = -1;

            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + mitem.DropDownItems.Count) * 34);
            MovingCtrl(b.Index + 1, mitem.DropDownItems.Count * 34);

            m_subMenuList.Clear();

            m_submenuArr = new ucSlideSubMenuBtn[mitem.DropDownItems.Count];
            for (int i = 0; i < mitem.DropDownItems.Count; i++)
            {
                string strName = mitem.DropDownItems[i].Text;

                ucSlideSubMenuBtn s = CreateSubMenuButton(b.Index + 1, i, strName);
                s.ButtonTextFont = Font;

                pnlMenuCtrl.Controls.Add(s);
                m_subMenuList.Add(s);

                m_submenuArr[i] = s;
            }

        }

        /// <summary>
        /// Handles a second-level click. It first undoes any open third level: the sub rows go back
        /// to rows active + 1 + i, and the following top rows go to (submenu count + i) * 34. With
        /// active 0 and 2 subs, top row 1 returns to 102.
        /// </summary>
        private void btnSub_Click(object sender, EventArgs e)
        {
            ucSlideSubMenuBtn subbtn = sender as ucSlideSubMenuBtn;

            if (subbtn == null)
                return;

            foreach (ucSlideSub2MenuBtn subbtn2 in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(subbtn2);
            }

            if (m_curSubIdx > -1)
            {
                int ctlIdx = m_curActiveIdx + 1;
                for (int i = 0; i < m_submenuArr.Length; i++)
                {
                    m_submenuArr[i].Location = new Point(10, (ctlIdx + i) * 34);
                }

                for (int i = ctlIdx; i < m_menuArr.Length; i++)
                {
                    m_menuArr[i].Location = new Point(10, (m_submenuArr.Length + i) * 34);
                }
            }


            ToolStripMenuItem mitem = null;
            mitem = (ToolStripMenuItem) ctmMain.Items[m_curActiveIdx];

            ToolStripMenuItem mitemsub = null;
            mitemsub = (ToolStripMenuItem) mitem.DropDownItems[subbtn.Index];

            // A leaf at this level reports its own name and leaves the top-level expansion open.
            if (mitemsub.DropDownItems.Count == 0)
            {
                m_curSubIdx = -1;
                if (onSubMenuClick != null)
                    onSubMenuClick(subbtn.Name);
                return;
            }

            if (m_curSubIdx == subbtn.Index)
            {
                m_curSubIdx = -1;
                return;
            }

            subbtn.KeepPress = true;
            m_curSubIdx = subbtn.Index;

            // Both the top rows after the active item and the sub rows after the clicked one slide
            // down by the third-level height. The new rows then fill the gap. Example: active 0,
            // sub 1 with 3 children gives rows 0 + 1 + 2 + i = 3, 4, 5, that is y = 102, 136, 170.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + mitem.DropDownItems.Count + mitemsub.DropDownItems.Count) * 34);
            MovingCtrl(m_curActiveIdx + 1, mitemsub.DropDownItems.Count * 34);
            Moving2Ctrl(m_curSubIdx + 1, mitemsub.DropDownItems.Count * 34);

            m_sub2MenuList.Clear();

            for (int i = 0; i < mitemsub.DropDownItems.Count; i++)
            {
                string strName = mitemsub.DropDownItems[i].Text;

                ucSlideSub2MenuBtn s = CreateSub2MenuButton(m_curActiveIdx + m_curSubIdx + 2, i, strName);
                s.ButtonTextFont = Font;

                pnlMenuCtrl.Controls.Add(s);
                m_sub2MenuList.Add(s);
            }
        }

        /// <summary>
        /// Third-level rows are always leaves, so a click only forwards the row's untranslated
        /// text.
        /// </summary>
        private void btnSub2_Click(object sender, EventArgs e)
        {
            ucSlideSub2MenuBtn subbtn2 = sender as ucSlideSub2MenuBtn;

            if (onSubMenuClick != null)
                onSubMenuClick(subbtn2.Name);
        }

        #endregion


        #region 스크롤바 처리
        /// <summary>
        /// Moves the panel down by 20 pixels, stopping at y = 0, where the up arrow is hidden. The
        /// down arrow returns whenever the panel is taller than the control.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            Point p = pnlMenuCtrl.Location;

            if (p.Y + 20 > 0)
            {
                pnlMenuCtrl.Location = new Point(0, 0);
            }
            else
            {
                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 20);
            }

            if (pnlMenuCtrl.Location.Y == 0)
            {
                btnTop.Visible = false;
            }

            if (this.Size.Height < pnlMenuCtrl.Size.Height)
            {
                btnDown.Visible = true;
            }
        }

        /// <summary>
        /// Hides the down arrow once the panel's bottom edge is inside the control, without moving.
        /// Example: control 101 high, panel 170, y = -60: 170 - 60 = 110 is not less than 101, so
        /// the panel goes to -80. On the next click 90 &lt; 101, so the arrow hides.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            btnTop.Visible = true;
            if (Size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
            {
                btnDown.Visible = false;
                return;
            }

            pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 20);
        }
        #endregion

        #region 생성
        /// <summary>
        /// idx is the row where the block of children starts and subIdx the child's position in it,
        /// so y = (idx + subIdx) * 34. Unlike top-level buttons, these get no MouseWheel handler.
        /// </summary>
        private ucSlideSubMenuBtn CreateSubMenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSubMenuBtn btn = new ucSlideSubMenuBtn();
            btn.Name = strMenuText;
            btn.ButtonTextAlign = ContentAlignment.MiddleLeft;
            btn.ButtonTextSize = 9f;
            btn.ButtonTextColor = Color.White;
            btn.ButtonText = MultiLanguage.GetText(strMenuText);
            btn.Size = new Size(Width-10, 34);
            btn.Location = new Point(10, subIdx * 34  + 34 * idx);
            btn.Click += new EventHandler(btnSub_Click);
            btn.MouseEnter += new EventHandler(btn_MouseEnter);
            btn.MouseLeave += new EventHandler(btn_MouseLeave);
            btn.Index = subIdx;

            return btn;
        }

        /// <summary>
        /// Same layout rule as CreateSubMenuButton, but these buttons have no Index set and their
        /// click handler only forwards the name.
        /// </summary>
        private ucSlideSub2MenuBtn CreateSub2MenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSub2MenuBtn btn = new ucSlideSub2MenuBtn();
            btn.Name = strMenuText;
            btn.ButtonTextAlign = ContentAlignment.MiddleLeft;
            btn.ButtonTextSize = 9f;
            btn.ButtonTextColor = Color.Blue;
            btn.ButtonText = MultiLanguage.GetText(strMenuText);
            btn.Size = new Size(Width-10, 34);
            btn.Location = new Point(10, subIdx * 34 + 34 * idx);
            btn.Click += new EventHandler(btnSub2_Click);
            btn.MouseEnter += new EventHandler(btn_MouseEnter);
            btn.MouseLeave += new EventHandler(btn_MouseLeave);

            return btn;
        }
        #endregion


        /// <summary>
        /// Carries one slide request to an animation thread: the first array index to move and the
        /// total distance in pixels.
        /// </summary>
        class MovingInfo
        {
            public int Index { get; set; }
            public int Height { get; set; }
            public MovingInfo()
            {
            }
        }

        #region 이동 처리
        /// <summary>
        /// Aborts a still-running slide before starting the new one. On the first call
        /// m_movingThread is null, so IsAlive throws and the empty catch absorbs it.
        /// </summary>
        private void MovingCtrl(int index, int height)
        {
            MovingInfo info = new MovingInfo();
            info.Index = index;
            info.Height = height;

            try
            {
                if (m_movingThread.IsAlive)
                    m_movingThread.Abort();
            }
            catch
            { }

            m_movingThread = new Thread(new ParameterizedThreadStart(Moving));
            m_movingThread.Start(info);
        }

        /// <summary>
        /// The step size is a third of the distance already covered, at least 1, and the last step
        /// is trimmed so the total equals info.Height exactly. For 68 pixels the steps are 1 ×6, 2,
        /// 2, 3, 4, 5, 7, 9, 12, 16, then 2. Each step adds to the rows' current y, not to a fixed
        /// target.
        /// </summary>
        private void Moving(object obj)
        {
            MovingInfo info = obj as MovingInfo;
            int height = 0;

            while (height < info.Height)
            {
                int Speed = height / 3;

                if (Speed < 1)
                    Speed = 1;
                else if (height + Speed > info.Height)
                    Speed = info.Height - height;

                for (int i = info.Index; i < m_menuArr.Length; i++)
                    SafeCallMethod.SafeInvoke(this, l => m_menuArr[i].Location = new Point(10, m_menuArr[i].Location.Y + Speed));

                height = height + Speed;
                Thread.Sleep(1);
            }
        }



        /// <summary>
        /// Same restart rule as MovingCtrl, applied to the separate thread that slides second-level
        /// rows.
        /// </summary>
        private void Moving2Ctrl(int index, int height)
        {
            MovingInfo info = new MovingInfo();
            info.Index = index;
            info.Height = height;

            try
            {
                if (m_moving2Thread.IsAlive)
                    m_moving2Thread.Abort();
            }
            catch
            { }

            m_moving2Thread = new Thread(new ParameterizedThreadStart(Moving2));
            m_moving2Thread.Start(info);
        }

        /// <summary>
        /// Same step schedule as Moving, applied to the second-level rows from info.Index onward.
        /// </summary>
        private void Moving2(object obj)
        {
            MovingInfo info = obj as MovingInfo;
            // Snapshot of the array at start. The loop condition stops moving rows as soon as
            // btn_Click has built a new submenu array for another item.
            ucSlideSubMenuBtn[] arr = m_submenuArr;
            int height = 0;

            while (height < info.Height)
            {
                int Speed = height / 3;

                if (Speed < 1)
                    Speed = 1;
                else if (height + Speed > info.Height)
                    Speed = info.Height - height;


                for (int i = info.Index; i < arr.Length && arr == m_submenuArr; i++)
                {
                    // A fresh local per iteration gives each lambda its own button rather than a
                    // shared loop variable.
                    ucSlideSubMenuBtn b = arr[i];
                    SafeCallMethod.SafeInvoke(this, l => b.Location = new Point(10, b.Location.Y + Speed));
                }

                height = height + Speed;
                Thread.Sleep(1);
            }
        }

        #endregion

        #region 마우스 휠이벤트 처리
        /// <summary>
        /// A positive delta scrolls the panel down by 10 toward y = 0; any other delta scrolls up
        /// by 10 unless the bottom is already visible. It works like the arrow buttons with half
        /// their step.
        /// </summary>
        private void MenuCtrl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                Point p = pnlMenuCtrl.Location;

                if (p.Y + 10 > 0)
                {
                    btnTop.Visible = false;
                    pnlMenuCtrl.Location = new Point(0, 0);
                }
                else
                {
                    pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 10);
                }

                if (this.Size.Height < pnlMenuCtrl.Size.Height)
                {
                    btnDown.Visible = true;
                }
            }
            else
            {
                if (Size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
                {
                    btnDown.Visible = false;
                    return;
                }

                btnTop.Visible = true;
                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 10);
            }
        }
        #endregion

        #region 버튼에 이벤트처리로 페이드 작용하는것 수정

        /// <summary>
        /// Forwards the pointer entering or leaving a row as this control's own
        /// MouseEnter/MouseLeave. Subscribers of the menu then see the pointer over any part of it,
        /// not only its bare background.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

        private void btnTop_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        private void btnTop_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

        private void btnDown_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        private void btnDown_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }
        #endregion

        /// <summary>
        /// Wired to both this control's and the panel's Resize, so growing the panel on expansion
        /// re-checks whether the down arrow is needed. When everything fits, the panel snaps back
        /// to the top.
        /// </summary>
        private void ucSlideMenu_Resize(object sender, EventArgs e)
        {
            if (Size.Height < pnlMenuCtrl.Size.Height)
            {
                btnDown.Visible = true;
                btnDown.BringToFront();
            }
            else
            {
                btnDown.Visible = false;
                pnlMenuCtrl.Location = new Point(0, 0);
            }
        }

        private void pnlMenuCtrl_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        private void pnlMenuCtrl_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

        /// <summary>
        /// ctmMain was created with the components container, so disposing the container also
        /// disposes the menu tree.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ctmMain holds the menu tree that Load and the click handlers read. Each item's Text is
        /// both a MultiLanguage key and the name reported through onSubMenuClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlMenuCtrl = new Panel();
            this.ctmMain = new ContextMenuStrip(this.components);
            this.mnuStart = new ToolStripMenuItem();
            this.mnuMainMenu = new ToolStripMenuItem();
            this.btnTop = new PictureBoxEx();
            this.btnDown = new PictureBoxEx();
            this.ctmMain.SuspendLayout();
            ((ISupportInitialize)this.btnTop).BeginInit();
            ((ISupportInitialize)this.btnDown).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMenuCtrl
            // 
            this.pnlMenuCtrl.Location = new Point(3, 21);
            this.pnlMenuCtrl.Name = "pnlMenuCtrl";
            this.pnlMenuCtrl.Size = new Size(211, 61);
            this.pnlMenuCtrl.TabIndex = 2;
            this.pnlMenuCtrl.MouseEnter += new EventHandler(this.pnlMenuCtrl_MouseEnter);
            this.pnlMenuCtrl.MouseLeave += new EventHandler(this.pnlMenuCtrl_MouseLeave);
            this.pnlMenuCtrl.Resize += new EventHandler(this.ucSlideMenu_Resize);
            // 
            // ctmMain
            // 
            this.ctmMain.Items.AddRange(new ToolStripItem[] {
            this.mnuStart,
            this.mnuMainMenu});
            this.ctmMain.Name = "contextMenuStrip1";
            this.ctmMain.Size = new Size(248, 70);
            // 
            // mnuStart
            // 
            this.mnuStart.Name = "mnuStart";
            this.mnuStart.Size = new Size(247, 22);
            this.mnuStart.Text = "TDC_MANAGEMENT_LOCATION";
            // 
            // mnuMainMenu
            // 
            this.mnuMainMenu.Name = "mnuMainMenu";
            this.mnuMainMenu.Size = new Size(247, 22);
            this.mnuMainMenu.Text = "TDC_MANAGEMENT_MONITOR";
            // 
            // btnTop
            // 
            this.btnTop.BackColor = Color.Transparent;
            this.btnTop.BackgroundImage = Properties.Resources.bt_menu_up;
            this.btnTop.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnTop.ButtonDown = Properties.Resources.bt_menu_up_click;
            this.btnTop.ButtonEnter = null;
            this.btnTop.ButtonLeave = null;
            this.btnTop.ButtonText = "";
            this.btnTop.ButtonTextAlign = ContentAlignment.MiddleCenter;
            this.btnTop.ButtonTextColor = Color.Empty;
            this.btnTop.ButtonTextSize = 1;
            this.btnTop.ButtonUp = Properties.Resources.bt_menu_up;
            this.btnTop.Dock = DockStyle.Top;
            this.btnTop.Location = new Point(0, 0);
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new Size(217, 15);
            this.btnTop.TabIndex = 1;
            this.btnTop.TabStop = false;
            this.btnTop.Visible = false;
            this.btnTop.Click += new EventHandler(this.btnTop_Click);
            this.btnTop.MouseEnter += new EventHandler(this.btnTop_MouseEnter);
            this.btnTop.MouseLeave += new EventHandler(this.btnTop_MouseLeave);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = Color.Transparent;
            this.btnDown.BackgroundImage = Properties.Resources.bt_menu_down;
            this.btnDown.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDown.ButtonDown = Properties.Resources.bt_menu_down_click;
            this.btnDown.ButtonEnter = null;
            this.btnDown.ButtonLeave = null;
            this.btnDown.ButtonText = "";
            this.btnDown.ButtonTextAlign = ContentAlignment.MiddleCenter;
            this.btnDown.ButtonTextColor = Color.Empty;
            this.btnDown.ButtonTextSize = 1;
            this.btnDown.ButtonUp = Properties.Resources.bt_menu_down;
            this.btnDown.Dock = DockStyle.Bottom;
            this.btnDown.Location = new Point(0, 86);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(217, 15);
            this.btnDown.TabIndex = 1;
            this.btnDown.TabStop = false;
            this.btnDown.Visible = false;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            this.btnDown.MouseEnter += new EventHandler(this.btnDown_MouseEnter);
            this.btnDown.MouseLeave += new EventHandler(this.btnDown_MouseLeave);
            // 
            // ucSlideMenu
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(20, 20, 20);
            this.Controls.Add(this.btnTop);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.pnlMenuCtrl);
            this.DoubleBuffered = true;
            this.Name = "ucSlideMenu";
            this.Size = new Size(217, 101);
            this.Load += new EventHandler(this.ucSlideMenu_Load);
            this.Resize += new EventHandler(this.ucSlideMenu_Resize);
            this.ctmMain.ResumeLayout(false);
            ((ISupportInitialize)this.btnTop).EndInit();
            ((ISupportInitialize)this.btnDown).EndInit();
            this.ResumeLayout(false);
        }

        public delegate void onSubMenuClickDelegate(string text);
        /// <summary>
        /// Raised with the untranslated text of the clicked leaf row at any of the three levels.
        /// </summary>
        public event onSubMenuClickDelegate onSubMenuClick;
    }
}
