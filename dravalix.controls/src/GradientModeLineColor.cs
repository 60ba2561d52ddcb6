/*
 * Names two gradient colours and a LinearGradientMode; the timeline fills one row's slots with
 * them.
 */
namespace dravalix.controls
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class GradientModeLineColor
    {
        public string Name { get; set; }

        public Color GradientStartColor { get; set; }

        public Color GradientEndColor { get; set; }

        public LinearGradientMode GradientMode { get; set; }
    }
}
