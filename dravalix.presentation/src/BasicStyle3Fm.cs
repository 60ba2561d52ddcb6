/*
 * Runs a borderless dialog base form that draws its own purple frame and title bar, lets the user
 * drag it by the title panel, and resizes it through thin edge and corner panels. Sizing is a
 * two-step handshake: sidePanel_MouseDown records which edge was pressed in m_rLoc, then each
 * panel's MouseMove passes that value to resize, which makes Windows run its own sizing loop as if
 * the real frame edge had been pressed. Public properties forward to designer controls, and
 * IsResize turns the maximize button, the sizing cursors and every sizing handler on or off
 * together. OnLoad runs the overridable InitControlText and InitFont hooks before raising Load,
 * then optionally animates the window in. The Move and Resize handlers publish the form's location
 * and size to Global and re-place the message panel and corner grips.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using dravalix.presentation.Properties;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view
{
	/// <summary>
	/// 기본참고자료 3 윈도우
	/// </summary>
	public class BasicStyle3Fm : Form
    {
        #region MouseEvent override 이벤트
        /// <summary>
        /// Hit-test codes sent with WM_NCLBUTTONDOWN; resize uses them so Windows treats a press on
        /// one of the side panels as a press on that border of the window frame, even though
        /// FormBorderStyle is None.
        /// </summary>
        internal const int WM_NCLBUTTONDOWN = 0xA1;
        internal const int HTBOTTOM = 15;
        internal const int HTBOTTOMLEFT = 16;
        internal const int HTBOTTOMRIGHT = 17;
        internal const int HTTOP = 12;
        internal const int HTRIGHT = 11;
        internal const int HTLEFT = 10;

        /// <summary>
        /// AnimateWindow flags; OnLoad combines AW_ACTIVATE with either AW_SLIDE|AW_HOR_POSITIVE
        /// (slide in from the left) or AW_BLEND (fade).
        /// </summary>
        const int AW_HOR_POSITIVE = 0x00000001;
        const int AW_HOR_NEGATIVE = 0x00000002;
        const int AW_VER_POSITIVE = 0x00000004;
        const int AW_VER_NEGATIVE = 0x00000008;
        const int AW_CENTER = 0x00000010;
        const int AW_HIDE = 0x00010000;
        const int AW_ACTIVATE = 0x00020000;
        const int AW_SLIDE = 0x00040000;
        const int AW_BLEND = 0x00080000;

        /// <summary>
        /// The constructor sets this to false, and OnLoad reads it to choose slide over fade.
        /// </summary>
        bool _UseSlideAnimation;
        #endregion

        #region Form size 관련
        /// <summary>
        /// Edge picked by sidePanel_MouseDown; resize maps each value except none to a hit-test
        /// code, and none leaves nothing to send.
        /// </summary>
        private enum ResizeLocation
        {
            top = 0,
            left = 1,
            right = 2,
            bottom = 3,
            bottomleft = 4,
            bottomright = 5,
            none = 6
        }
        /// <summary>
        /// Holds the negated pointer position inside pnlTitle at mouse-down; pnlTitle_MouseMove
        /// adds it to the screen pointer so the grabbed point stays under the cursor.
        /// </summary>
        System.Drawing.Point mouse_offset = new System.Drawing.Point();
        private Point m_loc;
        private int m_theWidth;
        private int m_pright;
        private int m_pbottom;
        /// <summary>
        /// Read by every side-panel MouseMove handler instead of their own sender, so it keeps the
        /// edge from the last MouseDown; its default is top (0).
        /// </summary>
        private ResizeLocation m_rLoc;
        #endregion

        #region 사용자 정의 속성
        /// <summary>
        /// 사용 목적을 설명하는 메시지
        /// </summary>
        [Category("BasicStyle"), Description("사용 목적을 설명하는 메시지입니다.")]
		public virtual string BasicStyleMessage
		{
			// No backing field: the message lives only in lblTitleMsg.Text.
			get { return this.lblTitleMsg.Text; }
			set { this.lblTitleMsg.Text = value; }
		}

        /// <summary>
        /// 폼 크기
        /// </summary>
        [Category("BasicStyle"), Description("폼 사이즈를 설정합니다.")]
        public virtual Size BasicStyleTopSize
        {
            // BasicStyleFm_Resize recomputes pnlMsg's width and location on every form Resize, so
            // a width set here holds only until the next resize.
            get { return this.pnlMsg.Size; }
            set { this.pnlMsg.Size = value; }
        }

        /// <summary>
        /// 폼의 아이콘 PictureBox
        /// </summary>
        [Category("BasicStyle"), Description("아이콘을 설정합니다.")]
        public Image BasicStyleIconImage
        {
            // Shown as a background image stretched into the 20x20 ptbImg box.
            get { return this.ptbImg.BackgroundImage; }
            set { this.ptbImg.BackgroundImage = value; }
        }

        /// <summary>
        /// Defaults to false, so btnMax stays hidden and every sizing handler returns early until
        /// the property is set to true.
        /// </summary>
        private bool isResize;
        /// <summary>
        /// 폼 크기 조절 여부
        /// </summary>
        [Category("BasicStyle"), Description("폼 사이즈 조절 여부를 설정합니다.")]
        public bool IsResize
        {
            get
            {
                return isResize;
            }
            set
            {
                this.isResize = value;
                this.btnMax.Visible = value;
                // The cursors follow the flag because the handlers do too: with resizing off, a
                // drag on these panels does nothing, so they show the default arrow.
                if (value)
                {
                    this.pnlNwse.Cursor = Cursors.SizeNWSE;
                    this.pnlNesw.Cursor = Cursors.SizeNESW;
                    this.pnlRight.Cursor = Cursors.SizeWE;
                    this.pnlLeft.Cursor = Cursors.SizeWE;
                    this.pnlBottom.Cursor = Cursors.SizeNS;
                }
                else
                {
                    this.pnlNwse.Cursor = Cursors.Default;
                    this.pnlNesw.Cursor = Cursors.Default;
                    this.pnlRight.Cursor = Cursors.Default;
                    this.pnlLeft.Cursor = Cursors.Default;
                    this.pnlBottom.Cursor = Cursors.Default;
                }

            }
        }

        /// <summary>
        /// 구분선을 지정
        /// </summary>
        [Category("BasicStyle"), Description("분리선을 지정합니다.")]
        public virtual Point BasicStyleSeparationLine { get; set; }

        /// <summary>
        /// 폼의 애니메이션 효과를 설정
        /// </summary>
        [Category("BasicStyle"), Description("Animation Window")]
        public virtual bool Animation { get; set; }

        /// <summary>
        /// Animates showing the window over dwTime milliseconds with the given AW_* flags.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int AnimateWindow(IntPtr hwand, int dwTime, int dwFlags);

        #endregion

        #region Constructor
        /// <summary>
        /// 생성자
        /// </summary>
        public BasicStyle3Fm()
        {
            InitializeComponent();
            this._UseSlideAnimation = false;
        }
        #endregion

        #region Form 이벤트 오버라이드 메서드

        #region OnLoad()
        /// <summary>
        /// InitControlText and InitFont run before base.OnLoad so that Load event handlers already
        /// see the final texts and font.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.InitControlText();
            this.InitFont();
            
            base.OnLoad(e);

            // Animates only on NT-family Windows; with _UseSlideAnimation false the flags are
            // AW_ACTIVATE|AW_BLEND, that is 0x20000|0x80000 = 0xA0000, a 300 ms fade.
            if (Animation && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                AnimateWindow(this.Handle, 300,
                    BasicStyle3Fm.AW_ACTIVATE | (this._UseSlideAnimation ? BasicStyle3Fm.AW_SLIDE | BasicStyle3Fm.AW_HOR_POSITIVE : BasicStyle3Fm.AW_BLEND));
            }
            // Repaints the form and its children right away once any animation has run.
            this.Refresh();
        }
        #endregion

        #region	Text 속성
        /// <summary>
        /// The form has no native caption, so every title set here is mirrored into lblTitle, while
        /// base.Text keeps the value so the getter reads it back.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.lblTitle.Text = value;
            }
        }
        #endregion

        #endregion

        #region Init서브루틴

        /// <summary>
        /// Empty hook that derived forms override to fill control texts; OnLoad calls it first.
        /// </summary>
        public virtual void InitControlText()
        {

        }

        /// <summary>
        /// Starts from the form's current font and ForeColor and overrides them only when both
        /// RemoteConfig and its General section are non-null; an empty FontName keeps the current
        /// family.
        /// </summary>
        public virtual void InitFont()
        {
            string fontName = this.Font.Name;
            float fontSize = this.Font.Size;
            FontStyle fontStyle = this.Font.Style;
            Color fontColor = this.ForeColor;

            if (SystemConfig.RemoteConfig != null && SystemConfig.RemoteConfig.General != null)
            {
                if (!string.IsNullOrEmpty(SystemConfig.RemoteConfig.General.FontName))
                    fontName = SystemConfig.RemoteConfig.General.FontName;

                // Font sizes are clamped to at least 8: a configured 6 becomes 8, while 10.5 stays
                // 10.5.
                fontSize = SystemConfig.RemoteConfig.General.FontSize < 8f ? 8f : SystemConfig.RemoteConfig.General.FontSize;

                // Replaces the whole style, so a non-bold setting yields Regular and drops any
                // italic or underline the form's font had.
                fontStyle = SystemConfig.RemoteConfig.General.FontBold ? FontStyle.Bold : FontStyle.Regular;
                if (SystemConfig.RemoteConfig.General.FontColor != null)
                    fontColor = Color.FromName(SystemConfig.RemoteConfig.General.FontColor);
            }

            // The same Font instance goes to the form and to lblTitleMsg, which is assigned
            // explicitly.
            Font font = new Font(fontName, fontSize, fontStyle);
            this.Font = font;
            this.ForeColor = fontColor;

            this.lblTitleMsg.Font = font;
        }

        #endregion

        #region Event Handle 이벤트

        #region 폼이동

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // pnlTitle is docked at the form's origin and the form has no border, so panel
            // coordinates equal offsets from the form's Location; a click at (50,10) with the
            // pointer at screen (450,310) later puts the form at (400,300).
            mouse_offset = new System.Drawing.Point(-e.X, -e.Y);
        }

        private void pnlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the form, and the form follows the pointer on every
            // move event.
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = System.Windows.Forms.Control.MousePosition;
                mousePos.Offset(mouse_offset.X, mouse_offset.Y);
                this.Location = mousePos;
            }
        }

        #endregion

        #region 폼닫기

        private void pictureClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region 폼최대화

        /// <summary>
        /// Toggles between maximized and normal; the button is visible only while IsResize is true.
        /// </summary>
        private void btnMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }
        #endregion

        #region 폼 크기조정 이벤트

        /// <summary>
        /// 폼 크기 조정을 위한 마우스 다운 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sidePanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Also sets the cursor clip below, so returning here when resizing is off leaves no
            // clip for MouseUp to release.
            if (!IsResize) return;
            m_loc = e.Location;
            m_theWidth = this.Width;
            m_pright = this.Right;
            m_pbottom = this.Bottom;
            // Confines the pointer to the working area of the form's screen while sizing. Every
            // MouseUp handler releases the clip.
            Cursor.Clip = Screen.FromControl(this).WorkingArea;
            try
            {
                // The sender's Name picks the edge; pnlNesw counts as bottom-left and pnlNwse as
                // bottom-right. A name with no case leaves m_rLoc at its previous value, and a
                // sender that is not a Panel throws into the empty catch.
                Panel sidepnl = (Panel)sender;
                switch (sidepnl.Name)
                {
                    case "toppnl":
                        m_rLoc = ResizeLocation.top;
                        break;
                    case "pnlLeft":
                        m_rLoc = ResizeLocation.left;
                        break;
                    case "leftpnl2":
                        m_rLoc = ResizeLocation.left;
                        break;
                    case "pnlRight":
                        m_rLoc = ResizeLocation.right;
                        break;
                    case "rightpnl2":
                        m_rLoc = ResizeLocation.right;
                        break;
                    case "pnlBottom":
                        m_rLoc = ResizeLocation.bottom;
                        break;
                    case "bottompnl2":
                        m_rLoc = ResizeLocation.bottom;
                        break;
                    case "pnlNesw":
                        m_rLoc = ResizeLocation.bottomleft;
                        break;
                    case "pnlNwse":
                        m_rLoc = ResizeLocation.bottomright;
                        break;
                }


            }
            catch { }

        }

        /// <summary>
        /// 왼쪽 panel mouse move 이벤트 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsResize) return;
            // Control.MouseButtons is the live button state; the string test passes only when Left
            // is the sole button held, since Left together with Right prints as "Left, Right". A
            // maximized form is never resized.
            if (Control.MouseButtons.ToString() == "Left")
                if (this.WindowState != FormWindowState.Maximized)
                    resize(m_rLoc);
        }
        private void pnlLeft_MouseUp(object sender, MouseEventArgs e)
        {
            if (!IsResize) return;
            Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// 오른쪽 panel mouse move 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsResize) return;
            if (Control.MouseButtons.ToString() == "Left")
                if (this.WindowState != FormWindowState.Maximized)
                    resize(m_rLoc);

        }

        private void pnlRight_MouseUp(object sender, MouseEventArgs e)
        {
            if (!IsResize) return;
            Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// 아래쪽 panel mouse move 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlBottom_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsResize) return;
            if (Control.MouseButtons.ToString() == "Left")
                if (this.WindowState != FormWindowState.Maximized)
                    resize(m_rLoc);

        }
        private void pnlBottom_MouseUp(object sender, MouseEventArgs e)
        {
            if (!IsResize) return;
            Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// Example: a drag on pnlRight sets m_rLoc to right, which maps to HTRIGHT (11).
        /// ReleaseCapture drops the mouse capture the pressed panel holds, then SendMessage hands
        /// the form WM_NCLBUTTONDOWN with that code so Windows performs the sizing.
        /// </summary>
        private void resize(ResizeLocation e)
        {
            if (!IsResize) return;
            int loc = -1;

            switch (e)
            {
                case ResizeLocation.top:
                    loc = HTTOP;
                    break;
                case ResizeLocation.left:
                    loc = HTLEFT;
                    break;
                case ResizeLocation.right:
                    loc = HTRIGHT;
                    break;
                case ResizeLocation.bottom:
                    loc = HTBOTTOM;
                    break;
                case ResizeLocation.bottomleft:
                    loc = HTBOTTOMLEFT;
                    break;
                case ResizeLocation.bottomright:
                    loc = HTBOTTOMRIGHT;
                    break;
            }
            // Sends nothing for none or outside NT-family Windows, so there the form cannot be
            // resized by dragging.
            if (loc != -1 && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                WinAPI.ReleaseCapture();
                WinAPI.SendMessage(this.Handle, WM_NCLBUTTONDOWN, loc, 0);
                // The sizing loop has ended and took the button release, so the clip is lifted here.
                Cursor.Clip = Rectangle.Empty;
            }
        }

        /// <summary>
        /// 아래쪽 좌측 panel mouse move 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlNesw_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsResize) return;
            if (Control.MouseButtons.ToString() == "Left")
                if (this.WindowState != FormWindowState.Maximized)
                    resize(m_rLoc);
        }

        private void pnlNesw_MouseUp(object sender, MouseEventArgs e)
        {
            if (!IsResize) return;
            Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// 아래쪽 우측 panel mouse move 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlNwse_MouseMove(object sender, MouseEventArgs e)
        {
            if (!IsResize) return;
            if (Control.MouseButtons.ToString() == "Left")
                if (this.WindowState != FormWindowState.Maximized)
                    resize(m_rLoc);
        }

        private void pnlNwse_MouseUp(object sender, MouseEventArgs e)
        {
            if (!IsResize) return;
            Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// 폼 크기조정시 최대화 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the title toggles maximize only when resizing is allowed, matching
            // the visibility of btnMax.
            if (!IsResize) return;
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
            else
                this.WindowState = FormWindowState.Maximized;
        }

        #endregion
        #region 모듈화면이동시 폼 이동

        /// <summary>
        /// Also raised when Windows' sizing loop moves the form while sizing from the left or top.
        /// </summary>
        private void BasicStyle3Fm_Move(object sender, EventArgs e)
        {
            // Stores the form's Location, already in screen coordinates, in Global.ParentDlgPoint
            // on every move.
            Global.ParentDlgPoint = this.Location;
        }

        #endregion
        #region 모듈화면사이즈 조정시 폼 크기조정

        private void BasicStyleFm_Resize(object sender, EventArgs e)
        {
            // Global.ParentDlgSize gets the new outer size on every Resize.
            Global.ParentDlgSize = this.Size;

            //포인트값을 유동적으로 사용(임시 데모용)

            pnlNesw.Location = new Point(0, this.Height - 3);
            // Re-places the corner grips at the bottom corners; for a 353x288 form the 7x7 pnlNwse
            // lands at (348,283) and pnlNesw at (0,285).
            pnlNwse.Location = new Point(this.Width - 5, this.Height - 5);

            // Keeps a 40-pixel margin on each side: a 353-wide form gives pnlMsg a width of 273 at
            // (40, 54) with the 29-pixel title.
            this.pnlMsg.Width = this.Width - 80;
            this.pnlMsg.Location = new Point(40, this.pnlTitle.Height + 25);
        }
        #endregion

        #region 폼의 테두리,분리선,틴트 처리메서드 그리기
        private void BasicStyleFm_Paint(object sender, PaintEventArgs e)
        {
            // Point.IsEmpty means (0,0), which disables the line. Otherwise a blue line runs from
            // X to Width-X at height Y, and a light-gray line runs one pixel further right; X=10
            // on a 353-wide form draws from 10 to 343, then from 11 to 344.
            Point separationLine = BasicStyleSeparationLine;
            if (!separationLine.IsEmpty)
            {
                using (Pen pen1 = new Pen(Color.FromArgb(158, 187, 221)))
                {
                    e.Graphics.DrawLine(pen1, BasicStyleSeparationLine.X, BasicStyleSeparationLine.Y, this.Size.Width - BasicStyleSeparationLine.X, BasicStyleSeparationLine.Y);
                }
                using (Pen pen2 = new Pen(Color.FromArgb(220, 220, 220)))
                {
                    e.Graphics.DrawLine(pen2, BasicStyleSeparationLine.X + 1, BasicStyleSeparationLine.Y, this.Size.Width - BasicStyleSeparationLine.X + 1, BasicStyleSeparationLine.Y);
                }
            }
        }

        /// <summary>
        /// Sets a fixed 65-pixel-high message panel with 45-pixel side margins: a 353-wide form
        /// gives 263x65 at (45, title height + 25).
        /// </summary>
        private void pnlTop_Resize(object sender, EventArgs e)
        {
            this.pnlMsg.Size = new Size(this.Width - 90, 65);
            this.pnlMsg.Location = new Point(45, this.pnlTitle.Height + 25);
        }

        /// <summary>
        /// 폼 타이틀바 테두리긋기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlTitle_Paint(object sender, PaintEventArgs e)
        {
            // Paints the purple frame's title part: a 4-pixel strip along the top, one down the
            // left side and one starting 4 pixels from the right edge, in the same color as the
            // corner grips.
            Brush brush = new SolidBrush(Color.FromArgb(146, 67, 173));
            e.Graphics.FillRectangle(brush, new Rectangle(0, 0, this.pnlTitle.Width, 4));
            e.Graphics.FillRectangle(brush, new Rectangle(0, 0, 4, this.pnlTitle.Height));
            e.Graphics.FillRectangle(brush, new Rectangle(this.pnlTitle.Width - 4, 0, this.pnlTitle.Width, this.pnlTitle.Height));
        }

        /// <summary>
        /// 폼 좌측테두리긋기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlLeft_Paint(object sender, PaintEventArgs e)
        {
            // Continues the frame with a 4-pixel strip on the left side and a 4-pixel strip along
            // the panel's bottom.
            Brush brush = new SolidBrush(Color.FromArgb(146, 67, 173));
            e.Graphics.FillRectangle(brush, new Rectangle(0, 0, 4, this.pnlLeft.Height));
            e.Graphics.FillRectangle(brush, new Rectangle(0, this.pnlLeft.Height - 4, this.pnlLeft.Width, this.pnlLeft.Height));
        }

        /// <summary>
        /// 폼 아래쪽테두리긋기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlBottom_Paint(object sender, PaintEventArgs e)
        {
            // Paints only the bottom 4 rows, the frame's lower edge.
            Brush brush = new SolidBrush(Color.FromArgb(146, 67, 173));
            e.Graphics.FillRectangle(brush, new Rectangle(0, this.pnlBottom.Height - 4, this.pnlBottom.Width, this.pnlBottom.Height));
        }

        private void pnlRight_Paint(object sender, PaintEventArgs e)
        {
            Brush brush = new SolidBrush(Color.FromArgb(146, 67, 173));
            // Paints a 4-pixel strip at the right edge and the panel's bottom 4 rows.
            e.Graphics.FillRectangle(brush, new Rectangle(this.pnlRight.Width - 4, 0, this.pnlRight.Width, this.pnlRight.Height));
            e.Graphics.FillRectangle(brush, new Rectangle(0, this.pnlRight.Height - 4, this.pnlRight.Width, this.pnlRight.Height));
        }
        #endregion
        #endregion

        #region 디자이너 코드

        /// <summary>
        /// Container for designer components; Dispose releases it before the base class disposes
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTitle;
        private Panel pnlLeft;
        private Panel pnlRight;
        private Panel pnlBottom;
        private Panel pnlMsg;
        private Label lblTitleMsg;
        private PictureBox pictureClose;
        private Label lblTitle;
        private Panel pnlNwse;
        private Panel pnlNesw;
        private PictureBox ptbImg;
        private PictureBoxEx btnMax;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: the five sizing panels all share sidePanel_MouseDown but each has
        /// its own MouseMove and MouseUp. pnlTitle is added last, so per the docked bounds it spans
        /// the full width at the top, pnlLeft and pnlRight run from below it to the bottom, and
        /// pnlBottom fills the gap between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMsg = new Panel();
            this.lblTitleMsg = new Label();
            this.pnlNwse = new Panel();
            this.pnlNesw = new Panel();
            this.pnlBottom = new Panel();
            this.pnlRight = new Panel();
            this.pnlLeft = new Panel();
            this.pnlTitle = new Panel();
            this.btnMax = new PictureBoxEx();
            this.ptbImg = new PictureBox();
            this.lblTitle = new Label();
            this.pictureClose = new PictureBox();
            this.pnlMsg.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((ISupportInitialize)(this.btnMax)).BeginInit();
            ((ISupportInitialize)(this.ptbImg)).BeginInit();
            ((ISupportInitialize)(this.pictureClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMsg
            // 
            this.pnlMsg.BackColor = Color.FromArgb(51, 51, 51);
            this.pnlMsg.Controls.Add(this.lblTitleMsg);
            this.pnlMsg.Location = new Point(16, 45);
            this.pnlMsg.Name = "pnlMsg";
            this.pnlMsg.Size = new Size(319, 60);
            this.pnlMsg.TabIndex = 0;
            // 
            // lblTitleMsg
            // 
            this.lblTitleMsg.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitleMsg.ForeColor = Color.FromArgb(146, 200, 24);
            this.lblTitleMsg.Location = new Point(5, 10);
            this.lblTitleMsg.Name = "lblTitleMsg";
            this.lblTitleMsg.Size = new Size(309, 44);
            this.lblTitleMsg.TabIndex = 0;
            this.lblTitleMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlNwse
            // 
            this.pnlNwse.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pnlNwse.BackColor = Color.FromArgb(146, 67, 173);
            this.pnlNwse.Cursor = Cursors.SizeNWSE;
            this.pnlNwse.Location = new Point(344, 276);
            this.pnlNwse.Name = "pnlNwse";
            this.pnlNwse.Size = new Size(7, 7);
            this.pnlNwse.TabIndex = 6;
            this.pnlNwse.MouseDown += new MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlNwse.MouseMove += new MouseEventHandler(this.pnlNwse_MouseMove);
            this.pnlNwse.MouseUp += new MouseEventHandler(this.pnlNwse_MouseUp);
            // 
            // pnlNesw
            // 
            this.pnlNesw.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pnlNesw.BackColor = Color.FromArgb(146, 67, 173);
            this.pnlNesw.Cursor = Cursors.SizeNESW;
            this.pnlNesw.Location = new Point(9, 276);
            this.pnlNesw.Name = "pnlNesw";
            this.pnlNesw.Size = new Size(3, 3);
            this.pnlNesw.TabIndex = 7;
            this.pnlNesw.MouseDown += new MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlNesw.MouseMove += new MouseEventHandler(this.pnlNesw_MouseMove);
            this.pnlNesw.MouseUp += new MouseEventHandler(this.pnlNesw_MouseUp);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = SystemColors.Control;
            this.pnlBottom.BackgroundImage = Resources.form_bottombg;
            this.pnlBottom.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(12, 276);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(329, 12);
            this.pnlBottom.TabIndex = 0;
            this.pnlBottom.Paint += new PaintEventHandler(this.pnlBottom_Paint);
            this.pnlBottom.MouseDown += new MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlBottom.MouseMove += new MouseEventHandler(this.pnlBottom_MouseMove);
            this.pnlBottom.MouseUp += new MouseEventHandler(this.pnlBottom_MouseUp);
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = SystemColors.Control;
            this.pnlRight.BackgroundImage = Resources.form_rightbg;
            this.pnlRight.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlRight.Dock = DockStyle.Right;
            this.pnlRight.Location = new Point(341, 29);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new Size(12, 259);
            this.pnlRight.TabIndex = 0;
            this.pnlRight.Paint += new PaintEventHandler(this.pnlRight_Paint);
            this.pnlRight.MouseDown += new MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlRight.MouseMove += new MouseEventHandler(this.pnlRight_MouseMove);
            this.pnlRight.MouseUp += new MouseEventHandler(this.pnlRight_MouseUp);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = SystemColors.Control;
            this.pnlLeft.BackgroundImage = Resources.form_leftbg;
            this.pnlLeft.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Location = new Point(0, 29);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(12, 259);
            this.pnlLeft.TabIndex = 0;
            this.pnlLeft.Paint += new PaintEventHandler(this.pnlLeft_Paint);
            this.pnlLeft.MouseDown += new MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlLeft.MouseMove += new MouseEventHandler(this.pnlLeft_MouseMove);
            this.pnlLeft.MouseUp += new MouseEventHandler(this.pnlLeft_MouseUp);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.Transparent;
            this.pnlTitle.BackgroundImage = Resources.form_topbg;
            this.pnlTitle.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlTitle.Controls.Add(this.btnMax);
            this.pnlTitle.Controls.Add(this.ptbImg);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.pictureClose);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(353, 29);
            this.pnlTitle.TabIndex = 0;
            this.pnlTitle.Paint += new PaintEventHandler(this.pnlTitle_Paint);
            this.pnlTitle.MouseDoubleClick += new MouseEventHandler(this.pnlTitle_MouseDoubleClick);
            this.pnlTitle.MouseDown += new MouseEventHandler(this.pnlTitle_MouseDown);
            this.pnlTitle.MouseMove += new MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // btnMax
            // 
            this.btnMax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMax.BackColor = Color.Transparent;
            this.btnMax.BackgroundImage = Resources.bt_maxwin;
            this.btnMax.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnMax.ButtonDown = Resources.bt_maxwin_enter;
            this.btnMax.ButtonEnter = null;
            this.btnMax.ButtonLeave = null;
            this.btnMax.ButtonText = "";
            this.btnMax.ButtonTextAlign = ContentAlignment.MiddleCenter;
            this.btnMax.ButtonTextColor = Color.Empty;
            this.btnMax.ButtonTextSize = 1;
            this.btnMax.ButtonUp = Resources.bt_maxwin;
            this.btnMax.Location = new Point(257, 6);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new Size(33, 23);
            this.btnMax.TabIndex = 12;
            this.btnMax.TabStop = false;
            this.btnMax.Visible = false;
            this.btnMax.Click += new EventHandler(this.btnMax_Click);
            // 
            // ptbImg
            // 
            this.ptbImg.BackgroundImageLayout = ImageLayout.Stretch;
            this.ptbImg.Location = new Point(11, 7);
            this.ptbImg.Name = "ptbImg";
            this.ptbImg.Size = new Size(20, 20);
            this.ptbImg.TabIndex = 8;
            this.ptbImg.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = Color.FromArgb(101, 170, 209);
            this.lblTitle.Location = new Point(35, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(0, 12);
            this.lblTitle.TabIndex = 1;
            // 
            // pictureClose
            // 
            this.pictureClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureClose.BackColor = Color.Transparent;
            this.pictureClose.BackgroundImage = Resources.bt_closewin;
            this.pictureClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureClose.Location = new Point(291, 6);
            this.pictureClose.Name = "pictureClose";
            this.pictureClose.Size = new Size(42, 22);
            this.pictureClose.TabIndex = 0;
            this.pictureClose.TabStop = false;
            this.pictureClose.Click += new EventHandler(this.pictureClose_Click);
            // 
            // BasicStyle3Fm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(226, 226, 226);
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(353, 288);
            this.Controls.Add(this.pnlMsg);
            this.Controls.Add(this.pnlNwse);
            this.Controls.Add(this.pnlNesw);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlTitle);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "BasicStyle3Fm";
            this.ShowInTaskbar = false;
            this.Text = "InfoEmployeeFm";
            this.Paint += new PaintEventHandler(this.BasicStyleFm_Paint);
            this.Move += new EventHandler(this.BasicStyle3Fm_Move);
            this.Resize += new EventHandler(this.BasicStyleFm_Resize);
            this.pnlMsg.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((ISupportInitialize)(this.btnMax)).EndInit();
            ((ISupportInitialize)(this.ptbImg)).EndInit();
            ((ISupportInitialize)(this.pictureClose)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
