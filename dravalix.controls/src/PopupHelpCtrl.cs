using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// Small help icon. While the mouse is over it a tip shows TitleText in bold over MessageText,
    /// both in the font named by TextFontName; F1 on it shows F1HelpText.
    /// </summary>
    public class PopupHelpCtrl : UserControl
    {
        private const float TextSize = 9f;
        private readonly ToolTip m_toolTip = new ToolTip();
        private string m_textFontName = "Segoe UI";

        public PopupHelpCtrl()
        {
            BackgroundImage = Resource.icon_question;
            BackgroundImageLayout = ImageLayout.Stretch;
            Size = new Size(15, 15);

            m_toolTip.OwnerDraw = true;
            m_toolTip.Popup += ToolTip_Popup;
            m_toolTip.Draw += ToolTip_Draw;
        }

        [Category("PopupHelpCtrl")]
        public string TitleText { get; set; }

        [Category("PopupHelpCtrl")]
        public string MessageText { get; set; }

        [Category("PopupHelpCtrl")]
        public string F1HelpText { get; set; }

        [Category("PopupHelpCtrl")]
        public string TextFontName
        {
            get
            {
                return m_textFontName;
            }
            set
            {
                m_textFontName = string.IsNullOrEmpty(value) ? Font.Name : value;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!string.IsNullOrEmpty(TitleText) || !string.IsNullOrEmpty(MessageText))
            {
                m_toolTip.Show(Message, this, Width, Height);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_toolTip.Hide(this);
            base.OnMouseLeave(e);
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            if (!string.IsNullOrEmpty(F1HelpText))
            {
                Help.ShowPopup(this, F1HelpText, PointToScreen(new Point(Width, Height)));
                hevent.Handled = true;
            }
            base.OnHelpRequested(hevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Callers break lines with a lone "\r"; it is drawn as a line break.
        /// </summary>
        private string Message
        {
            get
            {
                return (MessageText ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
            }
        }

        private Size Measure(out Size title)
        {
            using (Font bold = new Font(m_textFontName, TextSize, FontStyle.Bold))
            using (Font regular = new Font(m_textFontName, TextSize))
            {
                title = string.IsNullOrEmpty(TitleText) ? Size.Empty : TextRenderer.MeasureText(TitleText, bold);
                Size message = TextRenderer.MeasureText(Message, regular);
                return new Size(Math.Max(title.Width, message.Width) + 12, title.Height + message.Height + 10);
            }
        }

        private void ToolTip_Popup(object sender, PopupEventArgs e)
        {
            Size title;
            e.ToolTipSize = Measure(out title);
        }

        private void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            Size title;
            Measure(out title);
            e.DrawBackground();
            e.DrawBorder();
            using (Font bold = new Font(m_textFontName, TextSize, FontStyle.Bold))
            using (Font regular = new Font(m_textFontName, TextSize))
            {
                if (!string.IsNullOrEmpty(TitleText))
                {
                    TextRenderer.DrawText(e.Graphics, TitleText, bold, new Point(e.Bounds.X + 6, e.Bounds.Y + 4), SystemColors.InfoText);
                }
                TextRenderer.DrawText(e.Graphics, Message, regular, new Point(e.Bounds.X + 6, e.Bounds.Y + 6 + title.Height), SystemColors.InfoText);
            }
        }
    }
}
