/*
 * Builds a sliding, multi-level menu from the items of the ctmMain context menu strip. Load turns
 * each top-level item into a 34-pixel button inside pnlMenuCtrl. Clicking a button that has
 * children inserts child buttons below it, while worker threads slide the later buttons down.
 * Clicking an item with no children raises onSubMenuClick with the item's untranslated text.
 * m_curActiveIdx and m_curSubIdx record which levels are open, and every position is a multiple of
 * 34. When the panel is taller than the control, btnTop, btnDown or the mouse wheel scroll it by
 * moving pnlMenuCtrl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using dravalix.common;

namespace dravalix.presentation.view
{
    public partial class ucSlideMenuUsers : UserControl
    {
        /// <summary>
        /// Subscribers receive the clicked button's Name, which holds the menu item's untranslated
        /// Text rather than the translated label.
        /// </summary>
        public delegate void onSubMenuClickDelegate(string text);
        public event onSubMenuClickDelegate onSubMenuClick;
        
        /// <summary>
        /// Top-level buttons, one per ctmMain item, in the same order. The array is null until Load
        /// runs.
        /// </summary>
        private ucSlideSubBtn[] m_menuArr;
        /// <summary>
        /// Index of the expanded top-level item, or -1 when none is open. btnSub_Click reads it to
        /// find the parent menu.
        /// </summary>
        private int m_curActiveIdx = -1;
        /// <summary>
        /// Index of the expanded second-level item under m_curActiveIdx, or -1 when none is open.
        /// </summary>
        private int m_curSubIdx = -1;
        /// <summary>
        /// The same second-level buttons as m_subMenuList. This array is replaced on each
        /// expansion, and Moving2 compares it against its own snapshot to stop moving buttons that
        /// are already stale.
        /// </summary>
        private ucSlideSubMenuBtn[] m_submenuArr;
        private List<ucSlideSubMenuBtn> m_subMenuList;
        private List<ucSlideSub2MenuBtn> m_sub2MenuList;
        /// <summary>
        /// Each animation gets its own thread. MovingCtrl and Moving2Ctrl abort a running one
        /// before starting the next.
        /// </summary>
        private Thread m_movingThread;
        private Thread m_moving2Thread;

        public ucSlideMenuUsers()
        {
            InitializeComponent();

            m_subMenuList = new List<ucSlideSubMenuBtn>();
            m_sub2MenuList = new List<ucSlideSub2MenuBtn>();

            // Fills the control at the origin. Load later sets the panel's real height from the
            // item count.
            pnlMenuCtrl.Size = this.Size;
            pnlMenuCtrl.Location = new Point(0, 0);

            // Wheel events are hooked in code because the designer does not wire them.
            pnlMenuCtrl.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
        }

        /// <summary>
        /// Re-translates the top-level labels, using each button's Name as the key. It does nothing
        /// if called before Load has built m_menuArr.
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
        /// Sub-buttons created later also copy this.Font, so the new font reaches them on their
        /// next expansion.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;

            if (m_menuArr == null)
                return;
            
            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].ButtonTextFont = font;
            }
        }

        private void ucSlideMenu_Load(object sender, EventArgs e)
        {
            // With the two top-level items in the designer, the panel becomes 2 * 34 = 68 pixels
            // high.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, ctmMain.Items.Count * 34);

            m_menuArr = new ucSlideSubBtn[ctmMain.Items.Count];

            for (int i = 0; i < ctmMain.Items.Count; i++)
            {
                ToolStripItem item = ctmMain.Items[i];
            
                ucSlideSubBtn btn = new ucSlideSubBtn();
                // Name keeps the raw item text. Both the event payload and InitControlText rely on
                // it.
                btn.Name = item.Text;
                btn.ButtonTextAlign = ContentAlignment.MiddleLeft;
                btn.ButtonTextSize = 11f;
                btn.ButtonTextColor = Color.White;
                btn.ButtonTextDownColor = Color.FromArgb(163, 232, 17);
                btn.ButtonText = MultiLanguage.GetText(item.Text);
               
                btn.ButtonTextFont = this.Font;
                btn.BackColor = Color.FromArgb(33, 33, 33);

                btn.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
                // Index ties the button back to ctmMain.Items[i] when it is clicked.
                btn.Index = i;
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
        /// Collapses everything, then either raises the event for a leaf item, or expands a
        /// different parent. Clicking the parent that is already open leaves the menu collapsed,
        /// which works as a toggle.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            ucSlideSubBtn btn = sender as ucSlideSubBtn;
            if (btn == null)
                return;

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].KeepPress = false;
            }
            foreach (ucSlideSubMenuBtn smenu in m_subMenuList)
            {
                pnlMenuCtrl.Controls.Remove(smenu);
            }

            foreach (ucSlideSub2MenuBtn smenu in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(smenu);
            }

            // Puts every top-level button back at row i, undoing any slide from an earlier
            // expansion.
            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].Location = new Point(10, i * 34);
            }

            ToolStripMenuItem menu = null;
            menu = (ToolStripMenuItem)ctmMain.Items[btn.Index];

            if (menu.DropDownItems.Count == 0)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                if (onSubMenuClick != null)
                    onSubMenuClick(btn.Name);
                return;
            }


            // Reaching this line means the sub-buttons were already removed above, so clearing the
            // indices finishes the collapse.
            if (m_curActiveIdx == btn.Index)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                return;
            }

            btn.KeepPress = true;
            m_curActiveIdx = btn.Index;
            m_curSubIdx = -1;

            // The panel grows to fit the new rows. Its Resize event runs ucSlideMenu_Resize, which
            // shows btnDown if the panel no longer fits. Example: item 0 has 7 children, giving (2
            // + 7) * 34 = 306.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + menu.DropDownItems.Count) * 34);

            // Slides only the top-level buttons after the clicked one down by 7 * 34 = 238. The
            // sub-buttons are placed directly in rows 1 to 7.
            MovingCtrl(btn.Index + 1, menu.DropDownItems.Count * 34);

            m_subMenuList.Clear();

            m_submenuArr = new ucSlideSubMenuBtn[menu.DropDownItems.Count];

            for (int i = 0; i < menu.DropDownItems.Count; i++)
            {
                string text = menu.DropDownItems[i].Text;
                ucSlideSubMenuBtn smenu = CreateSubMenuButton(btn.Index + 1, i, text);
                smenu.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(smenu);
                m_subMenuList.Add(smenu);
                m_submenuArr[i] = smenu;
            }


        }
        /// <summary>
        /// Works like btn_Click one level deeper. It requires a top-level item to be expanded,
        /// because it indexes ctmMain with m_curActiveIdx.
        /// </summary>
        private void btnSub_Click(object sender, EventArgs e)
        {
            ucSlideSubMenuBtn btn = sender as ucSlideSubMenuBtn;
            if (btn == null)
                return;

            foreach (ucSlideSub2MenuBtn smenu in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(smenu);
            }

            // A second-level group was open. Its sub-buttons return to rows j + i, and the
            // top-level buttons after j drop back to sit just below the sub-buttons.
            if (m_curSubIdx > -1)
            {
                int j = m_curActiveIdx + 1;
                for (int i = 0; i < m_submenuArr.Length; i++)
                {
                    m_submenuArr[i].Location = new Point(10, (j + i) * 34);
                }

                for (int i = j; i < m_menuArr.Length; i++)
                {
                    m_menuArr[i].Location = new Point(10, (m_submenuArr.Length + i) * 34);

                }
            }

            ToolStripMenuItem menu = null;
            ToolStripMenuItem submenu = null;

            menu = (ToolStripMenuItem)ctmMain.Items[m_curActiveIdx];
            submenu = (ToolStripMenuItem)menu.DropDownItems[btn.Index];

            if (submenu.DropDownItems.Count == 0)
            {
                m_curSubIdx = -1;
                if (onSubMenuClick != null)
                    onSubMenuClick(btn.Name);
                return;
            }


            if (m_curSubIdx == btn.Index)
            {
                m_curSubIdx = -1;
                return;
            }

            btn.KeepPress = true;
            m_curSubIdx = btn.Index;

            // Example: item 0 is open and its sub-item 6 has 2 children. The height becomes (2 + 7
            // + 2) * 34 = 374.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + menu.DropDownItems.Count + submenu.DropDownItems.Count) * 34);

            // Both animations move by the grandchild count. Top-level buttons after the active one
            // and sub-buttons after the clicked one each shift 2 * 34 = 68.
            MovingCtrl(m_curActiveIdx + 1, submenu.DropDownItems.Count * 34);

            Moving2Ctrl(m_curSubIdx + 1, submenu.DropDownItems.Count * 34);

            m_sub2MenuList.Clear();

            for (int i = 0; i < submenu.DropDownItems.Count; i++)
            {
                string text = submenu.DropDownItems[i].Text;
                // The row is the parent's row plus one. Example: active 0 and sub 6 give row 8, so
                // the two grandchildren land at y 272 and 306.
                ucSlideSub2MenuBtn smenu = CreateSub2MenuButton(m_curActiveIdx + m_curSubIdx + 2, i, text);
                smenu.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(smenu);

                m_sub2MenuList.Add(smenu);
            }
        }

        /// <summary>
        /// Third-level buttons are always leaves, so clicking one only raises the event.
        /// </summary>
        private void btnSub2_Click(object sender, EventArgs e)
        {
            ucSlideSub2MenuBtn btn = sender as ucSlideSub2MenuBtn;
            if (onSubMenuClick != null)
                onSubMenuClick(btn.Name);
        }


        /// <summary>
        /// Scrolls the content 20 pixels back toward the top and clamps at 0. Example: Y = -15
        /// would become 5, so it snaps to 0 and btnTop is hidden.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            Point p1 = pnlMenuCtrl.Location;
            if (p1.Y + 20 > 0)
                pnlMenuCtrl.Location = new Point(0, 0);
            else
                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 20);

            if (pnlMenuCtrl.Location.Y == 0)
                btnTop.Visible = false;

            Size size = this.Size;
            if (size.Height < pnlMenuCtrl.Size.Height)
            {
                btnDown.Visible = true;
            }
       }

        /// <summary>
        /// Scrolls 20 pixels further down unless the panel's bottom edge (height + Y) already sits
        /// above the control's bottom edge. In that case btnDown is hidden instead.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            btnTop.Visible = true;

            Size size = this.Size;
            if (size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
            {
                btnDown.Visible = false;
            }
            else
                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 20);
       }

        private ucSlideSubMenuBtn CreateSubMenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSubMenuBtn btn = new ucSlideSubMenuBtn();
            btn.Name = strMenuText;
            btn.ButtonTextAlign = ContentAlignment.MiddleLeft;
            btn.ButtonTextSize = 9f;
            btn.ButtonTextColor = Color.White;
            btn.ButtonText = MultiLanguage.GetText(strMenuText);

            btn.Size = new Size(this.Width - 10, 34);
            // The row is idx + subIdx. With idx = 1, sub-items 0 to 6 land at y 34 to 238.
            btn.Location = new Point(10, subIdx*34 + 34 * idx);
            btn.Click += new EventHandler(btnSub_Click);
            btn.MouseEnter += new EventHandler(btn_MouseEnter);
            btn.MouseLeave += new EventHandler(btn_MouseLeave);

            // Index is the position within the parent's DropDownItems, not within pnlMenuCtrl.
            btn.Index = subIdx;

            return btn;
        }

        private ucSlideSub2MenuBtn CreateSub2MenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSub2MenuBtn btn = new ucSlideSub2MenuBtn();
            btn.Name = strMenuText;
            btn.ButtonTextAlign = ContentAlignment.MiddleLeft;
            btn.ButtonTextSize = 9f;
            btn.ButtonTextColor = Color.Blue;
            btn.ButtonText = MultiLanguage.GetText(strMenuText);

            btn.Size = new Size(this.Width - 10, 34);
            btn.Location = new Point(10, subIdx * 34 + 34 * idx);

            btn.Click += new EventHandler(btnSub2_Click);
            btn.MouseEnter += new EventHandler(btn_MouseEnter);
            btn.MouseLeave += new EventHandler(btn_MouseLeave);

            return btn;
        }

        /// <summary>
        /// Carries the start index and total pixel distance into a ParameterizedThreadStart thread.
        /// </summary>
        private class MovingInfo
        {
            public int Index { get; set; }
            public int Height { get; set; }
        }
        private void MovingCtrl(int index, int height)
        {
            MovingInfo info = new MovingInfo();
            info.Index = index;
            info.Height = height;

            try
            {
                // On the first call the field is still null. The resulting exception is swallowed
                // by the empty catch, and a thread is started anyway.
                if (m_movingThread.IsAlive)
                    m_movingThread.Abort();
            }
            catch
            {
            }
            m_movingThread = new Thread(new ParameterizedThreadStart(Moving));
            m_movingThread.Start(info);
        }

        /// <summary>
        /// Moves the buttons from info.Index onward in steps of one third of the distance covered
        /// so far, at least 1 pixel. The last step is clipped to land exactly on info.Height. For
        /// 68 the totals run 1, 2, 3, 4, 5, 6, 8, 10, 13, 17, 22, 29, 38, 50, 66, 68.
        /// </summary>
        private void Moving(object obj)
        {
            MovingInfo info = obj as MovingInfo;

            int height = 0;
            while (height < info.Height)
            {
                int speed = height / 3;
                if (speed < 1)
                    speed = 1;
                else if (height + speed > info.Height)
                    speed = info.Height - height;

                for (int i = info.Index; i < m_menuArr.Length; i++)
                {
                    // The move is handed to SafeCallMethod.SafeInvoke with this control, rather
                    // than setting Location directly from the worker thread.
                    SafeCallMethod.SafeInvoke(this, l => m_menuArr[i].Location = new Point(10, m_menuArr[i].Location.Y + speed));
                }

                height += speed;
                System.Threading.Thread.Sleep(1);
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
                    m_moving2Thread.Abort();
            }
            catch
            {
            }
            m_moving2Thread = new Thread(new ParameterizedThreadStart(Moving2));
            m_moving2Thread.Start(info);
        }

        private void Moving2(object obj)
        {
            MovingInfo info = obj as MovingInfo;
            // A snapshot of the array. Once a new expansion replaces m_submenuArr, the loop
            // condition below fails and this thread stops moving the old buttons.
            ucSlideSubMenuBtn[] arr = m_submenuArr;

            int height = 0;
            while (height < info.Height)
            {
                int speed = height / 3;
                if (speed < 1)
                    speed = 1;
                else if (height + speed > info.Height)
                    speed = info.Height - height;

                for (int i = info.Index; i < arr.Length && arr == m_submenuArr; i++)
                {
                    // Copying to a local gives each queued lambda its own button instead of the
                    // shared loop variable.
                    ucSlideSubMenuBtn b = arr[i];
                    SafeCallMethod.SafeInvoke(this, l => b.Location = new Point(10, b.Location.Y + speed));
                }

                height += speed;
                System.Threading.Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Scrolls by 10 pixels per wheel event. Positive Delta moves toward the top, clamped at Y
        /// = 0, and any other value moves down until the panel's bottom edge fits inside the
        /// control.
        /// </summary>
        private void MenuCtrl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                Point p1 = pnlMenuCtrl.Location;
                if (p1.Y + 10 > 0)
                {
                    btnTop.Visible = false;
                    pnlMenuCtrl.Location = new Point(0, 0);
                }
                else
                    pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 10);
                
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
                }
                else
                {
                    btnTop.Visible = true;
                    pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 10);
                }
            }
        }

        /// <summary>
        /// Forwards hover from child buttons to this control's own MouseEnter and MouseLeave, so a
        /// parent sees one continuous hover.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        private void btn_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        private void btnTop_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        private void btnTop_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        private void btnDown_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        private void btnDown_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        /// <summary>
        /// Also handles pnlMenuCtrl.Resize. Whenever an expansion grows the panel past the
        /// control's height, the down arrow appears and is brought in front of the panel. Once the
        /// panel fits again, it is reset to the top.
        /// </summary>
        private void ucSlideMenu_Resize(object sender, EventArgs e)
        {
            Size size = this.Size;
            if (size.Height < pnlMenuCtrl.Size.Height)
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
            this.OnMouseEnter(e);
        }

        private void pnlMenuCtrl_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }
    }
}
