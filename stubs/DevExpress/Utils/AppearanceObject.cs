// Stand-in for the DevExpress AppearanceObject: font, colours, image and text options of a painted element.
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        #region Fields
        private Font FFont;
        private Color FBackColor = Color.Empty;
        private Color FForeColor = Color.Empty;
        private readonly AppearanceOptions FOptions = new AppearanceOptions();
        private readonly TextOptions FTextOptions = new TextOptions();
        #endregion

        #region Properties
        public Font Font
        {
            get { return FFont ?? System.Windows.Forms.Control.DefaultFont; }
            set { FFont = value; FOptions.UseFont = value != null; OnChanged(); }
        }

        public Color BackColor
        {
            get { return FBackColor; }
            set { FBackColor = value; FOptions.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BackColor2 { get; set; }

        public Color ForeColor
        {
            get { return FForeColor; }
            set { FForeColor = value; FOptions.UseForeColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object ImageList { get; set; }
        public AppearanceOptions Options { get { return FOptions; } }
        public TextOptions TextOptions { get { return FTextOptions; } }
        #endregion

        #region Methods
        public StringFormat GetStringFormat()
        {
            return FTextOptions.ToStringFormat();
        }

        public void DrawString(GraphicsCache aCache, string aText, Rectangle aBounds)
        {
            DrawString(aCache, aText, aBounds, GetStringFormat());
        }

        public void DrawString(GraphicsCache aCache, string aText, Rectangle aBounds, StringFormat aFormat)
        {
            Color vColor = FForeColor.IsEmpty ? SystemColors.ControlText : FForeColor;
            using (SolidBrush vBrush = new SolidBrush(vColor))
            {
                aCache.Graphics.DrawString(aText ?? string.Empty, Font, vBrush, aBounds, aFormat ?? GetStringFormat());
            }
        }

        internal bool HasFont { get { return FFont != null; } }

        /// <summary>Raised when the font or a colour changes, so the control that shows this appearance can follow.</summary>
        internal event System.EventHandler Changed;

        /// <summary>
        /// In this stub only the Font, BackColor and ForeColor setters raise Changed, and the event
        /// is internal. In DevExpress, Changed is a public event, and changing the other appearance
        /// properties, such as BorderColor or Image, raises it too.
        /// </summary>
        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, System.EventArgs.Empty);
            }
        }

        /// <summary>Takes over the font and colours that aSource sets (a later, more specific appearance wins).</summary>
        internal void Combine(AppearanceObject aSource)
        {
            if (aSource == null)
            {
                return;
            }
            if (!aSource.FBackColor.IsEmpty)
            {
                FBackColor = aSource.FBackColor;
            }
            if (!aSource.FForeColor.IsEmpty)
            {
                FForeColor = aSource.FForeColor;
            }
            if (aSource.FFont != null)
            {
                FFont = aSource.FFont;
            }
            if (aSource.Options.UseTextOptions || aSource.FTextOptions.HAlignment != HorzAlignment.Default)
            {
                FTextOptions.HAlignment = aSource.FTextOptions.HAlignment;
                FTextOptions.VAlignment = aSource.FTextOptions.VAlignment;
                FTextOptions.WordWrap = aSource.FTextOptions.WordWrap;
            }
        }

        /// <summary>Copies the colours and font in use onto a Windows Forms control.</summary>
        internal void ApplyTo(System.Windows.Forms.Control aControl)
        {
            if (!FBackColor.IsEmpty && aControl.BackColor != FBackColor)
            {
                try
                {
                    aControl.BackColor = FBackColor;
                }
                catch (System.ArgumentException)
                {
                    // a control that takes no transparent colour keeps its own
                }
            }
            if (!FForeColor.IsEmpty && aControl.ForeColor != FForeColor)
            {
                aControl.ForeColor = FForeColor;
            }
            if (FFont != null && !Equals(aControl.Font, FFont))
            {
                aControl.Font = FFont;
            }
        }
        #endregion

    }
}
