// Stand-in for the DevExpress BarButtonItem: a button on a bar (ToolStripButton, or ToolStripSplitButton when
// it drops down a popup menu) or in a menu (ToolStripMenuItem).
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarButtonItem : BarItem
    {
        #region Fields
        private BarButtonStyle FButtonStyle = BarButtonStyle.Default;
        private PopupMenu FDropDownControl;
        private bool FDown;
        private bool FActAsDropDown;
        #endregion

        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager aManager, string aCaption)
        {
            Caption = aCaption;
            if (aManager != null)
            {
                aManager.Items.Add(this);
            }
        }

        #region Properties
        public System.Windows.Forms.BorderStyle BorderStyle { get; set; }
        public bool ActAsDropDown
        {
            get { return FActAsDropDown; }
            set
            {
                if (FActAsDropDown != value)
                {
                    FActAsDropDown = value;
                    RecreateStripItems();
                }
            }
        }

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

        public bool Down
        {
            get { return FDown; }
            set { FDown = value; UpdateStripItems(); }
        }
        #endregion

        #region Methods
        internal override ToolStripItem CreateStripItem(BarItemLink aLink, bool aInMenu)
        {
            bool vDrops = FDropDownControl != null && (FButtonStyle == BarButtonStyle.DropDown || FButtonStyle == BarButtonStyle.CheckDropDown);
            if (!vDrops)
            {
                return base.CreateStripItem(aLink, aInMenu);
            }
            ToolStripDropDownItem vItem;
            if (aInMenu)
            {
                vItem = new ToolStripMenuItem();
            }
            else if (ActAsDropDown)
            {
                vItem = new ToolStripDropDownButton();
            }
            else
            {
                ToolStripSplitButton vSplit = new ToolStripSplitButton();
                vSplit.ButtonClick += delegate { OnClick(aLink); };
                vItem = vSplit;
            }
            FDropDownControl.RenderInto(vItem, false);
            vItem.DropDownOpening += delegate { FDropDownControl.RenderInto(vItem, true); };
            if (aInMenu)
            {
                vItem.Click += delegate
                {
                    if (vItem.DropDownItems.Count == 0)
                    {
                        OnClick(aLink);
                    }
                };
            }
            return vItem;
        }

        internal override void ApplyTo(ToolStripItem aStripItem, BarItemLink aLink, bool aInMenu)
        {
            base.ApplyTo(aStripItem, aLink, aInMenu);
            if (aStripItem is ToolStripButton)
            {
                ((ToolStripButton)aStripItem).Checked = FDown;
            }
            else if (aStripItem is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)aStripItem).Checked = FDown && FButtonStyle == BarButtonStyle.Check;
            }
        }

        internal override void OnClick(BarItemLink aLink)
        {
            if (FButtonStyle == BarButtonStyle.Check || FButtonStyle == BarButtonStyle.CheckDropDown)
            {
                Down = !FDown;
            }
            base.OnClick(aLink);
        }
        #endregion
    }
}
