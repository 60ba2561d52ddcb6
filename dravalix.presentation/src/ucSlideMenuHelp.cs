/*
 * Turns the items of the designer's context menu into a sliding, up to three-level menu of custom
 * buttons drawn inside a scrollable panel. Load builds one 34-pixel row per top-level item;
 * clicking a row with drop-down items expands it by inserting sub-buttons and sliding the rows
 * below down on a worker thread, while a leaf row raises onSubMenuClick. m_curActiveIdx and
 * m_curSubIdx record which top-level and second-level rows are open, and the click handlers read
 * them to restore or shift positions. The panel scrolls by moving its Y location, driven by the
 * wheel and the top and bottom arrow buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using dravalix.common;
using System.Threading;

namespace dravalix.presentation.view
{
    public partial class ucSlideMenuHelp : UserControl
    {
        /// <summary>
        /// The argument is the clicked button's Name, which holds the untranslated menu item text
        /// rather than the displayed label.
        /// </summary>
        public delegate void onSubMenuClickDelegate(string text);

        /// <summary>
        /// 二级菜单按钮点击事件委托
        /// </summary>
        public event onSubMenuClickDelegate onSubMenuClick;

        /// <summary>
        /// Top-level buttons, indexed the same as ctmMain.Items; null until Load runs.
        /// </summary>
        private ucSlideSubBtn[] m_menuArr;
        /// <summary>
        /// Second-level buttons of the open top-level item; Moving2 compares against this reference
        /// to notice that a newer expansion has replaced it.
        /// </summary>
        private ucSlideSubMenuBtn[] m_submenuArr;
        private List<ucSlideSubMenuBtn> m_subMenuList;
        private List<ucSlideSub2MenuBtn> m_sub2MenuList;
        /// <summary>
        /// -1 means no top-level item is expanded; otherwise the index into ctmMain.Items and
        /// m_menuArr.
        /// </summary>
        private int m_curActiveIdx = -1;
        /// <summary>
        /// -1 means no second-level item is expanded; otherwise the index within the active item's
        /// DropDownItems.
        /// </summary>
        private int m_curSubIdx = -1;
        private Thread m_movingThread;
        private Thread m_moving2Thread;

        /// <summary>
        /// Carries the first index of the controls to slide and the total pixel distance into a
        /// thread start method.
        /// </summary>
        private class MovingInfo
        {
            public int Index { get; set; }
            public int Height { get; set; }
        }

        public ucSlideMenuHelp()
        {
            InitializeComponent();
            m_subMenuList = new List<ucSlideSubMenuBtn>();
            m_sub2MenuList = new List<ucSlideSub2MenuBtn>();
            // The panel is re-placed to fill the control from the origin, overriding the
            // designer's offset.
            pnlMenuCtrl.Size = this.Size;
            pnlMenuCtrl.Location = new Point(0, 0);
            // The designer does not hook the panel's wheel event, so it is attached here; buttons
            // hook the same handler as they are created.
            pnlMenuCtrl.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
        }
        /// <summary>
        /// Relabels the top-level buttons by looking up each button's Name, the untranslated key,
        /// so it can be called again after a language change. Before Load runs there are no buttons
        /// and nothing happens.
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
        /// The control's Font is set first so that sub-buttons created later by the click handlers
        /// pick it up too.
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

        private void ucSlideMenu_Load(object sender, EventArgs e)
        {
            // The panel is sized to exactly one 34-pixel row per item, e.g. 2 items give a height
            // of 68, which Resize then compares against the control height.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, ctmMain.Items.Count * 34);

            m_menuArr = new ucSlideSubBtn[ctmMain.Items.Count];
            for (int i = 0; i < ctmMain.Items.Count; i++)
            {
                ToolStripItem item = ctmMain.Items[i];
                ucSlideSubBtn uc = new ucSlideSubBtn();
                // Name keeps the raw item text as the lookup key and event argument; only
                // ButtonText is translated.
                uc.Name = item.Text;
                uc.ButtonTextAlign = ContentAlignment.MiddleLeft;
                uc.ButtonTextSize = 11;
                uc.ButtonTextColor = Color.White;
                uc.ButtonTextDownColor = Color.FromArgb(163, 232, 17);
                uc.ButtonText = MultiLanguage.GetText(item.Text);
                uc.ButtonTextFont = this.Font;
                uc.BackColor = Color.FromArgb(33, 33, 33);
                uc.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
                uc.Index = i;
                uc.Size = new Size(this.Width - 10, 34);
                // Rows start 10 pixels in and stack at 34-pixel steps, so row i sits at Y = i *
                // 34.
                uc.Location = new Point(10, i * 34);
                uc.Click += new EventHandler(btn_Click);
                uc.MouseEnter += new EventHandler(btn_MouseEnter);
                uc.MouseLeave += new EventHandler(btn_MouseLeave);
                pnlMenuCtrl.Controls.Add(uc);
                m_menuArr[i] = uc;
            }
        }
        /// <summary>
        /// Every click first collapses the whole menu back to its plain top-level layout, then
        /// decides between raising the event, closing the open item, or expanding this one.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            ucSlideSubBtn uc = sender as ucSlideSubBtn;
            if (uc == null)
                return;

			for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].KeepPress = false;
            }

            // Removing the old sub-buttons from the panel is what hides them; the lists themselves
            // are cleared only when new buttons are built.
            foreach (ucSlideSubMenuBtn sub in m_subMenuList)
            {
                pnlMenuCtrl.Controls.Remove(sub);
            }
            foreach (ucSlideSub2MenuBtn sub in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(sub);
            }

            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].Location = new Point(10, i * 34);
            }

            ToolStripMenuItem mui = null;
            mui = (ToolStripMenuItem)ctmMain.Items[uc.Index];
            // A top-level item without children is a leaf: state is reset and the event fires with
            // its key.
            if (mui.DropDownItems.Count == 0)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                if (onSubMenuClick != null)
                    onSubMenuClick(uc.Name);
                return;
            }

            // Clicking the already open item only closes it, since the layout was already restored
            // above.
            if (m_curActiveIdx == uc.Index)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                return;
            }

            uc.KeepPress = true;
            m_curActiveIdx = uc.Index;
            m_curSubIdx = -1;

            //扩展控件区高度
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + mui.DropDownItems.Count) * 34);
            //显示/隐藏按钮
            MovingCtrl(uc.Index + 1, mui.DropDownItems.Count * 34);

            m_subMenuList.Clear();
            m_submenuArr = new ucSlideSubMenuBtn[mui.DropDownItems.Count];
            //生成子菜单按钮
            for (int i = 0; i < mui.DropDownItems.Count; i++)
            {
                //子菜单名称
                string strMenuText = mui.DropDownItems[i].Text;
                //生成子菜单
                ucSlideSubMenuBtn subItem = CreateSubMenuButton(uc.Index + 1, i, strMenuText);
                subItem.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(subItem);
                m_subMenuList.Add(subItem);
                m_submenuArr[i] = subItem;
            }
        }
        /// <summary>
        /// Handles a second-level click; the top-level item at m_curActiveIdx must already be open,
        /// since its children are looked up from it.
        /// </summary>
        private void btnSub_Click(object sender, EventArgs e)
        {
            ucSlideSubMenuBtn uc = sender as ucSlideSubMenuBtn;
            if (uc == null)
                return;

            foreach (ucSlideSub2MenuBtn sub in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(sub);
            }

            // If another second-level item was open, its third-level gap is closed: sub-buttons go
            // back to rows just after the active item and each later top-level row i sits at row i
            // + submenu count.
            if (m_curSubIdx > -1)
            {
                int curSubIndex = m_curActiveIdx + 1;
                for (int i = 0; i < m_submenuArr.Length; i++)
                {
                    m_submenuArr[i].Location = new Point(10, (curSubIndex + i) * 34);
                }
                for (int i = curSubIndex; i < m_menuArr.Length; i++)
                {
                    m_menuArr[i].Location = new Point(10, ((m_submenuArr.Length + i) * 34));
                }
            }

            ToolStripMenuItem mui = null;
            ToolStripMenuItem mui_sub = null;
            mui = (ToolStripMenuItem)ctmMain.Items[m_curActiveIdx];
            mui_sub = (ToolStripMenuItem)mui.DropDownItems[uc.Index];
            // A second-level leaf raises the event with its key and leaves the top-level item
            // open.
            if (mui_sub.DropDownItems.Count == 0)
            {
                m_curSubIdx = -1;
                if (onSubMenuClick != null)
                    onSubMenuClick(uc.Name);
                return;
            }

            if (m_curSubIdx == uc.Index)
            {
                m_curSubIdx = -1;
                return;
            }

            uc.KeepPress = true;
            m_curSubIdx = uc.Index;

            //扩展菜单区
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + mui.DropDownItems.Count + mui_sub.DropDownItems.Count) * 34);
            //显示/隐藏按钮
            MovingCtrl(m_curActiveIdx + 1, mui_sub.DropDownItems.Count * 34);
            // Two slides run together by the same distance: top-level rows after the active item
            // and second-level rows after the clicked one. Example: active 1, sub 0 with 3
            // siblings and 2 children moves siblings 1 and 2 from rows 3 and 4 to rows 5 and 6.
            Moving2Ctrl(m_curSubIdx + 1, mui_sub.DropDownItems.Count * 34);

            m_sub2MenuList.Clear();
            for (int i = 0; i < mui_sub.DropDownItems.Count; i++)
            {
                string strMenuText = mui_sub.DropDownItems[i].Text;
                // Third-level rows start after the active item, its earlier siblings and the
                // clicked item; with active 1 and sub 0 that is row 1 + 0 + 2 = 3.
                ucSlideSub2MenuBtn subItem = CreateSub2MenuButton(m_curActiveIdx + m_curSubIdx + 2, i, strMenuText);
                subItem.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(subItem);
                m_sub2MenuList.Add(subItem);
            }
        }
        /// <summary>
        /// Third-level buttons are always leaves, so a click only forwards the button's key.
        /// </summary>
        private void btnSub2_Click(object sender, EventArgs e)
        {
            ucSlideSub2MenuBtn uc = sender as ucSlideSub2MenuBtn;
            if (onSubMenuClick != null)
                onSubMenuClick(uc.Name);
        }
        /// <summary>
        /// Scrolls content down by 20 pixels, clamped so the panel's top never goes below the
        /// control's top at Y = 0.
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
                this.btnTop.Visible = false;

            Size s = this.Size;
            if (s.Height < pnlMenuCtrl.Size.Height)
                this.btnDown.Visible = true;
        }
        /// <summary>
        /// Stops scrolling once the panel's bottom edge is above the control's bottom, hiding the
        /// down arrow instead of moving further.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            this.btnTop.Visible = true;
            Size s = this.Size;
            if (s.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
            {
                this.btnDown.Visible = false;
                return;
            }
            pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 20);
        }

        private ucSlideSubMenuBtn CreateSubMenuButton(int idx, int subIdx, string strMenuText)
        {
            //生成子菜单
            ucSlideSubMenuBtn subItem = new ucSlideSubMenuBtn();
            subItem.Name = strMenuText;
            subItem.ButtonTextAlign = ContentAlignment.MiddleLeft;
            subItem.ButtonTextSize = 9;
            subItem.ButtonTextColor = Color.White;
            subItem.ButtonText = MultiLanguage.GetText(strMenuText);
            subItem.Size = new Size(this.Width - 10, 34);
            subItem.Location = new Point(10, (subIdx * 34) + (34 * idx));
            subItem.Click += new EventHandler(btnSub_Click);
            subItem.MouseEnter += new EventHandler(btn_MouseEnter);
            subItem.MouseLeave += new EventHandler(btn_MouseLeave);
            subItem.Index = subIdx;
            return subItem;
        }
        private ucSlideSub2MenuBtn CreateSub2MenuButton(int idx, int subIdx, string strMenuText)
        {
            //生成子菜单
            ucSlideSub2MenuBtn subItem = new ucSlideSub2MenuBtn();
            subItem.Name = strMenuText;
            subItem.ButtonTextAlign = ContentAlignment.MiddleLeft;
            subItem.ButtonTextSize = 9;
            subItem.ButtonTextColor = Color.Blue;
            subItem.ButtonText = MultiLanguage.GetText(strMenuText);
            subItem.Size = new Size(this.Width - 10, 34);
            subItem.Location = new Point(10, (subIdx * 34) + (34 * idx));
            subItem.Click += new EventHandler(btnSub2_Click);
            subItem.MouseEnter += new EventHandler(btn_MouseEnter);
            subItem.MouseLeave += new EventHandler(btn_MouseLeave);
            return subItem;
        }
        #region 移动方法
        /// <summary>
        /// 主菜单移动方法
        /// </summary>
        /// <param name="index"></param>
        /// <param name="height"></param>
        private void MovingCtrl(int index, int height)
        {
            MovingInfo mi = new MovingInfo();
            mi.Index = index;
            mi.Height = height;
            // A running slide is aborted so two threads never move the same rows; the catch also
            // covers the first call, when the thread field is still null.
            try { if (m_movingThread.IsAlive) { m_movingThread.Abort(); } }
            catch { }
            m_movingThread = new Thread(Moving);
            m_movingThread.Start(mi);
        }
        /// <summary>
        /// Runs on a worker thread and moves every top-level button from mi.Index onward through
        /// SafeInvoke, one step at a time.
        /// </summary>
        private void Moving(object obj)
        {
            MovingInfo mi = obj as MovingInfo;

            int MoveY = 0;
            while (MoveY < mi.Height)
            {
                // Each step moves a third of the distance already covered, at least 1 pixel, so
                // the slide starts slow and speeds up. For a height of 102 the first three steps
                // move 1 pixel each, then steps grow (1, 1, 1, 2, 2, 3, ...), and the last step is
                // trimmed so the total equals the height exactly.
                int nSpeed = MoveY / 3;
                if (nSpeed < 1)
                {
                    nSpeed = 1;
                }
                else if (MoveY + nSpeed > mi.Height)
                {
                    nSpeed = mi.Height - MoveY;
                }
                for (int i = mi.Index; i < m_menuArr.Length; i++)
                    this.SafeInvoke(l => m_menuArr[i].Location = new Point(10, m_menuArr[i].Location.Y + nSpeed));
                MoveY = MoveY + nSpeed;
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// 子菜单移动方法
        /// </summary>
        /// <param name="index"></param>
        /// <param name="height"></param>
        private void Moving2Ctrl(int index, int height)
        {
            MovingInfo mi = new MovingInfo();
            mi.Index = index;
            mi.Height = height;
            try { if (m_moving2Thread.IsAlive) { m_moving2Thread.Abort(); } }
            catch { }
            m_moving2Thread = new Thread(Moving2);
            m_moving2Thread.Start(mi);
        }
        private void Moving2(object obj)
        {
            MovingInfo mi = obj as MovingInfo;
            // The array is captured once so that a later top-level click, which assigns a new
            // array, makes the loop condition fail and this thread stops moving stale buttons.
            ucSlideSubMenuBtn[] arr = m_submenuArr;

            int MoveY = 0;
            while (MoveY < mi.Height)
            {
                int nSpeed = MoveY / 3;
                if (nSpeed < 1)
                {
                    nSpeed = 1;
                }
                else if (MoveY + nSpeed > mi.Height)
                {
                    nSpeed = mi.Height - MoveY;
                }

                for (int i = mi.Index; i < arr.Length && arr == m_submenuArr; i++)
                {
                    ucSlideSubMenuBtn b = arr[i];
                    this.SafeInvoke(l => b.Location = new Point(10, b.Location.Y + nSpeed));
                }

                MoveY = MoveY + nSpeed;
                Thread.Sleep(1);
            }
        }
        #endregion

        /// <summary>
        /// Wheel scrolling uses 10-pixel steps with the same clamping and arrow visibility rules as
        /// the arrow buttons.
        /// </summary>
        private void MenuCtrl_MouseWheel(object sender, MouseEventArgs e)
        {
            //滑轮--向上
            if (e.Delta > 0)
            {
                Point p = pnlMenuCtrl.Location;
                if (p.Y + 10 > 0)
                {
                    this.btnTop.Visible = false;
                    pnlMenuCtrl.Location = new Point(0, 0);
                }
                else
                {
                    pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 10);
                }

                Size s = this.Size;
                if (s.Height < pnlMenuCtrl.Size.Height)
                    this.btnDown.Visible = true;
            }
            else//滑轮--向下
            {
                Size s = this.Size;
                if (s.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
                {
                    this.btnDown.Visible = false;
                    return;
                }

                this.btnTop.Visible = true;
                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 10);

            }
        }
        /// <summary>
        /// Child controls forward their enter and leave events so that the control's own MouseEnter
        /// and MouseLeave fire while the pointer is over any part of the menu.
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
        /// Also attached to the panel's Resize, so expanding the menu rechecks overflow. When the
        /// content fits, the scroll offset is reset to the top.
        /// </summary>
        private void ucSlideMenu_Resize(object sender, EventArgs e)
        {
            Size s = this.Size;
            if (s.Height < pnlMenuCtrl.Size.Height)
            {
                this.btnDown.Visible = true;
                // Brought to the front so the docked arrow stays drawn above the panel it
                // overlaps.
                this.btnDown.BringToFront();
            }
            else
            {
                this.btnDown.Visible = false;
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
