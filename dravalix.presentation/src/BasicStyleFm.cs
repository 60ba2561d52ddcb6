/*
 * A borderless WinForms base form that draws its own dark title bar, 3-pixel edge panels and
 * corner grips, and moves and resizes itself through them. Dragging the title panel moves the
 * form: MouseDown stores the click offset and each left-button MouseMove places the form under the
 * cursor. The edge and corner panels share one MouseDown handler that records the grabbed edge in
 * m_rLoc and clips the cursor. Their MouseMove handlers pass that edge to resize, which hands
 * sizing to Windows with a non-client button-down message, and MouseUp lifts the clip. OnLoad runs
 * the InitControlText and InitFont hooks, then base.OnLoad, then an optional AnimateWindow effect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using dravalix.datamodel;
using dravalix.common;

namespace dravalix.presentation.view
{
    /// <summary>
    /// Basic Style을 적용하기 위해 Form에 상속하여 사용하는 Form
    /// </summary>
    public class BasicStyleFm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 hit-test codes. Sending WM_NCLBUTTONDOWN with one of them makes the window behave
        /// as if that border edge were grabbed.
        /// </summary>
        internal const int WM_NCLBUTTONDOWN = 0xA1;
        internal const int HTTOP = 12;
        internal const int HTRIGHT = 11;
        internal const int HTLEFT = 10;
        internal const int HTBOTTOM = 15;
        internal const int HTBOTTOMLEFT = 16;
        internal const int HTBOTTOMRIGHT = 17;

        /// <summary>
        /// AnimateWindow dwFlags bits, combined with | to choose direction, effect and show or
        /// hide.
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
        /// Picks the OnLoad effect: false fades (AW_BLEND), true slides left to right. The
        /// constructor sets it to false.
        /// </summary>
        private bool _UseSlideAnimation;

        #region : Animation
        /// <summary>
        /// Binding to user32 AnimateWindow: hwand is the window, dwTime the duration in
        /// milliseconds and dwFlags a mix of the AW_ bits above.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int AnimateWindow(IntPtr hwand, int dwTime, int dwFlags);
        #endregion

        /// <summary>
        /// Holds the negated click point from pnlTitle_MouseDown. pnlTitle_MouseMove adds it to the
        /// screen cursor position.
        /// </summary>
        private Point mouse_offset;
        /// <summary>
        /// An enum field starts at its zero value, so m_rLoc reads top until sidePanel_MouseDown
        /// assigns it.
        /// </summary>
        private enum ResizeLocation { top, left, right, bottom, bottomleft, bottomright, none }
        /// <summary>
        /// Snapshot of the press point and the form's width, right and bottom edges, taken in
        /// sidePanel_MouseDown.
        /// </summary>
        Point m_loc;
        int m_theWidth;
        int m_pright;
        int m_pbottom;
        private ResizeLocation m_rLoc;
        private Panel pnlTitle;
        private Panel pnlLeft;
        private Panel pnlRight;
        private Panel pnlBottom;
        private PictureBox pictureClose;
        private Label lblTitle;
        private Panel pnlNwse;
        private Panel pnlNesw;
        /// <summary>
        /// Starts false, so the edge handlers do nothing until IsResize is set to true.
        /// </summary>
        private bool isResize;
        private System.ComponentModel.IContainer components;
        private PictureBox ptbImg;

        [Description("아이콘을 설정합니다.")]
        [Category("BasicStyle")]
        public Image BasicStyleIconImage
        {
            // The image is drawn stretched into the 20x20 box at the left of the title bar.
            get { return this.ptbImg.BackgroundImage; }
            set { this.ptbImg.BackgroundImage = value; }
        }

        [Description("폼 사이즈 조절 여부를 설정합니다.")]
        [Category("BasicStyle")]
        public bool IsResize
        {
            get { return isResize; }
            set
            {
                // Only the cursors change here. Every handler reads IsResize when its event fires,
                // so a change takes effect on the next mouse event.
                isResize = value;
                if (value == true)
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
        /// Read only in BasicStyleFm_Paint. Setting it does not invalidate the form, so a new value
        /// shows at the next repaint.
        /// </summary>
        [Description("분리선을 지정합니다.")]
        [Category("BasicStyle")]
        public virtual Point BasicStyleSeparationLine { get; set; }

        /// <summary>
        /// Read once, in OnLoad. It defaults to false, so no effect runs unless a derived form or
        /// the designer turns it on.
        /// </summary>
        [Category("BasicStyle")]
        [Description("Animation Window")]
        public virtual Boolean Animation { get; set; }

        public BasicStyleFm()
        {
            InitializeComponent();
            // Picks the fade effect for OnLoad.
            this._UseSlideAnimation = false;
        }

        /// <summary>
        /// Text and font are applied before base.OnLoad, so Load handlers in derived forms already
        /// see them. The animation runs afterwards, over 300 ms.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitControlText();
            InitFont();

            base.OnLoad(e);

            // AnimateWindow is called only on NT-family Windows.
            if (this.Animation && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // The | operator binds tighter than ?:, so the slide branch combines AW_SLIDE with
                // AW_HOR_POSITIVE.
                AnimateWindow(this.Handle, 300, AW_ACTIVATE | (_UseSlideAnimation ? AW_SLIDE | AW_HOR_POSITIVE : AW_BLEND));
            }

            // Invalidates the form and its children and repaints them at once, so the Paint
            // handlers draw after the animation.
            this.Refresh();
        }

        /// <summary>
        /// With FormBorderStyle.None there is no system caption, so the title is mirrored into
        /// lblTitle.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The caption and lblTitle always get the same value. lblTitle is AutoSize, so it
                // widens with the text.
                base.Text = value;
                this.lblTitle.Text = value;
            }
        }

        /// <summary>
        /// Hook for derived forms. It is called before base.OnLoad and before InitFont.
        /// </summary>
        public virtual void InitControlText()
        {

        }

        /// <summary>
        /// Starts from the form's current font and colour; remote config overrides them when
        /// present. A config size below 8 becomes 8 (6 gives 8, 10 stays 10). The style becomes
        /// Bold or Regular, so any italic or underline is dropped.
        /// </summary>
        public virtual void InitFont()
        {
            // These are the fallback values used when RemoteConfig or its General section is null.
            string face = this.Font.Name;
            float size = this.Font.Size;
            FontStyle style = this.Font.Style;
            Color color = this.ForeColor;

            if ((SystemConfig.RemoteConfig != null) && (SystemConfig.RemoteConfig.General != null))
            {
                if (string.IsNullOrEmpty(SystemConfig.RemoteConfig.General.FontName) == false)
                {
                    face = SystemConfig.RemoteConfig.General.FontName;
                }

                // 폰트 사이즈 체크
                size = SystemConfig.RemoteConfig.General.FontSize < 8 ? 8 : SystemConfig.RemoteConfig.General.FontSize;
                // Bold is all-or-nothing: FontBold false gives Regular even if the current font
                // was bold.
                style = SystemConfig.RemoteConfig.General.FontBold ? FontStyle.Bold : FontStyle.Regular;

                if (SystemConfig.RemoteConfig.General.FontColor != null)
                {
                    // Any non-null name goes to Color.FromName. A name it does not know gives a
                    // colour whose ARGB components are all zero.
                    color = Color.FromName(SystemConfig.RemoteConfig.General.FontColor);
                }
            }

            Font font = new Font(face, size, style);
            // Child controls without their own Font take the form's font, so this restyles the
            // whole form.
            this.Font = font;
            this.ForeColor = color;
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the click point inside the title panel, negated. The panel sits at the form's
            // origin, so this is also the offset within the form.
            mouse_offset = new Point(-e.X, -e.Y);
        }

        /// <summary>
        /// With a click at (40,10) in the panel and the cursor at screen (500,300), the form moves
        /// to (460,290). The clicked point stays under the cursor.
        /// </summary>
        private void pnlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouse_offset.X, mouse_offset.Y);
                this.Location = mousePos;
            }
        }

        /// <summary>
        /// Ends the form through the normal Close path, so FormClosing handlers in derived forms
        /// still run.
        /// </summary>
        private void pictureClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pnlTitle_Paint(object sender, PaintEventArgs e)
        {
            // Draws a thin dark line along the top edge of the title bar.
            Pen pen = new Pen(Color.FromArgb(80, 80, 80), 0.5f);
            // Width is the panel's own width, so the line spans the whole title bar as the form
            // resizes.
            e.Graphics.DrawLine(pen, 0, 0, pnlTitle.Width, 0);

            pen.Dispose();
        }

        /// <summary>
        /// The cursor is kept inside the primary screen's working area until MouseUp widens the
        /// clip to the full bounds. A panel whose name matches no case leaves m_rLoc unchanged.
        /// </summary>
        private void sidePanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            this.m_loc = e.Location;
            this.m_theWidth = this.Width;
            this.m_pright = this.Right;
            this.m_pbottom = this.Bottom;
            // Screen.FromControl picks the monitor that holds the form, and the clip is that
            // monitor's working area.
            Cursor.Clip = Screen.FromControl(this).WorkingArea;
            try
            {
                // If the sender is not a Panel, the cast throws and the empty catch swallows it,
                // leaving m_rLoc as it was.
                Panel pnlSender = (Panel)sender;

                // The edge is chosen by control Name, so renaming a panel in the designer without
                // updating these cases breaks the mapping.
                switch (pnlSender.Name)
                {
                    case "toppnl":
                        m_rLoc = ResizeLocation.top;
                        break;
                    case "pnlLeft":
                    case "leftpnl2":
                        m_rLoc = ResizeLocation.left;
                        break;
                    case "pnlRight":
                    case "rightpnl2":
                        m_rLoc = ResizeLocation.right;
                        break;
                    case "pnlBottom":
                    case "bottompnl2":
                        m_rLoc = ResizeLocation.bottom;
                        break;
                    // pnlNesw is anchored bottom-left and pnlNwse bottom-right, hence these edges.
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
        /// The edge comes from m_rLoc, set at MouseDown, and not from the panel raising this event.
        /// Nothing resizes while the form is maximized.
        /// </summary>
        private void pnlLeft_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            // MouseButtons.ToString() equals "Left" only when the left button alone is down. With
            // two buttons it reads "Left, Right", so no resize happens.
            if (Control.MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        /// <summary>
        /// Removes the cursor clip set in sidePanel_MouseDown.
        /// </summary>
        private void pnlLeft_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// Same as pnlLeft_MouseMove. Any panel passes whatever edge the last MouseDown recorded.
        /// </summary>
        private void pnlRight_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            if (Control.MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlRight_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// Same as pnlLeft_MouseMove, for the bottom panel.
        /// </summary>
        private void pnlBottom_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            if (Control.MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlBottom_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// Turns the recorded edge into a hit-test code. With none, direction stays -1 and nothing
        /// is sent.
        /// </summary>
        private void resize(BasicStyleFm.ResizeLocation e)
        {
            if (IsResize == false)
            {
                return;
            }

            // -1 is the sentinel for no edge, which blocks the SendMessage below.
            int direction = -1;
            switch (e)
            {
                case BasicStyleFm.ResizeLocation.top:
                    direction = HTTOP;
                    break;
                case BasicStyleFm.ResizeLocation.left:
                    direction = HTLEFT;
                    break;
                case BasicStyleFm.ResizeLocation.right:
                    direction = HTRIGHT;
                    break;
                case BasicStyleFm.ResizeLocation.bottom:
                    direction = HTBOTTOM;
                    break;
                case BasicStyleFm.ResizeLocation.bottomleft:
                    direction = HTBOTTOMLEFT;
                    break;
                case BasicStyleFm.ResizeLocation.bottomright:
                    direction = HTBOTTOMRIGHT;
                    break;
            }

            if (direction != -1 && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // The panel holds mouse capture from its MouseDown. Capture is let go first so the
                // sent hit-test message starts the system's own sizing on the form.
                WinAPI.ReleaseCapture();
                // wParam carries the hit-test code and lParam is 0.
                WinAPI.SendMessage(this.Handle, WM_NCLBUTTONDOWN, direction, 0);
                // SendMessage returns only after the system's sizing loop ends, so the MouseDown
                // clip holds during the drag and is lifted here. Once capture is released, the
                // panel's MouseUp may not arrive.
                Cursor.Clip = Rectangle.Empty;
            }
        }

        /// <summary>
        /// Same as pnlLeft_MouseMove, for the bottom-left grip.
        /// </summary>
        private void pnlNesw_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            if (Control.MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlNesw_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            Cursor.Clip = Rectangle.Empty;
        }

        /// <summary>
        /// Same as pnlLeft_MouseMove, for the bottom-right grip.
        /// </summary>
        private void pnlNwse_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            if (Control.MouseButtons.ToString() == "Left" && this.WindowState != FormWindowState.Maximized)
            {
                resize(m_rLoc);
            }
        }

        private void pnlNwse_MouseUp(object sender, MouseEventArgs e)
        {
            if (IsResize == false)
            {
                return;
            }

            Cursor.Clip = Rectangle.Empty;
        }

        private void BasicStyleFm_Resize(object sender, EventArgs e)
        {
            // The 3x3 corner grips follow the bottom corners. At 326x176 they land at (0,173) and
            // (323,173).
            this.pnlNesw.Location = new Point(0, this.Height - 3);
            // It is set here, not left to anchoring, so the grip keeps to the exact bottom-right
            // 3x3 pixels.
            this.pnlNwse.Location = new Point(this.Width - 3, this.Height - 3);
        }

        private void BasicStyleFm_Paint(object sender, PaintEventArgs e)
        {
            // An empty Point (0,0) means no separation line is drawn.
            if (this.BasicStyleSeparationLine.IsEmpty == false)
            {
                // Darker blue-grey line, drawn first.
                using (Pen p1 = new Pen(Color.FromArgb(158, 187, 221)))
                {
                    // The line runs from X to Width minus X at height Y. At X=10 and width 326, it
                    // spans 10..316.
                    e.Graphics.DrawLine(p1, this.BasicStyleSeparationLine.X, this.BasicStyleSeparationLine.Y, this.Size.Width - this.BasicStyleSeparationLine.X, this.BasicStyleSeparationLine.Y);
                }

                // Light grey line, drawn second so it paints over the first.
                using (Pen p2 = new Pen(Color.FromArgb(220, 220, 220)))
                {
                    // A light second line, shifted 1 px right (11..317 in the same example), sits
                    // over the first.
                    e.Graphics.DrawLine(p2, this.BasicStyleSeparationLine.X + 1, this.BasicStyleSeparationLine.Y, this.Size.Width - this.BasicStyleSeparationLine.X + 1, this.BasicStyleSeparationLine.Y);
                }
            }
        }

        /// <summary>
        /// Releases the designer component container when disposing, then lets Form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking works in reverse z-order. pnlTitle is added last, so it is docked first across
        /// the full 326 width, 25 high. pnlLeft and pnlRight then take the 151 pixels below it, and
        /// pnlBottom fills the 326-3-3=320 between them. The two grips are not docked.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.ptbImg = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureClose = new System.Windows.Forms.PictureBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlNwse = new System.Windows.Forms.Panel();
            this.pnlNesw = new System.Windows.Forms.Panel();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
            this.pnlTitle.Controls.Add(this.ptbImg);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Controls.Add(this.pictureClose);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(326, 25);
            this.pnlTitle.TabIndex = 0;
            this.pnlTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTitle_Paint);
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            this.pnlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseMove);
            // 
            // ptbImg
            // 
            this.ptbImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ptbImg.Location = new System.Drawing.Point(3, 3);
            this.ptbImg.Name = "ptbImg";
            this.ptbImg.Size = new System.Drawing.Size(20, 20);
            this.ptbImg.TabIndex = 8;
            this.ptbImg.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.DarkGray;
            this.lblTitle.Location = new System.Drawing.Point(27, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 12);
            this.lblTitle.TabIndex = 1;
            // 
            // pictureClose
            // 
            this.pictureClose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pictureClose.BackColor = System.Drawing.Color.Transparent;
            this.pictureClose.BackgroundImage = global::dravalix.presentation.Properties.Resources.bt_closewin;
            this.pictureClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureClose.Location = new System.Drawing.Point(278, 2);
            this.pictureClose.Name = "pictureClose";
            this.pictureClose.Size = new System.Drawing.Size(42, 22);
            this.pictureClose.TabIndex = 0;
            this.pictureClose.TabStop = false;
            this.pictureClose.Click += new System.EventHandler(this.pictureClose_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 25);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(3, 151);
            this.pnlLeft.TabIndex = 0;
            this.pnlLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlLeft_MouseMove);
            this.pnlLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlLeft_MouseUp);
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(323, 25);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(3, 151);
            this.pnlRight.TabIndex = 0;
            this.pnlRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlRight_MouseMove);
            this.pnlRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlRight_MouseUp);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(3, 173);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(320, 3);
            this.pnlBottom.TabIndex = 0;
            this.pnlBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlBottom_MouseMove);
            this.pnlBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlBottom_MouseUp);
            // 
            // pnlNwse
            // 
            this.pnlNwse.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.pnlNwse.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.pnlNwse.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pnlNwse.Location = new System.Drawing.Point(317, 164);
            this.pnlNwse.Name = "pnlNwse";
            this.pnlNwse.Size = new System.Drawing.Size(3, 3);
            this.pnlNwse.TabIndex = 0;
            this.pnlNwse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlNwse.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlNwse_MouseMove);
            this.pnlNwse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlNwse_MouseUp);
            // 
            // pnlNesw
            // 
            this.pnlNesw.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.pnlNesw.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.pnlNesw.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.pnlNesw.Location = new System.Drawing.Point(9, 164);
            this.pnlNesw.Name = "pnlNesw";
            this.pnlNesw.Size = new System.Drawing.Size(3, 3);
            this.pnlNesw.TabIndex = 0;
            this.pnlNesw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sidePanel_MouseDown);
            this.pnlNesw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlNesw_MouseMove);
            this.pnlNesw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlNesw_MouseUp);
            // 
            // BasicStyleFm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(326, 176);
            this.Controls.Add(this.pnlNwse);
            this.Controls.Add(this.pnlNesw);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BasicStyle2Fm";
            this.ShowInTaskbar = false;
            this.Text = "InfoEmployeeFm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BasicStyleFm_Paint);
            this.Resize += new System.EventHandler(this.BasicStyleFm_Resize);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureClose)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
