// Stand-in for the DevExpress GroupControl: a panel with a caption bar on top (as a GroupBox shows its text).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class GroupControl : PanelControl
    {
        #region Fields
        /// <summary>
        /// A fixed 20-pixel caption bar, whatever the font, while DevExpress sizes it from the
        /// caption font and skin.
        /// </summary>
        private const int CCaptionHeight = 20;
        private readonly AppearanceObject FAppearanceCaption = new AppearanceObject();
        private bool FShowCaption = true;
        #endregion

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            FAppearanceCaption.Changed += delegate { Invalidate(); };
        }

        #region Properties
        public AppearanceObject AppearanceCaption { get { return FAppearanceCaption; } }

        public bool ShowCaption
        {
            get { return FShowCaption; }
            set { FShowCaption = value; PerformLayout(); Invalidate(); }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle vRect = base.DisplayRectangle;
                if (FShowCaption)
                {
                    vRect.Y += CCaptionHeight;
                    vRect.Height -= CCaptionHeight;
                }
                return vRect;
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }
        #endregion

        #region Painting
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!FShowCaption)
            {
                return;
            }
            // The caption is always drawn along the top here, while DevExpress also honours
            // CaptionLocation.
            Rectangle vCaption = new Rectangle(0, 0, ClientSize.Width, CCaptionHeight);
            Color vBack = FAppearanceCaption.BackColor.IsEmpty ? SystemColors.ControlLight : FAppearanceCaption.BackColor;
            using (SolidBrush vBrush = new SolidBrush(vBack))
            {
                e.Graphics.FillRectangle(vBrush, vCaption);
            }
            Font vFont = FAppearanceCaption.HasFont ? FAppearanceCaption.Font : Font;
            Color vFore = FAppearanceCaption.ForeColor.IsEmpty ? ForeColor : FAppearanceCaption.ForeColor;
            vCaption.Inflate(-4, 0);
            TextRenderer.DrawText(e.Graphics, Text, vFont, vCaption, vFore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
        #endregion
    }
}
