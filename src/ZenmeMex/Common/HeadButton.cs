/*
 * Holds the display settings of a head button and reports changes through the internal Changed
 * event, so a listener can read them again. Each property setter stores its value and then calls
 * OnChanged, even when the new value equals the old one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenmeMex.Common
{
    /// <summary>
    /// A button in the head of a ucPopupTreeEdit (e.g. "Summary" before the tree's link): its
    /// caption, image, font and margin; the head shows it as a HeadButtonInnerEditor.
    /// </summary>
    public class HeadButton
    {
        #region Fields
        private string FCaption = string.Empty;
        private Image FImage;
        private Font FFont;
        private Padding FMargin;
        private Color FUnderLineForeColor = Color.Empty;
        #endregion

        #region Properties

        public string Caption
        {
            get { return FCaption; }
            // Null is stored as the empty string, so Caption never returns null.
            set { FCaption = value ?? string.Empty; OnChanged(); }
        }

        public Image Image
        {
            get { return FImage; }
            set { FImage = value; OnChanged(); }
        }

        public Font Font
        {
            get { return FFont; }
            set { FFont = value; OnChanged(); }
        }

        public Padding Margin
        {
            get { return FMargin; }
            set { FMargin = value; OnChanged(); }
        }

        public Color UnderLineForeColor
        {
            get { return FUnderLineForeColor; }
            set { FUnderLineForeColor = value; OnChanged(); }
        }

        #endregion

        #region Events

        /// <summary>
        /// Internal, so only code in this assembly can subscribe; it is raised with
        /// EventArgs.Empty.
        /// </summary>
        internal event EventHandler Changed;

        private void OnChanged()
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot leave a null to invoke.
            EventHandler vHandler = Changed;
            if (vHandler != null)
            {
                vHandler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
