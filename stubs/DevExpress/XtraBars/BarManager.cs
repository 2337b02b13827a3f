// Stand-in for the DevExpress BarManager: owns the bar items and bars of a form or user control; each bar's
// ToolStrip is docked in the top BarDockControl (or straight into Form when there is none).
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize
    {
        #region Fields
        private readonly Bars FBars;
        private readonly BarItems FItems;
        private readonly BarDockControls FDockControls;
        private readonly RepositoryItemCollection FRepositoryItems = new RepositoryItemCollection();
        private Control FForm;
        private object FImages;
        private int FInitCount;
        #endregion

        public BarManager()
        {
            FBars = new Bars(this);
            FItems = new BarItems(this);
            FDockControls = new BarDockControls(this);
        }

        public BarManager(IContainer aContainer) : this()
        {
            if (aContainer != null)
            {
                aContainer.Add(this);
            }
        }

        #region Properties
        public Bars Bars { get { return FBars; } }
        public BarItems Items { get { return FItems; } }
        public BarDockControls DockControls { get { return FDockControls; } }
        public RepositoryItemCollection RepositoryItems { get { return FRepositoryItems; } }
        public int MaxItemId { get; set; }
        /// <summary>
        /// These flags are only stored here. In DevExpress, AllowCustomization and
        /// AllowQuickCustomization turn the runtime customization window and the bars' quick
        /// customization menu on or off.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }

        public Control Form
        {
            get { return FForm; }
            set { FForm = value; LayoutBars(); }
        }

        /// <summary>An ImageCollection or ImageList the items' ImageIndex points into.</summary>
        public object Images
        {
            get { return FImages; }
            set { FImages = value; RefreshItems(); }
        }

        #endregion

        #region Methods
        public void BeginInit()
        {
            FInitCount++;
        }

        public void EndInit()
        {
            if (FInitCount > 0)
            {
                FInitCount--;
            }
            if (FInitCount == 0)
            {
                RefreshItems();
                LayoutBars();
            }
        }

        public int GetNewItemId()
        {
            return MaxItemId++;
        }

        internal Image GetImage(int aIndex)
        {
            ImageCollection vCollection = FImages as ImageCollection;
            if (vCollection != null)
            {
                return aIndex < vCollection.Images.Count ? vCollection.Images[aIndex] : null;
            }
            ImageList vList = FImages as ImageList;
            if (vList != null)
            {
                return aIndex < vList.Images.Count ? vList.Images[aIndex] : null;
            }
            return null;
        }

        private void RefreshItems()
        {
            if (FInitCount > 0)
            {
                return;
            }
            foreach (BarItem vItem in FItems)
            {
                vItem.Refresh();
            }
        }

        /// <summary>Puts each bar's ToolStrip in the top dock control (or the top of Form), rows in DockRow order.</summary>
        internal void LayoutBars()
        {
            if (FInitCount > 0 || FForm == null)
            {
                return;
            }
            // Every bar goes into the top dock control, or into Form itself when there is no top
            // dock control. DevExpress instead places each bar on the side of the form that its
            // dock style names, and also lets bars float.
            Control vHost = FForm;
            foreach (BarDockControl vDock in FDockControls)
            {
                if (vDock.Dock == DockStyle.Top)
                {
                    vHost = vDock;
                    break;
                }
            }
            foreach (Bar vBar in FBars)
            {
                ToolStrip vStrip = vBar.Strip;
                if (vStrip.Parent != vHost)
                {
                    vHost.Controls.Add(vStrip);
                }
                vStrip.Visible = vBar.Visible;
            }
            // Windows Forms docks the last child first, so the strips are ordered by DockRow.
            foreach (Bar vBar in FBars.OrderBy(aBar => aBar.DockRow).ThenBy(aBar => aBar.DockCol))
            {
                vHost.Controls.SetChildIndex(vBar.Strip, 0);
            }
            foreach (BarDockControl vDock in FDockControls)
            {
                vDock.FitToBars();
            }
        }
        #endregion
    }
}
