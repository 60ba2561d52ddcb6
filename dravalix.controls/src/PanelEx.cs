using System.Windows.Forms;

namespace dravalix.controls
{
    /// <summary>
    /// Panel whose double buffering can be switched by its owner, e.g. for a drawing surface that
    /// repaints often.
    /// </summary>
    public class PanelEx : Panel
    {
        public new bool DoubleBuffered
        {
            get
            {
                return base.DoubleBuffered;
            }
            set
            {
                base.DoubleBuffered = value;
            }
        }

        /// <summary>
        /// Shows scroll bars when the content is larger than the panel.
        /// </summary>
        public bool ShowScrollbar
        {
            get
            {
                return AutoScroll;
            }
            set
            {
                AutoScroll = value;
            }
        }
    }
}
