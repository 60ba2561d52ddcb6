/*
 * A borderless, topmost notifier drawn wholly in OnPaint from its public colour, font, padding and
 * text properties. Show stores the title, content and image, puts the form at the bottom right of
 * the primary screen's working area, and starts timerDelay, whose tick hides the form. OnPaint
 * records where it drew the close box in m_closeRect, and the click handler reads it back. Hiding
 * instead of closing leaves the same instance ready for the next Show.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dravalix.presentation.popup
{
    /// <summary>
    /// The notifier at the bottom right of the screen: a header, an image, a title and a text. It
    /// shows without taking the focus and hides itself after Delay milliseconds.
    /// </summary>
    public class PopupNotifierFm : Form
    {
        /// <summary>
        /// One-shot timer: its tick stops it before hiding the form.
        /// </summary>
        private Timer timerDelay = new Timer();
        /// <summary>
        /// Set only in OnPaint when ShowCloseButton is true; before the first paint it is an empty
        /// rectangle, so no click falls inside it.
        /// </summary>
        private Rectangle m_closeRect;

        public int AnimationDuration { get; set; }
        public int AnimationInterval { get; set; }
        public Color BodyColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ButtonBorderColor { get; set; }
        public Font ContentFont { get; set; }
        public Padding ContentPadding { get; set; }
        public string ContentText { get; set; }
        public int Delay { get; set; }
        public int GradientPower { get; set; }
        public Color HeaderColor { get; set; }
        public Font HeaderFont { get; set; }
        public int HeaderHeight { get; set; }
        public Padding HeaderPadding { get; set; }
        public string HeaderText { get; set; }
        public Image Image { get; set; }
        public Padding ImagePadding { get; set; }
        public Size ImageSize { get; set; }
        public ContextMenuStrip OptionsMenu { get; set; }
        /// <summary>
        /// Declared with new, so this bool property hides the Scroll member inherited from the form
        /// classes.
        /// </summary>
        public new bool Scroll { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowGripText { get; set; }
        public bool ShowOptionsButton { get; set; }
        public Color TitleColor { get; set; }
        public Font TitleFont { get; set; }
        public Padding TitlePadding { get; set; }
        public string TitleText { get; set; }

        public PopupNotifierFm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            // UserPaint with AllPaintingInWmPaint and double buffering makes OnPaint draw every
            // pixel off-screen in one pass.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            timerDelay.Tick += new EventHandler(timerDelay_Tick);
            MouseClick += new MouseEventHandler(PopupNotifierFm_MouseClick);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Takes the font family from font but keeps any size already set; only a font still null
        /// takes font.Size. With ContentFont 9 pt and font 11 pt, ContentFont becomes 9 pt in the
        /// new family.
        /// </summary>
        public void InitFornt(Font font)
        {
            ContentFont = new Font(font.FontFamily, ContentFont == null ? font.Size : ContentFont.Size);
            TitleFont = new Font(font.FontFamily, TitleFont == null ? font.Size : TitleFont.Size, FontStyle.Bold);
            HeaderFont = new Font(font.FontFamily, HeaderFont == null ? font.Size : HeaderFont.Size, FontStyle.Bold);
        }

        /// <summary>
        /// Shows title and content, the content kept in from the edges by the given margins.
        /// </summary>
        public void Show(string title, string content, int left, int top, int right, int bottom, Image image)
        {
            TitleText = title;
            ContentText = content;
            ContentPadding = new Padding(left, top, right, bottom);
            Image = image;

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Placed by the form's current size, so the size must be set before Show is called.
            Location = new Point(area.Right - Width, area.Bottom - Height);
            // Forces a repaint so text from an earlier Show does not stay on screen.
            Invalidate();
            Show();

            // Stopping before setting the interval makes each Show restart the full delay; a Delay
            // of 0 or less uses 5000 ms.
            timerDelay.Stop();
            timerDelay.Interval = Delay > 0 ? Delay : 5000;
            timerDelay.Start();
        }

        private void timerDelay_Tick(object sender, EventArgs e)
        {
            timerDelay.Stop();
            // Hides rather than closes, so the form and its settings stay for the next Show.
            Hide();
        }

        private void PopupNotifierFm_MouseClick(object sender, MouseEventArgs e)
        {
            // A click anywhere else on the form does nothing.
            if (ShowCloseButton && m_closeRect.Contains(e.Location))
            {
                timerDelay.Stop();
                Hide();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The body runs from the bottom of the header to the bottom of the form, shaded from
            // white at the top to BodyColor.
            Rectangle body = new Rectangle(0, HeaderHeight, Width, Height - HeaderHeight);
            using (Brush b = new LinearGradientBrush(body, Color.White, BodyColor, LinearGradientMode.Vertical))
                g.FillRectangle(b, body);
            using (Brush b = new SolidBrush(HeaderColor))
                g.FillRectangle(b, 0, 0, Width, HeaderHeight);
            using (Pen p = new Pen(BorderColor))
                g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);

            Font headerFont = HeaderFont ?? Font;
            TextRenderer.DrawText(g, HeaderText, headerFont, new Point(HeaderPadding.Left + 4, HeaderPadding.Top + 2), Color.White);

            // Title and content start 4 px from the left, or to the right of the image with a 6 px
            // gap: ImagePadding.Left 8 and ImageSize.Width 48 give x 62.
            int x = 4;
            if (Image != null)
            {
                g.DrawImage(Image, new Rectangle(ImagePadding.Left, HeaderHeight + ImagePadding.Top, ImageSize.Width, ImageSize.Height));
                x = ImagePadding.Left + ImageSize.Width + 6;
            }

            Font titleFont = TitleFont ?? Font;
            TextRenderer.DrawText(g, TitleText, titleFont, new Point(x + TitlePadding.Left, HeaderHeight + TitlePadding.Top + 4), TitleColor);
            // With Width 300, x 62 and ContentPadding left 0 and right 10, the content box is 228
            // px wide and starts 8 px below the header plus the top padding.
            Rectangle content = new Rectangle(x + ContentPadding.Left, HeaderHeight + ContentPadding.Top + 8,
                                              Width - x - ContentPadding.Left - ContentPadding.Right, Height - HeaderHeight - ContentPadding.Top - 8);
            // WordBreak wraps the text inside the content box; a null ContentFont falls back to
            // the form's Font.
            TextRenderer.DrawText(g, ContentText, ContentFont ?? Font, content, ForeColor, TextFormatFlags.WordBreak);

            if (ShowCloseButton)
            {
                // A 14 px box 4 px in from the right edge and 3 px down; the X is drawn 3 px
                // inside it.
                m_closeRect = new Rectangle(Width - 18, 3, 14, 14);
                using (Pen p = new Pen(ButtonBorderColor))
                {
                    g.DrawRectangle(p, m_closeRect);
                    g.DrawLine(p, m_closeRect.Left + 3, m_closeRect.Top + 3, m_closeRect.Right - 3, m_closeRect.Bottom - 3);
                    g.DrawLine(p, m_closeRect.Right - 3, m_closeRect.Top + 3, m_closeRect.Left + 3, m_closeRect.Bottom - 3);
                }
            }
        }
    }
}
