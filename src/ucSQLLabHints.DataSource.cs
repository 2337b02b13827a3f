/*
 * Builds the hint tree shown in this control and backs its table-browsing panel. DataSoure walks a
 * hint space's hint list and turns each entry into a Hints record through FHintCreator. Each
 * record is filed either under one lazily created root node (query or table hints) or, for table
 * hints nested in a query hint space, under one group node per table. All those top-level nodes
 * live in FNodes, which SetDataSoucre binds to treeListHints. Separately, InitOptimizeFor fills
 * tblRelatedDB with the tables the tuning session touches, GetAllColumnsOfTable loads the selected
 * table's columns, and ucVars_OnBrowseData builds a DataCondition and calls BrowseData to page
 * rows into tblBrowseDataOutput.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabHints : BaseXtraUserControl
    {     
        /// <summary>
        /// Creates the root group node the first time a hint is added and appends it to FNodes so
        /// it shows as a top-level tree row. Once FRootNode exists, later calls change nothing, so
        /// its type and name stay those of the first hint space passed in. For table hints aBase
        /// must be a TTableHintSpace; its alias is kept in FTableName and shown in the name, e.g.
        /// alias "o" gives "TABLE HINTS - o". Any other hint type leaves HintsName unset.
        /// </summary>
        private void CheckAddRootNode(HintsType aHintType, TBaseHintSpace aBase)
        {
            if (FRootNode == null)
            {
                FRootNode = new Hints();
                FRootNode.Type = aHintType;

                switch (aHintType)
                {
                    case HintsType.TableHints:
                        {
                            FTableName = ((TTableHintSpace)aBase).TableAlias;
                            FRootNode.HintsName = "TABLE HINTS - " + FTableName;
                            break;
                        }
                    case HintsType.QueryHints:
                        {
                            FRootNode.HintsName = "QUERY HINTS";
                            break;
                        }
                }
                // The root is only a group label, so neither its name nor its value can be edited
                // in the tree.
                FRootNode.HintValueEditType = HintsEditType.None;
                FRootNode.HintNameEditType = HintsEditType.None;

                FNodes.Add(FRootNode);
            }
        }      

        /// <summary>
        /// Picks the table or query root by the runtime type of aBase: any space that is not a
        /// TTableHintSpace is treated as query hints.
        /// </summary>
        private void AddHintsNode(Hints aHintsnode,TBaseHintSpace aBase)
        {
            if (aBase is TTableHintSpace)
            {
                CheckAddRootNode(HintsType.TableHints, aBase);
            }
            else
            {
                CheckAddRootNode(HintsType.QueryHints, aBase);
            }
            
            AddHintsNode(FRootNode, aHintsnode);
        }

        /// <summary>
        /// Appends aHintsnode to aRootNode's children, then looks for the tree row bound to
        /// aRootNode among the top-level rows only. When found, that row is expanded and its last
        /// child, the hint just added, is selected. If the tree has no rows yet, the loop does
        /// nothing and only the data changes.
        /// </summary>
        private void AddHintsNode(Hints aRootNode, Hints aHintsnode)
        {
            aRootNode.Nodes.Add(aHintsnode);
            for (int i = 0; i < this.treeListHints.Nodes.Count; i++)
            {
                TreeListNode treeNode = treeListHints.Nodes[i];
                Hints hintsNodeData = treeListHints.GetDataRecordByNode(treeNode) as Hints;
                if (hintsNodeData.Equals(aRootNode))
                {
                    treeNode.ExpandAll();

                    if (treeNode.HasChildren)
                    {
                        treeNode.Nodes[treeNode.Nodes.Count - 1].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the tooltips of the add and remove buttons to match the hint kind; other kinds
        /// leave them unchanged.
        /// </summary>
        private void UpDateButtonHints(HintsType aHintType)
        {
            switch (aHintType)
            {
                case HintsType.TableHints:
                    {
                        btnAddHints.Hint = "Add Table Hints";
                        btnRemoveHints.Hint = "Remove Table Hints";
                        break;
                    }
                case HintsType.QueryHints:
                    {
                        btnAddHints.Hint = "Add Query Hints";
                        btnRemoveHints.Hint = "Remove Query Hints";
                        break;
                    }
            }
        }

        /// <summary>
        /// Closes any open reader before querying the columns of the newly chosen table.
        /// </summary>
        private void ucVars_OnBrowseTableChanged(object aSelectedObject)
        {
            BrowserHelper.ColseDataReader();
            GetAllColumnsOfTable(aSelectedObject);
        }

        /// <summary>
        /// Forwards the index control's table name to OnUpdateIndexs only when a handler is
        /// attached.
        /// </summary>
        private void ucHintsIndex1_OnTableIndexs(string aTableName)
        {
            if (OnUpdateIndexs != null)
                OnUpdateIndexs(aTableName);
        }

        /// <summary>
        /// Fetches the next page of rows for FSelectedData and appends it to tblBrowseDataOutput.
        /// With IsRefreshData true it first resets all browse state, so rows accumulate only across
        /// later calls made with false.
        /// </summary>
        private void BrowseData(bool IsRefreshData)
        {
            bool isSQLException = false;
            DataRow drTable = ((DataRowView)ucHintsVariable1.QueryTableSelectedObject).Row;
            try
            {
                ucHintsVariable1.ClearErrorMessage();
                if (IsRefreshData)
                {
                    this.Cursor = Cursors.WaitCursor;
                    tblBrowseDataOutput.Columns.Clear();
                    tblBrowseDataOutput.Rows.Clear();
                    ucHintsVariable1.ClearBrowseDataResult();
                    BrowserDataOutput = new DataTable();
                    PreviousTopRowIndex = 0;
                    BrowserHelper.ColseDataReader();
                    CustomCols.Clear();
                }

                // The row window moves forward one page per call: if EndRowIndex was 100 and
                // BrowseDataOffset is 100, the new window runs from 101 to 201 and RowCount
                // becomes 201.
                FSelectedData.StartRowIndex = FSelectedData.EndRowIndex + 1;
                FSelectedData.EndRowIndex = FSelectedData.StartRowIndex + BrowseDataOffset;
                FSelectedData.RowCount = FSelectedData.EndRowIndex;

                // BrowserDataOutput holds only the page just fetched; the accumulated rows live in
                // tblBrowseDataOutput.
                BrowserDataOutput.Clear();
                this.BrowserHelper.GetTableData(this.FSelectedData, this.BrowserDataOutput, this.CustomCols, true);

            }
            catch (Exception ex)
            {
                // On failure the error text goes to the variable control and the merge below is
                // skipped, so rows already collected stay as they were.
                isSQLException = true;
                ucHintsVariable1.SetErrorMessage(ex.ToString());
            }
            finally
            {
                // Runs on success and on failure, so the reader is closed and the wait cursor
                // removed even when the fetch throws.
                BrowserHelper.ColseDataReader();
                this.Cursor = Cursors.Default;
            }
            if (isSQLException)
                return;
            if (BrowserDataOutput == null)
                BrowserDataOutput = new DataTable();

            // On refresh the accumulated table takes the fetched table's column layout (Clone
            // copies structure, not rows) before any rows are copied, so the ItemArray values line
            // up with its columns.
            if (IsRefreshData)
                tblBrowseDataOutput = BrowserDataOutput.Clone();

            // Rows are copied as value arrays because a DataRow that belongs to one table cannot
            // be added to another.
            for (int i = 0; i < BrowserDataOutput.Rows.Count; i++)
            {
                tblBrowseDataOutput.Rows.Add(BrowserDataOutput.Rows[i].ItemArray);
            }
            try
            {
                ucHintsVariable1.ClearErrorMessage();
                // The view is rebuilt only on refresh; later pages just add rows to the table
                // passed in here.
                if (IsRefreshData)
                    ucHintsVariable1.InitBrowseDataView(tblBrowseDataOutput);
            }
            catch(Exception ex)
            {
                ucHintsVariable1.SetErrorMessage(ex.ToString());
            }
        }

        #region InitOptimzeFor
        /// <summary>
        /// Sets the accepted ranges of the numeric editors; the spatial max-cell editor starts at 1
        /// while the others allow 0.
        /// </summary>
        private void InitSpinEditArrage()
        {
            FastSpinEdit.MinValue = 0; FastSpinEdit.MaxValue = int.MaxValue;
            MaxDropSpinEdit.MinValue = 0; MaxDropSpinEdit.MaxValue = 64;

            CursorSpinEdit.MinValue = 0;CursorSpinEdit.MaxValue = 32767;
            spatialWindowMaxCell.MinValue = 1;spatialWindowMaxCell.MaxValue = 8192;
        }

        /// <summary>
        /// Tells the variable control which SQL type names count as numeric, binary and boolean,
        /// each as a comma-separated list, then fills the table list from the tuning session.
        /// </summary>
        public void InitOptimizeFor(TuningSession aTuningSession)
        {
            ucHintsVariable1.NumberTypes = "int,bigint,decimal,float,real,smallint,tinyint,numeric";
            ucHintsVariable1.ByteTypes = "binary,varbinary,timestamp";
            ucHintsVariable1.BoolTypes = "bit";

            InitTableList(ConvertSQLRelatedObjToTDBObject(aTuningSession));
        }

        /// <summary>
        /// Rebuilds tblRelatedDB with one row per object, every row carrying the same connection
        /// string derived from CurrentConnectionProfiler. It then binds the list and loads the
        /// columns of whichever table the control has selected.
        /// </summary>
        private void InitTableList(List<TDBObject> aList)
        {
            tblRelatedDB.Clear();

            for(int i=0 ;i < aList.Count ; i++)
            {
                DataRow row = tblRelatedDB.NewRow();
                row[colRelatedDBTableName] = aList[i].Name;
                row[colRelatedDBConnection] = TConnectionManager.ReverseConnectionString(CurrentConnectionProfiler);
                row[colRelatedDatabaseName] = aList[i].Database;
                row[colRelatedDBSchema] = aList[i].Schema;
                tblRelatedDB.Rows.Add(row);
            }

            InitTablesDataSource();
            GetAllColumnsOfTable(ucHintsVariable1.QueryTableSelectedObject);        
        }

        /// <summary>
        /// Collects distinct database objects of the session's query objects. Returns null when the
        /// session or its related-object info is null, or when there are no scenario IDs.
        /// </summary>
        private List<TDBObject> ConvertSQLRelatedObjToTDBObject(TuningSession aTun)
        {
            if (aTun == null || aTun.SQLRelatedDBObjsforSchemaInfo == null)
                return null;
            Scenario theScenario = aTun.ScenarioList[0];
            List<string> scenarioIDs = aTun.GetScenarioIDs();
            List<TDBObject> aAllObjects = new System.Collections.Generic.List<TDBObject>();

            // The return inside the loop means only the first scenario ID is read; duplicates
            // within it are dropped through List.Contains, which relies on TDBObject's equality.
            foreach (String sID in scenarioIDs)
            {
                TSQLRelatedDBObjectList aScenarioObjects =
                    aTun.SQLRelatedDBObjsforSchemaInfo.GetSQLRelatedObjectsByScenarioID(sID, BindVarOwnerIDType.modQuery);
                foreach (TSQLRelatedDBObject dbObj in aScenarioObjects)
                {
                    TDBObject dbo1 = new TDBObject(dbObj.Database, dbObj.User, dbObj.Name);
                    if (!aAllObjects.Contains(dbo1))
                        aAllObjects.Add(dbo1);
                }
                return aAllObjects;
            }

            return null;
        }

        private void InitTablesDataSource()
        {
            // The table-name column serves as both the display text and the value of the table
            // picker.
            ucHintsVariable1.InitQueryTables(tblRelatedDB, colRelatedDBTableName.ColumnName, colRelatedDBTableName.ColumnName);
        }

        public void SetIndexCurrentTableHints(TTableHintSpace aTableHints)
        {
            ucHintsIndex1.CurrentTableHints = aTableHints;
        }

        #endregion
     
        /// <summary>
        /// Points FSelectedData at the selected table and loads its column list into the variable
        /// control. A new DataCondition is made each time, so any paging position from earlier
        /// browsing is dropped.
        /// </summary>
        private void GetAllColumnsOfTable(object aSelectedObj)
        {
            if (aSelectedObj == null)
                return;
            DataRowView drv = (DataRowView)aSelectedObj;
            string theDBName = string.Empty;
            string theSchema = string.Empty;

            CurrentConnectionProfiler = BrowserHelper.BrowerDBAccessHelper.ProfileString;
            // Appending "" turns DBNull or null cells into strings, so empty database or schema
            // cells fall back below to the helper's current database and schema.
            theDBName = drv.Row[colRelatedDatabaseName.ColumnName] + "";
            theSchema = drv.Row[colRelatedDBSchema.ColumnName] + "";
            String tableName = drv.Row[colRelatedDBTableName.ColumnName] + "";

            if (string.IsNullOrEmpty(theDBName))
                theDBName = BrowserHelper.BrowerDBAccessHelper.CurrentDatabase;
            if (string.IsNullOrEmpty(theSchema))
                theSchema = BrowserHelper.BrowerDBAccessHelper.CurrentSchema;

            FSelectedData = new DataCondition(theDBName, theSchema, tableName);

            try
            {
                ucHintsVariable1.ClearErrorMessage();
                this.TableStruct = BrowserHelper.BrowerDBAccessHelper.GetColumnsInfoByTableName(FSelectedData);
                // Column names serve as both display and value; the next call stores each column
                // name together with its TYPE_NAME.
                ucHintsVariable1.InitColumns(this.TableStruct, "COLUMN_NAME", "COLUMN_NAME");
                ucHintsVariable1.SaveBrowseDataColumnsInfo(this.TableStruct, "COLUMN_NAME", "TYPE_NAME");
            }
            catch (Exception ex)
            {
                ucHintsVariable1.SetErrorMessage(ex.ToString());
            }
            finally
            {
                // Runs whether or not the column query throws, so the reader is always released.
                BrowserHelper.ColseDataReader();
            }
        }

        /// <summary>
        /// Refreshes both index controls from the session, then copies the index lists of the
        /// session's first scenario into the matching table spaces held in FNodes, replacing them
        /// rather than merging.
        /// </summary>
        public void ReturnIndexsUpdate(TuningSession aSession)
        {
            ucHintsIndex1.ReturnIndexUpdate(aSession);
            ucForceSeekIndex.ReturnIndexUpdate(aSession);

            if(FNodes is TTableHintSpace)
            {
                // Table case: the first table in the scenario's TableList equal to FNodes has its
                // indexes cleared and copied, and the break stops the search after that match.
                foreach(TTableHintSpace tableHintsNew in aSession.ScenarioList[0].HintAltObject.TableList)
                {
                    if(((TTableHintSpace)FNodes).Equals(tableHintsNew))
                    {
                        ((TTableHintSpace)FNodes).IndexList.Clear();
                        ((TTableHintSpace)FNodes).CopyIndexes(tableHintsNew);
                            break;
                    }
                }
            }
            else if(FNodes is TQueryHintSpace)
            {
                // Query case: for each table of the scenario's query hint, the first equal table
                // in FNodes' own TableHintsList gets its indexes replaced. The break leaves only
                // the inner loop, so every session table is matched in turn.
                foreach(TTableHintSpace tableHints in aSession.ScenarioList[0].HintAltObject.QueryHint.TableHintsList)
                {
                    foreach(TTableHintSpace tableHintsNew in ((TQueryHintSpace)FNodes).TableHintsList)
                    {
                        if(tableHintsNew.Equals(tableHints))
                        {
                            tableHintsNew.IndexList.Clear();
                            tableHintsNew.CopyIndexes(tableHints);
                            break;
                        }
                    }
                }
            }           
        }

        /// <summary>
        /// Starts a fresh browse of the selected table using the current session's helper.
        /// aSelectSQL is a format string whose {0} receives the bracketed schema and the bracketed
        /// table name joined by a dot.
        /// </summary>
        private void ucVars_OnBrowseData(string aSelectSQL)
        {
            DataRow drvRow = ((DataRowView)ucHintsVariable1.QueryTableSelectedObject).Row;

            CurrentConnectionProfiler = ((TDBAccessHelper)FCurrentSession.DBAccessHelper).ProfileString;
            
            string theDBName = drvRow[colRelatedDatabaseName.ColumnName] + "";
            string theSchema = drvRow[colRelatedDBSchema.ColumnName] + "";
            String tableName = drvRow[colRelatedDBTableName.ColumnName] + "";

            if (string.IsNullOrEmpty(theDBName))
                theDBName = ((TDBAccessHelper)FCurrentSession.DBAccessHelper).CurrentDatabase;
            if (string.IsNullOrEmpty(theSchema))
                theSchema = ((TDBAccessHelper)FCurrentSession.DBAccessHelper).CurrentSchema;

            this.FSelectedData = new DataCondition(theDBName, theSchema, tableName);
            FSelectedData.SQLScript = string.Format(aSelectSQL, BracketString(theSchema) + "." + BracketString(tableName));
            // Step is set to the page size, and BrowseData(true) clears earlier results before the
            // first page is read.
            this.FSelectedData.Step = BrowseDataOffset;
            BrowseData(true);
        }

        /// <summary>
        /// Delegates identifier quoting to TDBAccessHelper so the table reference matches what the
        /// helper expects.
        /// </summary>
        private string BracketString(string orgString)
        {
            return TDBAccessHelper.BracketString(orgString);
        }

        /// <summary>
        /// Returns the group node for a table inside a query hint space, creating it on first use.
        /// A new node goes into FNodes as a top-level row, not under the root. It is recorded in
        /// FAlreadyAddTableHints keyed by the table space, so later hints for the same table reuse
        /// it.
        /// </summary>
        private Hints CheckIfExsitSameTableNodeAndAddNew(TTableHintSpace atableHints)
        {
            string tableName = atableHints.GetUIDisplayTableName();
            Hints theTableHints = ExsitCurrentTableHints(atableHints);

            if (theTableHints == null)
            {
                theTableHints = new Hints();
                theTableHints.Type = HintsType.TableHints;
                theTableHints.HintsName = "TABLE HINTS - " + tableName;
                theTableHints.HintValueEditType = HintsEditType.None; 
                theTableHints.HintNameEditType = HintsEditType.None; 
                FNodes.Add(theTableHints);
                FAlreadyAddTableHints.Add(atableHints, theTableHints);
            }
            return theTableHints;
        }

        /// <summary>
        /// Turns every hint in aBase into a tree record. Most kinds give one record per hint, but
        /// index and optimize-for hints are regrouped so one record stands for a whole group. For a
        /// query space, the hints of each referenced table are then added under per-table group
        /// nodes.
        /// </summary>
        private void DataSoure(TBaseHintSpace aBase)
        {
            // These flags let each grouped pass run once per hint list: the first plain index or
            // optimize-for hint builds records for all its groups, and later hints of that kind
            // add nothing.
            bool hintIndexExsit = false;
            bool hintOptExist = false;

            for (int i = 0; i < aBase.HintList.Count; i++)
            {
                if (aBase.HintList[i].HintTypeAndConvertHintsName == THintType.htIndex)
                {
                    // The two marker values stand for index 0 and index 1; they are shown as "0"
                    // and "1" with a fixed IndexType and a value that cannot be edited.
                    if(aBase.HintList[i].HintsValue == "__QST__INDEX__0__") 
                    {
                        Hints hintIndex1 = FHintCreator.CreateHint(
                                                aBase.HintList[i].HintTypeAndConvertHintsName,
                                                aBase.HintList[i].HintPosMark, aBase.HintList[i].HintsKey,"0");
                        hintIndex1.IndexType = THintIndexType.indexZero; hintIndex1.HintValueEditType = HintsEditType.None;
                        AddHintsNode(hintIndex1, aBase);
                    }
                    else if (aBase.HintList[i].HintsValue == "__QST__INDEX__1__")
                    {
                        Hints hintIndex = FHintCreator.CreateHint(
                                        aBase.HintList[i].HintTypeAndConvertHintsName,
                                        aBase.HintList[i].HintPosMark, aBase.HintList[i].HintsKey,"1");
                        hintIndex.IndexType = THintIndexType.indexOne;hintIndex.HintValueEditType = HintsEditType.None; 
                        AddHintsNode(hintIndex, aBase);
                    }
                    else
                    {
                        if (!hintIndexExsit)
                        {
                            // The groups come from the whole table space rather than from hint i,
                            // yet every record takes hint i's type, position mark and key. aBase
                            // must be a TTableHintSpace here or the cast throws.
                            foreach ( List<Hints> hintsList in PGXML.HintsGroupHintsIndex((TTableHintSpace)aBase).Values)
                            {
                                BindingList<HintsIndex> selectIndex;
                                string indexVal = PGXML.GetIndexStringValue(hintsList, out selectIndex);
                                Hints hintIndex = FHintCreator.CreateHint(
                                                    aBase.HintList[i].HintTypeAndConvertHintsName,
                                                    aBase.HintList[i].HintPosMark, aBase.HintList[i].HintsKey,indexVal);
                                hintIndex.SelectIndex = selectIndex;
                                AddHintsNode(hintIndex, aBase);
                            }
                            hintIndexExsit = true;
                        }
                    }                   
                    // Runs after every index hint, including those the flag skips, so the OK
                    // button state follows the hints added so far.
                    SetOKbuttonEnDisable();
                }
                else if (aBase.HintList[i].HintTypeAndConvertHintsName == THintType.htOptimizeFor)
                {
                    if (!hintOptExist)
                    {
                        // Works like the index grouping: each variable group becomes one record
                        // whose value is the combined parameter string and whose SelectVariable
                        // holds the chosen variables. aBase must be a TQueryHintSpace here.
                        foreach(List<Hints> hintList in PGXML.HintGroupVariable((TQueryHintSpace)aBase).Values)
                        {
                            BindingList<HintsVariable> selectVariable;
                            string variableVal = ((TQueryHintSpace)aBase).GetParameterStringValue(out selectVariable, hintList);
                            Hints hintVariable = FHintCreator.CreateHint(aBase.HintList[i].HintTypeAndConvertHintsName,
                                                                          aBase.HintList[i].HintPosMark,
                                                                          aBase.HintList[i].HintsKey, variableVal);
                            hintVariable.SelectVariable = selectVariable;
                            AddHintsNode(hintVariable,aBase);
                        }
                        
                        hintOptExist = true;
                    }
                    SetOKbuttonEnDisable();
                }
                else if (aBase.HintList[i].HintTypeAndConvertHintsName == THintType.htForceSeek 
                    && !string.IsNullOrEmpty(aBase.HintList[i].HintsValue))
                {
                    // The seek value is the bracketed key followed by the BrackColumn text of the
                    // selected columns inside "(" and ")". A force-seek hint with an empty value
                    // fails the test above and falls through to the last branch with its raw
                    // value.
                    StringBuilder builder = new StringBuilder();
                    builder.Append(TDBAccessHelper.BracketString(aBase.HintList[i].HintsKey));
                    builder.Append("(");
                    builder.Append(PGXML.BrackColumn(aBase.HintList[i].FSelectColumn));
                    builder.Append(")");

                    Hints seekHint = FHintCreator.CreateHint(Hints.StringToHintType(aBase.HintList[i].HintsName),
                                                             aBase.HintList[i].HintPosMark,
                                                             aBase.HintList[i].HintsKey, builder.ToString());
                    // The column and index selections are carried over so the record keeps the
                    // choices behind the seek value.
                    seekHint.FSelectColumn = aBase.HintList[i].FSelectColumn;
                    seekHint.FSelectIndexForSeek = aBase.HintList[i].FSelectIndexForSeek;
                    AddHintsNode(seekHint, aBase);
                }
                else if (aBase.HintList[i].HintTypeAndConvertHintsName == THintType.htOptimizeForUnKnown)
                {
                    // Optimize-for-unknown has no value of its own, so the fixed text "UNKNOWN" is
                    // shown.
                    AddHintsNode(FHintCreator.CreateHint(
                        aBase.HintList[i].HintTypeAndConvertHintsName,
                        aBase.HintList[i].HintPosMark, aBase.HintList[i].HintsKey, "UNKNOWN"), aBase);
                }
                else
                {
                    // Any other hint keeps its stored value, with its type parsed from HintsName
                    // rather than taken from HintTypeAndConvertHintsName.
                    AddHintsNode(FHintCreator.CreateHint(
                        Hints.StringToHintType(aBase.HintList[i].HintsName),
                aBase.HintList[i].HintPosMark, aBase.HintList[i].HintsKey, aBase.HintList[i].HintsValue), aBase);
                }
            }


            // Table hints nested in a query space go under per-table group nodes instead of the
            // root. A group node is looked up or made only when a hint for that table is met, so a
            // table with no hints gets no node.
            if (aBase is TQueryHintSpace)
            {
                TQueryHintSpace THintSpace = (TQueryHintSpace)aBase;
                for (int j = 0; j < THintSpace.TableHintsList.Count; j++)
                {
                    string aTableName = THintSpace.TableHintsList[j].GetUIDisplayTableName();
                    // Reset for each table so that index grouping runs once per table rather than
                    // once overall.
                    hintIndexExsit = false;
                    for (int k = 0; k < THintSpace.TableHintsList[j].HintList.Count; k++)
                    {
                        if (THintSpace.TableHintsList[j].HintList[k].HintTypeAndConvertHintsName == THintType.htIndex)
                        {                          
                            // Same marker handling as for the top-level hints, but the record goes
                            // under the table's own group node.
                            if (THintSpace.TableHintsList[j].HintList[k].HintsValue == "__QST__INDEX__0__")
                            {
                                Hints hintTableAlias =
                                    CheckIfExsitSameTableNodeAndAddNew(THintSpace.TableHintsList[j]);

                                Hints hintIndex1 = FHintCreator.CreateHint(
                                                    THintSpace.TableHintsList[j].HintList[k].HintTypeAndConvertHintsName,
                                                    THintSpace.TableHintsList[j].HintList[k].HintPosMark,
                                                    THintSpace.TableHintsList[j].HintList[k].HintsKey, "0");
                                hintIndex1.IndexType = THintIndexType.indexZero;hintIndex1.HintValueEditType = HintsEditType.None;
                                AddHintsNode(hintTableAlias, hintIndex1);
                            }
                            else if (THintSpace.TableHintsList[j].HintList[k].HintsValue == "__QST__INDEX__1__")
                            {
                                Hints hintTableAlias =
                                    CheckIfExsitSameTableNodeAndAddNew(THintSpace.TableHintsList[j]);

                                Hints hintIndex = FHintCreator.CreateHint(
                                                    THintSpace.TableHintsList[j].HintList[k].HintTypeAndConvertHintsName,
                                                    THintSpace.TableHintsList[j].HintList[k].HintPosMark, 
                                                    THintSpace.TableHintsList[j].HintList[k].HintsKey,"1");
                                hintIndex.IndexType = THintIndexType.indexOne;hintIndex.HintValueEditType = HintsEditType.None;
                                AddHintsNode(hintTableAlias, hintIndex);
                            }
                            else
                            {
                                if (!hintIndexExsit)
                                {                                   
                                    // Groups every index hint of this table at once, as in the
                                    // top-level branch, using hint k's type, position mark and key
                                    // for each group.
                                    Hints hintTableAlias = CheckIfExsitSameTableNodeAndAddNew(THintSpace.TableHintsList[j]);

                                    THintType theType = Hints.StringToHintType(THintSpace.TableHintsList[j].HintList[k].HintsName);
                                    foreach (List<Hints> hintsList in PGXML.HintsGroupHintsIndex(THintSpace.TableHintsList[j]).Values)
                                    {
                                        BindingList<HintsIndex> selectIndex;
                                        string indexVal = PGXML.GetIndexStringValue(hintsList, out selectIndex);
                                        Hints Hintindex = FHintCreator.CreateHint(
                                            THintSpace.TableHintsList[j].HintList[k].HintTypeAndConvertHintsName,
                                            THintSpace.TableHintsList[j].HintList[k].HintPosMark,
                                            THintSpace.TableHintsList[j].HintList[k].HintsKey, indexVal);
                                        Hintindex.SelectIndex = selectIndex;
                                        AddHintsNode(hintTableAlias, Hintindex);
                                    }
                                    hintIndexExsit = true;
                                }
                            }
                        }
                        else if (THintSpace.TableHintsList[j].HintList[k].HintTypeAndConvertHintsName == THintType.htForceSeek
                            && !string.IsNullOrEmpty(THintSpace.TableHintsList[j].HintList[k].HintsValue))
                        {
                            // Builds the seek value as above; unlike the top-level branch, the
                            // type comes from HintTypeAndConvertHintsName.
                            Hints hintTableAlias = CheckIfExsitSameTableNodeAndAddNew(THintSpace.TableHintsList[j]);

                            StringBuilder builder = new StringBuilder();
                            builder.Append(TDBAccessHelper.BracketString(THintSpace.TableHintsList[j].HintList[k].HintsKey));
                            builder.Append("(");
                            builder.Append(PGXML.BrackColumn(THintSpace.TableHintsList[j].HintList[k].FSelectColumn));
                            builder.Append(")");

                            Hints seekHint = FHintCreator.CreateHint(THintSpace.TableHintsList[j].HintList[k].HintTypeAndConvertHintsName,
                                                                     THintSpace.TableHintsList[j].HintList[k].HintPosMark,
                                                                     THintSpace.TableHintsList[j].HintList[k].HintsKey, 
                                                                     builder.ToString());
                            seekHint.FSelectColumn = THintSpace.TableHintsList[j].HintList[k].FSelectColumn;
                            seekHint.FSelectIndexForSeek = THintSpace.TableHintsList[j].HintList[k].FSelectIndexForSeek;
                            AddHintsNode(hintTableAlias, seekHint);
                        }
                        else
                        {
                            // Plain table hints take their type parsed from HintsName and keep
                            // their stored value.
                            Hints hintTableAlias = CheckIfExsitSameTableNodeAndAddNew(THintSpace.TableHintsList[j]);

                            THintType theType = Hints.StringToHintType(THintSpace.TableHintsList[j].HintList[k].HintsName);
                            AddHintsNode(hintTableAlias, FHintCreator.CreateHint(theType,
                            THintSpace.TableHintsList[j].HintList[k].HintPosMark,
                            THintSpace.TableHintsList[j].HintList[k].HintsKey,
                            THintSpace.TableHintsList[j].HintList[k].HintsValue));
                        }

                    }
                }
            }
        }
        #region Set DataSource
        /// <summary>
        /// Binds the two tree columns to the HintsName and HintsValue properties of each Hints
        /// record.
        /// </summary>
        private void InitFieldName()
        {
            treeColHints.FieldName = "HintsName";
            treeColHintsValue.FieldName = "HintsValue";
        }

        /// <summary>
        /// FNodes becomes the tree's source, so its entries (the root and any per-table group
        /// nodes) form the top rows, which are the rows AddHintsNode searches.
        /// </summary>
        private void SetDataSoucre()
        {
            treeListHints.DataSource = FNodes;
        }
        #endregion

    }
}
