using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// CheckBox whose box can be drawn from two images, one per state. With no image for the
    /// current state the standard box is drawn.
    /// </summary>
    public class CheckBoxEx : CheckBox
    {
        private Image m_checkedImg;
        private Image m_notCheckedImg;

        [Category("CheckBoxEx")]
        [Description("Text")]
        public string CheckText
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        [Category("CheckBoxEx")]
        [Description("Checked Image")]
        public Image CheckedImg
        {
            get
            {
                return m_checkedImg;
            }
            set
            {
                m_checkedImg = value;
                Invalidate();
            }
        }

        [Category("CheckBoxEx")]
        [Description("Not Checked Image")]
        public Image NotCheckedImg
        {
            get
            {
                return m_notCheckedImg;
            }
            set
            {
                m_notCheckedImg = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The image is drawn over the box at the left edge, vertically centred.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Image img = Checked ? m_checkedImg : m_notCheckedImg;
            if (img != null)
            {
                e.Graphics.DrawImage(img, 0, (Height - img.Height) / 2, img.Width, img.Height);
            }
        }
    }
}
