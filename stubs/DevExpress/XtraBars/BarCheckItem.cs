// Stand-in for the DevExpress BarCheckItem: a bar item with a check state (a checked ToolStripButton on a
// bar, a checked ToolStripMenuItem in a menu); a click toggles it and raises CheckedChanged.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarCheckItem : BarItem
    {
        #region Fields
        private bool FChecked;
        #endregion

        #region Properties
        public bool Checked
        {
            get { return FChecked; }
            set
            {
                if (FChecked == value)
                {
                    return;
                }
                FChecked = value;
                UpdateStripItems();
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, new ItemClickEventArgs(this, Links.Count > 0 ? Links[0] : null));
                }
            }
        }
        #endregion

        #region Events
        public event ItemClickEventHandler CheckedChanged;
        #endregion

        #region Methods
        internal override void ApplyTo(ToolStripItem aStripItem, BarItemLink aLink, bool aInMenu)
        {
            base.ApplyTo(aStripItem, aLink, aInMenu);
            if (aStripItem is ToolStripButton)
            {
                ((ToolStripButton)aStripItem).Checked = FChecked;
            }
            else if (aStripItem is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)aStripItem).Checked = FChecked;
            }
        }

        internal override void OnClick(BarItemLink aLink)
        {
            Checked = !FChecked;
            base.OnClick(aLink);
        }
        #endregion
    }
}
