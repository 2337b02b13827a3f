// Stand-in for the DevExpress HyperLinkEdit: a Windows Forms LinkLabel showing EditValue (with
// Properties.Image drawn before it); clicking the link raises OpenLink.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class HyperLinkEdit : BaseEdit
    {
        private Image FImage;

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
            vLink.TextAlign = ContentAlignment.TopLeft;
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
            // the image is drawn left of the label (OnPaint): Mono's link label places neither the
            // image nor the text right when it has padding
            FImage = Properties.Image;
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

        /// <summary>
        /// Keeps room left of the label for the image and centres the text: Mono's link label cuts a text it
        /// centres itself (its links stay where a top-aligned text would be), so the label (see
        /// CreateInnerControl) shows its text at its top and the top padding centres it.
        /// </summary>
        private void ApplyImagePadding()
        {
            Padding = new Padding(FImage == null ? 0 : FImage.Width + 3, System.Math.Max(0, (Height - Link.PreferredHeight) / 2), 0, 0);
            Invalidate();
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplyImagePadding();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (FImage != null)
            {
                e.Graphics.DrawImage(FImage, 0, (ClientSize.Height - FImage.Height) / 2, FImage.Width, FImage.Height);
            }
        }
    }
}
