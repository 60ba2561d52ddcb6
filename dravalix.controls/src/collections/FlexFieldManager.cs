/*
 * Builds and manages the text boxes and separator labels of one FlexFieldControl. It creates and
 * disposes them as the field count changes, adds them to the control's Controls, and sizes and
 * places them in a row. It joins the control's text from them and splits it back across them, and
 * passes field attributes down. Fields hand focus on through CedeFocus, which the manager turns
 * into focusing a neighbouring field, and their Enter events record the last selected index that
 * SelectTextField uses. The lists _fields and _separators are kept in step, with one more
 * separator than fields, and changes to lengths or separator text are followed by LayoutFields
 * because widths are measured from them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using dravalix.controls.text;
using Action = dravalix.controls.text.Action;

namespace dravalix.controls.collections
{
    /// <summary>
    /// Holds the fields of a FlexFieldControl and the separators around them: separator 0 stands
    /// before the first field, separator i between field i-1 and field i, and separator FieldCount
    /// after the last field. It lays them out in one row and moves the focus between them.
    /// </summary>
    internal class FlexFieldManager
    {
        /// <summary>
        /// The owning control. Its font, client size, back colour, read-only and internal-tab
        /// settings are read here, and it receives every field and separator as a child control.
        /// </summary>
        private readonly FlexFieldControl _control;
        /// <summary>
        /// Field i is created with FieldIndex i, which OnCedeFocus and the Enter handler use to
        /// find neighbours.
        /// </summary>
        private readonly List<FlexField> _fields = new List<FlexField>();
        /// <summary>
        /// Holds FieldCount + 1 entries. Separator i sits left of field i, and the last one sits
        /// after the last field.
        /// </summary>
        private readonly List<Separator> _separators = new List<Separator>();
        /// <summary>
        /// One instance for all fields: each new field is given its IsCedeKey.
        /// </summary>
        private readonly EventInterceptManager _eventInterceptManager = new EventInterceptManager();
        /// <summary>
        /// Limit on the summed text length of all fields; 0 or less means no limit. It is read only
        /// when needed, so SetMaxTotalLength applies to existing fields without touching them.
        /// </summary>
        private int _maxTotalLength;
        /// <summary>
        /// Index of the field entered most recently; -1 until any field has been entered.
        /// </summary>
        private int _lastSelected = -1;

        /// <summary>
        /// A control with a single field and its two outer separators.
        /// </summary>
        public FlexFieldManager(FlexFieldControl control)
            : this(control, 1)
        {
        }

        public FlexFieldManager(FlexFieldControl control, int fieldCount)
        {
            // Set first, because NewSeparator and SetFieldCount already use the control.
            _control = control;
            // Separator 0 is made here, before any field, so each field added later only needs the
            // separator that follows it.
            _separators.Add(NewSeparator());
            SetFieldCount(fieldCount);
        }

        public int FieldCount
        {
            get { return _fields.Count; }
        }

        public EventInterceptManager GetEventInterceptManager()
        {
            return _eventInterceptManager;
        }

        /// <summary>
        /// Adds or removes fields at the end. The fields that stay keep their settings, so setting
        /// the count it already has changes nothing.
        /// </summary>
        public void SetFieldCount(int count)
        {
            // At least one field is required, because FieldHeight reads field 0 and LayoutFields
            // divides the spare width by the count.
            if (count < 1)
            {
                throw new ArgumentOutOfRangeException("count");
            }

            // Layout is held off while children are added or removed. ResumeLayout(false) does not
            // lay out again, since LayoutFields does the placing itself.
            _control.SuspendLayout();
            while (_fields.Count > count)
            {
                // Removes from the end: the last field and the separator after it, so the
                // separator before it becomes the closing one. Going from 3 fields to 1 removes
                // fields 2 and 1 with separators 3 and 2.
                int last = _fields.Count - 1;
                _fields[last].Dispose();
                _fields.RemoveAt(last);
                _separators[last + 1].Dispose();
                _separators.RemoveAt(last + 1);
            }
            while (_fields.Count < count)
            {
                FlexField field = new FlexField(_fields.Count);
                field.BackColor = _control.BackColor;
                field.ReadOnly = _control.ReadOnly;
                // Only the first field is a tab stop unless the control allows tabbing between
                // fields, the same rule SetTabStops applies later.
                field.TabStop = _fields.Count == 0 || _control.AllowInternalTab;
                field.IsCedeKey = _eventInterceptManager.IsCedeKey;
                // Evaluated on each call, so the current limit and all fields' current lengths
                // count. For example, a limit of 6 with 4 + 2 characters typed reports reached.
                field.TotalLengthReached = () => _maxTotalLength > 0 && TotalTextLength() >= _maxTotalLength;
                field.CedeFocus += OnCedeFocus;
                // Records the field entered last, for SelectTextField with Direction.Last.
                field.Enter += (s, e) => _lastSelected = ((FlexField)s).FieldIndex;
                _fields.Add(field);
                // Each field brings the separator that follows it, keeping the separator count at
                // FieldCount + 1.
                _separators.Add(NewSeparator());
                _control.Controls.Add(field);
                _control.AttachField(field);
            }
            _control.ResumeLayout(false);
            // Runs even when the count did not change, so the row is placed again.
            LayoutFields();
        }

        #region Layout

        public int GetMinimumWidth()
        {
            // Adds the control's border and non-client size (outer width minus client width) to
            // the row's natural width.
            return ContentWidth() + (_control.Width - _control.ClientSize.Width);
        }

        public int GetMinimumHeight()
        {
            // Same as the width: the field height plus the difference between outer height and
            // client height.
            return FieldHeight() + (_control.Height - _control.ClientSize.Height);
        }

        /// <summary>
        /// Places separators and fields from left to right, vertically centred. Width beyond the
        /// minimum is shared out evenly among the fields.
        /// </summary>
        public void LayoutFields()
        {
            Size client = _control.ClientSize;
            int height = FieldHeight();
            // Spare client width is split evenly. A 200-pixel client with 150 of content and 3
            // fields gives 16 each, and the 2 pixels left over stay empty at the right. A client
            // narrower than the content gives 0, never a negative share.
            int extra = Math.Max(0, client.Width - ContentWidth()) / _fields.Count;
            int x = 0;
            // Centres the row vertically: client height 30 and field height 20 give y = 5. A
            // client shorter than a field puts the row at the top.
            int y = Math.Max(0, (client.Height - height) / 2);

            // Runs FieldCount + 1 times so the closing separator is placed too. Separators never
            // get extra width.
            for (int i = 0; i <= _fields.Count; i++)
            {
                int width = SeparatorWidth(i);
                _separators[i].SetBounds(x, y, width, height);
                x += width;

                if (i < _fields.Count)
                {
                    width = FieldWidth(i) + extra;
                    _fields[i].SetBounds(x, y, width, height);
                    x += width;
                }
            }
        }

        private int ContentWidth()
        {
            // The same walk as LayoutFields without the extra width, giving the smallest row that
            // shows every separator and a full-length field.
            int width = 0;
            for (int i = 0; i <= _fields.Count; i++)
            {
                width += SeparatorWidth(i);
                if (i < _fields.Count)
                {
                    width += FieldWidth(i);
                }
            }
            return width;
        }

        private int FieldHeight()
        {
            // All fields share the first field's preferred height.
            return _fields[0].PreferredHeight;
        }

        private int FieldWidth(int index)
        {
            // Measures MaxLength zero digits, for example "00" for MaxLength 2. At least one digit
            // is measured, so a MaxLength of 0 still gets some width; 2 pixels are added, as for
            // separators.
            string widest = new string('0', Math.Max(1, _fields[index].MaxLength));
            return TextRenderer.MeasureText(widest, _control.Font, Size.Empty, TextFormatFlags.NoPadding).Width + 2;
        }

        private int SeparatorWidth(int index)
        {
            string text = _separators[index].Text;
            if (string.IsNullOrEmpty(text))
            {
                // An empty separator takes no width, so the fields on both sides sit next to each
                // other.
                return 0;
            }
            return TextRenderer.MeasureText(text, _control.Font, Size.Empty, TextFormatFlags.NoPadding).Width + 2;
        }

        private Separator NewSeparator()
        {
            Separator separator = new Separator();
            _control.Controls.Add(separator);
            return separator;
        }

        /// <summary>
        /// Text between two fields, drawn centred without the padding and line clipping of a
        /// Label, so it shows even in a control only one text line high.
        /// </summary>
        private class Separator : Control
        {
            public Separator()
            {
                // Painted wholly in OnPaint, with a transparent back colour allowed so the control
                // behind shows around the text.
                SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint, true);
                // Neither selectable nor a tab stop, so focus moves only between fields.
                SetStyle(ControlStyles.Selectable, false);
                BackColor = Color.Transparent;
                TabStop = false;
            }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                // Repaints because the text is drawn only in OnPaint.
                Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                // A disabled separator is drawn in the system grey text colour instead of
                // ForeColor.
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
        }

        #endregion

        #region Text

        /// <summary>
        /// The separators and fields joined in order, e.g. "09:30~18:00", or ":~:" while the fields
        /// of a StartEndTimeControl are empty.
        /// </summary>
        public string GetText()
        {
            // Starts with separator 0, then appends each field followed by the separator after it.
            StringBuilder sb = new StringBuilder(_separators[0].Text);
            for (int i = 0; i < _fields.Count; i++)
            {
                sb.Append(_fields[i].Text).Append(_separators[i + 1].Text);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Splits text at the separators and fills the fields in order. A missing separator leaves
        /// the remaining fields empty.
        /// </summary>
        public void SetText(string text)
        {
            // null is treated as empty text, which leaves every field empty.
            text = text ?? string.Empty;
            // The leading separator is skipped only when the text begins with it; an empty
            // separator 0 matches with length 0.
            int pos = text.StartsWith(_separators[0].Text) ? _separators[0].Text.Length : 0;
            for (int i = 0; i < _fields.Count; i++)
            {
                string next = _separators[i + 1].Text;
                // By default a field takes the rest of the text.
                int end = text.Length;
                if (i == _fields.Count - 1)
                {
                    // The last field drops the closing separator only if the text ends with it and
                    // that separator does not reach back before pos.
                    if (next.Length > 0 && text.EndsWith(next) && text.Length - next.Length >= pos)
                    {
                        end = text.Length - next.Length;
                    }
                }
                else if (next.Length > 0)
                {
                    // Finds the next separator from pos by ordinal comparison. For "09:30~18:00"
                    // with separators "", ":", "~", ":", "": field 0 ends at 2, giving "09" and
                    // pos 3. Field 1 gets "30" and pos 6, field 2 gets "18" and pos 9, and the
                    // last field takes "00".
                    int found = pos < text.Length ? text.IndexOf(next, pos, StringComparison.Ordinal) : -1;
                    end = found < 0 ? text.Length : found;
                }

                // Empty once pos has reached the end, for example after a missing separator.
                string part = pos < end ? text.Substring(pos, end - pos) : string.Empty;
                // Text longer than the field's MaxLength is cut to its first MaxLength characters.
                _fields[i].Text = part.Length > _fields[i].MaxLength ? part.Substring(0, _fields[i].MaxLength) : part;
                // Steps past the separator. It is clamped so that after a missing separator pos
                // stays at the end and all later fields get empty text.
                pos = Math.Min(text.Length, end + next.Length);
            }
        }

        public string GetFieldText(int fieldIndex)
        {
            return _fields[fieldIndex].Text;
        }

        public void SetFieldText(int fieldIndex, string value)
        {
            _fields[fieldIndex].Text = value;
        }

        public void SetTextColor(int fieldIndex, Color value)
        {
            _fields[fieldIndex].ForeColor = value;
        }

        /// <summary>
        /// How many more characters the field takes, limited also by the total length when one is
        /// set.
        /// </summary>
        public int GetFieldNumberAvailableChars(int fieldIndex)
        {
            // MaxLength 4 with 1 character gives 3. With a total limit of 10 and 9 characters
            // across all fields, only 1 remains, and a negative result is raised to 0.
            int available = _fields[fieldIndex].MaxLength - _fields[fieldIndex].TextLength;
            if (_maxTotalLength > 0)
            {
                available = Math.Min(available, _maxTotalLength - TotalTextLength());
            }
            return Math.Max(0, available);
        }

        /// <summary>
        /// The field's number, or null while its text is empty or not a number.
        /// </summary>
        public object GetFieldValue(int fieldIndex)
        {
            int value;
            // A number outside the int range also yields null.
            if (int.TryParse(_fields[fieldIndex].Text, out value))
            {
                return value;
            }
            return null;
        }

        public bool IsFieldParsible(int fieldIndex, string text)
        {
            int value;
            // An index outside 0..FieldCount-1 gives false instead of throwing. The text is only
            // checked to be an int here, not compared with RangeLow or RangeHigh.
            return fieldIndex >= 0 && fieldIndex < _fields.Count && int.TryParse(text, out value);
        }

        public bool IsFull()
        {
            // True only when every field reports IsFull.
            return _fields.TrueForAll(f => f.IsFull);
        }

        public bool IsDirty()
        {
            // Any field with at least one character makes the control dirty, mask text included.
            return _fields.Exists(f => f.TextLength > 0);
        }

        private int TotalTextLength()
        {
            int length = 0;
            foreach (FlexField field in _fields)
            {
                length += field.TextLength;
            }
            return length;
        }

        #endregion

        #region Selection

        public void SelectField(int fieldIndex)
        {
            _fields[fieldIndex].Focus();
            _fields[fieldIndex].SelectAll();
        }

        /// <summary>
        /// Next selects the field after the focused one, wrapping to the first; Last selects the
        /// field selected most recently, or the first.
        /// </summary>
        public void SelectTextField(FlexFieldControl control, Direction direction)
        {
            int index = 0;
            if (direction == Direction.Last)
            {
                // -1 (no field entered yet) falls back to the first field.
                index = Math.Max(0, _lastSelected);
            }
            else
            {
                int focused = _fields.FindIndex(f => f.Focused);
                // Every direction other than Last moves forward. With 3 fields, focus on field 2
                // wraps to 0, and with no field focused the first is chosen.
                index = focused < 0 ? 0 : (focused + 1) % _fields.Count;
            }
            SelectField(index);
        }

        public void Unselect(FlexFieldControl control)
        {
            foreach (FlexField field in _fields)
            {
                // Clears only the selection length; the text and selection start stay.
                field.SelectionLength = 0;
            }
        }

        private void OnCedeFocus(object sender, CedeFocusEventArgs e)
        {
            // Previous means the field before the one that ceded focus; any other direction means
            // the one after.
            int target = e.Direction == Direction.Previous ? e.FieldIndex - 1 : e.FieldIndex + 1;
            if (target < 0 || target >= _fields.Count)
            {
                // No field beyond either end: the first field ceding backwards or the last ceding
                // forwards leaves this call doing nothing.
                return;
            }

            FlexField field = _fields[target];
            field.Focus();
            // Selecting all takes precedence over Action. With Action None and no selection, the
            // caret stays wherever Focus put it.
            if (e.Selection == Selection.All)
            {
                field.SelectAll();
            }
            else if (e.Action == Action.Home)
            {
                field.Select(0, 0);
            }
            else if (e.Action == Action.End)
            {
                field.Select(field.TextLength, 0);
            }
        }

        #endregion

        #region Field attributes

        public void SetRange(int fieldIndex, object minimumValue, object maximumValue)
        {
            // Bounds arrive as objects and go through Convert.ToInt32, so a null bound becomes 0
            // and a non-numeric string throws.
            _fields[fieldIndex].RangeLow = Convert.ToInt32(minimumValue);
            _fields[fieldIndex].RangeHigh = Convert.ToInt32(maximumValue);
        }

        public void SetMaxLength(int maxLength)
        {
            foreach (FlexField field in _fields)
            {
                field.MaxLength = maxLength;
            }
            // Lays out again because field widths are measured from MaxLength. Fields added later
            // by SetFieldCount are not given this length.
            LayoutFields();
        }

        public void SetMaxLength(int fieldIndex, int maxLength)
        {
            _fields[fieldIndex].MaxLength = maxLength;
            LayoutFields();
        }

        public void SetMaxLength(int[] maxLength)
        {
            // Entries are applied from field 0 upward; fields beyond the array keep their current
            // length.
            for (int i = 0; i < maxLength.Length; i++)
            {
                _fields[i].MaxLength = maxLength[i];
            }
            LayoutFields();
        }

        public void SetMaxTotalLength(int max)
        {
            // No relayout or field update. The limit is read later by each field's
            // TotalLengthReached and by GetFieldNumberAvailableChars.
            _maxTotalLength = max;
        }

        /// <summary>
        /// Sets every separator, the outer two included.
        /// </summary>
        public void SetSeparatorText(string separatorText)
        {
            foreach (Separator separator in _separators)
            {
                separator.Text = separatorText;
            }
            // Separator widths come from their text, so the row is placed again.
            LayoutFields();
        }

        public void SetSeparatorText(int separatorIndex, string separatorText)
        {
            _separators[separatorIndex].Text = separatorText;
            LayoutFields();
        }

        /// <summary>
        /// Puts placeholder characters into the field; they count as data for IsDirty.
        /// </summary>
        public void SetMaskText(int maskIndex, string maskText)
        {
            // The mask becomes the field's text, so GetText and GetFieldValue see it as well.
            _fields[maskIndex].Text = maskText;
        }

        public void SetLeadingZeros(bool flag)
        {
            foreach (FlexField field in _fields)
            {
                // Applies to the existing fields only; SetFieldCount does not give this flag to
                // fields it adds later.
                field.LeadingZeros = flag;
            }
        }

        public void SetLeadingZeros(int fieldIndex, bool flag)
        {
            _fields[fieldIndex].LeadingZeros = flag;
        }

        public void SetReadOnly(bool readOnly)
        {
            foreach (FlexField field in _fields)
            {
                field.ReadOnly = readOnly;
                // Reapplies the control's back colour together with ReadOnly, the same pairing a
                // new field gets in SetFieldCount.
                field.BackColor = _control.BackColor;
            }
        }

        /// <summary>
        /// Only the first field is a tab stop unless tabbing between fields is allowed, so Tab
        /// leaves the control from its first field.
        /// </summary>
        public void SetTabStops(bool allowInternalTab)
        {
            for (int i = 0; i < _fields.Count; i++)
            {
                // Index 0 is a tab stop whatever the flag.
                _fields[i].TabStop = i == 0 || allowInternalTab;
            }
        }

        public void SetBackColor(Color color)
        {
            foreach (FlexField field in _fields)
            {
                // Existing fields only; new fields copy the control's BackColor in SetFieldCount.
                field.BackColor = color;
            }
        }

        #endregion
    }
}
