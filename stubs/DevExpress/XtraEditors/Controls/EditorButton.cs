// Stand-in for the DevExpress EditorButton: a button of a button editor (combo arrow, ellipsis or glyph).
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        #region Fields
        private string FCaption;
        private bool FEnabled = true;
        private bool FVisible = true;
        private Image FImage;
        #endregion

        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines aKind)
        {
            Kind = aKind;
            Width = -1;
        }

        /// <summary>
        /// aImageLocation, aShortcut, aAppearance, aSuperTip and aEnableImageTransparency are
        /// dropped here, while DevExpress keeps them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines aKind, string aCaption, int aWidth, bool aEnabled, bool aVisible, bool aIsLeft,
            ImageLocation aImageLocation, Image aImage, KeyShortcut aShortcut, SerializableAppearanceObject aAppearance,
            string aToolTip, object aTag, SuperToolTip aSuperTip, bool aEnableImageTransparency)
        {
            Kind = aKind;
            FCaption = aCaption;
            Width = aWidth;
            FEnabled = aEnabled;
            FVisible = aVisible;
            IsLeft = aIsLeft;
            FImage = aImage;
            ToolTip = aToolTip;
            Tag = aTag;
        }

        #region Properties
        /// <summary>
        /// Kind, Width and IsLeft have no public setter here and ToolTip and Tag are internal,
        /// unlike DevExpress, where all five are public read-write properties.
        /// </summary>
        public ButtonPredefines Kind { get; private set; }

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value; OnChanged(); }
        }

        public bool Enabled
        {
            get { return FEnabled; }
            set { FEnabled = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return FVisible; }
            set { FVisible = value; OnChanged(); }
        }

        public Image Image
        {
            get { return FImage; }
            set { FImage = value; OnChanged(); }
        }

        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }

        public int Width { get; private set; }
        public bool IsLeft { get; private set; }
        internal string ToolTip { get; private set; }
        internal object Tag { get; private set; }
        internal EditorButtonCollection Collection { get; set; }

        /// <summary>True for the button an editor's settings create by themselves (replaced by designer buttons).</summary>
        internal bool IsDefault { get; set; }
        #endregion

        /// <summary>The text a stand-in draws on the button.</summary>
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(FCaption))
                {
                    return FCaption;
                }
                switch (Kind)
                {
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.DropDown:
                    case ButtonPredefines.Down:
                        return "\u25BE";
                    case ButtonPredefines.Ellipsis:
                        return "...";
                    case ButtonPredefines.Plus:
                        return "+";
                    case ButtonPredefines.Minus:
                        return "-";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                        return "x";
                    default:
                        return FImage == null ? "..." : string.Empty;
                }
            }
        }

        private void OnChanged()
        {
            if (Collection != null)
            {
                Collection.OnChanged();
            }
        }
    }
}
