using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The program's link editor: the DevExpress HyperLinkEdit (stand-in, a link label) with the
    /// program's display settings. FontLineStyle picks when the text is underlined, DisplayMode
    /// whether a long text is cut with an ellipsis, SetToHasFocus gives the link the focused look
    /// (its InnerLable's background), which InnerLable.Appearance.BackColor sets back.
    /// </summary>
    public class DevExpressHyperLinkEdit : HyperLinkEdit
    {
        #region Inner label

        /// <summary>The label inside the editor; Appearance.BackColor paints its background.</summary>
        public class TInnerLabel : LinkLabel
        {
            private readonly AppearanceObject FAppearance = new AppearanceObject();

            public AppearanceObject Appearance
            {
                get { return FAppearance; }
            }

            protected override void OnPaintBackground(PaintEventArgs e)
            {
                Color vBack = FAppearance.BackColor;
                if (!vBack.IsEmpty && vBack.A == 255)
                {
                    using (SolidBrush vBrush = new SolidBrush(vBack))
                    {
                        e.Graphics.FillRectangle(vBrush, ClientRectangle);
                    }
                    return;
                }
                base.OnPaintBackground(e);
            }
        }

        #endregion

        #region Fields
        private TFontLineStyle FFontLineStyle = TFontLineStyle.UnderlineOnHover;
        private TDisplayMode FDisplayMode = TDisplayMode.Short;
        private static readonly Color C_FocusedBackColor = Color.FromArgb(204, 232, 255);
        #endregion

        #region Construct

        public DevExpressHyperLinkEdit()
        {
            ApplyLineStyle();
        }

        public DevExpressHyperLinkEdit(IContainer aContainer)
            : this()
        {
            if (aContainer != null)
            {
                aContainer.Add(this);
            }
        }

        #endregion

        #region Properties

        public TInnerLabel InnerLable
        {
            get { return (TInnerLabel)InnerControl; }
        }

        public TFontLineStyle FontLineStyle
        {
            get { return FFontLineStyle; }
            set
            {
                FFontLineStyle = value;
                ApplyLineStyle();
            }
        }

        public TDisplayMode DisplayMode
        {
            get { return FDisplayMode; }
            set
            {
                FDisplayMode = value;
                InnerLable.AutoEllipsis = value != TDisplayMode.Full;
            }
        }

        /// <summary>True: the text is underlined while the editor has the focus, whatever FontLineStyle says.</summary>
        public bool ShowUnderLineWhenEdit { get; set; }

        /// <summary>The colour of the link while it is pressed (the underline's colour); empty keeps the link colour.</summary>
        public Color UnderLineForeColor
        {
            get { return InnerLable.ActiveLinkColor; }
            set
            {
                if (!value.IsEmpty)
                {
                    InnerLable.ActiveLinkColor = value;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>Gives the link the focused look and the keyboard focus.</summary>
        public void SetToHasFocus()
        {
            InnerLable.Appearance.BackColor = C_FocusedBackColor;
            InnerLable.Invalidate();
            if (CanFocus)
            {
                Focus();
            }
        }

        protected override Control CreateInnerControl()
        {
            TInnerLabel vLabel = new TInnerLabel();
            // at the top: the editor's padding centres it (Mono's link label cuts a text it centres itself)
            vLabel.TextAlign = ContentAlignment.TopLeft;
            vLabel.ImageAlign = ContentAlignment.MiddleLeft;
            vLabel.AutoEllipsis = true;
            return vLabel;
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            if (ShowUnderLineWhenEdit)
            {
                InnerLable.LinkBehavior = LinkBehavior.AlwaysUnderline;
            }
        }

        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            ApplyLineStyle();
        }

        private void ApplyLineStyle()
        {
            switch (FFontLineStyle)
            {
                case TFontLineStyle.None:
                    InnerLable.LinkBehavior = LinkBehavior.NeverUnderline;
                    break;
                case TFontLineStyle.Underline:
                    InnerLable.LinkBehavior = LinkBehavior.AlwaysUnderline;
                    break;
                default:
                    InnerLable.LinkBehavior = LinkBehavior.HoverUnderline;
                    break;
            }
        }

        #endregion
    }
}
