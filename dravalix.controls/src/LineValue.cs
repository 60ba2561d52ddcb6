/*
 * One timeline row: its slot rectangles and the LineColors entry that fills them.
 */
namespace dravalix.controls
{
    using System.Drawing;

    public class LineValue
    {
        public RectangleF[] Rect { get; set; }

        public int ColorIndex { get; set; }
    }
}
