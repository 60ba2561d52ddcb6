/*
 * A slide-menu button made of an icon picture box and a text label, whose look changes as the
 * mouse acts on it. Mouse down and up on the control, the icon or the label all go to the same two
 * handlers, which swap the icon image, the back color and the label color. Clicks and enters on
 * the children, and leaves on the label, are raised again as the control's own events, so a host
 * only needs to subscribe to the control. Load records the starting back color, which MouseUp
 * restores, so Load has to run before any press. Resize places the label according to whether an
 * icon image is set, and Paint draws a shaded border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.presentation.view
{
    public partial class ucSlideSub2MenuBtn : UserControl
    {

        public int Index = 0;

        #region Button image

        [Category("SlideButton")]
        [Description("Button Down Image")]
        public Image ButtonDownImg { get; set; }
        [Category("SlideButton")]
        [Description("Button Up Image")]
        public Image ButtonUpImg { get; set; }
        [Category("SlideButton")]
        [Description("Button Image")]
        public Image ButtonImg
        {  
            // The image is held only as the icon's background image, so Resize reads it back from
            // there to decide whether the icon is shown.
            get  { return picIcon.BackgroundImage; } 
            set  { 
                picIcon.BackgroundImage = value;
            }
        }

        #endregion

        #region Button Text

        [Category("SlideButton")]
        [Description("ButtonText Text")]
        public string ButtonText
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }
        [Category("SlideButton")]
        [Description("ButtonText Text")]
        public ContentAlignment ButtonTextAlign
        {
            get { return lblText.TextAlign; }
            set { lblText.TextAlign = value; }
        }
        [Category("SlideButton")]
        [Description("ButtonText Text Size")]
        public Single ButtonTextSize
        {
            get { return lblText.Font.Size; }
            // A value of 0 becomes 5 points; other values are used as given. The family comes from
            // the control's Font rather than the label's, so a family set through ButtonTextFont
            // is replaced here.
            set { lblText.Font = new Font(this.Font.Name, (float)(value == 0 ? 5 : value), FontStyle.Regular, GraphicsUnit.Point, 129); }
        }
        /// <summary>
        /// Empty, the default, means the handlers leave the label color alone, so the designer's
        /// white stays in place.
        /// </summary>
        [Category("SlideButton")]
        [Description("ButtonText Text Color")]
        public Color ButtonTextColor { get; set; }
        [Category("SlideButton")]
        [Description("ButtonText Text Enter Color")]
        public Color ButtonTextEnterColor { get; set; }
        [Category("SlideButton")]
        [Description("ButtonText Text Down Color")]
        public Color ButtonTextDownColor { get; set; }
        [Category("SlideButton")]
        [Description("ButtonText Text Font")]
        public Font ButtonTextFont
        {
            get { return lblText.Font; }
            // Only the family name is taken from value; the label keeps its current size, and the
            // style is forced to Regular.
            set { lblText.Font = new Font(value.Name, lblText.Font.Size, FontStyle.Regular, GraphicsUnit.Point, 129); }
        }

        #endregion

        #region field

        /// <summary>
        /// Holds the back color seen at Load, which MouseUp puts back after MouseDown sets the
        /// pressed color.
        /// </summary>
        private Color m_BackColor;

        #endregion

        #region init

        public ucSlideSub2MenuBtn()
        {
            InitializeComponent();
            picIcon.BackgroundImage = ButtonImg;  
        }

        #endregion

        #region control event(color/font)

        private void ucSlideBtn_Load(object sender, EventArgs e)
        {
            // The color is read only here, so a BackColor change made after Load is lost at the
            // next mouse up.
            m_BackColor = this.BackColor;

            if (!ButtonTextColor.IsEmpty)
            {
                lblText.ForeColor = ButtonTextColor;
            }
        }       

        private void ucSlideBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // A null ButtonDownImg clears the icon while the button is held down.
            picIcon.BackgroundImage = ButtonDownImg;
            this.BackColor = Color.FromArgb(114, 81, 162);

            if (!ButtonTextDownColor.IsEmpty)
            {
                lblText.ForeColor = ButtonTextDownColor;
            }
        }

        private void ucSlideBtn_MouseUp(object sender, MouseEventArgs e)
        {
            // The released state shows ButtonUpImg, not ButtonImg, so with no up image set the
            // icon stays empty after the first press.
            picIcon.BackgroundImage = ButtonUpImg;
            this.BackColor = m_BackColor;

            if (!ButtonTextColor.IsEmpty)
            {
                lblText.ForeColor = ButtonTextColor;
            }
        }

        private void lblText_MouseEnter(object sender, EventArgs e)
        {
            if (!ButtonTextEnterColor.IsEmpty)
            {
                lblText.ForeColor = ButtonTextEnterColor;
            }
            // Raising the event again lets handlers on the control see hover over the label as
            // hover over the button.
            OnMouseEnter(e);
        }

        private void lblText_MouseLeave(object sender, EventArgs e)
        {
            if (!ButtonTextColor.IsEmpty)
            {
                lblText.ForeColor = ButtonTextColor;
            }
            OnMouseLeave(e);
        }

        private void lblText_MouseClick(object sender, MouseEventArgs e)
        {
            OnMouseClick(e);
        }

        private void picIcon_MouseClick(object sender, MouseEventArgs e)
        {
            OnMouseClick(e);
        }

        private void picIcon_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        private void picIcon_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void lblText_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        #endregion

        #region border

        private void ucSlideBtn_Paint(object sender, PaintEventArgs e)
        {
            // Two outlines one pixel apart are drawn first, then three gray lines over the bottom
            // rows, all inside the client area.
            Pen pen1 = new Pen(Color.FromArgb(130, 130, 130), 1.0F);
            Pen pen2 = new Pen(Color.FromArgb(113, 113, 113), 1.0F);

            // For a 219 by 70 control this rectangle spans x 0 to 217 and y 0 to 68.
            Rectangle[] rectangle1 = new Rectangle[] { 
            new Rectangle(0, 0, this.Width - 2,this.Height - 2) 
            };

            Rectangle[] rectangle2 = new Rectangle[] { 
            new Rectangle(1, 1, this.Width - 3,this.Height - 3)
            };

            e.Graphics.DrawRectangles(pen1, rectangle1);
            e.Graphics.DrawRectangles(pen2, rectangle2);

            Pen pen3 = new Pen(Color.FromArgb(87, 87, 87));
            Pen pen4 = new Pen(Color.FromArgb(57, 57, 57));
            Pen pen5 = new Pen(Color.FromArgb(71, 71, 71));

            // At height 70 these three lines fall on y 67, 68 and 69, the last three rows.
            e.Graphics.DrawLine(pen3, 0, this.Height - 3, this.Width, this.Height - 3);
            e.Graphics.DrawLine(pen4, 0, this.Height - 2, this.Width, this.Height - 2);
            e.Graphics.DrawLine(pen5, 0, this.Height - 1, this.Width, this.Height - 1);

            pen1.Dispose();
            pen2.Dispose();
            pen3.Dispose();
            pen4.Dispose();
            pen5.Dispose();
        }

        #endregion

        #region control size

        /// <summary>
        /// menu button resize
        /// </summary>
        private void ucSlideBtn_Resize(object sender, EventArgs e)
        {
            // Layout is worked out only when the control resizes, so setting ButtonImg later takes
            // effect at the next resize.
            if (ButtonImg == null) // image가 없는 경우
            {
                picIcon.Visible = false;

                if (this.Height < 40)  //button height가 40보다 작으면 text가운데
                {
                    // At width 219 and height 30 the label sits at (20,5) and is 209 by 20.
                    lblText.Location = new Point(20, 5);
                    lblText.Size = new Size(this.Size.Width - 10, this.Height - 10);
                }
                else //button height가 40보다 크면 text 위로
                {
                    // At width 219 and height 70 the label sits at (26,16) and is 203 by 16.
                    lblText.Location = new Point(26, 16);
                    lblText.Size = new Size(this.Size.Width - 16, 16);
                }
            }
            else  // image가 있는 경우
            {
                picIcon.Visible = true;
                // With the 37-pixel icon, the label starts at x 53 and, at width 219, is 166 wide.
                lblText.Location = new Point((picIcon.Size.Width + 16), 16);
                lblText.Size = new Size(this.Size.Width - picIcon.Size.Width - 16, 16);
            }
        }

        #endregion
    }
}
