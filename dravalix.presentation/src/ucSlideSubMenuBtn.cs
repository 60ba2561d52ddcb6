/*
 * Draws a framed submenu button made of an optional icon and a label, which switches to a
 * highlight background, the pressed image and the pressed text color while held down. The control,
 * the icon and the label share one MouseDown and one MouseUp handler. Clicks and mouse-enter and
 * mouse-leave events from the children are raised again on the control. Load stores the resting
 * background that each release restores. Unlike the other slide buttons, the mouse handlers here
 * ignore KeepPress, so any press or hover overwrites the state that KeepPress set.
 */
namespace dravalix.presentation.view
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using dravalix.controls;

    public partial class ucSlideSubMenuBtn : UserControl
    {
        public int Index;

        /// <summary>
        /// Holds the resting background, captured in Load and restored on every MouseUp. It is
        /// Color.Empty until Load runs.
        /// </summary>
        private Color m_BackColor;

        #region Property

        [Category("SlideButton"), Description("Button Down Image")]
        public Image ButtonDownImg { get; set; }

        [Category("SlideButton"), Description("Button Up Image")]
        public Image ButtonUpImg { get; set; }

        /// <summary>
        /// Reads and writes the icon's BackgroundImage, the same slot that MouseDown and MouseUp
        /// fill with the pressed and released images. After a click the getter returns one of those
        /// images, and Resize uses that value to decide whether the icon is shown.
        /// </summary>
        [Category("SlideButton"), Description("Button Image")]
        public Image ButtonImg
        {
            get
            {
                return picIcon.BackgroundImage;
            }
            set
            {
                picIcon.BackgroundImage = value;
            }
        }

        [Category("SlideButton"), Description("ButtonText Text")]
        public string ButtonText
        {
            get
            {
                return lblText.Text;
            }
            set
            {
                lblText.Text = value;
            }
        }

        [Category("SlideButton"), Description("ButtonText Text")]
        public ContentAlignment ButtonTextAlign
        {
            get
            {
                return lblText.TextAlign;
            }
            set
            {
                lblText.TextAlign = value;
            }
        }

        [Category("SlideButton"), Description("ButtonText Text Size")]
        public float ButtonTextSize
        {
            get
            {
                return lblText.Font.Size;
            }
            set
            {
                // A size of 0 becomes 5 points because Font rejects a zero size. The face comes
                // from the label's current Font, so a name set through ButtonTextFont is kept.
                lblText.Font = new Font(lblText.Font.Name, value == 0 ? 5 : value, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(129));
            }
        }

        /// <summary>
        /// Holds the resting text color. While it is unset (Color.Empty), Load, MouseUp and
        /// MouseLeave leave the label's color alone.
        /// </summary>
        [Category("SlideButton"), Description("ButtonText Text Color")]
        public Color ButtonTextColor { get; set; }

        [Category("SlideButton"), Description("ButtonText Text Enter Color")]
        public Color ButtonTextEnterColor { get; set; }

        [Category("SlideButton"), Description("ButtonText Text Down Color")]
        public Color ButtonTextDownColor { get; set; }

        /// <summary>
        /// Edit Or Dept를 눌렀을때 딴 버튼을 클릭해도 Down Color가 유지되어있음
        /// </summary>
        private bool isKeepPress = false;

        /// <summary>
        /// Applies the state at once, but only until the next mouse event, because the handlers
        /// below do not read this flag. An unset color here makes the label take its inherited
        /// ForeColor.
        /// </summary>
        [Category("SlideButton"), Description("ButtonText IsFixedColor")]
        public bool KeepPress
        {
            get
            {
                return isKeepPress;
            }
            set
            {
                isKeepPress = value;
                if (value)
                {
                    lblText.ForeColor = this.ButtonTextDownColor;
                    picIcon.BackgroundImage = ButtonDownImg;
                }
                else
                {
                    lblText.ForeColor = ButtonTextColor;
                    picIcon.BackgroundImage = this.ButtonUpImg;
                }
            }
        }

        /// <summary>
        /// Only the face name is taken from value. The size comes from the label and the style is
        /// reset to Regular.
        /// </summary>
        [Category("SlideButton"), Description("ButtonText Text Font")]
        public Font ButtonTextFont 
        {
            get
            {
                return lblText.Font;
            }
            set
            {
                lblText.Font = new Font(value.Name, lblText.Font.Size, FontStyle.Regular, GraphicsUnit.Point, Convert.ToByte(129));
            }
        }

        #endregion

        public ucSlideSubMenuBtn()
        {
            InitializeComponent();
            this.picIcon.BackgroundImage = this.ButtonImg;
        }

        /// <summary>
        /// Load
        /// </summary>
        private void ucSlideBtn_Load(object sender, EventArgs e)
        {
            /// Standard BackColor를 초기에 저장한다.
            m_BackColor = this.BackColor;

            // Running at Load picks up a color assigned after construction.
            if (!ButtonTextColor.IsEmpty)
            {
                lblText.ForeColor = ButtonTextColor;
            }
        }

        /// <summary>
        /// MouseDown : Press하여 메뉴 이동필요시
        /// </summary>
        private void ucSlideBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Every press swaps in ButtonDownImg and the highlight background, whether or not
            // KeepPress is set. If ButtonDownImg is null, the icon goes blank.
            picIcon.BackgroundImage = ButtonDownImg;
            this.BackColor = Color.FromArgb(114, 81, 162);

            if (!this.ButtonTextDownColor.IsEmpty)
            {
                lblText.ForeColor = ButtonTextDownColor;
            }
        }

        /// <summary>
        /// MouseUp
        /// </summary>
        private void ucSlideBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // Every release restores ButtonUpImg and the saved background. This clears any pressed
            // look that KeepPress had applied.
            picIcon.BackgroundImage = ButtonUpImg;
            this.BackColor = m_BackColor;

            if (!this.ButtonTextColor.IsEmpty)
            {
                lblText.ForeColor = ButtonTextColor;
            }
        }

        /// <summary>
        /// MouseEnter
        /// </summary>
        private void lblText_MouseEnter(object sender, EventArgs e)
        {
            // The hover color is applied only if it has been set. The base call then raises the
            // control's own MouseEnter.
            if (!this.ButtonTextEnterColor.IsEmpty)
            {
                lblText.ForeColor = ButtonTextEnterColor;
            }
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// MouseLeave
        /// </summary>
        private void lblText_MouseLeave(object sender, EventArgs e)
        {
            // Restores the resting text color, if it is set, and raises the control's MouseLeave.
            if (!this.ButtonTextColor.IsEmpty)
            {
                lblText.ForeColor = ButtonTextColor;
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// MouseClick
        /// </summary>
        private void lblText_MouseClick(object sender, MouseEventArgs e)
        {
            // The label's MouseEventArgs are passed on unchanged, so the coordinates are relative
            // to the label.
            base.OnMouseClick(e);
        }

        private void picIcon_MouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        private void picIcon_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        private void picIcon_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void lblText_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        private void ucSlideBtn_Paint(object sender, PaintEventArgs e)
        {
            // Draws a two-tone frame and then a three-row bottom edge. At 219x70, the outer
            // rectangle has edges at x 0 and 217 and at y 0 and 68. The inner one has edges at x 1
            // and 217 and at y 1 and 68, so both right edges fall on column 217 and the inner one
            // covers it. Column 218 is never framed.
            Pen pen_Outside = new Pen(Color.FromArgb(130, 130, 130), 1);
            Pen pen_Inside = new Pen(Color.FromArgb(113, 113, 113), 1);
            e.Graphics.DrawRectangles(pen_Outside, new Rectangle[] { new Rectangle(0, 0, this.Width - 2, this.Height - 2) });
            e.Graphics.DrawRectangles(pen_Inside, new Rectangle[] { new Rectangle(1, 1, this.Width - 3, this.Height - 3) });

            Pen pen1 = new Pen(Color.FromArgb(87, 87, 87));
            Pen pen2 = new Pen(Color.FromArgb(57, 57, 57));
            Pen pen3 = new Pen(Color.FromArgb(71, 71, 71));

            // These lines fill rows Height-3, Height-2 and Height-1 across the full width, which
            // is rows 67 to 69 at a height of 70. They draw over the bottom edges of both
            // rectangles at row 68.
            e.Graphics.DrawLine(pen1, 0, this.Height - 3, this.Width, this.Height - 3);
            e.Graphics.DrawLine(pen2, 0, this.Height - 2, this.Width, this.Height - 2);
            e.Graphics.DrawLine(pen3, 0, this.Height - 1, this.Width, this.Height - 1);

            pen_Outside.Dispose();
            pen_Inside.Dispose();
            pen1.Dispose();
            pen2.Dispose();
            pen3.Dispose();
        }

        /// <summary>
        /// With no icon the label is laid out by height. Under 40 pixels it fills the control with
        /// 10-pixel and 5-pixel margins. At 40 or more, including the default of 70, it is a
        /// 16-pixel strip at (16,16). With the 37-wide icon, the label sits at x = 53 and is 219 -
        /// 37 - 16 = 166 wide.
        /// </summary>
        private void ucSlideBtn_Resize(object sender, EventArgs e)
        {
            if (ButtonImg == null)
            {
                picIcon.Visible = false;
                if (this.Height < 40)
                {
                    lblText.Location = new Point(10, 5);
                    lblText.Size = new Size(this.Size.Width - 10, this.Height - 10);
                }
                else
                {
                    lblText.Location = new Point(16, 16);
                    lblText.Size = new Size(this.Size.Width - 16, 16);
                }
            }
            else
            {
                picIcon.Visible = true;
                lblText.Location = new Point(picIcon.Size.Width + 16, 16);
                lblText.Size = new Size(this.Size.Width - picIcon.Size.Width - 16, 16);
            }
        }
    }
}
