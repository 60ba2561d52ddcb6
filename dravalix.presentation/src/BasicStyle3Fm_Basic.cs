/*
 * Provides a borderless dialog base form that paints its own title bar and blue frame, moves when
 * the title panel is dragged and, when IsResize is set, resizes from its edge and corner panels.
 * MouseDown on a side panel records which edge was pressed in m_rLoc. The matching MouseMove then
 * calls resize, which releases mouse capture and sends WM_NCLBUTTONDOWN with a hit-test code so
 * Windows runs its own sizing loop. OnLoad applies subclass text and a font from SystemConfig
 * before the base load, and can animate the window in. Move and Resize copy the location and size
 * into Global and re-place the corner grips and message panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using dravalix.common;
using dravalix.datamodel;

namespace dravalix.presentation.view
{
    public partial class BasicStyle3Fm_Basic : Form
    {
        #region 이동, 리사이즈 처리시 필요한 속성 및 메소드
        /// <summary>
        /// resize sends this message together with one of the hit-test codes below, so Windows
        /// treats the press as a click on that border of the window.
        /// </summary>
        internal const int WM_NCLBUTTONDOWN = 0xA1;//윈도우 메시지 중 마우스 왼쪽버튼을 눌렀을 때 발생하는 윈도우 메시지      
        internal const int HTTOP = 0xC;// 창크기 조정 상단 영역
        internal const int HTRIGHT = 0xB;// 창크기 조정 오른쪽 가장자리 영역
        internal const int HTLEFT = 0xA;// 창크기 조정 왼쪽 가장자리 영역
        internal const int HTBOTTOM = 0xF;// 창크기 조정 아래쪽 가장자리 영역
        internal const int HTBOTTOMLEFT = 0x10;// 창크기 조정 아래쪽 가장자리-왼쪽 영역
        internal const int HTBOTTOMRIGHT = 0x11;// 창크기 조정 아래쪽 가장자리-오른쪽 영역

        //AnimateWindow 플래그 폼이 보이거나. 사라질때에대한 플래그 정의
        private const int AW_HOR_POSITIVE = 0x1;
        /// <summary>
        /// OnLoad combines these flags with AW_ACTIVATE: slide plus horizontal-positive when
        /// _UseSlideAnimation is true, otherwise blend.
        /// </summary>
        private const int AW_HOR_NEGATIVE = 0x2;
        private const int AW_VER_POSITIVE = 0x4;
        private const int AW_VER_NEGATIVE = 0x8;
        private const int AW_CENTER = 0x10;
        private const int AW_HIDE = 0x10000;
        private const int AW_ACTIVATE = 0x20000;
        private const int AW_SLIDE = 0x40000;
        private const int AW_BLEND = 0x80000;
        /// <summary>
        /// Chooses between the slide and blend effects in OnLoad; the constructor sets it to false.
        /// </summary>
        private bool _UseSlideAnimation;

        [DllImport("user32.dll", EntryPoint = "AnimateWindow", CharSet = CharSet.Auto)]
        private static extern int AnimateWindow(IntPtr hwand, int dwTime, int dwFlags);
        #endregion

        #region 사용자 정의 Property 모음

        [Category("BasicStyle"), Description("사용 목적을 설명하는 메시지입니다.")]
        public virtual string BasicStyleMessage
        {
            // The message is shown in lblTitleMsg, which is anchored on all four sides of pnlMsg,
            // centred, and uses the font that InitFont sets.
            get { return this.lblTitleMsg.Text; }
            set { this.lblTitleMsg.Text = value; }
        }

        [Category("BasicStyle"), Description("폼 사이즈를 설정합니다.")]
        public virtual Size BasicStyleTopSize
        {
            // This reads and writes the size of the message panel, not the size of the form.
            // BasicStyleFm_Resize later overwrites the panel's width.
            get { return this.pnlMsg.Size; }
            set { this.pnlMsg.Size = value; }
        }

        [Category("BasicStyle"), Description("아이콘을 설정합니다.")]
        public Image BasicStyleIconImage
        {
            // The icon is drawn as ptbImg's stretched background image, in a 20 by 20 box left of
            // the title text.
            get { return this.ptbImg.BackgroundImage; }
            set { this.ptbImg.BackgroundImage = value; }
        }

        /// <summary>
        /// 폼의 사이즈 조정이 가능 할때 사용합니다. 
        /// 리사이즈가 가능 할때는 우측 하단에 Cursors.SizeNWSE 라는 모양의 마우스 커서가 활성화 되고
        /// 폼 4면의 테두리 부근에 마우스가 위치할때 커서가 활성화 됩니다.
        /// </summary>
        bool isResize;
        [Category("BasicStyle"), Description("폼 사이즈 조절 여부를 설정합니다.")]
        public bool IsResize
        {
            get { return isResize; }
            set 
            {
                // Besides storing the flag, the setter shows or hides the maximize button. It also
                // swaps the resize cursors on the five border panels. The resize handlers read the
                // flag and return at once when it is false.
                isResize = value;
                btnMax.Visible = value;

                if (value)
                {
                    pnlNwse.Cursor = Cursors.SizeNWSE;
                    pnlNesw.Cursor = Cursors.SizeNESW;
                    pnlRight.Cursor = Cursors.SizeWE;
                    pnlLeft.Cursor = Cursors.SizeWE;
                    pnlBottom.Cursor = Cursors.SizeNS;
                }
                else
                {
                    pnlNwse.Cursor = Cursors.Default;
                    pnlNesw.Cursor = Cursors.Default;
                    pnlRight.Cursor = Cursors.Default;
                    pnlLeft.Cursor = Cursors.Default;
                    pnlBottom.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// A Point of (0,0) counts as empty, so with the default value BasicStyleFm_Paint draws no
        /// separation line.
        /// </summary>
        [Category("BasicStyle"), Description("분리선을 지정합니다.")]
        public virtual Point BasicStyleSeparationLine { get; set; }

        /// <summary>
        /// Animation Window
        /// </summary>
        [Category("BasicStyle"), Description("Animation Window")]
        public virtual bool Animation { get; set; }
        #endregion

        #region Form 크기 조정 구현을 위한 마우스 좌표값
        /// <summary>
        /// This holds the negated press position in the title panel, so adding it to the screen
        /// cursor position gives the new form location.
        /// </summary>
        Point mouse_offset;

        Point m_loc;
        int m_theWidth;
        int m_pright;
        int m_pbottom;
        /// <summary>
        /// Each edge value is turned into its hit-test code in resize. none has no case there, so
        /// it leaves intSide at -1 and nothing is sent.
        /// </summary>
        enum ResizeLocation
        {
            top = 0,
            left = 1,
            right = 2,
            bottom = 3,
            bottomleft=4,
            bottomright=5,
            none = 6
        }
        /// <summary>
        /// sidePanel_MouseDown sets this, and each MouseMove handler passes it to resize. For a
        /// sender whose name is not listed, it keeps the value it last had.
        /// </summary>
        ResizeLocation m_rLoc;
        #endregion

        #region 생성자
        public BasicStyle3Fm_Basic()
        {
            InitializeComponent();
            this._UseSlideAnimation = false;
        }
        #endregion

        #region 폼 이벤트 메서드들

        /// <summary>
        /// InitControlText and InitFont run before base.OnLoad, so text set by a subclass and the
        /// configured font are in place when Load handlers run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.InitControlText();
            this.InitFont();
            base.OnLoad(e);

            if (this.Animation && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Both flag sets include AW_ACTIVATE, which makes AnimateWindow show and activate
                // the window. Without a hide flag it never runs as a hide animation.
                AnimateWindow(this.Handle, 300, AW_ACTIVATE | (this._UseSlideAnimation ? AW_SLIDE | AW_HOR_POSITIVE : AW_BLEND));
            }

            // The repaint after the animation redraws the custom frame and the separation line.
            this.Refresh();
        }

        public override string Text
        {
            get { return base.Text; }
            // The form has no system caption because FormBorderStyle is None, so the text is
            // mirrored into lblTitle to appear in the painted title bar.
            set { base.Text = value; lblTitle.Text = value; }
        }
        
        /// <summary>
        /// This is an empty hook that subclasses override to set control texts. OnLoad calls it
        /// before InitFont.
        /// </summary>
        public virtual void InitControlText()
        {
        }

        /// <summary>
        /// 폰트 설정. 폰트가 없다면 기존에 쓰고있던 폰트 사용.
        /// </summary>
        public virtual void InitFont()
        {
            // The current font and color are the fallback for any setting that the remote
            // configuration leaves out.
            String fontName = this.Font.Name;
            float fontSize = this.Font.Size;
            FontStyle fontStyle = this.Font.Style;
            Color fontColor = this.ForeColor;

            // If RemoteConfig or General is null, the form's own font is rebuilt unchanged. A null
            // or empty FontName keeps the current face.
            if (SystemConfig.RemoteConfig != null && SystemConfig.RemoteConfig.General != null)
            {
                if (!String.IsNullOrEmpty(SystemConfig.RemoteConfig.General.FontName))
                {
                    fontName = SystemConfig.RemoteConfig.General.FontName;
                }
                // Sizes below 8 are raised to 8. For example, 6 becomes 8 and 11 stays 11. The
                // style is either Bold or Regular, so other styles of the old font are dropped.
                fontSize = SystemConfig.RemoteConfig.General.FontSize < 8 ? 8 : SystemConfig.RemoteConfig.General.FontSize;
                fontStyle = SystemConfig.RemoteConfig.General.FontBold ? FontStyle.Bold : FontStyle.Regular;
                if (SystemConfig.RemoteConfig.General.FontColor != null)
                {
                    fontColor = Color.FromName(SystemConfig.RemoteConfig.General.FontColor);
                }
            }

            Font font = new Font(fontName, fontSize, fontStyle);
            this.Font = font;
            this.ForeColor = fontColor;

            // lblTitleMsg is set explicitly to the same Font object as the form.
            lblTitleMsg.Font = font;
        }
        
        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // For example, a press at (10,5) in the title panel stores (-10,-5). The panel sits at
            // the form's top-left corner, so these are also form coordinates.
            mouse_offset = new Point(-e.X, -e.Y);
        }

        private void pnlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Continuing the example, a screen cursor at (300,200) moves the form to
                // (290,195), which keeps the grabbed point under the cursor.
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouse_offset.X, mouse_offset.Y);
                Location = mousePos;
            }
        }
        #endregion

        private void pictureClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMax_Click(object sender, EventArgs e)
        {
            // This is the same toggle as a title double-click. The button is only visible while
            // IsResize is true.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        #region 모든 폼 리사이징 처리

        private void sidePanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            // These record the press point and the form's width, right and bottom edges at the
            // moment the drag starts.
            m_loc = e.Location;
            m_theWidth = this.Width;
            m_pright = this.Right;
            m_pbottom = this.Bottom;
            // Keeps the cursor inside the working area of the form's screen while an edge is held.
            // The MouseUp handlers, or the end of the system's sizing loop, release it.
            Cursor.Clip = Screen.FromControl(this).WorkingArea;
            try
            {
                // The cast and switch run inside a try, so a sender that is not a Panel is ignored
                // and m_rLoc keeps its earlier value.
                Panel theCtrl = (Panel)sender;
                // The edge is chosen by the control's Name string, not by the sender reference.
                // Renaming a panel in the designer means changing its case here.
                switch (theCtrl.Name)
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
                    default:
                        break;
                }
            }
            catch
            {

            }
        }

        private void pnlLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            // The button check compares the enum's text, so it passes only while the left button
            // alone is held. A maximized form is never resized.
            if (System.Windows.Forms.Control.MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlLeft_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            // This releases the clip set in sidePanel_MouseDown, so the cursor can leave the
            // screen's working area again.
            Cursor.Clip = Rectangle.Empty;
        }

        private void pnlRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            if (System.Windows.Forms.Control.MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlRight_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            Cursor.Clip = Rectangle.Empty;
        }

        private void pnlBottom_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            if (System.Windows.Forms.Control.MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlBottom_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// This hands the drag over to the system. After ReleaseCapture, WM_NCLBUTTONDOWN with the
        /// hit-test code starts Windows' own sizing loop for that border.
        /// </summary>
        private void resize(ResizeLocation e)
        {
            if (this.IsResize == false)
                return;

            int intSide = -1;
            switch (e)
            {
                case ResizeLocation.top:
                    intSide = HTTOP;
                    break;
                case ResizeLocation.left:
                    intSide = HTLEFT;
                    break;
                case ResizeLocation.right:
                    intSide = HTRIGHT;
                    break;
                case ResizeLocation.bottom:
                    intSide = HTBOTTOM;
                    break;
                case ResizeLocation.bottomleft:
                    intSide = HTBOTTOMLEFT;
                    break;
                case ResizeLocation.bottomright:
                    intSide = HTBOTTOMRIGHT;
                    break;
                default:
                    break;
            }

            // The message is only sent for a mapped edge on a Win32NT platform. Otherwise the call
            // does nothing.
            if (intSide != -1 && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                WinAPI.ReleaseCapture();
                WinAPI.SendMessage(this.Handle, WM_NCLBUTTONDOWN, intSide, 0);
                // SendMessage returns when the sizing loop ends, so the cursor clip is cleared at
                // that point even if no MouseUp handler ran.
                Cursor.Clip = Rectangle.Empty;
            }
        }

        private void pnlNesw_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            if (System.Windows.Forms.Control.MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlNesw_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            Cursor.Clip = Rectangle.Empty;
        }

        private void pnlNwse_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            if (System.Windows.Forms.Control.MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlNwse_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.IsResize == false)
                return;

            Cursor.Clip = Rectangle.Empty;
        }
        #endregion

        private void pnlTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click maximizes or restores only for resizable forms. The title drag itself
            // works in both cases.
            if (this.IsResize == false)
                return;

            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }

        }

        private void BasicStyle3Fm_Move(object sender, EventArgs e)
        {
            // Each move stores the form's current location in the shared Global state.
            Global.ParentDlgPoint = Location;
        }

        private void BasicStyleFm_Resize(object sender, EventArgs e)
        {
            // The form's size is copied to Global on each resize, and the corner grips and message
            // panel are then re-placed.
            Global.ParentDlgSize = Size;

            // With the designer size 353 by 288, pnlNesw goes to (0,285) and pnlNwse goes to
            // (348,283).
            pnlNesw.Location = new Point(0, this.Height - 3);
            pnlNwse.Location = new Point(this.Width - 5, this.Height - 5);

            // With the same size, pnlMsg becomes 273 wide at (40,54), because the title panel is
            // 29 high.
            pnlMsg.Width = this.Width - 80;
            pnlMsg.Location = new Point(40, pnlTitle.Height + 25);
        }

        /// <summary>
        /// 분리선을 그린다.
        /// </summary>
        private void BasicStyleFm_Paint(object sender, PaintEventArgs e)
        {
            Point poLinept = BasicStyleSeparationLine;
            if (poLinept.IsEmpty == false)
            {
                using (Pen pen = new Pen(Color.FromArgb(158, 187, 221)))
                {
                    // For a line point of (20,100) and width 353, a blue line runs from x 20 to
                    // 333 at y 100. A light gray line then starts one pixel further right, from x
                    // 21 to 334.
                    e.Graphics.DrawLine(pen, BasicStyleSeparationLine.X, BasicStyleSeparationLine.Y, Size.Width - BasicStyleSeparationLine.X, BasicStyleSeparationLine.Y);
                }
                using (Pen pen = new Pen(Color.FromArgb(220, 220, 220)))
                {
                    e.Graphics.DrawLine(pen, BasicStyleSeparationLine.X + 1, BasicStyleSeparationLine.Y, Size.Width - BasicStyleSeparationLine.X + 1, BasicStyleSeparationLine.Y);
                }
            }
        }

        private void pnlTop_Resize(object sender, EventArgs e)
        {
            pnlMsg.Size = new Size(this.Width - 90, 65);
            pnlMsg.Location = new Point(45, pnlTitle.Height + 25);
        }

        private void pnlTitle_Paint(object sender, PaintEventArgs e)
        {
            Brush brBkg = new SolidBrush(Color.FromArgb(55, 90, 185));
            // A 4-pixel band is filled along the top of the title panel, then down its left edge
            // and at its right edge.
            e.Graphics.FillRectangle(brBkg, new Rectangle(0, 0, pnlTitle.Width, 4));
            e.Graphics.FillRectangle(brBkg, new Rectangle(0, 0, 4, pnlTitle.Height));             //왼쪽선
            e.Graphics.FillRectangle(brBkg, new Rectangle(pnlTitle.Width - 4, 0, pnlTitle.Width, pnlTitle.Height));  //오른쪽선
        }

        private void pnlLeft_Paint(object sender, PaintEventArgs e)
        {
            Brush brBkg = new SolidBrush(Color.FromArgb(55, 90, 185));
            // The left panel gets a 4-pixel strip at its outer edge and a 4-pixel strip along its
            // bottom.
            e.Graphics.FillRectangle(brBkg, new Rectangle(0, 0, 4, pnlLeft.Height));
            e.Graphics.FillRectangle(brBkg, new Rectangle(0, pnlLeft.Height - 4, pnlLeft.Width, pnlLeft.Height));   //아래선
        }

        private void pnlBottom_Paint(object sender, PaintEventArgs e)
        {
            Brush brBkg = new SolidBrush(Color.FromArgb(55, 90, 185));
            // Only the bottom 4 pixels of the bottom panel are filled. The rest shows the
            // stretched background image.
            e.Graphics.FillRectangle(brBkg, new Rectangle(0, pnlBottom.Height - 4, pnlBottom.Width, pnlBottom.Height));
        }

        private void pnlRight_Paint(object sender, PaintEventArgs e)
        {
            Brush brBkg = new SolidBrush(Color.FromArgb(55, 90, 185));
            // The right panel gets a 4-pixel strip at its outer edge and a 4-pixel strip along its
            // bottom, which matches the left panel.
            e.Graphics.FillRectangle(brBkg, new Rectangle(pnlRight.Width - 4, 0, pnlRight.Width, pnlRight.Height));
            e.Graphics.FillRectangle(brBkg, new Rectangle(0, pnlRight.Height - 4, pnlRight.Width, pnlRight.Height));
        }
    }
}
