// Stand-in for the DevExpress Bar: a toolbar, shown by a Windows Forms ToolStrip that the bar manager docks
// in the BarDockControl (or the form side) named by DockStyle; each link is one ToolStripItem.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bar : Component
    {
        #region Fields
        private readonly ToolStrip FStrip = new ToolStrip();
        private readonly BarItemLinkCollection FItemLinks;
        private readonly LinksInfo FLinksPersistInfo;
        private readonly BarOptions FOptionsBar = new BarOptions();
        private BarManager FManager;
        private BarDockStyle FDockStyle = BarDockStyle.Top;
        private string FBarName = string.Empty;
        private bool FVisible = true;
        #endregion

        public Bar()
        {
            // The grip stays hidden, so a user cannot drag the bar to another place, whereas a
            // DevExpress bar can be dragged by default.
            FStrip.GripStyle = ToolStripGripStyle.Hidden;
            FStrip.Dock = System.Windows.Forms.DockStyle.Top;
            FStrip.CanOverflow = true;
            FStrip.Tag = this;
            FItemLinks = new BarItemLinkCollection(Render);
            FLinksPersistInfo = new LinksInfo(FItemLinks);
        }

        public Bar(BarManager aManager, string aName) : this()
        {
            FBarName = aName;
            FStrip.Text = aName;
            if (aManager != null)
            {
                aManager.Bars.Add(this);
            }
        }

        #region Properties
        public BarItemLinkCollection ItemLinks { get { return FItemLinks; } }
        public LinksInfo LinksPersistInfo { get { return FLinksPersistInfo; } }
        public BarOptions OptionsBar { get { return FOptionsBar; } }
        public int DockCol { get; set; }
        public int DockRow { get; set; }

        internal BarManager Manager
        {
            get { return FManager; }
            set { FManager = value; Render(); }
        }

        public string BarName
        {
            get { return FBarName; }
            set { FBarName = value ?? string.Empty; }
        }

        public string Text
        {
            get { return FStrip.Text; }
            set { FStrip.Text = value; }
        }

        public BarDockStyle DockStyle
        {
            get { return FDockStyle; }
            set
            {
                FDockStyle = value;
                if (FManager != null)
                {
                    FManager.LayoutBars();
                }
            }
        }

        public bool Visible
        {
            get { return FVisible; }
            set
            {
                FVisible = value;
                FStrip.Visible = value;
                if (FManager != null)
                {
                    FManager.LayoutBars();
                }
            }
        }

        internal ToolStrip Strip { get { return FStrip; } }
        #endregion

        #region Methods
        public BarItemLink AddItem(BarItem aItem)
        {
            return FItemLinks.Add(aItem);
        }

        /// <summary>Returns the bar to its designed links (those of LinksPersistInfo): added ones go, removed ones come back.</summary>
        public void Reset()
        {
            FItemLinks.Clear();
            foreach (LinkPersistInfo vInfo in FLinksPersistInfo)
            {
                vInfo.AddTo(FItemLinks);
            }
        }

        internal void Render()
        {
            foreach (BarItemLink vLink in FItemLinks)
            {
                if (vLink.Item.Manager == null)
                {
                    vLink.Item.Manager = FManager;
                }
            }
            FItemLinks.Render(FStrip, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                FStrip.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
