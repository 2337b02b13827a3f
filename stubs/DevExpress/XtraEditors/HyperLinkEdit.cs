// Stand-in for the DevExpress HyperLinkEdit: a Windows Forms LinkLabel showing EditValue (with
// Properties.Image before it); clicking the link raises OpenLink.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class HyperLinkEdit : BaseEdit
    {
        public HyperLinkEdit()
        {
            LinkLabel vLink = Link;
            vLink.LinkClicked += delegate { Properties.RaiseOpenLink(this, EditValue); };
        }

        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

        public event OpenLinkEventHandler OpenLink
        {
            add { Properties.OpenLink += value; }
            remove { Properties.OpenLink -= value; }
        }

        private LinkLabel Link { get { return (LinkLabel)InnerControl; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemHyperLinkEdit();
        }

        protected override Control CreateInnerControl()
        {
            LinkLabel vLink = new LinkLabel();
            vLink.TextAlign = ContentAlignment.MiddleLeft;
            vLink.ImageAlign = ContentAlignment.MiddleLeft;
            vLink.AutoEllipsis = true;
            return vLink;
        }

        protected override void ShowValue(object aValue)
        {
            base.ShowValue(aValue);
            ApplyImagePadding();
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            LinkLabel vLink = Link;
            vLink.Image = Properties.Image;
            if (!Properties.LinkColor.IsEmpty)
            {
                vLink.LinkColor = Properties.LinkColor;
            }
            else if (!Properties.Appearance.ForeColor.IsEmpty)
            {
                vLink.LinkColor = Properties.Appearance.ForeColor;
            }
            ApplyImagePadding();
        }

        private void ApplyImagePadding()
        {
            LinkLabel vLink = Link;
            vLink.Padding = new Padding(vLink.Image == null ? 0 : vLink.Image.Width + 3, 0, 0, 0);
        }
    }
}
