// Stand-in for the DevExpress GraphicsCache: the Graphics that custom draw handlers paint on.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics aGraphics)
        {
            Graphics = aGraphics;
        }

        public Graphics Graphics { get; private set; }
    }
}
