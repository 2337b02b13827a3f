// Stand-in for the DevExpress SimpleButton: a Windows Forms Button with an appearance, an image list and a tooltip.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        #region Fields
        private readonly AppearanceObject FAppearance = new AppearanceObject();
        private readonly UserLookAndFeel FLookAndFeel = new UserLookAndFeel();
        private readonly ToolTip FPlainToolTip = new ToolTip();
        private object FImageList;
        private string FToolTip;
        private ImageLocation FImageLocation = ImageLocation.Default;
        #endregion

        public SimpleButton()
        {
            UseVisualStyleBackColor = true;
            FAppearance.Changed += delegate { FAppearance.ApplyTo(this); };
        }

        #region Properties
        public AppearanceObject Appearance { get { return FAppearance; } }
        public UserLookAndFeel LookAndFeel { get { return FLookAndFeel; } }
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// Only stored here, so a style controller changes nothing drawn; in DevExpress it sets the
        /// button's appearance.
        /// </summary>
        public object StyleController { get; set; }
        public bool AutoWidthInLayoutControl { get; set; }

        public new object ImageList
        {
            get { return FImageList; }
            set
            {
                FImageList = value;
                base.ImageList = value is ImageCollection ? ((ImageCollection)value).ImageList : value as ImageList;
            }
        }

        public ImageLocation ImageLocation
        {
            get { return FImageLocation; }
            set
            {
                FImageLocation = value;
                if (value == ImageLocation.MiddleCenter)
                {
                    ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                }
                else
                {
                    // Any other location puts the image left of the text here; DevExpress also
                    // places it right, above or below for the matching values.
                    ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    TextImageRelation = TextImageRelation.ImageBeforeText;
                }
            }
        }

        public string ToolTip
        {
            get { return FToolTip; }
            set { FToolTip = value; FPlainToolTip.SetToolTip(this, value); }
        }
        #endregion
    }
}
