using System;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Text;
using System.Xml;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Saves the layout of grids, trees, bars and docking windows to files in the user's layout
    /// folder (%APPDATA%/SQLLab/Layouts) and loads them back. When the user has no file for a
    /// layout yet, Load* uses the default layout the program ships in its resources under the
    /// same name (with or without ".xml"); with neither, the control keeps its designer layout.
    /// Grid views and docking windows write the stand-ins' own layout text; bars and tree lists
    /// are written here as small XML documents of their public settings.
    /// The "custom columns" of the schema grids (which columns show, in which order, and the
    /// sort) are kept as lists of GridColumn and saved as a small XML file.
    /// </summary>
    public static class SaveLoadLayout
    {
        #region Constants
        private const string C_LayoutFolder = "Layouts";
        private const string C_Root = "CustomColumns";
        private const string C_Show = "Show";
        private const string C_Sort = "Sort";
        private const string C_Column = "Column";
        private const string C_Name = "Name";
        private const string C_Index = "Index";
        private const string C_Order = "Order";
        #endregion

        #region Files

        /// <summary>The full name of the user's file for layout aName; null for an empty name.</summary>
        internal static string LayoutFilePath(string aName)
        {
            if (string.IsNullOrEmpty(aName))
            {
                return null;
            }
            string vFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SQLLab"), C_LayoutFolder);
            Directory.CreateDirectory(vFolder);
            StringBuilder vName = new StringBuilder();
            foreach (char vChar in aName)
            {
                vName.Append(Array.IndexOf(Path.GetInvalidFileNameChars(), vChar) >= 0 ? '_' : vChar);
            }
            return Path.Combine(vFolder, vName.ToString());
        }

        /// <summary>The user's saved layout aName, else the default from aResources; null when neither exists.</summary>
        private static string ReadLayout(ResourceManager aResources, string aName)
        {
            string vFile = LayoutFilePath(aName);
            if (vFile != null && File.Exists(vFile))
            {
                try
                {
                    return File.ReadAllText(vFile);
                }
                catch (IOException)
                {
                }
            }
            return DefaultLayout(aResources, aName);
        }

        private static string DefaultLayout(ResourceManager aResources, string aName)
        {
            if (aResources == null || string.IsNullOrEmpty(aName))
            {
                return null;
            }
            string[] vKeys = new string[] { aName, Path.GetFileNameWithoutExtension(aName) };
            foreach (string vKey in vKeys)
            {
                try
                {
                    object vValue = aResources.GetObject(vKey);
                    if (vValue is string && ((string)vValue).Length > 0)
                    {
                        return (string)vValue;
                    }
                    if (vValue is byte[] && ((byte[])vValue).Length > 0)
                    {
                        return Encoding.UTF8.GetString((byte[])vValue);
                    }
                }
                catch (MissingManifestResourceException)
                {
                    return null;
                }
                catch (InvalidOperationException)
                {
                }
            }
            return null;
        }

        private static XmlDocument ReadXml(ResourceManager aResources, string aName)
        {
            string vLayout = ReadLayout(aResources, aName);
            if (string.IsNullOrEmpty(vLayout))
            {
                return null;
            }
            XmlDocument vDoc = new XmlDocument();
            try
            {
                vDoc.LoadXml(vLayout);
            }
            catch (XmlException)
            {
                return null;
            }
            return vDoc;
        }

        private static void WriteLayout(string aName, string aLayout)
        {
            string vFile = LayoutFilePath(aName);
            if (vFile == null || aLayout == null)
            {
                return;
            }
            try
            {
                File.WriteAllText(vFile, aLayout);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private static string ToText(Action<Stream> aSave)
        {
            using (MemoryStream vStream = new MemoryStream())
            {
                aSave(vStream);
                return Encoding.UTF8.GetString(vStream.ToArray());
            }
        }

        private static void FromText(string aLayout, Action<Stream> aRestore)
        {
            if (string.IsNullOrEmpty(aLayout))
            {
                return;
            }
            using (MemoryStream vStream = new MemoryStream(Encoding.UTF8.GetBytes(aLayout)))
            {
                try
                {
                    aRestore(vStream);
                }
                catch (XmlException)
                {
                    // a layout that cannot be read leaves the control as it is
                }
                catch (FormatException)
                {
                }
                catch (ArgumentException)
                {
                }
            }
        }

        #endregion

        #region Docking windows

        public static void SaveDockManager(DockManager aManager, string aName)
        {
            WriteLayout(aName, aManager.SaveToolWindowLayoutToString());
        }

        public static void LoadDockManager(ResourceManager aResources, DockManager aManager, string aName)
        {
            string vLayout = ReadLayout(aResources, aName);
            if (!string.IsNullOrEmpty(vLayout))
            {
                try
                {
                    aManager.LoadToolWindowLayoutFromString(vLayout);
                }
                catch (XmlException)
                {
                    // a layout that cannot be read leaves the windows as they are
                }
                catch (FormatException)
                {
                }
                catch (ArgumentException)
                {
                }
            }
        }

        #endregion

        #region Bars

        /// <summary>
        /// Saves each bar's visibility and position and its items (by name) with their group
        /// lines and caption style, as &lt;Bars&gt;&lt;Bar Name Visible DockRow DockCol&gt;&lt;Item Name BeginGroup PaintStyle/&gt;...
        /// </summary>
        public static void SaveBarManager(BarManager aManager, string aName)
        {
            XmlDocument vDoc = new XmlDocument();
            XmlElement vRoot = vDoc.CreateElement("Bars");
            vDoc.AppendChild(vRoot);
            foreach (Bar vBar in aManager.Bars)
            {
                XmlElement vBarNode = vDoc.CreateElement("Bar");
                vBarNode.SetAttribute(C_Name, vBar.BarName);
                vBarNode.SetAttribute("Visible", vBar.Visible.ToString());
                vBarNode.SetAttribute("DockRow", vBar.DockRow.ToString());
                vBarNode.SetAttribute("DockCol", vBar.DockCol.ToString());
                foreach (BarItemLink vLink in vBar.ItemLinks)
                {
                    if (string.IsNullOrEmpty(vLink.Item.Name))
                    {
                        continue;
                    }
                    XmlElement vItem = vDoc.CreateElement("Item");
                    vItem.SetAttribute(C_Name, vLink.Item.Name);
                    vItem.SetAttribute("BeginGroup", vLink.BeginGroup.ToString());
                    vItem.SetAttribute("PaintStyle", vLink.UserPaintStyle.ToString());
                    vBarNode.AppendChild(vItem);
                }
                vRoot.AppendChild(vBarNode);
            }
            WriteLayout(aName, vDoc.OuterXml);
        }

        /// <summary>
        /// Gives the bars the saved visibility, position and items; items the layout does not
        /// name keep their place at the end, and a layout naming unknown bars or items changes
        /// nothing for them.
        /// </summary>
        public static void LoadBarManager(ResourceManager aResources, BarManager aManager, string aName)
        {
            XmlDocument vDoc = ReadXml(aResources, aName);
            if (vDoc == null || vDoc.DocumentElement == null || vDoc.DocumentElement.Name != "Bars")
            {
                return;
            }
            foreach (XmlElement vBarNode in vDoc.DocumentElement.SelectNodes("Bar"))
            {
                Bar vBar = null;
                foreach (Bar vOne in aManager.Bars)
                {
                    if (vOne.BarName == vBarNode.GetAttribute(C_Name))
                    {
                        vBar = vOne;
                    }
                }
                if (vBar == null)
                {
                    continue;
                }
                bool vVisible;
                int vNumber;
                if (bool.TryParse(vBarNode.GetAttribute("Visible"), out vVisible))
                {
                    vBar.Visible = vVisible;
                }
                if (int.TryParse(vBarNode.GetAttribute("DockRow"), out vNumber))
                {
                    vBar.DockRow = vNumber;
                }
                if (int.TryParse(vBarNode.GetAttribute("DockCol"), out vNumber))
                {
                    vBar.DockCol = vNumber;
                }

                System.Collections.Generic.List<BarItemLink> vOld = new System.Collections.Generic.List<BarItemLink>(vBar.ItemLinks);
                System.Collections.Generic.List<BarItem> vPlaced = new System.Collections.Generic.List<BarItem>();
                vBar.ItemLinks.Clear();
                foreach (XmlElement vItemNode in vBarNode.SelectNodes("Item"))
                {
                    BarItem vItem = null;
                    foreach (BarItem vOne in aManager.Items)
                    {
                        if (vOne.Name == vItemNode.GetAttribute(C_Name))
                        {
                            vItem = vOne;
                        }
                    }
                    if (vItem == null || vPlaced.Contains(vItem))
                    {
                        continue;
                    }
                    BarItemLink vLink = vBar.AddItem(vItem);
                    vPlaced.Add(vItem);
                    bool vGroup;
                    if (bool.TryParse(vItemNode.GetAttribute("BeginGroup"), out vGroup))
                    {
                        vLink.BeginGroup = vGroup;
                    }
                    BarItemPaintStyle vStyle;
                    if (Enum.TryParse(vItemNode.GetAttribute("PaintStyle"), out vStyle))
                    {
                        vLink.UserPaintStyle = vStyle;
                    }
                }
                foreach (BarItemLink vOldLink in vOld)
                {
                    if (!vPlaced.Contains(vOldLink.Item))
                    {
                        BarItemLink vLink = vBar.AddItem(vOldLink.Item);
                        vLink.BeginGroup = vOldLink.BeginGroup;
                        vLink.UserPaintStyle = vOldLink.UserPaintStyle;
                        vPlaced.Add(vOldLink.Item);
                    }
                }
            }
        }

        #endregion

        #region Grids and trees

        public static void SaveGridView(GridView aView, string aName)
        {
            WriteLayout(aName, ToText(aView.SaveLayoutToStream));
        }

        public static void LoadGridView(ResourceManager aResources, GridView aView, string aName)
        {
            FromText(ReadLayout(aResources, aName), aView.RestoreLayoutFromStream);
        }

        public static void SaveBandGridView(AdvBandedGridView aView, string aName)
        {
            WriteLayout(aName, ToText(aView.SaveLayoutToStream));
        }

        public static void LoadBandGridView(ResourceManager aResources, AdvBandedGridView aView, string aName)
        {
            FromText(ReadLayout(aResources, aName), aView.RestoreLayoutFromStream);
        }

        /// <summary>Saves the tree's columns (by field name): width, visibility and position.</summary>
        public static void SaveTreeList(TreeList aTree, string aName)
        {
            XmlDocument vDoc = new XmlDocument();
            XmlElement vRoot = vDoc.CreateElement("TreeList");
            vDoc.AppendChild(vRoot);
            foreach (TreeListColumn vColumn in aTree.Columns)
            {
                XmlElement vItem = vDoc.CreateElement(C_Column);
                vItem.SetAttribute(C_Name, string.IsNullOrEmpty(vColumn.FieldName) ? vColumn.Name : vColumn.FieldName);
                vItem.SetAttribute("Width", vColumn.Width.ToString());
                vItem.SetAttribute("Visible", vColumn.Visible.ToString());
                vItem.SetAttribute(C_Index, vColumn.VisibleIndex.ToString());
                vRoot.AppendChild(vItem);
            }
            WriteLayout(aName, vDoc.OuterXml);
        }

        /// <summary>Gives the tree's columns the saved width, visibility and position.</summary>
        public static void LoadTreeList(ResourceManager aResources, TreeList aTree, string aName)
        {
            XmlDocument vDoc = ReadXml(aResources, aName);
            if (vDoc == null || vDoc.DocumentElement == null || vDoc.DocumentElement.Name != "TreeList")
            {
                return;
            }
            foreach (XmlElement vItem in vDoc.DocumentElement.SelectNodes(C_Column))
            {
                string vName = vItem.GetAttribute(C_Name);
                foreach (TreeListColumn vColumn in aTree.Columns)
                {
                    if (vColumn.FieldName != vName && vColumn.Name != vName)
                    {
                        continue;
                    }
                    int vNumber;
                    bool vVisible;
                    if (int.TryParse(vItem.GetAttribute("Width"), out vNumber) && vNumber > 0)
                    {
                        vColumn.Width = vNumber;
                    }
                    if (bool.TryParse(vItem.GetAttribute("Visible"), out vVisible))
                    {
                        vColumn.Visible = vVisible;
                    }
                    if (vVisible && int.TryParse(vItem.GetAttribute(C_Index), out vNumber) && vNumber >= 0)
                    {
                        vColumn.VisibleIndex = vNumber;
                    }
                }
            }
        }

        #endregion

        #region Deleting

        /// <summary>Forgets the user's layout aName: the default is used from now on.</summary>
        public static void DeleteLayout(string aName)
        {
            DeleteFile(aName);
        }

        /// <summary>Forgets the saved size of the popup whose layout file is aName.</summary>
        public static void DeleteLookUpEditLayoutInCommon(string aName)
        {
            DeleteFile(aName);
        }

        private static void DeleteFile(string aName)
        {
            string vFile = LayoutFilePath(aName);
            try
            {
                if (vFile != null && File.Exists(vFile))
                {
                    File.Delete(vFile);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        #endregion

        #region Custom columns

        /// <summary>
        /// Saves which columns show (name and position) and the sort (name and order) as
        /// &lt;CustomColumns&gt;&lt;Show&gt;&lt;Column Name Index/&gt;...&lt;/Show&gt;&lt;Sort&gt;&lt;Column Name Order/&gt;...&lt;/Sort&gt;&lt;/CustomColumns&gt;.
        /// </summary>
        public static void SaveCustomCloumnsLayout(string aName, BindingList<GridColumn> aShowColumns, BindingList<GridColumn> aSortColumns)
        {
            XmlDocument vDoc = new XmlDocument();
            XmlElement vRoot = vDoc.CreateElement(C_Root);
            vDoc.AppendChild(vRoot);
            XmlElement vShow = vDoc.CreateElement(C_Show);
            vRoot.AppendChild(vShow);
            if (aShowColumns != null)
            {
                foreach (GridColumn vColumn in aShowColumns)
                {
                    XmlElement vItem = vDoc.CreateElement(C_Column);
                    vItem.SetAttribute(C_Name, vColumn.Name);
                    vItem.SetAttribute(C_Index, vColumn.VisibleIndex.ToString());
                    vShow.AppendChild(vItem);
                }
            }
            XmlElement vSort = vDoc.CreateElement(C_Sort);
            vRoot.AppendChild(vSort);
            if (aSortColumns != null)
            {
                foreach (GridColumn vColumn in aSortColumns)
                {
                    XmlElement vItem = vDoc.CreateElement(C_Column);
                    vItem.SetAttribute(C_Name, vColumn.Name);
                    vItem.SetAttribute(C_Order, vColumn.SortOrder.ToString());
                    vSort.AppendChild(vItem);
                }
            }
            WriteLayout(aName, vDoc.OuterXml);
        }

        /// <summary>Fills the lists from the saved (or default) custom columns layout aName; leaves them as they are when there is none.</summary>
        public static void LoadCustomColumnsLayout(ResourceManager aResources, string aName, BindingList<GridColumn> aShowColumns, BindingList<GridColumn> aSortColumns)
        {
            string vLayout = ReadLayout(aResources, aName);
            if (string.IsNullOrEmpty(vLayout))
            {
                return;
            }
            XmlDocument vDoc = new XmlDocument();
            try
            {
                vDoc.LoadXml(vLayout);
            }
            catch (XmlException)
            {
                return;
            }
            if (aShowColumns != null)
            {
                aShowColumns.Clear();
                foreach (XmlElement vItem in vDoc.SelectNodes("/" + C_Root + "/" + C_Show + "/" + C_Column))
                {
                    GridColumn vColumn = new GridColumn();
                    vColumn.Name = vItem.GetAttribute(C_Name);
                    vColumn.Visible = true;
                    int vIndex;
                    vColumn.VisibleIndex = int.TryParse(vItem.GetAttribute(C_Index), out vIndex) ? vIndex : aShowColumns.Count;
                    aShowColumns.Add(vColumn);
                }
            }
            if (aSortColumns != null)
            {
                aSortColumns.Clear();
                foreach (XmlElement vItem in vDoc.SelectNodes("/" + C_Root + "/" + C_Sort + "/" + C_Column))
                {
                    GridColumn vColumn = new GridColumn();
                    vColumn.Name = vItem.GetAttribute(C_Name);
                    ColumnSortOrder vOrder;
                    vColumn.SortOrder = Enum.TryParse(vItem.GetAttribute(C_Order), out vOrder) ? vOrder : ColumnSortOrder.Ascending;
                    aSortColumns.Add(vColumn);
                }
            }
        }

        /// <summary>The position in aList of the column with aColumn's name; -1 when it is not there.</summary>
        public static int GetColumnIndex(BindingList<GridColumn> aList, GridColumn aColumn)
        {
            if (aList == null || aColumn == null)
            {
                return -1;
            }
            for (int i = 0; i < aList.Count; i++)
            {
                if (aList[i].Name == aColumn.Name)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Moves the last entry of aList to position aBegin when it was just added there, and
        /// renumbers the visible indexes of the entries from aBegin to aEnd after their order in
        /// the grid: the list is kept ordered by VisibleIndex.
        /// </summary>
        public static void UpdateColumnsIndex(BindingList<GridColumn> aList, int aBegin, int aEnd)
        {
            if (aList == null || aList.Count == 0)
            {
                return;
            }
            int vBegin = Math.Max(0, Math.Min(aBegin, aList.Count - 1));
            int vEnd = Math.Max(vBegin, Math.Min(aEnd, aList.Count - 1));

            // order the range by the indexes the columns ask for; the moved/added column wins a tie
            GridColumn[] vRange = new GridColumn[vEnd - vBegin + 1];
            for (int i = vBegin; i <= vEnd; i++)
            {
                vRange[i - vBegin] = aList[i];
            }
            GridColumn vMoved = null;
            foreach (GridColumn vColumn in vRange)
            {
                if (vColumn.VisibleIndex == aBegin && vMoved == null && vRange.Length > 1 && aList.IndexOf(vColumn) != vBegin)
                {
                    vMoved = vColumn;
                }
            }
            if (vMoved != null)
            {
                aList.Remove(vMoved);
                aList.Insert(vBegin, vMoved);
            }
            for (int i = vBegin; i <= vEnd; i++)
            {
                aList[i].VisibleIndex = i;
            }
        }

        /// <summary>Records aColumn's sort in aSortColumns: its order is replaced, or it is added first.</summary>
        public static void AddSortColumns(GridView aView, GridColumn aColumn, BindingList<GridColumn> aSortColumns)
        {
            if (aColumn == null || aSortColumns == null)
            {
                return;
            }
            int vIndex = GetColumnIndex(aSortColumns, aColumn);
            if (vIndex >= 0)
            {
                aSortColumns.RemoveAt(vIndex);
            }
            if (aColumn.SortOrder == ColumnSortOrder.None)
            {
                return;
            }
            GridColumn vSaved = new GridColumn();
            vSaved.Name = aColumn.Name;
            vSaved.SortOrder = aColumn.SortOrder;
            aSortColumns.Insert(0, vSaved);
        }

        /// <summary>
        /// Shows the view's columns named in aShowColumns at their saved positions and hides the
        /// others; an empty list leaves the view as the designer made it.
        /// </summary>
        public static void SetViewVisableColumns(GridView aView, BindingList<GridColumn> aShowColumns)
        {
            if (aView == null || aShowColumns == null || aShowColumns.Count == 0)
            {
                return;
            }
            foreach (GridColumn vColumn in aView.Columns)
            {
                int vIndex = GetColumnIndex(aShowColumns, vColumn);
                if (vIndex < 0)
                {
                    vColumn.Visible = false;
                }
            }
            for (int i = 0; i < aShowColumns.Count; i++)
            {
                foreach (GridColumn vColumn in aView.Columns)
                {
                    if (vColumn.Name == aShowColumns[i].Name)
                    {
                        vColumn.VisibleIndex = aShowColumns[i].VisibleIndex >= 0 ? aShowColumns[i].VisibleIndex : i;
                    }
                }
            }
        }

        /// <summary>Sorts the view by the saved sort columns, first one first; columns not in the list are not sorted.</summary>
        public static void SortView(GridView aView, BindingList<GridColumn> aShowColumns, BindingList<GridColumn> aSortColumns)
        {
            if (aView == null || aSortColumns == null || aSortColumns.Count == 0)
            {
                return;
            }
            foreach (GridColumn vColumn in aView.Columns)
            {
                int vIndex = GetColumnIndex(aSortColumns, vColumn);
                vColumn.SortOrder = vIndex >= 0 ? aSortColumns[vIndex].SortOrder : ColumnSortOrder.None;
            }
        }

        #endregion
    }
}
