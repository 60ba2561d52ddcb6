using System;
using System.Windows.Forms;
using dravalix.controls.text;

namespace dravalix.controls
{
    /// <summary>
    /// Four fields of 0–255 joined by ".", for example 192.168.0.10. Text reads "..." while the
    /// fields are empty.
    /// </summary>
    public class IPAddressControl : FlexFieldControl
    {
        public IPAddressControl()
        {
            FieldCount = 4;
            SetMaxLength(3);
            SetSeparatorText(".");
            SetSeparatorText(0, String.Empty);
            SetSeparatorText(FieldCount, String.Empty);

            for (int i = 0; i < FieldCount; i++)
            {
                SetRange(i, 0, 255);
            }

            // A period, the keypad decimal key or a space moves focus to the next field.
            AddCedeFocusKey(new KeyEventArgs(Keys.OemPeriod));
            AddCedeFocusKey(new KeyEventArgs(Keys.Decimal));
            AddCedeFocusKey(new KeyEventArgs(Keys.Space));

            this.Size = this.MinimumSize;
        }
    }
}
