/*
 * Builds a scrollable accordion menu out of the items of the designer's context menu strip. On
 * load, each top-level item becomes a 34-pixel button stacked inside an inner panel. Clicking an
 * item that has drop-down items expands its children below it, and clicking one of those expands a
 * third level, while worker threads slide the following buttons down. A click on an item with no
 * children raises onSubMenuClick. The inner panel can grow taller than the control, so the mouse
 * wheel and the two arrow buttons move it up and down. The click handlers share the expansion
 * state in m_curActiveIdx and m_curSubIdx, and the second-level handler depends on btn_Click
 * having set m_curActiveIdx.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using dravalix.common;

namespace dravalix.presentation.view
{
    public partial class ucSlideMenuAdvanced : UserControl
    {
        #region Event Definitions
        /// <summary>
        /// 当子菜单点击事件的委托
        /// </summary>
        /// <param name="text">菜单名称</param>
        public delegate void onSubMenuClickDelegate(string text);
        /// <summary>
        /// Raised with the clicked button's Name, which holds the menu item's untranslated Text
        /// rather than the displayed caption. It fires for childless top-level and second-level
        /// items and for every third-level item.
        /// </summary>
        public event onSubMenuClickDelegate onSubMenuClick;
        #endregion

        #region Member Variables
        /// <summary>
        /// One button per top-level ctmMain item, in the same order as ctmMain.Items; it stays null
        /// until Load runs.
        /// </summary>
        ucSlideSubBtn[] m_menuArr;
        /// <summary>
        /// The second-level buttons of the currently expanded top-level item; each expansion
        /// creates a new array.
        /// </summary>
        ucSlideSubMenuBtn[] m_submenuArr;
        /// <summary>
        /// The same second-level buttons, kept so the next top-level click can remove them from the
        /// panel.
        /// </summary>
        List<ucSlideSubMenuBtn> m_subMenuList;
        /// <summary>
        /// The third-level buttons currently added to the panel.
        /// </summary>
        List<ucSlideSub2MenuBtn> m_sub2MenuList;
        /// <summary>
        /// Index of the expanded top-level item, or -1 when nothing is expanded.
        /// </summary>
        int m_curActiveIdx = -1;
        /// <summary>
        /// Index of the expanded second-level item within the active item, or -1 when none is
        /// expanded.
        /// </summary>
        int m_curSubIdx = -1;

        /// <summary>
        /// Thread that animates the top-level buttons; it is null until the first expansion, which
        /// is why the IsAlive check sits inside a try.
        /// </summary>
        Thread m_movingThread;
        Thread m_moving2Thread;
        #endregion

        #region Constructors
        public ucSlideMenuAdvanced()
        {
            InitializeComponent();

            m_subMenuList = new List<ucSlideSubMenuBtn>();
            m_sub2MenuList = new List<ucSlideSub2MenuBtn>();

            // The panel starts at the control's origin; Load then sets its height from the item
            // count.
            pnlMenuCtrl.Size = this.Size;
            pnlMenuCtrl.Location = new Point(0, 0);

            // The wheel is also hooked on every top-level button in Load, so scrolling works while
            // the pointer is over a button.
            pnlMenuCtrl.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
        }
        #endregion

        #region Private Methods
        private void ucSlideMenu_Load(object sender, EventArgs e)
        {
            // The panel height is the item count times 34; the five designer items give 170.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, ctmMain.Items.Count * 34);

            m_menuArr = new ucSlideSubBtn[ctmMain.Items.Count];
            for (int i = 0; i < ctmMain.Items.Count; i++)
            {
                ToolStripItem item = ctmMain.Items[i];

                ucSlideSubBtn btn = new ucSlideSubBtn();
                // Name keeps the raw item text so that InitControlText and onSubMenuClick can use
                // it as the translation key.
                btn.Name = item.Text;
                btn.ButtonTextAlign = ContentAlignment.MiddleLeft;
                btn.ButtonTextSize = 11;
                btn.ButtonTextColor = Color.White;
                btn.ButtonTextDownColor = Color.FromArgb(163, 232, 17);
                btn.ButtonText = MultiLanguage.GetText(item.Text);
                btn.ButtonTextFont = this.Font;
                btn.BackColor = Color.FromArgb(33, 33, 33);
                btn.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);

                btn.Index = i;
                // Buttons are indented 10 pixels and sit at Y = i * 34, so the third item is at
                // 68.
                btn.Size = new Size(this.Width - 10, 34);
                btn.Location = new Point(10, i * 34);
                btn.Click += new EventHandler(btn_Click);
                btn.MouseEnter += new EventHandler(btn_MouseEnter);
                btn.MouseLeave += new EventHandler(btn_MouseLeave);

                pnlMenuCtrl.Controls.Add(btn);
                m_menuArr[i] = btn;
            }
        }

        /// <summary>
        /// Collapses everything first: it clears the pressed state, removes the second- and
        /// third-level buttons, and puts the top-level buttons back in their unexpanded rows. It
        /// then either reports a leaf or expands the clicked item.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            ucSlideSubBtn btn = sender as ucSlideSubBtn;
            if (btn == null)
                return;

            for (int i = 0; i < m_menuArr.Length; i++)
                m_menuArr[i].KeepPress = false;

            foreach (ucSlideSubMenuBtn subBtn in m_subMenuList)
            {
                pnlMenuCtrl.Controls.Remove(subBtn);
            }

            foreach (ucSlideSub2MenuBtn subBtn in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(subBtn);
            }

            // Moving shifted the buttons below an expanded item downward, so their rows must be
            // restored before a new layout is built.
            for (int i = 0; i < m_menuArr.Length; i++)
                m_menuArr[i].Location = new Point(10, i * 34);

            ToolStripMenuItem item = null;
            item = (ToolStripMenuItem)ctmMain.Items[btn.Index];
            if (item.DropDownItems.Count == 0)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                if (onSubMenuClick != null)
                    onSubMenuClick(btn.Name);
                return;
            }

            // A second click on the already expanded item acts as a toggle: the collapse above has
            // already run, so only the state is cleared.
            if (m_curActiveIdx == btn.Index)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                return;
            }
            btn.KeepPress = true;
            m_curActiveIdx = btn.Index;
            m_curSubIdx = -1;

            // Five items plus three children give (5 + 3) * 34 = 272 pixels.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + item.DropDownItems.Count) * 34);
            // Slides the buttons after the clicked one down by the children's height; for index 1
            // with three children, buttons 2 to 4 move 102 pixels while the children appear at
            // once in their final rows.
            MovingCtrl(btn.Index + 1, item.DropDownItems.Count * 34);

            m_subMenuList.Clear();

            m_submenuArr = new ucSlideSubMenuBtn[item.DropDownItems.Count];
            for (int i = 0; i < item.DropDownItems.Count; i++)
            {
                string name = item.DropDownItems[i].Text;
                ucSlideSubMenuBtn subBtn = CreateSubMenuButton(btn.Index + 1, i, name);
                subBtn.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(subBtn);
                m_subMenuList.Add(subBtn);
                m_submenuArr[i] = subBtn;
            }
        }

        /// <summary>
        /// Second-level buttons only exist after btn_Click has expanded an item, so m_curActiveIdx
        /// is valid here.
        /// </summary>
        private void btnSub_Click(object sender, EventArgs e)
        {
            ucSlideSubMenuBtn btn = sender as ucSlideSubMenuBtn;
            if (btn == null)
                return;

            foreach (ucSlideSub2MenuBtn subBtn in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(subBtn);
            }

            // Undoes an earlier second-level expansion. With active item 1 and three sub buttons,
            // the subs go back to rows 2 to 4 (Y 68, 102, 136) and top-level buttons 2 to 4 go to
            // rows 5 to 7.
            if (m_curSubIdx > -1)
            {
                int nIdx = m_curActiveIdx + 1;
                for (int i = 0; i < m_submenuArr.Length; i++)
                    m_submenuArr[i].Location = new Point(10, (nIdx + i) * 34);

                for (int i = nIdx; i < m_menuArr.Length; i++)
                    m_menuArr[i].Location = new Point(10, (m_submenuArr.Length + i) * 34);
            }

            ToolStripMenuItem firstItem = null;
            ToolStripMenuItem secondItem = null;
            firstItem = (ToolStripMenuItem)ctmMain.Items[m_curActiveIdx];
            secondItem = (ToolStripMenuItem)firstItem.DropDownItems[btn.Index];

            // A childless second-level item is reported while its top-level item stays expanded.
            if (secondItem.DropDownItems.Count == 0)
            {
                m_curSubIdx = -1;
                if (onSubMenuClick != null)
                    onSubMenuClick(btn.Name);
                return;
            }

            // Clicking the expanded second-level item again collapses it.
            if (m_curSubIdx == btn.Index)
            {
                m_curSubIdx = -1;
                return;
            }
            btn.KeepPress = true;
            m_curSubIdx = btn.Index;

            // The panel height now covers all three levels.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + firstItem.DropDownItems.Count + secondItem.DropDownItems.Count) * 34);
            // Both animations move by the third-level height and run concurrently: one moves the
            // top-level buttons after the active item, and the next call moves the second-level
            // buttons after the clicked one.
            MovingCtrl(m_curActiveIdx + 1, secondItem.DropDownItems.Count * 34);
            Moving2Ctrl(m_curSubIdx + 1, secondItem.DropDownItems.Count * 34);

            m_sub2MenuList.Clear();

            for (int i = 0; i < secondItem.DropDownItems.Count; i++)
            {
                string name = secondItem.DropDownItems[i].Text;
                // The first third-level row is one past the active item plus the second-level rows
                // up to the clicked one; active 1 and sub 0 give row 3, which is Y 102.
                ucSlideSub2MenuBtn subBtn = CreateSub2MenuButton(m_curActiveIdx + m_curSubIdx + 2, i, name);
                subBtn.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(subBtn);
                m_sub2MenuList.Add(subBtn);
            }
        }

        /// <summary>
        /// A third-level click only reports the name; the expansion state is left unchanged.
        /// </summary>
        private void btnSub2_Click(object sender, EventArgs e)
        {
            ucSlideSub2MenuBtn btn = sender as ucSlideSub2MenuBtn;
            if (onSubMenuClick != null)
                onSubMenuClick(btn.Name);
        }

        /// <summary>
        /// Moves the panel 20 pixels back toward Y = 0 and clamps it there; at Y = -15 the panel
        /// goes to 0, not +5.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            Point pt = pnlMenuCtrl.Location;
            if (pt.Y + 20 > 0)
            {
                pnlMenuCtrl.Location = new Point(0, 0);
            }
            else
            {
                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 20);
            }

            if (pnlMenuCtrl.Location.Y == 0)
                btnTop.Visible = false;

            // If the panel is still taller than the control, there is content below, so the down
            // arrow is shown.
            if (this.Size.Height < pnlMenuCtrl.Size.Height)
                btnDown.Visible = true;
        }

        /// <summary>
        /// Hides the down arrow once the panel's bottom is above the control's bottom; otherwise it
        /// moves the panel up 20. With the control 101 high and the panel 170 high at Y = 0, 101
        /// &gt; 170 fails, so the panel moves to Y = -20.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            btnTop.Visible = true;

            if (this.Size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
            {
                btnDown.Visible = false;
            }
            else
            {
                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 20);
            }
        }

        /// <summary>
        /// The idx argument is the row of the first child and subIdx is this child's position, so Y
        /// = (idx + subIdx) * 34. Index lets btnSub_Click find the matching drop-down item.
        /// </summary>
        private ucSlideSubMenuBtn CreateSubMenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSubMenuBtn subMenu = new ucSlideSubMenuBtn();
            subMenu.Name = strMenuText;
            subMenu.ButtonTextAlign = ContentAlignment.MiddleLeft;
            subMenu.ButtonTextSize = 9;
            subMenu.ButtonTextColor = Color.White;
            subMenu.ButtonText = MultiLanguage.GetText(strMenuText);
            subMenu.Size = new Size(this.Width - 10, 34);
            subMenu.Location = new Point(10, subIdx * 34 + 34 * idx);
            subMenu.Click += new EventHandler(btnSub_Click);
            subMenu.MouseEnter += new EventHandler(btn_MouseEnter);
            subMenu.MouseLeave += new EventHandler(btn_MouseLeave);
            subMenu.Index = subIdx;
            
            return subMenu;
        }

        /// <summary>
        /// Index is not set here because btnSub2_Click uses only Name.
        /// </summary>
        private ucSlideSub2MenuBtn CreateSub2MenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSub2MenuBtn subMenu = new ucSlideSub2MenuBtn();
            subMenu.Name = strMenuText;
            subMenu.ButtonTextAlign = ContentAlignment.MiddleLeft;
            subMenu.ButtonTextSize = 9;
            subMenu.ButtonTextColor = Color.Blue;
            subMenu.ButtonText = MultiLanguage.GetText(strMenuText);
            subMenu.Size = new Size(this.Width - 10, 34);
            subMenu.Location = new Point(10, subIdx * 34 + 34 * idx);
            subMenu.Click += new EventHandler(btnSub2_Click);
            subMenu.MouseEnter += new EventHandler(btn_MouseEnter);
            subMenu.MouseLeave += new EventHandler(btn_MouseLeave);

            return subMenu;
        }

        /// <summary>
        /// Packs the first index to move and the distance, aborts a still-running slide, and starts
        /// Moving on a new thread.
        /// </summary>
        private void MovingCtrl(int index, int height)
        {
            MovingInfo info = new MovingInfo();
            info.Index = index;
            info.Height = height;

            try
            {
                if (m_movingThread.IsAlive)
                {
                    m_movingThread.Abort();
                }
            }
            catch
            {
            }

            m_movingThread = new Thread(Moving);
            m_movingThread.Start(info);
        }

        /// <summary>
        /// Eases the slide in: each step is a third of the distance already covered, at least 1,
        /// and is clipped so that total ends exactly at Height. Totals 0 to 5 give six 1-pixel
        /// steps, and at 6 the step becomes 2. Each move is handed to SafeCallMethod.SafeInvoke
        /// with this control instead of being set directly from the worker.
        /// </summary>
        private void Moving(object obj)
        {
            MovingInfo info = obj as MovingInfo;
            int total = 0;
            while (total < info.Height)
            {
                int nSpeed = total / 3;
                if (nSpeed < 1)
                    nSpeed = 1;
                else if (total + nSpeed > info.Height)
                    nSpeed = info.Height - total;

                for (int i = info.Index; i < m_menuArr.Length; i++)
                {
                    SafeCallMethod.SafeInvoke(
                        this,
                        l =>
                        {
                            return m_menuArr[i].Location = new Point(10, m_menuArr[i].Location.Y + nSpeed);
                        });
                }

                total += nSpeed;
                Thread.Sleep(1);
            }
        }

        private void Moving2Ctrl(int index, int height)
        {
            MovingInfo info = new MovingInfo();
            info.Index = index;
            info.Height = height;

            try
            {
                if (m_moving2Thread.IsAlive)
                {
                    m_moving2Thread.Abort();
                }
            }
            catch
            {
            }

            m_moving2Thread = new Thread(Moving2);
            m_moving2Thread.Start(info);
        }

        /// <summary>
        /// Uses the same easing on the second-level buttons. It holds the array it started with and
        /// stops once a newer expansion replaces m_submenuArr, so it does not move buttons that are
        /// gone.
        /// </summary>
        private void Moving2(object obj)
        {
            MovingInfo info = obj as MovingInfo;
            ucSlideSubMenuBtn[] arr = m_submenuArr;
            int total = 0;
            while (total < info.Height)
            {
                int nSpeed = total / 3;
                if (nSpeed < 1)
                    nSpeed = 1;
                else if (total + nSpeed > info.Height)
                    nSpeed = info.Height - total;

                for (int i = info.Index; i < arr.Length && arr == m_submenuArr; i++)
                {
                    ucSlideSubMenuBtn b = arr[i];
                    SafeCallMethod.SafeInvoke(
                        this,
                        l =>
                        {
                            return b.Location = new Point(10, b.Location.Y + nSpeed);
                        });
                }

                total += nSpeed;
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// A positive delta moves the panel down 10 toward Y = 0, clamping there and hiding the top
        /// arrow; a negative delta moves it up 10 unless its bottom is already inside the control.
        /// The step is 10 whatever the size of the delta.
        /// </summary>
        private void MenuCtrl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                Point pt = pnlMenuCtrl.Location;
                if (pt.Y + 10 > 0)
                {
                    btnTop.Visible = false;
                    pnlMenuCtrl.Location = new Point(0, 0);
                }
                else
                {
                    pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 10);
                }

                if (this.Size.Height < pnlMenuCtrl.Size.Height)
                    btnDown.Visible = true;
            }
            else
            {
                if (this.Size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
                {
                    btnDown.Visible = false;
                }
                else
                {
                    btnTop.Visible = true;

                    pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 10);
                }
            }
        }

        /// <summary>
        /// Child mouse enter and leave are raised as this control's own events, so its subscribers
        /// still see the pointer while it is over a child.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        private void btnTop_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        private void btnTop_MouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        private void btnDown_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        private void btnDown_MouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(e);
        }
        #endregion

        /// <summary>
        /// Also hooked to the panel's Resize, so every expansion re-checks whether the down arrow
        /// is needed. When the panel fits, the panel resets to the top.
        /// </summary>
        private void ucSlideMenu_Resize(object sender, EventArgs e)
        {
            if (this.Size.Height < pnlMenuCtrl.Size.Height)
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
            base.OnMouseEnter(e);
        }

        private void pnlMenuCtrl_MouseLeave(object sender, EventArgs e)
        {
            base.OnMouseLeave(e);
        }

        #region Public Methods
        /// <summary>
        /// Retranslates the top-level captions from their stored keys and does nothing before Load;
        /// sub buttons are translated when they are created.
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
        /// Storing the font on the control lets sub buttons created later pick it up through
        /// this.Font.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
            if (m_menuArr == null)
                return;

            for (int i = 0; i < m_menuArr.Length; i++)
                m_menuArr[i].ButtonTextFont = font;
        }
        #endregion

        #region MovingInfo Define
        /// <summary>
        /// Thread-start argument: Index is the first array element to move, and Height is the total
        /// number of pixels to slide.
        /// </summary>
        class MovingInfo
        {
            public int Index
            {
                get;
                set;
            }

            public int Height
            {
                get;
                set;
            }
        }
        #endregion
    }
}
