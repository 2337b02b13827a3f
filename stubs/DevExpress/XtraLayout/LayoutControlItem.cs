// Stand-in for the DevExpress LayoutControlItem: a layout item that places one control of the layout
// control in its rectangle (filling it, or at the control's own size by ControlAlignment), after its caption.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem : BaseLayoutItem
    {
        #region Fields
        private Control FControl;
        private ContentAlignment FControlAlignment = ContentAlignment.TopLeft;
        private bool FAligned;
        private Size FControlSize;
        private Size FControlMinSize;
        private Size FControlMaxSize;
        #endregion

        #region Properties
        public Size ControlMaxSize
        {
            get { return FControlMaxSize; }
            set { FControlMaxSize = value; Changed(); }
        }

        public Size ControlMinSize
        {
            get { return FControlMinSize; }
            set { FControlMinSize = value; Changed(); }
        }

        public bool TrimClientAreaToControl { get; set; } = true;

        public Control Control
        {
            get { return FControl; }
            set
            {
                if (FControl != null)
                {
                    FControl.Click -= OnControlClick;
                }
                FControl = value;
                if (FControl != null)
                {
                    FControl.Click += OnControlClick;
                    FControlSize = FControl.Size;
                }
                Changed();
            }
        }

        public ContentAlignment ControlAlignment
        {
            get { return FControlAlignment; }
            set { FControlAlignment = value; FAligned = true; Changed(); }
        }
        #endregion

        #region Methods
        private void OnControlClick(object sender, System.EventArgs e)
        {
            RaiseClick();
        }

        internal override void Arrange(Rectangle aBounds)
        {
            base.Arrange(aBounds);
            if (FControl == null)
            {
                return;
            }
            FControl.Visible = IsShown;
            if (!IsShown)
            {
                return;
            }
            Rectangle vArea = new Rectangle(aBounds.Left + Padding.Left, aBounds.Top + Padding.Top,
                aBounds.Width - Padding.Left - Padding.Right, aBounds.Height - Padding.Top - Padding.Bottom);
            // The caption always goes to the left of the control here; DevExpress has a
            // TextLocation setting that can put it above, right of or below the control, and this
            // stub lacks it.
            if (TextVisible && Text.Length > 0)
            {
                // TextAlignMode is not read: any positive TextSize width is used. DevExpress uses
                // TextSize only in CustomSize mode and otherwise sizes captions itself.
                int vTextWidth = TextSize.Width > 0 ? TextSize.Width : TextRenderer.MeasureText(Text, AppearanceItemCaption.Font).Width;
                vTextWidth += TextToControlDistance;
                vArea = new Rectangle(vArea.Left + vTextWidth, vArea.Top, vArea.Width - vTextWidth, vArea.Height);
            }
            vArea.Width = System.Math.Max(vArea.Width, 0);
            vArea.Height = System.Math.Max(vArea.Height, 0);
            if (!FAligned)
            {
                FControl.Bounds = vArea;
                return;
            }
            // an aligned control keeps the size it had when it was put in the item
            if (FControlSize.Width <= 0 || FControlSize.Height <= 0)
            {
                FControlSize = FControl.Size;
            }
            Size vSize = new Size(System.Math.Min(FControlSize.Width, vArea.Width), System.Math.Min(FControlSize.Height, vArea.Height));
            int vX = vArea.Left;
            int vY = vArea.Top;
            switch (FControlAlignment)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    vX += (vArea.Width - vSize.Width) / 2;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    vX += vArea.Width - vSize.Width;
                    break;
            }
            switch (FControlAlignment)
            {
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    vY += (vArea.Height - vSize.Height) / 2;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    vY += vArea.Height - vSize.Height;
                    break;
            }
            FControl.Bounds = new Rectangle(vX, vY, vSize.Width, vSize.Height);
        }
        #endregion
    }
}
