/*
 * A TextBox that filters typed characters and shows watermark text while empty. OnKeyPress first
 * rejects keys outside the AllowedChar class, then any listed in ExceptChar, by setting Handled
 * before the base raises KeyPress. WndProc lets the base paint, then DrawWaterMarkText draws the
 * hint straight onto the window; multiline boxes also get it drawn on focus loss.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace dravalix.controls
{
    public class TextBoxEx : TextBox
    {
        #region enum

        public enum AllowedCharType
        {
            All = 0,
            OnlyDigit,
            OnlyChar,
            OnlyKorean,
            OnlyEnglish,
            DigitAndEnglish
        }

        #endregion

        #region Field

        private string waterMarkText = string.Empty;
        private Color waterMarkColor = Color.Gray;

        private AllowedCharType m_allowChar = AllowedCharType.All;

        #endregion

        #region Overrides

        protected override void WndProc(ref Message m)
        {
            const int WM_PAINT = 0xf;
            const int WM_KILLFOCUS = 0x0008;
            // Records whether the message already went to the base, so it is not processed twice.
            bool IsHandled = false;

            if (m.Msg == WM_PAINT)
            {

                // Base paints first so the watermark lands on top of the native drawing.
                base.WndProc(ref m);
                IsHandled = true;


                DrawWaterMarkText();
            }
            else if (m.Msg == WM_KILLFOCUS && this.Multiline)
            {
                // Multiline boxes also draw the watermark on focus loss, before the message goes
                // to the base.
                DrawWaterMarkText();
            }

            if (!IsHandled)
            {
                base.WndProc(ref m);
            }
        }

        #endregion

        #region Method

        [Category("Expand Control")]
        [Description("Except charactor")]
        public char[] ExceptChar
        {
            get;
            set;
        }

        [Category("Expand Control")]
        [Description("Except charactor")]
        public AllowedCharType AllowedChar
        {
            get
            {
                return m_allowChar;
            }
            set
            {
                m_allowChar = value;
                // IME is turned off for the digit and English-only types; picking another type
                // leaves ImeMode as it was.
                if (m_allowChar == AllowedCharType.OnlyEnglish || m_allowChar == AllowedCharType.OnlyDigit || m_allowChar == AllowedCharType.DigitAndEnglish)
                    this.ImeMode = ImeMode.Disable;
            }
        }

        private void DrawWaterMarkText()
        {
            // Drawn only on an empty, unfocused, visible box with a created handle and a non-empty
            // watermark.
            if (string.IsNullOrEmpty(this.Text) && !string.IsNullOrEmpty(this.WaterMarkContensText) && this.IsHandleCreated && !this.Focused && this.Visible)
            {
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    StringFormat sf = new StringFormat();

                    Font f;
                    // Fonts above 10 points are capped at 9.5, others keep their size; the family
                    // always follows the box font.
                    if (this.Font.Size > 10)
                    {
                        f = new Font(this.Font.Name, 9.5f);
                    }
                    else
                    {
                        f = new Font(this.Font.Name, this.Font.Size);
                    }

                    float h= g.MeasureString(this.WaterMarkContensText, f, this.Width, sf).Height;
                    // Centres vertically: Height 30 and measured height 15 give y = 7.5 and a
                    // rectangle 15 high.
                    float y = (this.Height - h) / 2;

                    RectangleF rf = new RectangleF(0, y, this.Width, this.Height - y * 2);
                    SolidBrush sb = new SolidBrush(this.WaterMarkColor);
                    g.DrawString(this.WaterMarkContensText, f, sb, rf, sf);
                }
            }


        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (AllowedChar)
            {
                case AllowedCharType.OnlyDigit:
                    // Digits, Backspace and character code 46 pass.
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != (char)46)
                        e.Handled = true;
                    break;
                case AllowedCharType.OnlyChar:
                    if ((e.KeyChar < 'A' || e.KeyChar > 'Z') && (e.KeyChar < 'a' || e.KeyChar > 'z') && e.KeyChar != (char)Keys.Back)
                        e.Handled = true;
                    break;
                case AllowedCharType.OnlyKorean:
                    // Blocks every punctuation, digit, letter or symbol character except
                    // Backspace; control and whitespace characters pass.
                    if (char.IsPunctuation(e.KeyChar) || char.IsDigit(e.KeyChar) || char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar))
                    {
                        if (e.KeyChar != (char)Keys.Back)
                            e.Handled = true;
                    }
                    break;
                case AllowedCharType.OnlyEnglish:
                    // Any character char.IsLetter accepts passes, not only A-Z.
                    if (!char.IsLetter(e.KeyChar) && e.KeyChar != (char)Keys.Back)
                        e.Handled = true;
                    break;
                case AllowedCharType.DigitAndEnglish:
                    if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < 'A' || e.KeyChar > 'Z') && (e.KeyChar < 'a' || e.KeyChar > 'z') && e.KeyChar != (char)Keys.Back)
                        e.Handled = true;
                    break;
                case AllowedCharType.All:
                    break;
            }

            // Runs after the type filter, so a listed character is blocked even when its type
            // allows it.
            if (ExceptChar != null && ExceptChar.Length > 0)
            {
                for (int i = 0; i < ExceptChar.Length; i++)
                {
                    if (ExceptChar[i] == e.KeyChar)
                    {
                        e.Handled = true;
                        break;
                    }
                }
            }

            // Called last so KeyPress handlers see the Handled value chosen above.
            base.OnKeyPress(e);
        }

        #endregion

        #region Properties

        public string WaterMarkContensText
        {
            get
            {
                return this.waterMarkText;
            }
            set
            {
                // No repaint here; a new watermark shows at the next paint.
                this.waterMarkText = value;
            }
        }

        public Color WaterMarkColor
        {
            get
            {
                return this.waterMarkColor;
            }
            set
            {
                this.waterMarkColor = value;
            }
        }
        #endregion
    }
}
