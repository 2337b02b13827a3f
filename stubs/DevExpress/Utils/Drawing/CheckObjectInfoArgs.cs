// Stand-in for the DevExpress CheckObjectInfoArgs: where a check box glyph is drawn.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class CheckObjectInfoArgs
    {
        public CheckObjectInfoArgs(Rectangle aGlyphRect)
        {
            GlyphRect = aGlyphRect;
        }

        public Rectangle GlyphRect { get; private set; }
    }
}
