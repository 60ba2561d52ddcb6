using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// Colour schemes for RibbonLabel. The first member is the default, because an unassigned
    /// BackColorScheme field is zero.
    /// </summary>
    public enum BackColorSchemeType
    {
        Office2003Blue,
        Office2003Orange,
        Office2003Silver,
        Office2003Green,
        Azure,
        DarkBlueTinge,
        LightGreenVikings,
        OSXLightGray
    }

    /// <summary>
    /// Where RibbonLabel draws its text: left or centred, at the top, middle or bottom.
    /// </summary>
    public enum TextAlignStyle
    {
        TAlignLeftTop,
        TAlignLeftMiddle,
        TAlignLeftBottom,
        TAlignMiddleTop,
        TAlignMiddleMiddle,
        TAlignMiddleBottom
    }

    /// <summary>
    /// RibbonLabel is similar to Label except that it provides a flexible way to customize
    /// its properties along with cool up/down gradients that give it a ribbon/ruler look
    /// style. RibbonLabel may not support all properties related to Label.
    /// </summary>
    public class RibbonLabel : Control
    {
        private Color _backColor1 = Color.FromArgb(159, 191, 236);
        private Color _backColor2 = Color.FromArgb(54, 102, 187);
        private bool _shadow;
        private BackColorSchemeType _bkgColorScheme;
        private TextAlignStyle _taStyle = TextAlignStyle.TAlignLeftMiddle;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Creates an instance of RibbonLabel
        /// </summary>
        public RibbonLabel()
        {
            // InitializeComponent sets Name, so it must run before Text is copied from Name.
            InitializeComponent();

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // ResizeRedraw repaints the whole control on resize, so the gradient is rebuilt for
            // the new height.
            SetStyle(ControlStyles.ResizeRedraw, true);
            Text = Name;
            BackColor = Color.FromArgb(159, 191, 236);

            // Applies the default scheme, which overwrites BackColor, BackColor1 and BackColor2
            // set above.
            ChangeColorScheme();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Name = "";
        }

        /// <summary>
        /// Sets/Gets the Start Color for the Gradient of RibbonLabel
        /// </summary>
        [Category("Gradient Colors")]
        [Description("Starting color of Gradient")]
        public Color BackColor1
        {
            get
            {
                return _backColor1;
            }
            set
            {
                if (_backColor1 != value)
                {
                    _backColor1 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Sets/Gets the End Color for the Gradient of RibbonLabel
        /// </summary>
        [Category("Gradient Colors")]
        [Description("Ending color of Gradient")]
        public Color BackColor2
        {
            get
            {
                return _backColor2;
            }
            set
            {
                if (_backColor2 != value)
                {
                    _backColor2 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Sets/Indicates if a shadow is produced for the RibbonLabel text or not
        /// </summary>
        [Description("Show Shadow for the text")]
        public bool ShowShadow
        {
            get
            {
                return _shadow;
            }
            set
            {
                _shadow = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Sets/Gets the Color Scheme for RibbonLabel
        /// </summary>
        [Description("Color scheme to be used")]
        public BackColorSchemeType BackColorScheme
        {
            get
            {
                return _bkgColorScheme;
            }
            set
            {
                // Switching scheme replaces any custom BackColor1 and BackColor2. Set those after
                // the scheme to keep them.
                if (_bkgColorScheme != value)
                {
                    _bkgColorScheme = value;
                    ChangeColorScheme();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Sets/Gets the Text Alignment for RibbonLabel
        /// </summary>
        [Description("Sets the alignment of the text")]
        public TextAlignStyle TextAlign
        {
            get
            {
                return _taStyle;
            }
            set
            {
                if (_taStyle != value)
                {
                    _taStyle = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Raised when the control is to be painted.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // At 90 degrees the gradient runs top to bottom, from BackColor1 to BackColor2.
            LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0, 0, Width, Height), BackColor1, BackColor2, 90.0F, false);

            e.Graphics.FillRectangle(lgb, 0, 0, Width, Height);
            lgb.Dispose();

            SolidBrush String_Brush = new SolidBrush(ForeColor);
            SizeF size = e.Graphics.MeasureString(Text, Font);
            // Wide text is cut into lines by an average character width. For a measured width of
            // 300, Text.Length 30 and Width 100: textlength is round(300/30) = 10 pixels,
            // lineCount is ceil(300/100) = 3 lines, and charCount is 100/10 = 10. The lines
            // then start at characters 0, 10 and 20.
            if (size.Width > Width)
            {
                int textlength = (int)System.Math.Round((double)(size.Width / Text.Length));
                int lineCount = (int)System.Math.Ceiling(size.Width / Width);
                for (int count = 0; count < lineCount; count++)
                {
                    string output = "";
                    int startIndex = (int)System.Math.Truncate((double)((Width) * count) / textlength);
                    int charCount = (int)System.Math.Truncate((double)(Width) / textlength);
                    // The last line takes whatever remains of the text. A line whose start is past
                    // the end stays empty.
                    if ((Text.Length) > (startIndex + charCount))
                    {
                        output = Text.Substring(startIndex, charCount);
                    }
                    else if ((Text.Length) > startIndex)
                    {
                        output = Text.Substring(startIndex, (Text.Length - startIndex));
                    }
                    e.Graphics.DrawString(output, Font, String_Brush, CalculateTextLocation(lineCount, count, size.Height));
                }
            }
            else
            {
                e.Graphics.DrawString(Text, Font, String_Brush, CalculateTextLocation());
            }
            String_Brush.Dispose();

            // display shadow
            if (ShowShadow && size.Width <= Width)
            {
                // The shadow is placed a half pixel right and down from the single-line
                // text position, and only when the text was not split.
                SolidBrush B = new SolidBrush(ForeColor);
                SizeF s = e.Graphics.MeasureString(Text, Font, Width);
                e.Graphics.DrawString(Text, Font, B, CalculateTextLocation().X + 0.5f, CalculateTextLocation().Y + 0.5f);
                B.Dispose();
            }
        }

        /// <summary>
        /// Raised when the Background Image is changed. Resets the background
        /// image to null to prevent from reproduction of image.
        /// </summary>
        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            // base is not called, so BackgroundImageChanged handlers are not raised through this
            // override. Any image assigned is cleared.
            BackgroundImage = null;
        }

        /// <summary>
        /// Raised when the Text Property of the Label is changed. Calls for
        /// Repaint of the Control to implement the change.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Change the Color Scheme of the RibbonLabel Control.
        /// </summary>
        private void ChangeColorScheme()
        {
            switch (BackColorScheme)
            {
                case BackColorSchemeType.Office2003Blue:
                {
                    BackColor = Color.FromArgb(159, 191, 236);
                    BackColor1 = Color.FromArgb(159, 191, 236);
                    BackColor2 = Color.FromArgb(54, 102, 187);
                    break;
                }
                case BackColorSchemeType.Office2003Orange:
                {
                    BackColor = Color.FromArgb(251, 230, 148);
                    BackColor1 = Color.FromArgb(251, 230, 148);
                    BackColor2 = Color.FromArgb(239, 150, 21);
                    break;
                }
                case BackColorSchemeType.DarkBlueTinge:
                {
                    BackColor = Color.FromArgb(89, 135, 214);
                    BackColor1 = Color.FromArgb(89, 135, 214);
                    BackColor2 = Color.FromArgb(4, 57, 148);
                    break;
                }
                case BackColorSchemeType.OSXLightGray:
                {
                    BackColor = Color.FromArgb(242, 242, 242);
                    BackColor1 = Color.FromArgb(242, 242, 242);
                    BackColor2 = Color.FromArgb(200, 200, 200);
                    break;
                }
                case BackColorSchemeType.LightGreenVikings:
                {
                    BackColor = Color.FromArgb(235, 245, 214);
                    BackColor1 = Color.FromArgb(235, 245, 214);
                    BackColor2 = Color.FromArgb(195, 224, 133);
                    break;
                }
                case BackColorSchemeType.Office2003Silver:
                {
                    BackColor = Color.FromArgb(225, 226, 236);
                    BackColor1 = Color.FromArgb(225, 226, 236);
                    BackColor2 = Color.FromArgb(150, 148, 178);
                    break;
                }
                case BackColorSchemeType.Office2003Green:
                {
                    BackColor = Color.FromArgb(234, 240, 207);
                    BackColor1 = Color.FromArgb(234, 240, 207);
                    BackColor2 = Color.FromArgb(178, 193, 140);
                    break;
                }
                case BackColorSchemeType.Azure:
                {
                    BackColor = Color.FromArgb(222, 218, 202);
                    BackColor1 = Color.FromArgb(222, 218, 202);
                    BackColor2 = Color.FromArgb(192, 185, 154);
                    break;
                }
            }//Switch
        }

        /// <summary>
        /// Calculates the points to start drawing the Text on the control.
        /// Points are calculated based on the TextAlign style.
        /// </summary>
        private PointF CalculateTextLocation()
        {
            float x = 0f;
            float y = 0f;

            switch (TextAlign)
            {
                case TextAlignStyle.TAlignLeftTop:
                {
                    x = 2;
                    y = 0;
                    break;
                }
                case TextAlignStyle.TAlignLeftBottom:
                {
                    x = 2;
                    y = Height - 15;
                    break;
                }
                case TextAlignStyle.TAlignLeftMiddle:
                {
                    x = 2;
                    y = (Height - 15) / 2;
                    break;
                }
                case TextAlignStyle.TAlignMiddleTop:
                {
                    x = (Width - TextRenderer.MeasureText(Text, Font).Width) / 2;
                    y = 0;
                    break;
                }
                case TextAlignStyle.TAlignMiddleMiddle:
                {
                    x = (Width - TextRenderer.MeasureText(Text, Font).Width) / 2;
                    y = (Height - 15) / 2;
                    break;
                }
                case TextAlignStyle.TAlignMiddleBottom:
                {
                    x = (Width - TextRenderer.MeasureText(Text, Font).Width) / 2;
                    y = Height - 15;
                    break;
                }

                // Alignment values not listed here make painting throw.
                default:
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException("Invalid Argument for Text Alignment");
                }
            }
            return new PointF(x, y);
        }

        /// <summary>
        /// Calculates the points to start drawing the Text on the control.
        /// Points are calculated based on the TextAlign style.
        /// </summary>
        private PointF CalculateTextLocation(int lineCount, int lineIndex, float lineHeight)
        {
            float x = 0f;
            float y = 0f;

            switch (TextAlign)
            {
                case TextAlignStyle.TAlignLeftTop:
                {
                    x = 2;
                    y = lineIndex * lineHeight;
                    break;
                }
                case TextAlignStyle.TAlignLeftBottom:
                {
                    x = 2;
                    y = Height - lineCount * lineHeight + lineIndex * lineHeight;
                    break;
                }
                case TextAlignStyle.TAlignLeftMiddle:
                {
                    x = 2;
                    y = (Height - 10) / 2 - lineCount * lineHeight / 2 + lineIndex * lineHeight;
                    break;
                }
                case TextAlignStyle.TAlignMiddleTop:
                {
                    x = (Width - 80) / 2;
                    y = lineIndex * lineHeight;
                    break;
                }
                case TextAlignStyle.TAlignMiddleMiddle:
                {
                    x = (Width - 80) / 2;
                    y = (Height - 10) / 2 - lineCount * lineHeight / 2 + lineIndex * lineHeight;
                    break;
                }
                case TextAlignStyle.TAlignMiddleBottom:
                {
                    x = (Width - 80) / 2;
                    y = Height - lineCount * lineHeight + lineIndex * lineHeight;
                    break;
                }

                default:
                {
                    throw new System.ComponentModel.InvalidEnumArgumentException("Invalid Argument for Text Alignment");
                }
            }
            return new PointF(x, y);
        }
    }
}
