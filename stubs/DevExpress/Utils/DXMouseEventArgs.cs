// Stand-in for the DevExpress DXMouseEventArgs: mouse event arguments a handler can mark handled.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons aButtons, int aClicks, int aX, int aY, int aDelta)
            : base(aButtons, aClicks, aX, aY, aDelta)
        {
        }

        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            DXMouseEventArgs vArgs = e as DXMouseEventArgs;
            return vArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }
}
