/*
 * Sets up the flex-field control as two hour:minute pairs joined by "~", such as 09:30~18:00, with
 * two-digit zero-padded fields and period keys ceding focus.
 */
using System;
using System.Windows.Forms;
using dravalix.controls.text;

namespace dravalix.controls
{
    public class StartEndTimeControl : FlexFieldControl
    {
        public StartEndTimeControl()
        {
            FieldCount = 4;
            SetMaxLength(2);
            SetSeparatorText(":");
            SetSeparatorText(FieldCount - 2, "~");
            SetSeparatorText(0, String.Empty);
            SetSeparatorText(FieldCount, String.Empty);

            SetLeadingZeros(true);

            // Fields 0 and 2 are hours 0-23; fields 1 and 3 are minutes 0-59.
            SetRange(0, 0, 23);
            SetRange(1, 0, 59);
            SetRange(2, 0, 23);
            SetRange(3, 0, 59);

            KeyEventArgs args = new KeyEventArgs(Keys.OemPeriod);
            this.AddCedeFocusKey(args);

            args = new KeyEventArgs(Keys.Decimal);
            this.AddCedeFocusKey(args);

            // MinimumSize is computed from the configured fields, so this comes last.
            this.Size = this.MinimumSize;
        }
    }
}
