using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace ZenmeMex.Common.TabComponent
{
    /// <summary>
    /// The tab control of a lab session: the pages (AddTabPage: caption, image, the control that
    /// fills the page) on the DevExpress XtraTabControl (stand-in), under a header bar whose
    /// left part (LeftBar) and right part (RightBar) hold the bar items the owner adds through
    /// BarManger (connection, database, user, intelligence levels, session mode).
    /// </summary>
    public class ucSessionTabControl : XtraUserControl
    {
        #region TSideBar

        /// <summary>One side of the header bar: its items are laid out from the left or from the right.</summary>
        public class TSideBar
        {
            private readonly ucSessionTabControl FOwner;
            private readonly bool FRight;
            private readonly List<BarItem> FItems = new List<BarItem>();
            private bool FVisible;

            internal TSideBar(ucSessionTabControl aOwner, bool aRight, bool aVisible)
            {
                FOwner = aOwner;
                FRight = aRight;
                FVisible = aVisible;
            }

            public bool Visible
            {
                get { return FVisible; }
                set
                {
                    FVisible = value;
                    FOwner.RefreshHeader();
                }
            }

            /// <summary>Adds the items (already known to BarManger) to this side, in order.</summary>
            public void AddItems(BarItem[] aItems)
            {
                if (aItems == null)
                {
                    return;
                }
                FItems.AddRange(aItems);
                FOwner.RefreshHeader();
            }

            internal IList<BarItem> Items
            {
                get { return FItems; }
            }

            internal bool IsRight
            {
                get { return FRight; }
            }
        }

        #endregion

        #region Fields
        private readonly Panel FHeader = new Panel();
        private readonly XtraTabControl FTabs = new XtraTabControl();
        private readonly BarManager FBarManager = new BarManager();
        private readonly Bar FHeaderBar;
        private readonly TSideBar FLeftBar;
        private readonly TSideBar FRightBar;
        private int FAlterHeaderHeight;
        #endregion

        #region Construct

        public ucSessionTabControl()
        {
            FLeftBar = new TSideBar(this, false, false);
            FRightBar = new TSideBar(this, true, true);

            FHeader.Dock = DockStyle.Top;
            FHeader.Height = 26;
            FTabs.Dock = DockStyle.Fill;

            FBarManager.BeginInit();
            FHeaderBar = new Bar(FBarManager, "SessionHeader");
            FHeaderBar.DockStyle = BarDockStyle.Top;
            FHeaderBar.Visible = false;
            FBarManager.Bars.Add(FHeaderBar);
            FBarManager.Form = FHeader;
            FBarManager.EndInit();

            Controls.Add(FTabs);
            Controls.Add(FHeader);
        }

        #endregion

        #region Properties

        /// <summary>The bar manager of the header: items must be added to it before a side takes them.</summary>
        public BarManager BarManger
        {
            get { return FBarManager; }
        }

        public TSideBar LeftBar
        {
            get { return FLeftBar; }
        }

        public TSideBar RightBar
        {
            get { return FRightBar; }
        }

        /// <summary>Pixels added under the header bar.</summary>
        public int AlterHeaderHeight
        {
            get { return FAlterHeaderHeight; }
            set
            {
                FAlterHeaderHeight = value;
                RefreshHeader();
            }
        }

        public XtraTabPageCollection TabPages
        {
            get { return FTabs.TabPages; }
        }

        public XtraTabPage SelectedPage
        {
            get { return FTabs.SelectedTabPage; }
            set
            {
                if (value != null)
                {
                    FTabs.SelectedTabPage = value;
                }
            }
        }

        /// <summary>The images (ImageCollection or ImageList) the pages' image indexes point into.</summary>
        public object ImageList
        {
            get { return FTabs.ImageList; }
            set { FTabs.ImageList = value; }
        }

        #endregion

        #region Events

        public event TabPageChangingEventHandler SelectedPageChanging
        {
            add { FTabs.SelectedPageChanging += value; }
            remove { FTabs.SelectedPageChanging -= value; }
        }

        public event TabPageChangedEventHandler SelectedPageChanged
        {
            add { FTabs.SelectedPageChanged += value; }
            remove { FTabs.SelectedPageChanged -= value; }
        }

        #endregion

        #region Methods

        /// <summary>Adds a page showing aCaption and image aImageIndex, filled by aContent; returns it.</summary>
        public XtraTabPage AddTabPage(string aCaption, int aImageIndex, Control aContent)
        {
            XtraTabPage vPage = FTabs.TabPages.Add(aCaption);
            vPage.ImageIndex = aImageIndex;
            if (aContent != null)
            {
                aContent.Dock = DockStyle.Fill;
                vPage.Controls.Add(aContent);
            }
            return vPage;
        }

        /// <summary>Puts the items of both sides on the header bar: left ones first, right ones aligned right.</summary>
        internal void RefreshHeader()
        {
            if (FHeaderBar == null)
            {
                return;
            }
            FHeaderBar.Reset();
            bool vAny = false;
            foreach (TSideBar vSide in new TSideBar[] { FLeftBar, FRightBar })
            {
                if (!vSide.Visible)
                {
                    continue;
                }
                // right-aligned items are laid out from the right edge, so they are added in reverse
                List<BarItem> vItems = new List<BarItem>(vSide.Items);
                if (vSide.IsRight)
                {
                    vItems.Reverse();
                }
                foreach (BarItem vItem in vItems)
                {
                    vItem.Alignment = vSide.IsRight ? BarItemLinkAlignment.Right : BarItemLinkAlignment.Left;
                    FHeaderBar.AddItem(vItem);
                    vAny = true;
                }
            }
            FHeaderBar.Visible = vAny;
            FHeader.Visible = vAny;
            FHeader.Padding = new Padding(0, 0, 0, FAlterHeaderHeight);
            FHeader.Height = 26 + FAlterHeaderHeight;
        }

        #endregion
    }
}
