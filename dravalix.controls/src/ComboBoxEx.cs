using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// The screens' combo box; it behaves as ComboBox.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
    }
}
