// Stand-in for the DevExpress BarManager: owns the bar items and bars of a form or user control; each bar's
// ToolStrip is docked in the BarDockControl of its side (or straight into Form when there is none).
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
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
        private BarAndDockingController FController;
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

        public BarAndDockingController Controller
        {
            get { return FController; }
            set { FController = value; RefreshBars(); }
        }
        #endregion

        #region Events
        public event ItemClickEventHandler ItemClick;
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

        /// <summary>Writes the bars' place and visibility and the items' visibility as a small XML document.</summary>
        public void SaveLayoutToStream(Stream aStream)
        {
            XmlWriterSettings vSettings = new XmlWriterSettings();
            vSettings.Encoding = new UTF8Encoding(false);
            vSettings.Indent = true;
            using (XmlWriter vWriter = XmlWriter.Create(aStream, vSettings))
            {
                vWriter.WriteStartElement("BarManagerLayout");
                foreach (Bar vBar in FBars)
                {
                    vWriter.WriteStartElement("Bar");
                    vWriter.WriteAttributeString("Name", vBar.BarName);
                    vWriter.WriteAttributeString("Visible", XmlConvert.ToString(vBar.Visible));
                    vWriter.WriteAttributeString("DockStyle", vBar.DockStyle.ToString());
                    vWriter.WriteAttributeString("DockRow", XmlConvert.ToString(vBar.DockRow));
                    vWriter.WriteAttributeString("DockCol", XmlConvert.ToString(vBar.DockCol));
                    vWriter.WriteEndElement();
                }
                foreach (BarItem vItem in FItems)
                {
                    vWriter.WriteStartElement("Item");
                    vWriter.WriteAttributeString("Name", vItem.Name ?? string.Empty);
                    vWriter.WriteAttributeString("Id", XmlConvert.ToString(vItem.Id));
                    vWriter.WriteAttributeString("Visibility", vItem.Visibility.ToString());
                    vWriter.WriteEndElement();
                }
                vWriter.WriteEndElement();
            }
        }

        /// <summary>Reads a layout written by SaveLayoutToStream; bars and items it does not name stay as they are.</summary>
        public void RestoreLayoutFromStream(Stream aStream)
        {
            XmlDocument vDocument = new XmlDocument();
            try
            {
                vDocument.Load(aStream);
            }
            catch (XmlException)
            {
                return;
            }
            if (vDocument.DocumentElement == null)
            {
                return;
            }
            foreach (XmlElement vElement in vDocument.DocumentElement.SelectNodes("Bar"))
            {
                foreach (Bar vBar in FBars)
                {
                    if (vBar.BarName == vElement.GetAttribute("Name"))
                    {
                        BarDockStyle vDock;
                        if (Enum.TryParse(vElement.GetAttribute("DockStyle"), out vDock))
                        {
                            vBar.DockStyle = vDock;
                        }
                        int vNumber;
                        if (int.TryParse(vElement.GetAttribute("DockRow"), out vNumber))
                        {
                            vBar.DockRow = vNumber;
                        }
                        if (int.TryParse(vElement.GetAttribute("DockCol"), out vNumber))
                        {
                            vBar.DockCol = vNumber;
                        }
                        bool vVisible;
                        if (bool.TryParse(vElement.GetAttribute("Visible"), out vVisible))
                        {
                            vBar.Visible = vVisible;
                        }
                    }
                }
            }
            foreach (XmlElement vElement in vDocument.DocumentElement.SelectNodes("Item"))
            {
                BarItemVisibility vVisibility;
                if (!Enum.TryParse(vElement.GetAttribute("Visibility"), out vVisibility))
                {
                    continue;
                }
                foreach (BarItem vItem in FItems)
                {
                    if (!string.IsNullOrEmpty(vItem.Name) && vItem.Name == vElement.GetAttribute("Name"))
                    {
                        vItem.Visibility = vVisibility;
                    }
                }
            }
            LayoutBars();
        }

        public int GetNewItemId()
        {
            return MaxItemId++;
        }

        internal void RaiseItemClick(BarItem aItem, BarItemLink aLink)
        {
            if (ItemClick != null)
            {
                ItemClick(this, new ItemClickEventArgs(aItem, aLink));
            }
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

        private void RefreshBars()
        {
            foreach (Bar vBar in FBars)
            {
                vBar.Render();
            }
        }

        /// <summary>Puts each bar's ToolStrip in the dock control of its side, rows in DockRow order.</summary>
        internal void LayoutBars()
        {
            if (FInitCount > 0 || FForm == null)
            {
                return;
            }
            for (int vIndex = FBars.Count - 1; vIndex >= 0; vIndex--)
            {
                Bar vBar = FBars[vIndex];
                Control vHost = FindDock(vBar.DockStyle);
                ToolStrip vStrip = vBar.Strip;
                vStrip.Dock = ToDockStyle(vBar.DockStyle);
                if (vStrip.Dock == DockStyle.Left || vStrip.Dock == DockStyle.Right)
                {
                    vStrip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                }
                if (vStrip.Parent != vHost)
                {
                    vHost.Controls.Add(vStrip);
                }
                vStrip.Visible = vBar.Visible;
            }
            // Windows Forms docks the last child first, so the strips are ordered by DockRow.
            foreach (Bar vBar in FBars.OrderBy(aBar => aBar.DockRow).ThenBy(aBar => aBar.DockCol))
            {
                if (vBar.Strip.Parent != null)
                {
                    vBar.Strip.Parent.Controls.SetChildIndex(vBar.Strip, 0);
                }
            }
            foreach (BarDockControl vDock in FDockControls)
            {
                vDock.FitToBars();
            }
        }

        private Control FindDock(BarDockStyle aStyle)
        {
            DockStyle vDockStyle = ToDockStyle(aStyle);
            foreach (BarDockControl vDock in FDockControls)
            {
                if (vDock.Dock == vDockStyle)
                {
                    return vDock;
                }
            }
            return FForm;
        }

        private static DockStyle ToDockStyle(BarDockStyle aStyle)
        {
            switch (aStyle)
            {
                case BarDockStyle.Bottom:
                    return DockStyle.Bottom;
                case BarDockStyle.Left:
                    return DockStyle.Left;
                case BarDockStyle.Right:
                    return DockStyle.Right;
                default:
                    return DockStyle.Top;
            }
        }
        #endregion
    }
}
