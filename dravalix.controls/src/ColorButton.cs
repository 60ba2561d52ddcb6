/*
 * A flat button made of a UserControl and a docked label that fills it; the label takes the mouse
 * input, so its handlers raise this control's Click and swap colours. A left press shows
 * ButtonDownColor and ButtonTextDownColor, and release restores ButtonColor and ButtonTextColor,
 * which Load first applies from the current BackColor and ButtonTextColor. Paint adds two grey
 * rows along the bottom edge.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace dravalix.controls
{
    [DefaultEvent("Click")]
    public partial class ColorButton : UserControl
    {
        public ColorButton()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Colour restored on left mouse release; Load replaces any value set earlier with the
        /// BackColor at that moment.
        /// </summary>
        public Color ButtonColor { get; set; }

        private void ucSubBtn_Load(object sender, EventArgs e)
        {
            lblText.ForeColor = ButtonTextColor;

            ButtonColor = this.BackColor;
        }

        [Category("SubButton")]
        [Description("Text")]
        public string ButtonText
        {
            // Reads base.Text, while the setter goes through the Text override, which also updates
            // the label.
            get { return base.Text; }
            set
            {
                lblText.Text = value;

                this.Text = value;
            }
        }

        [Category("SubButton")]
        [Description("Button Down Color")]
        public Color ButtonDownColor { get; set; }

        [Category("SubButton")]
        [Description("Text Color")]
        public Color ButtonTextColor { get; set; }

        [Category("SubButton")]
        [Description("Text Down Color")]
        public Color ButtonTextDownColor { get; set; }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // Copied to the label because the label draws the visible text.
                lblText.Font = value;
            }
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
                lblText.Text = value;
            }
        }

        public void PerformClick()
        {
            // Raises Click as a label click would, but without the left-button check.
            this.OnClick(new EventArgs());
        }

        #region PrivateEvent
        private void lblText_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.OnClick(e);
        }

        private void lblText_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button changes colours, matching the filter in the click handler.
            if (e.Button != MouseButtons.Left)
                return;

            lblText.ForeColor = ButtonTextDownColor;

            this.BackColor = ButtonDownColor;
        }

        private void lblText_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            lblText.ForeColor = ButtonTextColor;

            this.BackColor = ButtonColor;
        }

        private void ColorButton_Paint(object sender, PaintEventArgs e)
        {
            Brush darkBrush = new SolidBrush(Color.FromArgb(143, 143, 143));
            Brush lightBrush = new SolidBrush(Color.FromArgb(201, 201, 201));

            // Two bottom rows: the darker one starts at Height - 2, the lighter one at Height - 1.
            e.Graphics.FillRectangle(darkBrush, new Rectangle(0, Height - 2, Width, Height - 1));
            e.Graphics.FillRectangle(lightBrush, new Rectangle(0, Height - 1, Width, Height));
        }
        #endregion

    }
}
