// Stand-in for the DevExpress XtraScrollableControl: a Windows Forms ScrollableControl that scrolls its content.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }
}
