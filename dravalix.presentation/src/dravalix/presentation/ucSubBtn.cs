using System.Drawing;

using dravalix.controls;

namespace dravalix.presentation
{
    /// <summary>
    /// The screens' coloured text button: dravalix.controls.ColorButton under the name the screens
    /// use, with the text font set through ButtonTextFont.
    /// </summary>
    public class ucSubBtn : ColorButton
    {
        public Font ButtonTextFont
        {
            get { return Font; }
            set { Font = value; }
        }
    }
}
