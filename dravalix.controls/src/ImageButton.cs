using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// Flat button that shows ButtonImage above ButtonText.
    /// </summary>
    public class ImageButton : Button
    {
        public ImageButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            ImageAlign = ContentAlignment.MiddleCenter;
            TextAlign = ContentAlignment.MiddleCenter;
            TextImageRelation = TextImageRelation.ImageAboveText;
        }

        [Category("ImageButton")]
        [Description("Button Image")]
        public Image ButtonImage
        {
            get
            {
                return Image;
            }
            set
            {
                Image = value;
            }
        }

        [Category("ImageButton")]
        [Description("Button Text")]
        public string ButtonText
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
    }
}
