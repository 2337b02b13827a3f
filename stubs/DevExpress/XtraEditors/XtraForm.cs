// Stand-in for the DevExpress XtraForm: a Windows Forms Form.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        private readonly UserLookAndFeel FLookAndFeel = new UserLookAndFeel();

        public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }
    }
}
