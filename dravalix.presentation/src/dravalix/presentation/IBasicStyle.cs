/*
 * Contract of four void methods for setting up control text, font and data, and for Destroy.
 */
using System.Drawing;

namespace dravalix.presentation
{
    public interface IBasicStyle
    {
        void InitControlText();
        void InitFont(Font font);
        void InitData();
        void Destroy();
    }
}
