/*
 * Builds a three-level accordion menu from the items of the designer's ctmMain context menu, which
 * serves here only as a tree of text keys. ucSlideMenu_Load turns each top-level item into a
 * button stacked 34 px apart inside pnlMenuCtrl. Clicking a button with children adds child
 * buttons under it and slides the buttons below down on a worker thread. Clicking a leaf raises
 * onSubMenuClick with the item's untranslated key. pnlMenuCtrl is taller than the control when
 * expanded and is scrolled by moving its Location, through btnTop/btnDown or the mouse wheel. The
 * expansion state lives in m_curActiveIdx and m_curSubIdx, which both click handlers read and
 * reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using dravalix.common;
using dravalix.controls;

namespace dravalix.presentation.view
{
    public partial class ucSlideMenuConfig : UserControl
    {
        /// <summary>
        /// Top-level buttons, one per ctmMain item and in the same order, so a button's Index is
        /// also its position in ctmMain.Items; null until Load runs.
        /// </summary>
        private ucSlideSubBtn[] m_menuArr;
        /// <summary>
        /// Second-level buttons of the currently expanded top item; replaced on each expansion,
        /// which Moving2 uses to notice that its snapshot is stale.
        /// </summary>
        private ucSlideSubMenuBtn[] m_submenuArr;
        /// <summary>
        /// Same second-level buttons as a list, kept so the next click can remove them from the
        /// panel.
        /// </summary>
        private List<ucSlideSubMenuBtn> m_subMenuList;
        private List<ucSlideSub2MenuBtn> m_sub2MenuList;


        /// <summary>
        /// Receives the button's Name, i.e. the raw ToolStripItem.Text key, not the localized
        /// ButtonText.
        /// </summary>
        public delegate void onSubMenuClickDelegate(string text);

        public event onSubMenuClickDelegate onSubMenuClick;

        /// <summary>
        /// The panel starts at the control's size at the origin; Load later resets its height to
        /// fit the buttons.
        /// </summary>
        public ucSlideMenuConfig()
        {
            InitializeComponent();
            m_subMenuList = new List<ucSlideSubMenuBtn>();
            m_sub2MenuList = new List<ucSlideSub2MenuBtn>();

            pnlMenuCtrl.Size = this.Size;
            pnlMenuCtrl.Location = new Point(0, 0);
            pnlMenuCtrl.MouseWheel += MenuCtrl_MouseWheel;
        }


        /// <summary>
        /// Re-translates only the top-level buttons; second-level and third-level buttons pick up
        /// translations when they are created. Does nothing if called before Load.
        /// </summary>
        public void InitControlText()
        {
            if (m_menuArr == null)
            {
                return;
            }

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].ButtonText = MultiLanguage.GetText(m_menuArr[i].Name);
            }
        }

        /// <summary>
        /// show text font
        /// </summary>
        /// <param name="font"></param>
        public void InitFont(Font font)
        {
            this.Font = font;

            if (m_menuArr == null)
            {
                return;
            }

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].ButtonTextFont = font;
            }
        }

        /// <summary>
        /// Each top-level button is 34 px tall and starts 10 px from the left, leaving an indent;
        /// with the two designer items the panel becomes 68 px high. Name keeps the untranslated
        /// key so clicks can report it and InitControlText can look it up again.
        /// </summary>
        private void ucSlideMenu_Load(object sender, EventArgs e)
        {
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, ctmMain.Items.Count * 34);
            m_menuArr = new ucSlideSubBtn[ctmMain.Items.Count];

            for (int i = 0; i < ctmMain.Items.Count; i++)
            {                
               ToolStripItem item = ctmMain.Items[i];
               ucSlideSubBtn ctrl = new ucSlideSubBtn();
               ctrl.Name = item.Text;
               ctrl.ButtonTextAlign = ContentAlignment.MiddleLeft;
               ctrl.ButtonTextSize = 11f;
               ctrl.ButtonTextColor = Color.White;
               ctrl.ButtonTextDownColor = Color.FromArgb(163, 232, 17);
               ctrl.ButtonText = MultiLanguage.GetText(item.Text);
               ctrl.ButtonTextFont = this.Font;
               ctrl.BackColor = Color.FromArgb(33, 33, 33);
               ctrl.MouseWheel += MenuCtrl_MouseWheel;
               ctrl.Index = i;
               ctrl.Size = new Size(this.Width - 10, 34);
               ctrl.Location = new Point(10, i * 34);
               ctrl.Click += btn_Click;
               ctrl.MouseEnter += btn_MouseEnter;
               ctrl.MouseLeave += btn_MouseLeave;

               pnlMenuCtrl.Controls.Add(ctrl);
               m_menuArr[i] = ctrl;
            }
        }

        private int m_curActiveIdx = -1;
        private int m_curSubIdx = -1;
        /// <summary>
        /// Index of the expanded top-level item and of the expanded second-level item within it; -1
        /// means nothing is open at that level.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            ucSlideSubBtn btn = sender as ucSlideSubBtn;
            if (btn == null)
            {
                return;
            }

            // Every click first collapses everything: no button stays pressed, all child buttons
            // are removed and the top-level buttons snap back to i*34, so expansion always starts
            // from a clean layout.
            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].KeepPress = false;
            }

            foreach (ucSlideSubMenuBtn submenu in m_subMenuList)
            {
                pnlMenuCtrl.Controls.Remove(submenu);
            }

            foreach (ucSlideSub2MenuBtn submenu in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(submenu);
            }

            //按钮移动
            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].Location = new Point(10, i*34);
            }

            ToolStripMenuItem stripMenuItem = null;
            // The cast relies on every ctmMain item being a ToolStripMenuItem, as the designer
            // builds them.
            stripMenuItem = (ToolStripMenuItem)ctmMain.Items[btn.Index];            
            // A leaf item reports its key and leaves the menu collapsed.
            if (stripMenuItem.DropDownItems.Count == 0)
            {
                if (onSubMenuClick != null)
                {
                    onSubMenuClick(btn.Name);
                }
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                return;
            }


            //关闭
            if (m_curActiveIdx == btn.Index)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                return;
            }

            btn.KeepPress = true;
            m_curActiveIdx = btn.Index;
            m_curSubIdx = -1;
            // Example: expanding the first designer item (10 children) with 2 top items makes the
            // panel (2+10)*34 = 408 px, which through the panel's Resize handler shows btnDown
            // when the control is shorter.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + stripMenuItem.DropDownItems.Count) * 34);

            // Top items after the clicked one slide down by the children's total height, e.g.
            // 10*34 = 340 px, while the child buttons are placed at once in the gap.
            MovingCtrl(btn.Index + 1, stripMenuItem.DropDownItems.Count*34);


            //子菜单
            m_subMenuList.Clear();

            m_submenuArr = new ucSlideSubMenuBtn[stripMenuItem.DropDownItems.Count];
            for (int i = 0; i < stripMenuItem.DropDownItems.Count; i++)
            {
                string strMenuText = stripMenuItem.DropDownItems[i].Text;
                ucSlideSubMenuBtn ctrl = CreateSubMenuButton(btn.Index + 1, i, strMenuText);
                ctrl.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(ctrl);
                m_subMenuList.Add(ctrl);

                m_submenuArr[i] = ctrl;
            }
        }

        /// <summary>
        /// Handles second-level buttons; m_curActiveIdx must already point to the expanded top
        /// item, since the clicked button's Index is only its position among that item's children.
        /// </summary>
        private void btnSub_Click(object sender, EventArgs e)
        {
            ucSlideSubMenuBtn btn = sender as ucSlideSubMenuBtn;
            if (btn == null)
            {
                return;
            }

            foreach (ucSlideSub2MenuBtn submenu in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(submenu);
            }


            // If a third level was open, snap the second-level buttons back to directly under the
            // active item and the later top items to just after them. Example: active item 0 with
            // 10 children puts them at 34..340 and top item 1 at (10+1)*34 = 374.
            if (m_curSubIdx > -1)
            {
                //按钮移动
                int subcnt = m_curActiveIdx + 1;
                for (int i = 0; i < m_submenuArr.Length; i++)
                {
                    m_submenuArr[i].Location = new Point(10, (subcnt + i) * 34);
                }

                //按钮移动
                for (int i = subcnt; i < m_menuArr.Length; i++)
                {
                    m_menuArr[i].Location = new Point(10, (m_submenuArr.Length + i) * 34);
                }
            }

            ToolStripMenuItem stripMenuItem = null;
            ToolStripMenuItem stripMenuItem1 = null;
            stripMenuItem = (ToolStripMenuItem)ctmMain.Items[m_curActiveIdx];
            stripMenuItem1 = (ToolStripMenuItem)stripMenuItem.DropDownItems[btn.Index];

            if (stripMenuItem1.DropDownItems.Count == 0)
            {
                m_curSubIdx = -1;
                if (onSubMenuClick != null)
                {
                    onSubMenuClick(btn.Name);
                }
                return;
            }

            //关闭
            if (m_curSubIdx == btn.Index)
            {
                m_curSubIdx = -1;
                return;
            }

            btn.KeepPress = true;
            m_curSubIdx = btn.Index;
            // Panel height now counts all three levels of visible buttons.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + stripMenuItem.DropDownItems.Count + stripMenuItem1.DropDownItems.Count) * 34);

            // Both the later top-level buttons and the sibling second-level buttons after the
            // clicked one move down by the grandchildren's height, opening room for them.
            MovingCtrl(m_curActiveIdx + 1, stripMenuItem1.DropDownItems.Count * 34);
            Moving2Ctrl(m_curSubIdx + 1, stripMenuItem1.DropDownItems.Count * 34);


            //子菜单
            m_sub2MenuList.Clear();
            
            for (int i = 0; i < stripMenuItem1.DropDownItems.Count; i++)
            {
                string strMenuText = stripMenuItem1.DropDownItems[i].Text;
                // The row offset m_curActiveIdx + m_curSubIdx + 2 is the row just below the
                // clicked button. Example: active 1, sub 0 puts that button at row 2 (68 px) and
                // the first third-level button at row 3 (102 px).
                ucSlideSub2MenuBtn ctrl = CreateSub2MenuButton(m_curActiveIdx + m_curSubIdx + 2, i, strMenuText);
                ctrl.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(ctrl);
                m_sub2MenuList.Add(ctrl);
            }
        }

        private void btnSub2_Click(object sender, EventArgs e)
        {
            ucSlideSub2MenuBtn btn = sender as ucSlideSub2MenuBtn;
            if (onSubMenuClick != null)
            {
                onSubMenuClick(btn.Name);
            }
        }
        

        /// <summary>
        /// Scrolls the content up into view by 20 px, clamping at 0 so the panel never moves below
        /// the control's top edge; btnTop hides once the top is reached.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            Point pot = pnlMenuCtrl.Location;
            if (pot.Y + 20 > 0)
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
            Size size = this.Size;
            if (size.Height < pnlMenuCtrl.Size.Height)
            {
                btnDown.Visible = true;
            }
        }

        /// <summary>
        /// Scrolls 20 px toward the end. When the panel's bottom (height + negative Y) is already
        /// above the control's bottom, it stops and hides btnDown. Example: height 340, Y -240,
        /// control 101: 101 &gt; 100, so it stops.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            btnTop.Visible = true;
            Size size = this.Size;
            if (size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
            {
                btnDown.Visible = false;
                return;
            }

            pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 20);
        }

        /// <summary>
        /// idx is the row where the child block starts and subIdx the row within it, so the button
        /// sits at (idx + subIdx) * 34.
        /// </summary>
        private ucSlideSubMenuBtn CreateSubMenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSubMenuBtn ctrl = new ucSlideSubMenuBtn();
            ctrl.Name = strMenuText;
            ctrl.ButtonTextAlign = ContentAlignment.MiddleLeft;
            ctrl.ButtonTextSize = 9f;
            ctrl.ButtonTextColor = Color.White;
            ctrl.ButtonText = MultiLanguage.GetText(strMenuText);
            ctrl.Size = new Size(this.Width-10, 34);
            ctrl.Location = new Point(10, subIdx * 34 + 34 * idx);
            ctrl.Click += btnSub_Click;
            ctrl.MouseEnter += btn_MouseEnter;
            ctrl.MouseLeave += btn_MouseLeave;
            // Index lets btnSub_Click find the matching child ToolStripMenuItem.
            ctrl.Index = subIdx;
            return ctrl;
        }

        /// <summary>
        /// Same layout rule as CreateSubMenuButton, but these are leaves: no Index is set and a
        /// click only reports the key.
        /// </summary>
        private ucSlideSub2MenuBtn CreateSub2MenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSub2MenuBtn ctrl = new ucSlideSub2MenuBtn();
            ctrl.Name = strMenuText;
            ctrl.ButtonTextAlign = ContentAlignment.MiddleLeft;
            ctrl.ButtonTextSize = 9f;
            ctrl.ButtonTextColor = Color.Blue;
            ctrl.ButtonText = MultiLanguage.GetText(strMenuText);
            ctrl.Size = new Size(this.Width-10, 34);
            ctrl.Location = new Point(10, subIdx * 34 + 34 * idx);
            ctrl.Click += btnSub2_Click;
            ctrl.MouseEnter += btn_MouseEnter;
            ctrl.MouseLeave += btn_MouseLeave;
            return ctrl;
        }

        /// <summary>
        /// Passed to an animation thread: buttons from Index onward move down by Height pixels in
        /// total.
        /// </summary>
        private class MovingInfo 
        {
            public int Index { get; set; }
            public int Height { get; set; }
        }

        /// <summary>
        /// At most one animation per level runs; starting a new one aborts the previous thread of
        /// that level.
        /// </summary>
        private Thread m_movingThread;
        private Thread m_moving2Thread;

        private void MovingCtrl(int index, int height)
        {
            MovingInfo info = new MovingInfo();
            info.Index = index;
            info.Height = height;

            // On the first call the field is still null, so the IsAlive check throws and the empty
            // catch absorbs it.
            try
            {
                if (m_movingThread.IsAlive)
                {
                    m_movingThread.Abort();
                }
            }
            catch
            { }
            m_movingThread = new Thread(new ParameterizedThreadStart(Moving));
            m_movingThread.Start(info);
        }
        
        /// <summary>
        /// The step is a third of the distance already moved, at least 1 px and cut to what
        /// remains, so motion accelerates and ends exactly at Height. Example: steps
        /// 1,1,1,1,1,1,2,2,3… for a 340 px move.
        /// </summary>
        private void Moving(object obj)
        {
            MovingInfo info = obj as MovingInfo;
            int nowHeight = 0;
            while (nowHeight < info.Height)
            {
                int nSpeed = nowHeight/3;
                if (nSpeed < 1)
                {
                    nSpeed = 1;
                }
                else if ((nowHeight + nSpeed) > info.Height)
                {
                    nSpeed = info.Height - nowHeight;
                }

                for (int i = info.Index; i < m_menuArr.Length; i++)
                {
                    // Location changes go through SafeInvoke because this method runs on the
                    // worker thread.
                    this.SafeInvoke(l => m_menuArr[i].Location = new Point(10, m_menuArr[i].Location.Y + nSpeed));
                }

                nowHeight += nSpeed;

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
            { }
            m_moving2Thread = new Thread(new ParameterizedThreadStart(Moving2));
            m_moving2Thread.Start(info);
        }

        private void Moving2(object obj)
        {
            MovingInfo info = obj as MovingInfo;
            // Snapshot of the second-level buttons; the loop stops moving them as soon as
            // m_submenuArr is replaced by a newer expansion.
            ucSlideSubMenuBtn[] arr = m_submenuArr;
            int nowHeight = 0;
            while (nowHeight < info.Height)
            {
                int nSpeed = nowHeight/3;
                if (nSpeed < 1)
                {
                    nSpeed = 1;
                }
                else if ((nowHeight + nSpeed) > info.Height)
                {
                    nSpeed = info.Height - nowHeight;
                }

                for (int i = info.Index; i < arr.Length && arr == m_submenuArr; i++)
                {
                    ucSlideSubMenuBtn b = arr[i];
                    this.SafeInvoke(l => b.Location = new Point(10, b.Location.Y + nSpeed));
                }

                nowHeight += nSpeed;

                Thread.Sleep(1);
            }
        }


        #region Event

        /// <summary>
        /// Wheel scrolling uses the same bounds checks as btnTop/btnDown but in 10 px steps; top
        /// and child buttons forward their wheel events here too.
        /// </summary>
        private void MenuCtrl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                Point pot = pnlMenuCtrl.Location;
                if (pot.Y + 10 > 0)
                {
                    btnTop.Visible = false;
                    pnlMenuCtrl.Location = new Point(0, 0);
                }
                else
                {
                    pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 10);
                }
                Size size = this.Size;
                if (size.Height < pnlMenuCtrl.Size.Height)
                {
                    btnDown.Visible = true;
                }
            }
            else
            {
                Size size = this.Size;
                if (size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
                {
                    btnDown.Visible = false;
                    return;
                }

                btnTop.Visible = true;
                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 10);
            }
        }

        /// <summary>
        /// Hover over any child control is forwarded as hover over this control, so the host sees
        /// one continuous enter/leave.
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

        /// <summary>
        /// Bound to both this control's and pnlMenuCtrl's Resize. When everything fits, the panel
        /// returns to the top and no scroll button is needed.
        /// </summary>
        private void ucSlideMenu_Resize(object sender, EventArgs e)
        {
            Size size = this.Size;
            if (size.Height < pnlMenuCtrl.Size.Height)
            {
                btnDown.Visible = true;
                // Docked btnDown is brought in front of the panel it overlaps.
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

        #endregion
    }
}
