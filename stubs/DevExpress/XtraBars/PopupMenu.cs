// Stand-in for the DevExpress PopupMenu: a context menu of bar item links, shown by a Windows Forms
// ContextMenuStrip; ShowPopup opens it at a screen point.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize
    {
        #region Fields
        private readonly ContextMenuStrip FMenu = new ContextMenuStrip();
        private readonly BarItemLinkCollection FItemLinks;
        private readonly LinksInfo FLinksPersistInfo;
        private readonly List<ToolStripDropDownItem> FOwnerItems = new List<ToolStripDropDownItem>();
        private BarManager FManager;
        #endregion

        public PopupMenu()
        {
            FItemLinks = new BarItemLinkCollection(Render);
            FLinksPersistInfo = new LinksInfo(FItemLinks);
            FMenu.Opening += delegate(object sender, CancelEventArgs e) { e.Cancel = FMenu.Items.Count == 0; };
        }

        public PopupMenu(IContainer aContainer) : this()
        {
            if (aContainer != null)
            {
                aContainer.Add(this);
            }
        }

        #region Properties
        public string Name { get; set; }
        public string MenuCaption { get; set; }
        public BarItemLinkCollection ItemLinks { get { return FItemLinks; } }
        public LinksInfo LinksPersistInfo { get { return FLinksPersistInfo; } }

        public BarManager Manager
        {
            get { return FManager; }
            set { FManager = value; Render(); }
        }
        #endregion

        #region Methods
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            Render();
        }

        public BarItemLink AddItem(BarItem aItem)
        {
            return FItemLinks.Add(aItem);
        }

        public BarItemLink InsertItem(BarItemLink aBeforeLink, BarItem aItem)
        {
            return FItemLinks.Insert(aBeforeLink, aItem);
        }

        public void ShowPopup(Point aScreenPoint)
        {
            Render();
            FMenu.Show(aScreenPoint);
        }

        public void ShowPopup(BarManager aManager, Point aScreenPoint)
        {
            if (FManager == null)
            {
                Manager = aManager;
            }
            ShowPopup(aScreenPoint);
        }

        /// <summary>Fills the drop-down of a button that drops this menu down.</summary>
        internal void RenderInto(ToolStripDropDownItem aOwner)
        {
            if (!FOwnerItems.Contains(aOwner))
            {
                FOwnerItems.Add(aOwner);
            }
            PrepareItems();
            FItemLinks.Render(aOwner.DropDown, true);
        }

        private void PrepareItems()
        {
            foreach (BarItemLink vLink in FItemLinks)
            {
                if (vLink.Item.Manager == null)
                {
                    vLink.Item.Manager = FManager;
                }
            }
        }

        private void Render()
        {
            PrepareItems();
            FItemLinks.Render(FMenu, true);
            FOwnerItems.RemoveAll(aOwner => aOwner.IsDisposed);
            foreach (ToolStripDropDownItem vOwner in FOwnerItems.ToArray())
            {
                FItemLinks.Render(vOwner.DropDown, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                FMenu.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
