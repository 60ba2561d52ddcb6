using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// Column of a ListViewCustomEx; ColumnText is the caption.
    /// </summary>
    public class ColumnHeaderEx : ColumnHeader
    {
        public string ColumnText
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
