// Stand-in for the DevExpress BarSubItem: a bar item that opens its own links as a drop-down
// (ToolStripDropDownButton on a bar, a ToolStripMenuItem with sub items in a menu).
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarSubItem : BarItem
    {
        #region Fields
        private readonly BarItemLinkCollection FItemLinks;
        private readonly LinksInfo FLinksPersistInfo;
        private readonly List<ToolStripDropDownItem> FDropDownItems = new List<ToolStripDropDownItem>();
        #endregion

        public BarSubItem()
        {
            FItemLinks = new BarItemLinkCollection(RenderAll, this);
            FLinksPersistInfo = new LinksInfo(FItemLinks);
        }

        #region Properties
        public BarItemLinkCollection ItemLinks { get { return FItemLinks; } }
        public LinksInfo LinksPersistInfo { get { return FLinksPersistInfo; } }
        #endregion

        #region Methods
        public BarItemLink AddItem(BarItem aItem)
        {
            if (aItem.Manager == null)
            {
                aItem.Manager = Manager;
            }
            return FItemLinks.Add(aItem);
        }

        internal override ToolStripItem CreateStripItem(BarItemLink aLink, bool aInMenu)
        {
            ToolStripDropDownItem vItem;
            if (aInMenu)
            {
                vItem = new ToolStripMenuItem();
            }
            else
            {
                vItem = new ToolStripDropDownButton();
            }
            FDropDownItems.RemoveAll(aOld => aOld.IsDisposed);
            FDropDownItems.Add(vItem);
            Render(vItem);
            return vItem;
        }

        private void Render(ToolStripDropDownItem aItem)
        {
            foreach (BarItemLink vLink in FItemLinks)
            {
                if (vLink.Item.Manager == null)
                {
                    vLink.Item.Manager = Manager;
                }
            }
            FItemLinks.Render(aItem.DropDown, true);
        }

        private void RenderAll()
        {
            FDropDownItems.RemoveAll(aOld => aOld.IsDisposed);
            foreach (ToolStripDropDownItem vItem in FDropDownItems.ToArray())
            {
                Render(vItem);
            }
        }
        #endregion
    }
}
