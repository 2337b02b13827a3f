// Stand-in for the DevExpress BarButtonItem: a button on a bar (ToolStripButton, checked while Down, or
// ToolStripSplitButton when it drops a popup menu down) or in a menu (ToolStripMenuItem).
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        #region Fields
        private BarButtonStyle FButtonStyle = BarButtonStyle.Default;
        private PopupMenu FDropDownControl;
        private bool FDown;
        #endregion

        public BarButtonItem()
        {
        }

        /// <summary>A button with aCaption, owned by aManager.</summary>
        public BarButtonItem(BarManager aManager, string aCaption)
        {
            Caption = aCaption;
            if (aManager != null)
            {
                aManager.Items.Add(this);
            }
        }

        #region Properties
        public BarButtonStyle ButtonStyle
        {
            get { return FButtonStyle; }
            set
            {
                if (FButtonStyle != value)
                {
                    FButtonStyle = value;
                    RecreateStripItems();
                }
            }
        }

        /// <summary>Whether the button shows pressed (checked).</summary>
        public bool Down
        {
            get { return FDown; }
            set { FDown = value; UpdateStripItems(); }
        }

        public PopupMenu DropDownControl
        {
            get { return FDropDownControl; }
            set
            {
                if (FDropDownControl != value)
                {
                    FDropDownControl = value;
                    RecreateStripItems();
                }
            }
        }
        #endregion

        #region Methods
        internal override ToolStripItem CreateStripItem(BarItemLink aLink, bool aInMenu)
        {
            if (FDropDownControl == null || FButtonStyle != BarButtonStyle.DropDown)
            {
                return base.CreateStripItem(aLink, aInMenu);
            }
            ToolStripDropDownItem vItem;
            if (aInMenu)
            {
                vItem = new ToolStripMenuItem();
                vItem.Click += delegate
                {
                    if (vItem.DropDownItems.Count == 0)
                    {
                        OnClick(aLink);
                    }
                };
            }
            else
            {
                ToolStripSplitButton vSplit = new ToolStripSplitButton();
                vSplit.ButtonClick += delegate { OnClick(aLink); };
                vItem = vSplit;
            }
            FDropDownControl.RenderInto(vItem);
            vItem.DropDownOpening += delegate { FDropDownControl.RenderInto(vItem); };
            return vItem;
        }

        internal override void OnClick(BarItemLink aLink)
        {
            if (FButtonStyle == BarButtonStyle.Check)
            {
                Down = !FDown;
            }
            base.OnClick(aLink);
        }

        internal override void ApplyTo(ToolStripItem aStripItem, BarItemLink aLink, bool aInMenu)
        {
            base.ApplyTo(aStripItem, aLink, aInMenu);
            // Checked follows Down here whatever the ButtonStyle, whereas DevExpress shows a
            // button as pressed by Down only when its ButtonStyle is Check.
            if (aStripItem is ToolStripButton)
            {
                ((ToolStripButton)aStripItem).Checked = FDown;
            }
            else if (aStripItem is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)aStripItem).Checked = FDown;
            }
        }
        #endregion
    }
}
