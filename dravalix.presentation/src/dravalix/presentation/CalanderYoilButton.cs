/*
 * Shows centered white text in a label docked over a dark panel, and paints a light one-pixel line
 * along the top edge and a dark one along the bottom.
 */
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.presentation
{
    public partial class CalanderYoilButton : UserControl
    {
        public CalanderYoilButton()
        {
            InitializeComponent();
        }

        public string ButtonText
        {
            get { return lblText.Text; }
            set { lblText.Text = value; }
        }


        private void ucTabButton_Paint(object sender, PaintEventArgs e)
        {
            Brush topLineBrush = new SolidBrush(Color.FromArgb(75, 73, 86));
            Brush botLineBrush = new SolidBrush(Color.FromArgb(41, 38, 49));

            e.Graphics.FillRectangle(topLineBrush, new Rectangle(0, 0, this.Width, 1));
            // Starts at the last pixel row, so only that row shows; the rest of the rectangle lies
            // outside the control.
            e.Graphics.FillRectangle(botLineBrush, new Rectangle(0, this.Height - 1, this.Width, this.Height));
        }
    }
}
