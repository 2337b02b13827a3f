// Stand-in for the DevExpress RepositoryItemHyperLinkEdit: the settings of the matching editor.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        private Image FImage;
        private Color FLinkColor = Color.Empty;

        public Image Image
        {
            get { return FImage; }
            set { FImage = value; OnPropertiesChanged(); }
        }

        public Color LinkColor
        {
            get { return FLinkColor; }
            set { FLinkColor = value; OnPropertiesChanged(); }
        }

        public KeyShortcut StartKey { get; set; }

        public event OpenLinkEventHandler OpenLink;

        internal bool RaiseOpenLink(object aSender, object aEditValue)
        {
            OpenLinkEventArgs vArgs = new OpenLinkEventArgs(aEditValue);
            if (OpenLink != null)
            {
                OpenLink(aSender, vArgs);
            }
            return vArgs.Handled;
        }
    }
}
