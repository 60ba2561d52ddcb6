/*
 * Builds a scrollable slide-out menu from the items of the ctmMain context menu, using one
 * 34-pixel row per button on pnlMenuCtrl. Clicking a top-level button either raises onSubMenuClick
 * with that item's untranslated text or expands its drop-down items as a second level below it.
 * Those can expand a third level in the same way. When a level opens, the rows beneath it slide
 * down on worker threads (MovingCtrl/Moving and Moving2Ctrl/Moving2) rather than jumping. The
 * panel's height grows to match, and it is scrolled by moving its Y offset, using the mouse wheel
 * or the btnTop/btnDown arrows that Resize shows and hides.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using dravalix.controls;
using dravalix.common;

namespace dravalix.presentation.view
{
    public partial class ucSlideMenuOther : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Receives the clicked button's Name, which holds the menu item's untranslated text key,
        /// not the localized caption shown on the button.
        /// </summary>
        public delegate void onSubMenuClickDelegate(string text);
        public event onSubMenuClickDelegate onSubMenuClick;


        /// <summary>
        /// Top-level buttons in the same order as ctmMain.Items, so m_menuArr[i].Index == i; it
        /// stays null until Load runs.
        /// </summary>
        ucSlideSubBtn[] m_menuArr;
        ucSlideSubMenuBtn[] m_submenuArr;
        List<ucSlideSubMenuBtn> m_subMenuList;
        List<ucSlideSub2MenuBtn> m_sub2MenuList;

        Thread m_movingThread;
        Thread m_moving2Thread;

        /// <summary>
        /// Index of the top-level item whose drop-down is expanded, or -1 when none is.
        /// </summary>
        int m_curActiveIdx = -1;
        /// <summary>
        /// Index, within the expanded item's drop-down, of the second-level item whose own
        /// drop-down is expanded, or -1.
        /// </summary>
        int m_curSubIdx = -1;

        public ucSlideMenuOther()
        {
            InitializeComponent();



            m_subMenuList = new List<ucSlideSubMenuBtn>();
            m_sub2MenuList = new List<ucSlideSub2MenuBtn>();

            // The designer places the panel at (3, 21); here it is moved to the origin and sized
            // to the control, and Load later sets its real height.
            pnlMenuCtrl.Size = this.Size;
            pnlMenuCtrl.Location = new Point(0, 0);
            pnlMenuCtrl.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
        }



        /// <summary>
        /// Re-reads each top-level caption from MultiLanguage using the button's Name as the key,
        /// so captions follow a language change after Load; before Load it does nothing, and
        /// second- and third-level buttons are not updated.
        /// </summary>
        public void InitControlText()
        {
            if (m_menuArr == null) return;

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].ButtonText = MultiLanguage.GetText(m_menuArr[i].Name);
            }
        }
        /// <summary>
        /// Storing the font on the control first means buttons built later in Load, and the
        /// sub-menu buttons created on click, pick it up through this.Font.
        /// </summary>
        public void InitFont(Font font)
        {
            this.Font = font;
            if (m_menuArr == null) return;

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].ButtonTextFont = font;
            }
        }
        private void ucSlideMenu_Load(object sender, EventArgs e)
        {
            // Each row is 34 px, so the panel is as tall as all top-level rows; resizing it
            // triggers ucSlideMenu_Resize, which decides whether btnDown is shown.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width,ctmMain.Items.Count * 34);

            m_menuArr = new ucSlideSubBtn[ctmMain.Items.Count];

            for (int i = 0; i < ctmMain.Items.Count; i++)
            {
                ToolStripItem item = ctmMain.Items[i];
                ucSlideSubBtn btn = new ucSlideSubBtn();

                // Name keeps the raw item text as the localization key and event payload, while
                // ButtonText gets the translated caption.
                btn.Name = item.Text;
                btn.ButtonTextAlign = ContentAlignment.MiddleLeft;
                btn.ButtonTextSize = 11f;
                
                btn.ButtonTextColor = Color.White;
                btn.ButtonTextDownColor = Color.FromArgb(163, 232, 17);
                btn.ButtonText = MultiLanguage.GetText(item.Text);
                btn.ButtonTextFont = this.Font;
                btn.BackColor = Color.FromArgb(33, 33, 33);
                // Wheel events over a button are handled the same as over the panel; otherwise the
                // button would receive them and the panel would not scroll.
                btn.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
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
        /// Every click first collapses whatever is open, by clearing KeepPress, removing second-
        /// and third-level buttons and putting each top row back at i * 34, then decides whether to
        /// expand the clicked item.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            ucSlideSubBtn btn = sender as ucSlideSubBtn;

            if (btn == null) return;

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].KeepPress = false;
            }

            foreach (ucSlideSubMenuBtn item in m_subMenuList)
            {
                pnlMenuCtrl.Controls.Remove(item);
            }
            foreach (ucSlideSub2MenuBtn item in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(item);
            }
            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].Location = new Point(10, i * 34);
            }

            ToolStripMenuItem item_main = null;

            item_main = ctmMain.Items[btn.Index] as ToolStripMenuItem;

            // A leaf item just reports its key and leaves everything collapsed; as set up in
            // InitializeComponent the items carry no drop-down entries, so this is the branch they
            // take.
            if (item_main.DropDownItems.Count == 0)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                if(onSubMenuClick != null)
                    onSubMenuClick(btn.Name);
                return;
            }
           



            // Clicking the item that is already open returns after the collapse above, which makes
            // a second click act as a toggle.
            if (m_curActiveIdx == btn.Index)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;

                return;
            }


            btn.KeepPress = true;
            m_curActiveIdx = btn.Index;
            m_curSubIdx = -1;
            
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + item_main.DropDownItems.Count) * 34);
            // Animates the rows after the clicked one down by one row per drop-down entry; for
            // example with Index 1 and 3 entries, rows 2 onward slide 102 px while the new buttons
            // are placed at rows 2 to 4.
            MovingCtrl(btn.Index + 1, item_main.DropDownItems.Count * 34);

            for (int i = 0; i < m_subMenuList.Count; i++)
            {
                m_subMenuList.RemoveAt(i);
            }

            m_submenuArr = new ucSlideSubMenuBtn[item_main.DropDownItems.Count];
            for (int i = 0; i < item_main.DropDownItems.Count; i++)
            {
                string strMenuText = item_main.DropDownItems[i].Text;
                ucSlideSubMenuBtn submenuBtn = CreateSubMenuButton(btn.Index + 1, i, strMenuText);
                submenuBtn.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(submenuBtn);
                m_subMenuList.Add(submenuBtn);
                m_submenuArr[i] = submenuBtn;
            }
        }

        /// <summary>
        /// The third level is removed first. If a second-level item was open, the second-level rows
        /// return to rows active+1+i and the later top rows to (sub count + i), undoing the earlier
        /// shift before a new one is applied.
        /// </summary>
        private void btnSub_Click(object sender, EventArgs e)
        {
            ucSlideSubMenuBtn btn = sender as ucSlideSubMenuBtn;

            if (btn == null) return;

            foreach (ucSlideSub2MenuBtn item in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(item);
            }

            if (m_curSubIdx > -1)
            {
                int subCnt = m_curActiveIdx + 1;

                for (int i = 0; i < m_submenuArr.Length; i++)
                {
                    m_submenuArr[i].Location = new Point(10, (subCnt + i) * 34);
                }

                for (int i = subCnt; i < m_menuArr.Length; i++)
                {
                    m_menuArr[i].Location = new Point(10, (m_submenuArr.Length + i) * 34);
                }
            }

            ToolStripMenuItem item_main = null, item_sub = null;

            item_main = ctmMain.Items[m_curActiveIdx] as ToolStripMenuItem;
            item_sub = item_main.DropDownItems[btn.Index] as ToolStripMenuItem;

            // A second-level leaf raises the event and leaves the second level open; only
            // m_curSubIdx is cleared.
            if (item_sub.DropDownItems.Count == 0)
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

            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + item_main.DropDownItems.Count + item_sub.DropDownItems.Count) * 34);
            // Both the top rows after the active item and the second-level rows after the clicked
            // one must move down by the third-level height, so two animations run at once on
            // separate threads.
            MovingCtrl(m_curActiveIdx + 1, item_sub.DropDownItems.Count * 34);
            Moving2Ctrl(m_curSubIdx + 1, item_sub.DropDownItems.Count * 34);

            for (int i = 0; i < m_sub2MenuList.Count; i++)
            {
                m_sub2MenuList.RemoveAt(i);
            }

            for (int i = 0; i < item_sub.DropDownItems.Count; i++)
            {
                string strMenuText = item_sub.DropDownItems[i].Text;
                // Row of the first third-level button: active+1 for the second level's start plus
                // sub+1 to get past the clicked entry; for example active 1 and sub 0 give row 3.
                ucSlideSub2MenuBtn submenuBtn = CreateSub2MenuButton(m_curActiveIdx + m_curSubIdx + 2, i, strMenuText);
                submenuBtn.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(submenuBtn);
                m_sub2MenuList.Add(submenuBtn);
            }
        }


        private void btnSub2_Click(object sender, EventArgs e)
        {
            ucSlideSub2MenuBtn btn = sender as ucSlideSub2MenuBtn;

            if (onSubMenuClick != null)
                onSubMenuClick(btn.Name);
        }

        /// <summary>
        /// Scrolls the content down 20 px toward the top and clamps at 0; for example Y = -15
        /// becomes 0, not 5, and the arrow then hides itself.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            Point pt_menuctrl = pnlMenuCtrl.Location;

            if (pt_menuctrl.Y + 20 > 0)
            {
                pnlMenuCtrl.Location = new Point(0, 0);
            }
            else
            {
                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 20);
            }

            if (pnlMenuCtrl.Location.Y == 0)
                btnTop.Visible = false;

            if (this.Size.Height < pnlMenuCtrl.Size.Height)
            {
                btnDown.Visible = true;
            }
        }
        private void btnDown_Click(object sender, EventArgs e)
        {
            btnTop.Visible = true;

            // When the panel's bottom edge (height + Y) already lies inside the control, nothing
            // more is hidden below, so the arrow is hidden and no scroll happens.
            if (this.Size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
            {
                btnDown.Visible = false;
                return;
            }

            pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 20);
        }
        /// <summary>
        /// Places the second-level button at row idx + subIdx. Index is the position within the
        /// parent's drop-down, which btnSub_Click uses to look up the matching ToolStripMenuItem.
        /// </summary>
        private ucSlideSubMenuBtn CreateSubMenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSubMenuBtn submenuBtn = new ucSlideSubMenuBtn();

            submenuBtn.Name = strMenuText;
            submenuBtn.ButtonTextAlign = ContentAlignment.MiddleLeft;
            submenuBtn.ButtonTextSize = 9f;
            submenuBtn.ButtonTextColor = Color.White;
            submenuBtn.ButtonText = MultiLanguage.GetText(strMenuText);
            submenuBtn.Size = new Size(this.Width - 10, 34);
            submenuBtn.Location = new Point(10, subIdx * 34 + 34 * idx);
            submenuBtn.Click += new EventHandler(btnSub_Click);
            submenuBtn.MouseEnter += new EventHandler(btn_MouseEnter);
            submenuBtn.MouseLeave += new EventHandler(btn_MouseLeave);
            submenuBtn.Index = subIdx;

            return submenuBtn;
        }
        private ucSlideSub2MenuBtn CreateSub2MenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSub2MenuBtn submenuBtn = new ucSlideSub2MenuBtn();

            submenuBtn.Name = strMenuText;
            submenuBtn.ButtonTextAlign = ContentAlignment.MiddleLeft;
            submenuBtn.ButtonTextSize = 9f;
            // Third-level buttons use blue text and a smaller size, and they get no Index because
            // btnSub2_Click only reads Name.
            submenuBtn.ButtonTextColor = Color.Blue;
            submenuBtn.ButtonText = MultiLanguage.GetText(strMenuText);
            submenuBtn.Size = new Size(this.Width - 10, 34);
            submenuBtn.Location = new Point(10, subIdx * 34 + 34 * idx);
            submenuBtn.Click += new EventHandler(btnSub2_Click);
            submenuBtn.MouseEnter += new EventHandler(btn_MouseEnter);
            submenuBtn.MouseLeave += new EventHandler(btn_MouseLeave);

            return submenuBtn;
        }

        /// <summary>
        /// Ends any animation still running before starting a new one. On the first call the field
        /// is null, so IsAlive throws and the empty catch lets the new thread start anyway.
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
            { }
            m_movingThread = new Thread(Moving);
            m_movingThread.Start(info);
        }
        /// <summary>
        /// Eases the rows down. Each step is a third of the distance already covered, at least 1
        /// px, and trimmed so the total never passes Height. For Height 34 the steps run
        /// 1,1,1,1,1,1,2,2,3,3,4,5,6,3. The Sleep(1) between steps spaces out the UI updates.
        /// </summary>
        private void Moving(object obj)
        {
            MovingInfo info = obj as MovingInfo;

            int nSpeed = 0;
            while (nSpeed < info.Height)
            {
                int _nSpeed = nSpeed / 3;
                if (_nSpeed < 1)
                {
                    _nSpeed = 1;
                }
                else if (nSpeed + _nSpeed > info.Height)
                {
                    _nSpeed = info.Height - nSpeed;
                }

                for (int i = info.Index; i < m_menuArr.Length; i++)
                {
                    SafeCallMethod.SafeInvoke<ucSlideMenuOther, Point>(this, l => m_menuArr[i].Location =
                                 new Point(10, m_menuArr[i].Location.Y + _nSpeed));
                }

                nSpeed += _nSpeed;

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
            m_moving2Thread = new Thread(Moving2);
            m_moving2Thread.Start(info);
        }
        /// <summary>
        /// Keeps the array it started with, and the loop condition stops moving buttons once a
        /// click has built a new m_submenuArr, so the buttons of a newly opened drop-down are not
        /// shifted by a stale animation.
        /// </summary>
        private void Moving2(object obj)
        {
            MovingInfo info = obj as MovingInfo;
            ucSlideSubMenuBtn[] arr = m_submenuArr;

            int nSpeed = 0;
            while (nSpeed < info.Height)
            {
                int _nSpeed = nSpeed / 3;
                if (_nSpeed < 1)
                {
                    _nSpeed = 1;
                }
                else if (nSpeed + _nSpeed > info.Height)
                {
                    _nSpeed = info.Height - nSpeed;
                }

                for (int i = info.Index; i < arr.Length && arr == m_submenuArr; i++)
                {
                    // The button is copied into a local so the lambda captures that button rather
                    // than the shared loop variable.
                    ucSlideSubMenuBtn b = arr[i];
                    SafeCallMethod.SafeInvoke<ucSlideMenuOther, Point>(this, l => b.Location =
                                 new Point(10, b.Location.Y + _nSpeed));
                }

                nSpeed += _nSpeed;

                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Wheel-up moves the content down by 10 px, clamped at 0; wheel-down moves it up 10 px
        /// unless its bottom is already visible, using the same bounds as the arrow buttons but
        /// with half the step.
        /// </summary>
        private void MenuCtrl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                Point pt_menuctrl = pnlMenuCtrl.Location;

                if (pt_menuctrl.Y + 10 > 0)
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
                if (this.Size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
                {
                    btnDown.Visible = false;

                    return;
                }

                btnTop.Visible = true;

                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 10);
            }
        }

        /// <summary>
        /// Child controls re-raise MouseEnter/MouseLeave on the UserControl itself, so subscribers
        /// to the control see hover over any part of it, not only its bare background.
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
        /// Also wired to pnlMenuCtrl.Resize, so both a control resize and a panel height change
        /// from expanding re-evaluate scrolling. When everything fits, the scroll offset is reset
        /// to 0.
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
            OnMouseEnter(e);
        }
        private void pnlMenuCtrl_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

        /// <summary>
        /// Carries the arguments for one animation thread: the first array index to shift and the
        /// total pixel distance to move.
        /// </summary>
        private class MovingInfo
        {
            public int Index { get; set; }
            public int Height { get; set; }
        }
    }
}
