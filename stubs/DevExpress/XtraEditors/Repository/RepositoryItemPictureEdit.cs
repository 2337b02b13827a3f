// Stand-in for the DevExpress RepositoryItemPictureEdit: the settings of the matching editor.
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode FSizeMode = PictureSizeMode.Clip;
        private ContentAlignment FPictureAlignment = ContentAlignment.MiddleCenter;

        /// <summary>
        /// False by default here; DevExpress shows the picture's context menu by default.
        /// </summary>
        public bool ShowMenu { get; set; }

        public PictureSizeMode SizeMode
        {
            get { return FSizeMode; }
            set { FSizeMode = value; OnPropertiesChanged(); }
        }

        public ContentAlignment PictureAlignment
        {
            get { return FPictureAlignment; }
            set { FPictureAlignment = value; OnPropertiesChanged(); }
        }
    }
}
