using System;
using System.Windows.Forms;
using dravalix.controls.text;
using Action = dravalix.controls.text.Action;

namespace dravalix.controls.collections
{
    /// <summary>
    /// One numeric field of a FlexFieldControl. It takes digits only, keeps its value inside its
    /// range when the focus leaves it, and asks its manager to move the focus across field edges.
    /// </summary>
    internal class FlexField : TextBox
    {
        public event EventHandler<CedeFocusEventArgs> CedeFocus;

        public FlexField(int fieldIndex)
        {
            FieldIndex = fieldIndex;
            BorderStyle = BorderStyle.None;
            TextAlign = HorizontalAlignment.Center;
            MaxLength = 3;
            RangeLow = 0;
            RangeHigh = 999;
        }

        public int FieldIndex { get; private set; }

        public int RangeLow { get; set; }

        public int RangeHigh { get; set; }

        public bool LeadingZeros { get; set; }

        /// <summary>
        /// Set by the manager: true when a key must not be taken because the control's total
        /// length is used up.
        /// </summary>
        public Func<bool> TotalLengthReached { get; set; }

        public Func<KeyEventArgs, bool> IsCedeKey { get; set; }

        public bool IsFull
        {
            get { return TextLength >= MaxLength; }
        }

        /// <summary>
        /// Clamps the text into the range and pads it with zeros when LeadingZeros is on, e.g.
        /// "7" becomes "07" with MaxLength 2, and "75" becomes "59" with the range 0–59. Empty text
        /// stays empty.
        /// </summary>
        public void Normalize()
        {
            int value;
            if (!int.TryParse(Text, out value))
            {
                return;
            }
            value = Math.Max(RangeLow, Math.Min(RangeHigh, value));
            string text = value.ToString();
            if (LeadingZeros)
            {
                text = text.PadLeft(MaxLength, '0');
            }
            if (text != Text)
            {
                Text = text;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }

            if (IsCedeKey != null && IsCedeKey(e))
            {
                // A separator key such as '.' moves on only once something was typed.
                e.SuppressKeyPress = true;
                if (TextLength > 0)
                {
                    Cede(Direction.Next, Action.None, Selection.All);
                }
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Back:
                    if (SelectionStart == 0 && SelectionLength == 0)
                    {
                        e.Handled = true;
                        Cede(Direction.Previous, Action.End, Selection.None);
                    }
                    break;
                case Keys.Right:
                    if (SelectionStart == TextLength && SelectionLength == 0)
                    {
                        e.Handled = true;
                        Cede(Direction.Next, Action.Home, Selection.None);
                    }
                    break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar))
            {
                return;
            }
            if (!char.IsDigit(e.KeyChar) || (SelectionLength == 0 && TotalLengthReached != null && TotalLengthReached()))
            {
                e.Handled = true;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // A field filled by typing hands the focus on; text set by code does not.
            if (Focused && IsFull && SelectionStart == TextLength)
            {
                Cede(Direction.Next, Action.None, Selection.All);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            Normalize();
            base.OnLeave(e);
        }

        private void Cede(Direction direction, Action action, Selection selection)
        {
            if (CedeFocus != null)
            {
                CedeFocusEventArgs args = new CedeFocusEventArgs();
                args.FieldIndex = FieldIndex;
                args.Direction = direction;
                args.Action = action;
                args.Selection = selection;
                CedeFocus(this, args);
            }
        }
    }
}
