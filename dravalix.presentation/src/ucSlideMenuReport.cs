/*
 * A WinForms user control that turns the items of the designer's context menu strip ctmMain into a
 * vertical, expandable button menu of up to three levels inside the scrollable panel pnlMenuCtrl.
 * On Load each top-level item becomes a ucSlideSubBtn on a 34-pixel row. Clicking an item that has
 * drop-down children adds child buttons under it and starts a background thread that slides the
 * following buttons down. Clicking an item with no children raises onSubMenuClick with its
 * untranslated text. m_curActiveIdx and m_curSubIdx record which first- and second-level items are
 * open, and btn_Click must have run before btnSub_Click. The wheel and the btnTop/btnDown arrows
 * scroll by moving the panel's Y position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using dravalix.common;

namespace dravalix.presentation.view
{
    /// <summary>
    /// 滑动扩展菜单用户控件
    /// </summary>
    public partial class ucSlideMenuReport : UserControl
    {
        #region 私有字段
        /// <summary>
        /// 二级菜单控件数组
        /// </summary>
        private ucSlideSubBtn[] m_menuArr = null;
        /// <summary>
        /// 三级菜单控件数组
        /// </summary>
        private ucSlideSubMenuBtn[] m_submenuArr = null;
        /// <summary>
        /// 当前活动一级菜单下标
        /// </summary>
        private int m_curActiveIdx = -1;
        /// <summary>
        /// 当前活动二级菜单下标
        /// </summary>
        private int m_curSubIdx = -1;
        /// <summary>
        /// 动态绑定的三级菜单集合
        /// </summary>
        private List<ucSlideSubMenuBtn> m_subMenuList = null;
        /// <summary>
        /// 动态绑定的四级菜单集合
        /// </summary>
        private List<ucSlideSub2MenuBtn> m_sub2MenuList = null;
        /// <summary>
        /// 菜单按钮滑动移动线程
        /// </summary>
        private Thread m_movingThread = null;
        /// <summary>
        /// 菜单按钮滑动移动线程
        /// </summary>
        private Thread m_moving2Thread = null;
        #endregion
        /// <summary>
        /// 点击菜单事件
        /// </summary>
        public event onSubMenuClickDelegate onSubMenuClick;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ucSlideMenuReport()
        {
            // InitializeComponent must run first because it creates pnlMenuCtrl and the arrow
            // buttons used below.
            InitializeComponent();
            m_subMenuList = new List<ucSlideSubMenuBtn>();
            m_sub2MenuList = new List<ucSlideSub2MenuBtn>();

            // Sets the panel to fill the control from the top-left corner, replacing the
            // designer's location; scrolling later only changes this panel's Y.
            pnlMenuCtrl.Size = this.Size;
            pnlMenuCtrl.Location = new Point(0, 0);
            pnlMenuCtrl.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
        }
        
        /// <summary>
        /// 初始化控件文字
        /// </summary>
        public void InitControlText()
        {
            // Before Load has built the buttons there is nothing to relabel, so the call does
            // nothing.
            if (m_menuArr == null)
            {
                return;
            }
            for(int i=0; i<m_menuArr.Length; i++)
            {
                // Each button's Name keeps the untranslated item text, so relabelling looks it up
                // from that key again rather than from the current caption.
                m_menuArr[i].ButtonText = MultiLanguage.GetText(m_menuArr[i].Name);
            }
        }
        /// <summary>
        /// 初始化控件字体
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
        #region 事件处理
        /// <summary>
        /// 初始化菜单
        /// </summary>
        private void ucSlideMenu_Load(object sender, EventArgs e)
        {
            // The panel is sized to one 34-pixel row per item; with the designer's six items that
            // is 204 px. Its Resize event runs ucSlideMenu_Resize, which shows btnDown when this
            // exceeds the control's height.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, ctmMain.Items.Count * 34);
            m_menuArr = new ucSlideSubBtn[ctmMain.Items.Count];
            for (int i = 0; i < ctmMain.Items.Count; i++)
            {
                ToolStripItem item = ctmMain.Items[i];
                ucSlideSubBtn btn = new ucSlideSubBtn();
                // Name holds the untranslated item text; it is both the translation key and the
                // string passed to onSubMenuClick.
                btn.Name = item.Text;
                btn.ButtonTextAlign = ContentAlignment.MiddleLeft;
                btn.ButtonTextSize = 11;
                btn.ButtonTextColor = Color.White;
                btn.ButtonTextDownColor = Color.FromArgb(163, 232, 17);
                btn.ButtonText = MultiLanguage.GetText(item.Text);
                btn.ButtonTextFont = this.Font;
                btn.BackColor = Color.FromArgb(33, 33, 33);
                btn.MouseWheel += new MouseEventHandler(MenuCtrl_MouseWheel);
                // Index is the item's position in ctmMain.Items, which btn_Click uses to find the
                // item's drop-down children.
                btn.Index = i;
                // Buttons are indented 10 px and stacked by row: item i sits at y = i * 34, so
                // item 2 starts at 68.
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
        /// 一级菜单按钮点击事件
        /// </summary>
        void btn_Click(object sender, EventArgs e)
        {
            ucSlideSubBtn btn = sender as ucSlideSubBtn;
            if (btn == null)
            {
                return;
            }
            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].KeepPress = false;
            }
            // Removes all second- and third-level buttons from the panel, so at most one branch is
            // shown at a time.
            foreach (ucSlideSubMenuBtn subbtn in m_subMenuList)
            {
                pnlMenuCtrl.Controls.Remove(subbtn);
            }
            foreach (ucSlideSub2MenuBtn sub2btn in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(sub2btn);
            }

            // Returns every top-level button to its collapsed row before a new branch is laid out.
            for (int i = 0; i < m_menuArr.Length; i++)
            {
                m_menuArr[i].Location = new Point(10, i * 34);
            }
            ToolStripMenuItem menuItem = null;
            // The cast needs each item in ctmMain to be a ToolStripMenuItem, as the designer's
            // items are.
            menuItem = (ToolStripMenuItem)ctmMain.Items[btn.Index];
            // A top-level item with no children acts as a leaf: the open state is cleared and the
            // item's key is reported to subscribers.
            if (menuItem.DropDownItems.Count == 0)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                if (onSubMenuClick != null)
                    onSubMenuClick(btn.Name);
                return;
            }
            // Clicking the item that is already open closes it; its branch was already removed and
            // the rows reset above.
            if (m_curActiveIdx == btn.Index)
            {
                m_curActiveIdx = -1;
                m_curSubIdx = -1;
                return;
            }
            btn.KeepPress = true;
            m_curActiveIdx = btn.Index;
            m_curSubIdx = -1;
            // The panel grows by one row per child. For example, six items plus three children
            // give 9 * 34 = 306 px.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + menuItem.DropDownItems.Count) * 34);

            // Top-level buttons after the clicked one slide down by the children's height on a
            // background thread, while the children themselves are placed at once at their final
            // rows.
            MovingCtrl(btn.Index + 1, menuItem.DropDownItems.Count * 34);
            m_subMenuList.Clear();
            m_submenuArr = new ucSlideSubMenuBtn[menuItem.DropDownItems.Count];
            for (int i = 0; i < menuItem.DropDownItems.Count; i++)
            {
                string strText = menuItem.DropDownItems[i].Text;
                // Child i goes on row btn.Index + 1 + i. For example, with the clicked item at
                // index 2, child 0 lands at y = 102.
                ucSlideSubMenuBtn subbtn = CreateSubMenuButton(btn.Index + 1, i, strText);
                subbtn.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(subbtn);
                m_subMenuList.Add(subbtn);
                m_submenuArr[i] = subbtn;
            }
        }
        /// <summary>
        /// 二级菜单按钮点击事件
        /// </summary>
        void btnSub_Click(object sender, EventArgs e)
        {
            ucSlideSubMenuBtn btn = sender as ucSlideSubMenuBtn;
            if (btn == null)
            {
                return;
            }
            // Removes any third-level buttons before deciding what to show.
            foreach (ucSlideSub2MenuBtn sub2btn in m_sub2MenuList)
            {
                pnlMenuCtrl.Controls.Remove(sub2btn);
            }

            // If a second-level item was open, its siblings and the later top-level buttons go
            // back to the one-branch layout. For example, with the active item at 1 and three
            // children, the children sit at 68, 102 and 136, and top-level item 2 moves to (3 + 2)
            // * 34 = 170.
            if (m_curSubIdx > -1)
            {
                int sublength = m_curActiveIdx + 1;
                for (int i = 0; i < m_submenuArr.Length; i++)
                {
                    m_submenuArr[i].Location = new Point(10, (sublength + i) * 34);
                }
                for (int i = sublength; i < m_menuArr.Length; i++)
                {
                    m_menuArr[i].Location = new Point(10, (m_submenuArr.Length + i) * 34);
                }
            }
            ToolStripMenuItem menuItem = null;
            ToolStripMenuItem subMenuItem = null;
            // Relies on m_curActiveIdx being set; second-level buttons exist only while a
            // top-level item is open.
            menuItem = (ToolStripMenuItem)ctmMain.Items[m_curActiveIdx];
            subMenuItem = (ToolStripMenuItem)menuItem.DropDownItems[btn.Index];
            // A second-level item without children is a leaf and is reported through
            // onSubMenuClick.
            if (subMenuItem.DropDownItems.Count == 0)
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
            // The panel height counts the rows of all three levels that are now shown.
            pnlMenuCtrl.Size = new Size(pnlMenuCtrl.Size.Width, (ctmMain.Items.Count + menuItem.DropDownItems.Count + subMenuItem.DropDownItems.Count) * 34);

            // Two slides run at once: top-level buttons after the active item move down
            // (MovingCtrl), and second-level siblings after the clicked one move down
            // (Moving2Ctrl), each by the third-level height.
            MovingCtrl(m_curActiveIdx + 1, subMenuItem.DropDownItems.Count * 34);
            Moving2Ctrl(m_curSubIdx + 1, subMenuItem.DropDownItems.Count * 34);
            m_sub2MenuList.Clear();
            for (int i = 0; i < subMenuItem.DropDownItems.Count; i++)
            {
                string strText = subMenuItem.DropDownItems[i].Text;
                // The first row under the clicked child is active + 1 + sub + 1. For example, with
                // active = 1 and sub = 0, third-level item 0 sits on row 3, y = 102.
                ucSlideSub2MenuBtn sub2btn = CreateSub2MenuButton(m_curActiveIdx + m_curSubIdx + 2, i, strText);
                sub2btn.ButtonTextFont = this.Font;
                pnlMenuCtrl.Controls.Add(sub2btn);
                m_sub2MenuList.Add(sub2btn);
            }
        }
        /// <summary>
        /// 三级菜单按钮点击事件
        /// </summary>
        void btnSub2_Click(object sender, EventArgs e)
        {
            // Third-level buttons are always leaves and only report their key.
            ucSlideSub2MenuBtn btn = sender as ucSlideSub2MenuBtn;
            if (onSubMenuClick != null)
                onSubMenuClick(btn.Name);
        }
        /// <summary>
        /// 向上返回按钮事件
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            Point pt = pnlMenuCtrl.Location;
            // Scrolls the content down 20 px but never past the top. For example, Y = -15 gives 5
            // > 0, so Y is clamped to 0.
            if (pt.Y + 20 > 0)
            {
                pnlMenuCtrl.Location = new Point(0, 0);
            }
            else
            {
                pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 20);
            }

            // The up arrow is hidden only once the panel's top is back at the control's top.
            if (pnlMenuCtrl.Location.Y == 0)
            {
                this.btnTop.Visible = false;
            }
            if (this.Size.Height < pnlMenuCtrl.Size.Height)
            {
                this.btnDown.Visible = true;
            }
        }
        /// <summary>
        /// 向下显示按钮事件
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            this.btnTop.Visible = true;
            // The test comes before the move. Once the panel's bottom edge (height + Y) is above
            // the control's bottom, the down arrow is hidden and nothing moves.
            if (this.Size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
            {
                this.btnDown.Visible = false;
                return;
            }
            // Otherwise the content scrolls up by a 20 px step.
            pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 20);
        }
        #endregion
        #region 控件创建
        /// <summary>
        /// 创建三级菜单按钮
        /// </summary>
        private ucSlideSubMenuBtn CreateSubMenuButton(int idx, int subIdx, string strMenuText)
        {
            ucSlideSubMenuBtn newBtn = new ucSlideSubMenuBtn();
            newBtn.Name = strMenuText;
            newBtn.ButtonTextAlign = ContentAlignment.MiddleLeft;
            newBtn.ButtonTextSize = 9;
            newBtn.ButtonTextColor = Color.White;
            newBtn.ButtonText = MultiLanguage.GetText(strMenuText);
            newBtn.Size = new System.Drawing.Size(this.Width - 10, 34);
            // Row position is idx + subIdx rows of 34 px, indented 10 px like the top level.
            newBtn.Location = new System.Drawing.Point(10, subIdx * 34 + 34 * idx);
            newBtn.Click += new System.EventHandler(btnSub_Click);
            newBtn.MouseEnter += new EventHandler(btn_MouseEnter);
            newBtn.MouseLeave += new EventHandler(btn_MouseLeave);
            // Index is the position within the parent's DropDownItems, which btnSub_Click uses to
            // find the third-level children.
            newBtn.Index = subIdx;
            return newBtn;
        }
        /// <summary>
        /// 创建四级菜单
        /// </summary>
        private ucSlideSub2MenuBtn CreateSub2MenuButton(int idx, int subIdx, string strMenuText)
        {
            // Third-level buttons get no Index because their click handler only reports their
            // Name.
            ucSlideSub2MenuBtn newBtn = new ucSlideSub2MenuBtn();
            newBtn.Name = strMenuText;
            newBtn.ButtonTextAlign = ContentAlignment.MiddleLeft;
            newBtn.ButtonTextSize = 9;
            newBtn.ButtonTextColor = Color.Blue;
            newBtn.ButtonText = MultiLanguage.GetText(strMenuText);
            newBtn.Size = new System.Drawing.Size(this.Width - 10, 34);
            newBtn.Location = new System.Drawing.Point(10, subIdx * 34 + 34 * idx);
            newBtn.Click += new System.EventHandler(btnSub2_Click);
            newBtn.MouseEnter += new EventHandler(btn_MouseEnter);
            newBtn.MouseLeave += new EventHandler(btn_MouseLeave);
            return newBtn;
        }
        #endregion
        #region 菜单移动动作
        /// <summary>
        /// 创建线程 移动一级菜单
        /// </summary>
        private void MovingCtrl(int index, int height)
        {
            MovingInfo info = new MovingInfo();
            info.Index = index;
            info.Height = height;
            try
            {
                // An earlier slide still running is aborted before a new one starts. On the first
                // call the field is still null, and the exception from IsAlive is swallowed by the
                // empty catch.
                if (m_movingThread.IsAlive)
                {
                    m_movingThread.Abort();
                }
            }
            catch
            {
            }

            m_movingThread = new Thread(new ParameterizedThreadStart(Moving));
            m_movingThread.Start(info);
        }
        /// <summary>
        /// 移动一级菜单（线程方法） 完成第一级菜单的向下移动
        /// </summary>
        private void Moving(object obj)
        {
            MovingInfo info = obj as MovingInfo;
            // The step size grows with the distance already covered (j / 3, at least 1), and the
            // last step is clamped so the total equals Height exactly. For Height = 68 the steps
            // are 1 six times, then 2, 2, 3, and so on. A Height of 0 moves nothing.
            for (int j = 0; j < info.Height; )
            {
                int nSpeed = j / 3;
                if(nSpeed < 1)
                {
                    nSpeed = 1;
                }
                else if(j + nSpeed > info.Height)
                {
                    nSpeed = info.Height - j;
                }
                for (int i = info.Index; i < m_menuArr.Length; i++)
                {
                    // Each button move goes through SafeCallMethod.SafeInvoke with this control
                    // rather than being set directly from the worker thread.
                    SafeCallMethod.SafeInvoke(this, o =>
                        m_menuArr[i].Location = new Point(10, m_menuArr[i].Location.Y + nSpeed));
                }
                j += nSpeed;

                // The 1 ms sleep paces the steps so the slide is visible.
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// 创建线程 移动二级菜单
        /// </summary>
        private void Moving2Ctrl(int index, int height)
        {
            MovingInfo info = new MovingInfo();
            info.Index = index;
            info.Height = height;
            try
            {
                // Same abort-then-restart rule as MovingCtrl, for the separate second-level
                // thread.
                if (m_moving2Thread.IsAlive)
                {
                    m_moving2Thread.Abort();
                }
            }
            catch
            {
            }
            m_moving2Thread = new Thread(new ParameterizedThreadStart(Moving2));
            m_moving2Thread.Start(info);
        }
        /// <summary>
        /// 移动二级菜单（线程方法） 完成二级菜单的向下移动
        /// </summary>
        private void Moving2(object obj)
        {
            MovingInfo info = obj as MovingInfo;
            // Captures the second-level array when the slide starts. The loop check arr ==
            // m_submenuArr stops the moves as soon as btn_Click builds a new array for another
            // branch.
            ucSlideSubMenuBtn[] arr = m_submenuArr;
            for (int j = 0; j < info.Height; )
            {
                int nSpeed = j / 3;
                if(nSpeed < 1)
                {
                    nSpeed = 1;
                }
                else if(j + nSpeed > info.Height)
                {
                    nSpeed = info.Height - j;
                }
                for (int i = info.Index; i < arr.Length && arr == m_submenuArr; i++)
                {
                    // The button is copied into a local so each queued move refers to a fixed
                    // button.
                    ucSlideSubMenuBtn b = arr[i];
                    SafeCallMethod.SafeInvoke(this, o => b.Location = new Point(10, b.Location.Y + nSpeed));
                }
                j += nSpeed;
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// 菜单滑轮滚动事件
        /// </summary>
        private void MenuCtrl_MouseWheel(object sender, MouseEventArgs e)
        {
            // A positive Delta (wheel turned away from the user) scrolls the content down 10 px,
            // clamped at the top, where the up arrow is hidden.
            if (e.Delta > 0)
            {
                Point pt = pnlMenuCtrl.Location;
                if (pt.Y + 10 > 0)
                {
                    this.btnTop.Visible = false;
                    pnlMenuCtrl.Location = new Point(0, 0);
                }
                else
                {
                    pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y + 10);
                }
                // The down arrow returns whenever the panel is taller than the control, since
                // scrolling up has left content below.
                if (this.Size.Height < pnlMenuCtrl.Size.Height)
                {
                    this.btnDown.Visible = true;
                }

                return;
            }
            // For a negative Delta, nothing moves once the panel's bottom is already inside the
            // control; only the down arrow is hidden.
            if (this.Size.Height > pnlMenuCtrl.Size.Height + pnlMenuCtrl.Location.Y)
            {
                this.btnDown.Visible = false;
                return;
            }
            this.btnTop.Visible = true;
            pnlMenuCtrl.Location = new Point(0, pnlMenuCtrl.Location.Y - 10);
        }
        #endregion

        #region MouseEnter/Leave事件引发
        /// <summary>
        /// These handlers forward hover on the child buttons, the arrows and the panel to this
        /// control's own MouseEnter/MouseLeave, so its subscribers see them as hover over the menu.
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
        #endregion

        /// <summary>
        /// 控件大小发生变化时
        /// </summary>
        private void ucSlideMenu_Resize(object sender, EventArgs e)
        {
            // Runs for both the control's and the panel's Resize. A panel taller than the control
            // needs the down arrow, brought to the front so the panel does not cover it.
            if (this.Size.Height < pnlMenuCtrl.Size.Height)
            {
                this.btnDown.Visible = true;
                this.btnDown.BringToFront();
            }
            else
            {
                this.btnDown.Visible = false;
                // When everything fits, scrolling is reset so the panel starts at the top again.
                this.pnlMenuCtrl.Location = new Point(0, 0);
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

        /// <summary>
        /// 点击菜单委托
        /// </summary>
        public delegate void onSubMenuClickDelegate(string text);
        /// <summary>
        /// 需要移动控件信息类
        /// </summary>
        private class MovingInfo
        {
            /// <summary>
            /// 起始下标
            /// </summary>
            public int Index { get; set; }
            /// <summary>
            /// 移动距离
            /// </summary>
            public int Height { get; set; }
        }
    }
}
