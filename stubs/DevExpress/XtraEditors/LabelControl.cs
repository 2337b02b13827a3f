// Stand-in for the DevExpress LabelControl: a Windows Forms Label with an appearance (colours, font, image).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        #region Fields
        private readonly AppearanceObject FAppearance = new AppearanceObject();
        private LabelAutoSizeMode FAutoSizeMode = LabelAutoSizeMode.Default;
        private BorderStyles FBorderStyle = BorderStyles.Default;
        private ToolTipController FToolTipController;
        private string FToolTip;
        private readonly ToolTip FPlainToolTip = new ToolTip();
        #endregion

        public LabelControl()
        {
            AutoSize = true;
            FAppearance.Changed += delegate { FAppearance.ApplyTo(this); Invalidate(); };
        }

        #region Properties
        public AppearanceObject Appearance { get { return FAppearance; } }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return FAutoSizeMode; }
            set { FAutoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; }
        }

        public new BorderStyles BorderStyle
        {
            get { return FBorderStyle; }
            set
            {
                FBorderStyle = value;
                base.BorderStyle = value == BorderStyles.Default || value == BorderStyles.NoBorder
                    ? System.Windows.Forms.BorderStyle.None : BorderHelper.ToWinForms(value);
            }
        }

        public ImageAlignToText ImageAlignToText { get; set; }
        public LineLocation LineLocation { get; set; }
        /// <summary>
        /// StyleController is only stored in this stub; in DevExpress a style controller supplies
        /// the label's appearance, but here it changes nothing.
        /// </summary>
        public object StyleController { get; set; }

        public string ToolTip
        {
            get { return FToolTip; }
            set { FToolTip = value; FPlainToolTip.SetToolTip(this, value); }
        }

        public ToolTipController ToolTipController
        {
            get { return FToolTipController; }
            set
            {
                if (FToolTipController != null)
                {
                    FToolTipController.Detach(this);
                }
                FToolTipController = value;
                if (value != null)
                {
                    value.Attach(this, this);
                }
            }
        }
        #endregion

        #region Sizing
        /// <summary>
        /// With AutoSizeMode Vertical the height follows the wrapped text at the width the layout gives.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (FAutoSizeMode == LabelAutoSizeMode.Vertical && !string.IsNullOrEmpty(Text))
            {
                height = TextRenderer.MeasureText(Text, Font, new Size(System.Math.Max(1, width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (FAutoSizeMode == LabelAutoSizeMode.Vertical)
            {
                SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Height);
            }
        }
        #endregion

        #region Painting
        protected override void OnPaint(PaintEventArgs e)
        {
            Image vImage = FAppearance.Image;
            if (vImage == null && FAppearance.ImageIndex >= 0 && FAppearance.ImageList is ImageCollection)
            {
                vImage = ((ImageCollection)FAppearance.ImageList).Images[FAppearance.ImageIndex];
            }
            else if (vImage == null && FAppearance.ImageIndex >= 0 && FAppearance.ImageList is ImageList)
            {
                ImageList vList = (ImageList)FAppearance.ImageList;
                vImage = FAppearance.ImageIndex < vList.Images.Count ? vList.Images[FAppearance.ImageIndex] : null;
            }
            if (vImage == null)
            {
                base.OnPaint(e);
                return;
            }
            int vTop = (ClientSize.Height - vImage.Height) / 2;
            // In this stub, every ImageAlignToText value except LeftTop draws the image at the
            // left, centred vertically, with the text to its right. In DevExpress, values such as
            // RightCenter or TopCenter put the image to the right of the text or above it.
            e.Graphics.DrawImage(vImage, Padding.Left, ImageAlignToText == ImageAlignToText.LeftTop ? Padding.Top : vTop);
            Rectangle vText = new Rectangle(Padding.Left + vImage.Width + 4, 0, ClientSize.Width - vImage.Width - 4 - Padding.Left, ClientSize.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, vText, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
        #endregion
    }
}
