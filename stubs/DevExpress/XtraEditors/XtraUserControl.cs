// Stand-in for the DevExpress XtraUserControl: a Windows Forms UserControl.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }
}
