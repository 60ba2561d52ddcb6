using System;
using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// Drop-down window that shows one control, such as a list's menu panel, and closes when the
    /// user clicks elsewhere.
    /// </summary>
    public class ContextPopup : ToolStripDropDown
    {
        private readonly Control m_content;
        private bool m_resizable;

        public ContextPopup(Control content)
        {
            m_content = content;
            AutoSize = false;
            Padding = Padding.Empty;
            Margin = Padding.Empty;

            ToolStripControlHost host = new ToolStripControlHost(content);
            host.AutoSize = false;
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            Items.Add(host);
            Size = content.Size;
        }

        /// <summary>
        /// When true the popup follows the size of its content as that changes.
        /// </summary>
        public bool Resizable
        {
            get
            {
                return m_resizable;
            }
            set
            {
                if (value == m_resizable)
                {
                    return;
                }
                m_resizable = value;
                if (value)
                {
                    m_content.SizeChanged += Content_SizeChanged;
                }
                else
                {
                    m_content.SizeChanged -= Content_SizeChanged;
                }
            }
        }

        private void Content_SizeChanged(object sender, EventArgs e)
        {
            Size = m_content.Size;
        }
    }
}
