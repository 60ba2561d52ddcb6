using System;
using System.Drawing;

namespace dravalix.controls
{
    /// <summary>
    /// Event data that carries one selected colour to handlers of a colour change.
    /// </summary>
    public class ColorChangeArgs : EventArgs
    {
        /// <summary>
        /// 선택된 색
        /// </summary>
        public Color color;

        /// <summary>
        /// ColorChangeArgs
        /// </summary>
        /// <param name="color">색</param>
        public ColorChangeArgs(Color color)
        {
            this.color = color;
        }
    }
}
