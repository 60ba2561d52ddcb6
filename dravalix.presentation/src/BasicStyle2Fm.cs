/*
 * Implements a borderless dialog base with a drawn title bar, a message strip, thin border panels
 * and two 3-pixel corner grips. Dragging the title panel moves the form by adding a saved offset
 * to the cursor position. Pressing a border panel or grip records an edge in m_rLoc. The next
 * left-button move then hands that edge to the system's sizing loop through a faked non-client
 * click. On load the font is rebuilt from SystemConfig.RemoteConfig, and the window can animate
 * in; Resize and Move copy the form's size and location into Global.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using dravalix.common;
using dravalix.datamodel;
using dravalix.presentation.Properties;

namespace dravalix.presentation.view
{
	/// <summary>
	/// Borderless dialog base that draws its own title bar, border panels and corner grips, and
	/// hands edge drags to the system's sizing loop.
	/// </summary>
	public class BasicStyle2Fm : Form
	{
		/// <summary>
		/// Win32 call that shows the window with a timed effect; OnLoad passes a 300 ms duration
		/// and ignores the result.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
		private static extern int AnimateWindow(IntPtr hwand, int dwTime, int dwFlags);

		/// <summary>
		/// Passes straight through to lblTitleMsg, the label centred in the pnlTop strip under the
		/// title bar.
		/// </summary>
		[Description("사용 목적을 설명하는 메시지입니다.")]
		[Category("BasicStyle")]
		public virtual string BasicStyleMessage
		{
			get
			{
				return lblTitleMsg.Text;
			}
			set
			{
				lblTitleMsg.Text = value;
			}
		}

		/// <summary>
		/// pnlTop is docked to the top, so layout keeps its width at the client width between the
		/// side panels; in practice only the height set here lasts.
		/// </summary>
		[Description("폼 사이즈를 설정합니다.")]
		[Category("BasicStyle")]
		public virtual Size BasicStyleTopSize
		{
			get
			{
				return pnlTop.Size;
			}
			set
			{
				pnlTop.Size = value;
			}
		}

		/// <summary>
		/// Shown as a stretched background image in the 20x20 box at the title bar's left edge.
		/// </summary>
		[Category("BasicStyle")]
		[Description("아이콘을 설정합니다.")]
		public Image BasicStyleIconImage
		{
			get
			{
				return ptbImg.BackgroundImage;
			}
			set
			{
				ptbImg.BackgroundImage = value;
			}
		}

		/// <summary>
		/// Win32 non-client message and hit-test codes; resize() sends the same numbers as
		/// literals.
		/// </summary>
		internal const int WM_NCLBUTTONDOWN = 161;

		internal const int HTTOP = 12;

		internal const int HTRIGHT = 11;

		internal const int HTLEFT = 10;

		internal const int HTBOTTOM = 15;

		internal const int HTBOTTOMLEFT = 16;

		internal const int HTBOTTOMRIGHT = 17;

		private const int AW_HOR_POSITIVE = 1;

		private const int AW_HOR_NEGATIVE = 2;

		private const int AW_VER_POSITIVE = 4;

		private const int AW_VER_NEGATIVE = 8;

		private const int AW_CENTER = 16;

		private const int AW_HIDE = 65536;

		private const int AW_ACTIVATE = 131072;

		private const int AW_SLIDE = 262144;

		private const int AW_BLEND = 524288;

		private bool _UseSlideAnimation;

		/// <summary>
		/// The negated press point inside pnlTitle, set on MouseDown and added to the cursor
		/// position on each drag move.
		/// </summary>
		private Point mouse_offset;

		/// <summary>
		/// Snapshots of the press point and the form's width, right and bottom, taken when a border
		/// press begins.
		/// </summary>
		private Point m_loc;

		private int m_theWidth;

		private int m_pright;

		private int m_pbottom;

		/// <summary>
		/// Edge picked by the latest border press; it holds the enum default, top, until the first
		/// press and keeps the last edge afterwards.
		/// </summary>
		private ResizeLocation m_rLoc;

		/// <summary>
		/// Defaults to false, so the border mouse handlers do nothing until IsResize is set.
		/// </summary>
		private bool isResize;

		private IContainer components;

		private Panel pnlTitle;

		private Panel pnlLeft;

		private Panel pnlRight;

		private Panel pnlBottom;

		private Panel pnlTop;

		private Label lblTitleMsg;

		private PictureBox pictureClose;

		private Label lblTitle;

		private Panel pnlNwse;

		private Panel pnlNesw;

		private PictureBox ptbImg;

		[Description("폼 사이즈 조절 여부를 설정합니다.")]
		[Category("BasicStyle")]
		public bool IsResize
		{
			get
			{
				return isResize;
			}
			set
			{
				// Only changes the grip cursors and gates the mouse handlers; the panels stay
				// visible either way.
				isResize = value;
				if (value)
				{
					pnlNwse.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
					pnlNesw.Cursor = System.Windows.Forms.Cursors.SizeNESW;
					pnlRight.Cursor = System.Windows.Forms.Cursors.SizeWE;
					pnlLeft.Cursor = System.Windows.Forms.Cursors.SizeWE;
					pnlBottom.Cursor = System.Windows.Forms.Cursors.SizeNS;
				}
				else
				{
					pnlNwse.Cursor = System.Windows.Forms.Cursors.Default;
					pnlNesw.Cursor = System.Windows.Forms.Cursors.Default;
					pnlRight.Cursor = System.Windows.Forms.Cursors.Default;
					pnlLeft.Cursor = System.Windows.Forms.Cursors.Default;
					pnlBottom.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		[Description("분리선을 지정합니다.")]
		[Category("BasicStyle")]
		public virtual System.Drawing.Point BasicStyleSeparationLine { get; set; }

		[Category("BasicStyle")]
		[Description("Animation Window")]
		public virtual bool Animation { get; set; }

		public BasicStyle2Fm()
		{
			InitializeComponent();
			// Only assigned here, so OnLoad always fades rather than slides.
			_UseSlideAnimation = false;
		}

		/// <summary>
		/// InitControlText and InitFont run before base.OnLoad, so derived text and the configured
		/// font are in place before any Load handler runs.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			InitControlText();
			InitFont();
			base.OnLoad(e);
			// The effect is only attempted on an NT-family platform; elsewhere the form appears
			// without animation.
			if (Animation && Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				// 131072 is AW_ACTIVATE, 262145 is AW_SLIDE|AW_HOR_POSITIVE and 524288 is
				// AW_BLEND. It runs after base.OnLoad, so Load handlers finish before the window
				// is shown.
				AnimateWindow(base.Handle, 300, 131072 | (_UseSlideAnimation ? 262145 : 524288));
			}
			// Repaints the form and its children once loading and any animation have finished.
			Refresh();
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				// Borderless forms show no system caption, so the text is mirrored into the drawn
				// title label.
				lblTitle.Text = value;
			}
		}

		/// <summary>
		/// Hook for derived forms, called before InitFont on load.
		/// </summary>
		public virtual void InitControlText()
		{
		}

		/// <summary>
		/// Starts from the form's current font and colour, overrides each part the config supplies,
		/// then builds one new Font for the form and the message label. With no config the font is
		/// rebuilt from its own name, size and style, so nothing visibly changes.
		/// </summary>
		public virtual void InitFont()
		{
			string text = Font.Name;
			float num = Font.Size;
			FontStyle style = Font.Style;
			Color foreColor = ForeColor;
			// Both levels are checked, so a missing config or General section keeps every current
			// value.
			if (SystemConfig.RemoteConfig != null && SystemConfig.RemoteConfig.General != null)
			{
				// A null or empty name keeps the current face.
				if (!string.IsNullOrEmpty(SystemConfig.RemoteConfig.General.FontName))
				{
					text = SystemConfig.RemoteConfig.General.FontName;
				}
				// Floors the size at 8: a configured 6 becomes 8, and 10 stays 10.
				num = ((!(SystemConfig.RemoteConfig.General.FontSize < 8f)) ? SystemConfig.RemoteConfig.General.FontSize : 8f);
				// Replaces the whole style once a config is present, so any other inherited style
				// bits are dropped.
				style = (SystemConfig.RemoteConfig.General.FontBold ? FontStyle.Bold : FontStyle.Regular);
				// A null colour name keeps the form's ForeColor.
				if (SystemConfig.RemoteConfig.General.FontColor != null)
				{
					// An unrecognised name gives a colour with zero alpha rather than keeping the
					// form colour.
					foreColor = Color.FromName(SystemConfig.RemoteConfig.General.FontColor);
				}
			}
			Font font = new System.Drawing.Font(text, num, style);
			base.Font = font;
			ForeColor = foreColor;
			// Set explicitly so the message label uses the same configured font as the form.
			lblTitleMsg.Font = font;
		}

		private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
		{
			// pnlTitle sits at the form's origin and there is no border, so mouse position plus
			// this offset is the new form location.
			mouse_offset = new Point(-e.X, -e.Y);
		}

		/// <summary>
		/// Example: a press at (40,10) in the panel stores (-40,-10); with the cursor at screen
		/// (500,300) the form moves to (460,290).
		/// </summary>
		private void pnlTitle_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Point mousePosition = System.Windows.Forms.Control.MousePosition;
				mousePosition.Offset(mouse_offset.X, mouse_offset.Y);
				base.Location = mousePosition;
			}
		}

		private void pictureClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Draws a thin white rule along the top edge of the title bar, from x 0 to its full width.
		/// </summary>
		private void pnlTitle_Paint(object sender, PaintEventArgs e)
		{
			Pen pen = new Pen(Color.White, 0.5f);
			e.Graphics.DrawLine(pen, 0, 0, pnlTitle.Width, 0);
			pen.Dispose();
		}

		/// <summary>
		/// Shared MouseDown for pnlLeft, pnlRight, pnlBottom and both grips; it stores snapshots
		/// and the edge that the panel's MouseMove handler later passes to resize.
		/// </summary>
		private void sidePanel_MouseDown(object sender, MouseEventArgs e)
		{
			if (!IsResize)
			{
				return;
			}
			m_loc = e.Location;
			m_theWidth = base.Width;
			m_pright = base.Right;
			m_pbottom = base.Bottom;
			// Keeps the pointer inside the working area of the form's screen while dragging; MouseUp
			// or the end of the system's sizing loop releases the clip.
			System.Windows.Forms.Cursor.Clip = System.Windows.Forms.Screen.FromControl(this).WorkingArea;
			try
			{
				Panel panel = (Panel)sender;
				// Names not listed leave m_rLoc unchanged, and a non-Panel sender is swallowed by
				// the empty catch.
				switch (panel.Name)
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
			catch
			{
			}
		}

		/// <summary>
		/// The left, right, bottom and both grip MouseMove handlers run the same test; a maximized
		/// form is never sized.
		/// </summary>
		private void pnlLeft_MouseMove(object sender, MouseEventArgs e)
		{
			// True only when the left button alone is down; left plus right gives "Left, Right".
			if (IsResize && System.Windows.Forms.Control.MouseButtons.ToString() == "Left" && WindowState != FormWindowState.Maximized)
			{
				resize(m_rLoc);
			}
		}

		/// <summary>
		/// Releases the cursor clip that MouseDown set; the other panels' MouseUp handlers do the
		/// same.
		/// </summary>
		private void pnlLeft_MouseUp(object sender, MouseEventArgs e)
		{
			if (IsResize)
			{
				System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
			}
		}

		private void pnlRight_MouseMove(object sender, MouseEventArgs e)
		{
			if (IsResize && System.Windows.Forms.Control.MouseButtons.ToString() == "Left" && WindowState != FormWindowState.Maximized)
			{
				resize(m_rLoc);
			}
		}

		private void pnlRight_MouseUp(object sender, MouseEventArgs e)
		{
			if (IsResize)
			{
				System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
			}
		}

		private void pnlBottom_MouseMove(object sender, MouseEventArgs e)
		{
			if (IsResize && System.Windows.Forms.Control.MouseButtons.ToString() == "Left" && WindowState != FormWindowState.Maximized)
			{
				resize(m_rLoc);
			}
		}

		private void pnlBottom_MouseUp(object sender, MouseEventArgs e)
		{
			if (IsResize)
			{
				System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
			}
		}

		private void resize(ResizeLocation e)
		{
			if (!IsResize)
			{
				return;
			}
			// -1 marks a location with no hit-test code, as for none, and then nothing is sent.
			int num = -1;
			// Example: a press on pnlNwse stores bottomright, which maps to 17, so the system
			// sizes the form from its lower-right corner.
			switch (e)
			{
			case ResizeLocation.top:
				num = 12;
				break;
			case ResizeLocation.left:
				num = 10;
				break;
			case ResizeLocation.right:
				num = 11;
				break;
			case ResizeLocation.bottom:
				num = 15;
				break;
			case ResizeLocation.bottomleft:
				num = 16;
				break;
			case ResizeLocation.bottomright:
				num = 17;
				break;
			}
			if (num != -1 && Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				// The grip panel holds mouse capture from MouseDown, so capture is released before
				// posing as a border click. The system then runs its own move/size loop.
				WinAPI.ReleaseCapture();
				// 161 is WM_NCLBUTTONDOWN with the hit-test code as wParam. SendMessage returns
				// only after the sizing loop ends, so the clip reset below runs once the drag is
				// over.
				WinAPI.SendMessage(base.Handle, 161u, num, 0L);
				System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
			}
		}

		private void pnlNesw_MouseMove(object sender, MouseEventArgs e)
		{
			if (IsResize && System.Windows.Forms.Control.MouseButtons.ToString() == "Left" && WindowState != FormWindowState.Maximized)
			{
				resize(m_rLoc);
			}
		}

		private void pnlNesw_MouseUp(object sender, MouseEventArgs e)
		{
			if (IsResize)
			{
				System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
			}
		}

		private void pnlNwse_MouseMove(object sender, MouseEventArgs e)
		{
			if (IsResize && System.Windows.Forms.Control.MouseButtons.ToString() == "Left" && WindowState != FormWindowState.Maximized)
			{
				resize(m_rLoc);
			}
		}

		private void pnlNwse_MouseUp(object sender, MouseEventArgs e)
		{
			if (IsResize)
			{
				System.Windows.Forms.Cursor.Clip = Rectangle.Empty;
			}
		}

		/// <summary>
		/// Runs on every size change, including each step of a system sizing loop, and publishes
		/// the new size through Global.
		/// </summary>
		private void BasicStyleFm_Resize(object sender, EventArgs e)
		{
			Global.ParentDlgSize = base.Size;
			// Keeps the 3x3 grips in the bottom corners: a 326x176 form puts them at (0,173) and
			// (323,173).
			pnlNesw.Location = new System.Drawing.Point(0, base.Height - 3);
			pnlNwse.Location = new System.Drawing.Point(base.Width - 3, base.Height - 3);
		}

		private void BasicStyleFm_Paint(object sender, PaintEventArgs e)
		{
			System.Drawing.Point basicStyleSeparationLine = BasicStyleSeparationLine;
			// An empty Point (0,0) disables the separator.
			if (basicStyleSeparationLine.IsEmpty)
			{
				return;
			}
			// Blue-grey main stroke of the separator.
			using (Pen pen = new Pen(Color.FromArgb(158, 187, 221)))
			{
				// Spans X to Width−X at height Y: X=10 on a 326-wide form draws 10..316, and a
				// lighter line follows shifted by one pixel.
				e.Graphics.DrawLine(pen, BasicStyleSeparationLine.X, BasicStyleSeparationLine.Y, base.Size.Width - BasicStyleSeparationLine.X, BasicStyleSeparationLine.Y);
			}
			using (Pen pen2 = new Pen(Color.FromArgb(220, 220, 220)))
			{
				// Example: X=10 on a 326-wide form draws this lighter stroke from 11 to 317.
				e.Graphics.DrawLine(pen2, BasicStyleSeparationLine.X + 1, BasicStyleSeparationLine.Y, base.Size.Width - BasicStyleSeparationLine.X + 1, BasicStyleSeparationLine.Y);
			}
		}

		/// <summary>
		/// Runs on every location change, including each title-bar drag step, and publishes the
		/// location through Global.
		/// </summary>
		private void BasicStyle2Fm_Move(object sender, EventArgs e)
		{
			Global.ParentDlgPoint = base.Location;
		}

		/// <summary>
		/// Disposes the component container only when one exists, then lets the base form dispose
		/// itself and its child controls.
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
		/// Controls are added grips first and pnlTitle last, and docking lays them out in reverse
		/// order. So the title bar spans the full 326 width, the side panels fill the height below
		/// it, and the bottom panel and message strip fit between the sides at 320 wide.
		/// AutoScaleMode is None, so these pixel sizes and the 3-pixel grip offsets in the Resize
		/// handler are not rescaled.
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
			this.pnlTop = new System.Windows.Forms.Panel();
			this.lblTitleMsg = new System.Windows.Forms.Label();
			this.pnlNwse = new System.Windows.Forms.Panel();
			this.pnlNesw = new System.Windows.Forms.Panel();
			this.pnlTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbImg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureClose)).BeginInit();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
			this.pnlTitle.Controls.Add(this.ptbImg);
			this.pnlTitle.Controls.Add(this.lblTitle);
			this.pnlTitle.Controls.Add(this.pictureClose);
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(326, 25);
			this.pnlTitle.TabIndex = 0;
			this.pnlTitle.Paint += new System.Windows.Forms.PaintEventHandler(pnlTitle_Paint);
			this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(pnlTitle_MouseDown);
			this.pnlTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlTitle_MouseMove);
			this.ptbImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ptbImg.Location = new System.Drawing.Point(3, 3);
			this.ptbImg.Name = "ptbImg";
			this.ptbImg.Size = new System.Drawing.Size(20, 20);
			this.ptbImg.TabIndex = 8;
			this.ptbImg.TabStop = false;
			this.lblTitle.AutoSize = true;
			this.lblTitle.ForeColor = System.Drawing.Color.DarkGray;
			this.lblTitle.Location = new System.Drawing.Point(27, 7);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(0, 12);
			this.lblTitle.TabIndex = 1;
			this.pictureClose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.pictureClose.BackColor = System.Drawing.Color.Transparent;
			this.pictureClose.BackgroundImage = dravalix.presentation.Properties.Resources.bt_closewin;
			this.pictureClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureClose.Location = new System.Drawing.Point(278, 2);
			this.pictureClose.Name = "pictureClose";
			this.pictureClose.Size = new System.Drawing.Size(42, 22);
			this.pictureClose.TabIndex = 0;
			this.pictureClose.TabStop = false;
			this.pictureClose.Click += new System.EventHandler(pictureClose_Click);
			this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 25);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(3, 151);
			this.pnlLeft.TabIndex = 0;
			this.pnlLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(sidePanel_MouseDown);
			this.pnlLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlLeft_MouseMove);
			this.pnlLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(pnlLeft_MouseUp);
			this.pnlRight.BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
			this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlRight.Location = new System.Drawing.Point(323, 25);
			this.pnlRight.Name = "pnlRight";
			this.pnlRight.Size = new System.Drawing.Size(3, 151);
			this.pnlRight.TabIndex = 0;
			this.pnlRight.MouseDown += new System.Windows.Forms.MouseEventHandler(sidePanel_MouseDown);
			this.pnlRight.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlRight_MouseMove);
			this.pnlRight.MouseUp += new System.Windows.Forms.MouseEventHandler(pnlRight_MouseUp);
			this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(3, 173);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(320, 3);
			this.pnlBottom.TabIndex = 0;
			this.pnlBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(sidePanel_MouseDown);
			this.pnlBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlBottom_MouseMove);
			this.pnlBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(pnlBottom_MouseUp);
			this.pnlTop.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.pnlTop.Controls.Add(this.lblTitleMsg);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Location = new System.Drawing.Point(3, 25);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(320, 45);
			this.pnlTop.TabIndex = 0;
			this.lblTitleMsg.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblTitleMsg.ForeColor = System.Drawing.Color.FromArgb(146, 200, 24);
			this.lblTitleMsg.Location = new System.Drawing.Point(7, 10);
			this.lblTitleMsg.Name = "lblTitleMsg";
			this.lblTitleMsg.Size = new System.Drawing.Size(310, 29);
			this.lblTitleMsg.TabIndex = 0;
			this.lblTitleMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.pnlNwse.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.pnlNwse.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.pnlNwse.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
			this.pnlNwse.Location = new System.Drawing.Point(317, 164);
			this.pnlNwse.Name = "pnlNwse";
			this.pnlNwse.Size = new System.Drawing.Size(3, 3);
			this.pnlNwse.TabIndex = 0;
			this.pnlNwse.MouseDown += new System.Windows.Forms.MouseEventHandler(sidePanel_MouseDown);
			this.pnlNwse.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlNwse_MouseMove);
			this.pnlNwse.MouseUp += new System.Windows.Forms.MouseEventHandler(pnlNwse_MouseUp);
			this.pnlNesw.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.pnlNesw.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.pnlNesw.Cursor = System.Windows.Forms.Cursors.SizeNESW;
			this.pnlNesw.Location = new System.Drawing.Point(9, 164);
			this.pnlNesw.Name = "pnlNesw";
			this.pnlNesw.Size = new System.Drawing.Size(3, 3);
			this.pnlNesw.TabIndex = 0;
			this.pnlNesw.MouseDown += new System.Windows.Forms.MouseEventHandler(sidePanel_MouseDown);
			this.pnlNesw.MouseMove += new System.Windows.Forms.MouseEventHandler(pnlNesw_MouseMove);
			this.pnlNesw.MouseUp += new System.Windows.Forms.MouseEventHandler(pnlNesw_MouseUp);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			base.ClientSize = new System.Drawing.Size(326, 176);
			base.Controls.Add(this.pnlNwse);
			base.Controls.Add(this.pnlNesw);
			base.Controls.Add(this.pnlTop);
			base.Controls.Add(this.pnlBottom);
			base.Controls.Add(this.pnlRight);
			base.Controls.Add(this.pnlLeft);
			base.Controls.Add(this.pnlTitle);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "BasicStyle2Fm";
			base.ShowInTaskbar = false;
			this.Text = "InfoEmployeeFm";
			this.Paint += new System.Windows.Forms.PaintEventHandler(BasicStyleFm_Paint);
			this.Move += new System.EventHandler(BasicStyle2Fm_Move);
			this.Resize += new System.EventHandler(BasicStyleFm_Resize);
			this.pnlTitle.ResumeLayout(false);
			this.pnlTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ptbImg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureClose)).EndInit();
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// resize maps each member except none to a hit-test code; for none it sends nothing.
		/// </summary>
		private enum ResizeLocation
		{
			top,
			left,
			right,
			bottom,
			bottomleft,
			bottomright,
			none
		}
	}
}
