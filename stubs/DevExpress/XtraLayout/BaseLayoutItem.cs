// Stand-in for the DevExpress BaseLayoutItem: a rectangle of a layout control (Location and Size in its
// group), with padding, an optional caption and a visibility.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        #region Fields
        private readonly AppearanceObject FAppearanceItemCaption = new AppearanceObject();
        private LayoutVisibility FVisibility = LayoutVisibility.Always;
        private string FText = string.Empty;
        private bool FTextVisible = true;
        #endregion

        #region Properties
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Padding Padding { get; set; } = new Padding(5, 5, 5, 5);
        public Padding Spacing { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public TextAlignModeItem TextAlignMode { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public AppearanceObject AppearanceItemCaption { get { return FAppearanceItemCaption; } }
        internal LayoutControlGroup Parent { get; set; }

        public string Text
        {
            get { return FText; }
            set { FText = value ?? string.Empty; Changed(); }
        }

        public bool TextVisible
        {
            get { return FTextVisible; }
            set { FTextVisible = value; Changed(); }
        }

        public LayoutVisibility Visibility
        {
            get { return FVisibility; }
            set { FVisibility = value; Changed(); }
        }

        /// <summary>
        /// Only Never hides an item in this stub; DevExpress's LayoutVisibility also has
        /// OnlyInCustomization, which hides an item at runtime, and OnlyInRuntime, but this stub's
        /// enum lacks both.
        /// </summary>
        internal bool IsShown { get { return FVisibility != LayoutVisibility.Never; } }

        internal LayoutControl Owner
        {
            get
            {
                LayoutControlGroup vGroup = this as LayoutControlGroup ?? Parent;
                while (vGroup != null && vGroup.Parent != null)
                {
                    vGroup = vGroup.Parent;
                }
                return vGroup == null ? null : vGroup.LayoutControl;
            }
        }
        #endregion

        #region Events
        public event EventHandler Click;
        #endregion

        #region Methods
        internal void RaiseClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        /// <summary>Places the item (and its control) in aBounds, the rectangle of the layout control it fills.</summary>
        internal virtual void Arrange(Rectangle aBounds)
        {
            Bounds = aBounds;
        }

        /// <summary>The rectangle of the layout control the item was last placed in.</summary>
        internal Rectangle Bounds { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            Changed();
        }

        internal void Changed()
        {
            LayoutControl vOwner = Owner;
            if (vOwner != null)
            {
                vOwner.UpdateLayout();
            }
        }
        #endregion
    }
}
