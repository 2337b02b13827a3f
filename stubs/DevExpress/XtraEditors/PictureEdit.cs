// Stand-in for the DevExpress PictureEdit: a Windows Forms PictureBox; Image and EditValue are the picture.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : BaseEdit
    {
        public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

        public Image Image
        {
            get { return EditValue as Image; }
            set { EditValue = value; }
        }

        private PictureBox Picture { get { return (PictureBox)InnerControl; } }

        protected override RepositoryItem CreateProperties()
        {
            return new RepositoryItemPictureEdit();
        }

        protected override Control CreateInnerControl()
        {
            PictureBox vBox = new PictureBox();
            vBox.SizeMode = PictureBoxSizeMode.CenterImage;
            return vBox;
        }

        protected override void ShowValue(object aValue)
        {
            Picture.Image = aValue as Image;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            PictureBox vBox = Picture;
            vBox.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch:
                    vBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    break;
                case PictureSizeMode.Zoom:
                // In this stub, Squeeze maps to Zoom, so a picture smaller than the box gets
                // enlarged; in DevExpress, Squeeze only shrinks pictures that do not fit.
                case PictureSizeMode.Squeeze:
                    vBox.SizeMode = PictureBoxSizeMode.Zoom;
                    break;
                default:
                    vBox.SizeMode = Properties.PictureAlignment == ContentAlignment.MiddleCenter
                        ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal;
                    break;
            }
        }
    }
}
