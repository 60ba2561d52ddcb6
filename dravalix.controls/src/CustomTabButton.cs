/*
 * A tab-style button whose IsClick flag switches between two colour sets for the top strip,
 * background and label text; the label's Click is raised as this control's Click. Paint draws a
 * two-pixel strip in TopColor and a separator line at the right edge.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace dravalix.controls
{
    public partial class CustomTabButton : UserControl
    {
        public CustomTabButton()
        {
            InitializeComponent();
        }

        public string TabButtonText
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }

        public Boolean IsClick
        {
            get { return isClick; }
            set
            {
                // The flag is stored before the colours, so Load can re-apply them by assigning
                // IsClick to itself.
                isClick = value;
                if (value)
                {
                    TopColor = m_topColorClick;
                    BackColor = m_backColorClick;
                    lblText.ForeColor = m_textColorClick;
                }
                else
                {
                    TopColor = m_topColor;
                    BackColor = m_backColor;
                    lblText.ForeColor = m_textColor;
                }
            }
        }

        public Color TabSeparationColor { get; set; }

        /// <summary>
        /// Public colour sets, read only when IsClick is assigned; a change shows after the next
        /// assignment.
        /// </summary>
        public Color m_topColor = Color.FromArgb(103, 103, 103);
        public Color m_topColorClick = Color.FromArgb(0, 178, 242);
        public Color m_backColor = Color.FromArgb(65, 65, 65);
        public Color m_backColorClick = Color.FromArgb(31, 31, 29);
        public Color m_textColor = Color.FromArgb(179, 179, 179);
        public Color m_textColorClick = Color.FromArgb(0, 177, 244);



        private Color TopColor;
        private Boolean isClick;

        private void CustomTabButton_Load(object sender, EventArgs e)
        {
            // Sets TopColor, BackColor and text colour from the current flag even if IsClick was
            // never assigned.
            IsClick = IsClick;
        }

        private void ucTabButton_Paint(object sender, PaintEventArgs e)
        {
            Brush backBrush = new SolidBrush(TopColor);

            e.Graphics.FillRectangle(backBrush, new Rectangle(0, 0, Width, 2));

            Color separationColor = TabSeparationColor;

            Pen p = new Pen(TabSeparationColor);

            // Integer division: for Height 40 the line runs from (Width - 1, 20 - 10 = 10) to
            // (Width, 40 + 10 = 50).
            e.Graphics.DrawLine(p, Width - 1, Height / 2 - Height / 2 / 2, Width, Height + Height / 2 / 2);
        }

        private void lblText_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
    }
}
