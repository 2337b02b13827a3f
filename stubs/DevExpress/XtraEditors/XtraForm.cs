// Stand-in for the DevExpress XtraForm: a Windows Forms Form whose appearance (font, colours) is copied onto it.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        private readonly AppearanceObject FAppearance = new AppearanceObject();
        private readonly UserLookAndFeel FLookAndFeel = new UserLookAndFeel();

        public XtraForm()
        {
            FAppearance.Changed += delegate { FAppearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get { return FAppearance; } }
        public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }
    }
}
