// Stand-in for the DevExpress ImageComboBoxEdit: a Windows Forms ComboBox whose items carry a caption, a value
// (the EditValue) and an image from Properties.SmallImages.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit()
        {
            Combo.DrawMode = DrawMode.OwnerDrawFixed;
            Combo.DrawItem += Combo_DrawItem;
            Properties.Items.Changed += delegate { FillItems(); };
        }

        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemImageComboBox();
        }

        protected override System.Collections.IList SourceItems { get { return Properties.Items; } }

        protected override object ValueOf(object aItem)
        {
            ImageComboBoxItem vItem = aItem as ImageComboBoxItem;
            return vItem == null ? aItem : vItem.Value;
        }

        protected override ComboBoxStyle InnerStyle
        {
            get { return ComboBoxStyle.DropDownList; }
        }

        private void Combo_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Combo.Items.Count)
            {
                return;
            }
            ImageComboBoxItem vItem = Combo.Items[e.Index] as ImageComboBoxItem;
            int vLeft = e.Bounds.Left + 2;
            Image vImage = null;
            if (vItem != null && vItem.ImageIndex >= 0)
            {
                ImageCollection vCollection = Properties.SmallImages as ImageCollection;
                ImageList vList = Properties.SmallImages as ImageList;
                if (vCollection != null)
                {
                    vImage = vCollection.Images[vItem.ImageIndex];
                }
                else if (vList != null && vItem.ImageIndex < vList.Images.Count)
                {
                    vImage = vList.Images[vItem.ImageIndex];
                }
            }
            if (vImage != null)
            {
                e.Graphics.DrawImage(vImage, vLeft, e.Bounds.Top + (e.Bounds.Height - vImage.Height) / 2);
                vLeft += vImage.Width + 4;
            }
            Rectangle vText = new Rectangle(vLeft, e.Bounds.Top, e.Bounds.Right - vLeft, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, Combo.Items[e.Index].ToString(), e.Font, vText, e.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }
    }
}
