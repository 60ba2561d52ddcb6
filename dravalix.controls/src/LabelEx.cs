/*
 * Mouse handlers switch ForeColor between the three colours, sharing m_textColor as the colour to
 * return to and m_mouseOver to decide what a left-button release shows. Setting TextLength swaps
 * in a new Font of that size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// Label used as a text button: its text colour follows the mouse (TextColor, TextEnterColor
    /// while the mouse is over it, TextDownColor while pressed), and PerformClick raises Click.
    /// </summary>
    public class LabelEx : Label
    {
        private Color m_textColor;
        /// <summary>
        /// Set by enter and cleared by leave, so OnMouseUp knows whether the pointer is still over
        /// the label when the button comes up.
        /// </summary>
        private bool m_mouseOver;

        [Category("LabelEx")]
        [Description("Text Color")]
        public Color TextColor
        {
            get
            {
                return m_textColor;
            }
            set
            {
                m_textColor = value;
                // ForeColor is set at once so a new TextColor shows without waiting for the next
                // mouse leave.
                ForeColor = value;
            }
        }

        [Category("LabelEx")]
        [Description("Text Down Color")]
        public Color TextDownColor { get; set; }

        /// <summary>
        /// Color.Empty keeps TextColor while the mouse is over the label.
        /// </summary>
        [Category("LabelEx")]
        [Description("Text Enter Color")]
        public Color TextEnterColor { get; set; }

        /// <summary>
        /// The font size in points, e.g. 9 or 11.25.
        /// </summary>
        [Category("LabelEx")]
        [Description("Text Size")]
        public float TextLength
        {
            get
            {
                return Font.SizeInPoints;
            }
            set
            {
                // A size of zero or less, or the current size, leaves the Font as it is, so no new
                // Font is built.
                if (value > 0 && value != Font.SizeInPoints)
                {
                    Font = new Font(Font.FontFamily, value, Font.Style, GraphicsUnit.Point, Font.GdiCharSet);
                }
            }
        }

        public void PerformClick()
        {
            // Raises Click without any mouse event, so the colours do not change.
            OnClick(EventArgs.Empty);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_mouseOver = true;
            if (!TextEnterColor.IsEmpty)
            {
                ForeColor = TextEnterColor;
            }
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_mouseOver = false;
            // This restores TextColor even while the left button is still held, replacing
            // TextDownColor.
            ForeColor = m_textColor;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !TextDownColor.IsEmpty)
            {
                ForeColor = TextDownColor;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // If the button is released over the label with TextEnterColor set, the enter
                // colour is shown; otherwise TextColor is.
                ForeColor = m_mouseOver && !TextEnterColor.IsEmpty ? TextEnterColor : m_textColor;
            }
            base.OnMouseUp(e);
        }
    }
}
