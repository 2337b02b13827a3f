/*
 * Shows a HeadButton as a hyperlink editor: the constructor sets hover underlining and full
 * display, then Refresh copies the button's settings and sizes the width to fit.
 */
namespace ZenmeMex.Common
{
    /// <summary>
    /// The link editor that shows one HeadButton in the head of a ucPopupTreeEdit.
    /// </summary>
    public class HeadButtonInnerEditor : DevExpressHyperLinkEdit
    {
        #region Construct

        public HeadButtonInnerEditor(HeadButton aButton)
        {
            Button = aButton;
            FontLineStyle = TFontLineStyle.UnderlineOnHover;
            DisplayMode = TDisplayMode.Full;
            Refresh(aButton);
        }

        #endregion

        #region Properties

        public HeadButton Button { get; private set; }

        #endregion

        #region Methods

        /// <summary>Shows the button's caption, image, font and margin.</summary>
        internal void Refresh(HeadButton aButton)
        {
            EditValue = aButton.Caption;
            Properties.Image = aButton.Image;
            // A null button font keeps the editor's current font.
            if (aButton.Font != null)
            {
                Font = aButton.Font;
            }
            Margin = aButton.Margin;
            UnderLineForeColor = aButton.UnderLineForeColor;
            // The width is measured after the font is set, so it follows that font; an image adds
            // its width plus 3, and 8 more are added, e.g. 40 + (16 + 3) + 8 = 67.
            int vImage = aButton.Image == null ? 0 : aButton.Image.Width + 3;
            Width = System.Windows.Forms.TextRenderer.MeasureText(aButton.Caption ?? string.Empty, Font).Width + vImage + 8;
        }

        #endregion
    }
}
