using System;
using System.Collections.Generic;
using System.Data;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// Reads a table's rows page by page for the hint value browser, through a database helper.
    /// Rows come from the engine's catalog question "TableData" [schema, table, first row, last
    /// row] (1-based); when the engine has no rows to give, the page has the table's columns and no
    /// rows.
    /// </summary>
    public class DataBrowserHelper
    {
        private readonly TDBAccessHelper FDBAccessHelper;
        private int FRowsRead;

        public DataBrowserHelper(TDBAccessHelper aDBAccessHelper)
        {
            FDBAccessHelper = aDBAccessHelper;
        }

        public TDBAccessHelper BrowerDBAccessHelper
        {
            get { return FDBAccessHelper; }
        }

        /// <summary>
        /// Ends the current browse; the next GetTableData starts a new one.
        /// </summary>
        public void ColseDataReader()
        {
            FRowsRead = 0;
        }

        /// <summary>
        /// Puts the rows aCondition's window names into aOutput (after clearing it, unless
        /// aAppend), giving aOutput the table's columns when it has none; aColumns gets the columns
        /// when it is empty. Throws ConnException when not connected.
        /// </summary>
        public void GetTableData(DataCondition aCondition, DataTable aOutput, List<CustomColumn> aColumns, bool aAppend)
        {
            if (FDBAccessHelper == null || !FDBAccessHelper.IsConnected)
            {
                throw new ConnException("Not connected.");
            }
            DataTable lColumns = FDBAccessHelper.GetColumnsInfoByTableName(aCondition.Database, aCondition.Schema, aCondition.Table);
            if (aColumns != null && aColumns.Count == 0)
            {
                foreach (DataRow lRow in lColumns.Rows)
                {
                    aColumns.Add(new CustomColumn(Convert.ToString(lRow["COLUMN_NAME"]), Convert.ToString(lRow["TYPE_NAME"])));
                }
            }
            if (!aAppend)
            {
                aOutput.Rows.Clear();
            }
            if (aOutput.Columns.Count == 0)
            {
                foreach (DataRow lRow in lColumns.Rows)
                {
                    aOutput.Columns.Add(Convert.ToString(lRow["COLUMN_NAME"]));
                }
            }
            int lFirst = Math.Max(1, aCondition.StartRowIndex);
            int lLast = Math.Max(lFirst, aCondition.EndRowIndex);
            DataTable lRows = null;
            try
            {
                lRows = TDBAccessHelper.Catalog(FDBAccessHelper.ConnHandleForCatalog, "TableData",
                    new string[] { TDBAccessHelper.UnBracketString(aCondition.Schema), TDBAccessHelper.UnBracketString(aCondition.Table), lFirst.ToString(), lLast.ToString() });
            }
            catch (ConnException)
            {
                // The engine keeps no rows for this table: the page stays empty.
            }
            if (lRows == null)
            {
                return;
            }
            foreach (DataRow lRow in lRows.Rows)
            {
                DataRow lNew = aOutput.NewRow();
                foreach (DataColumn lColumn in lRows.Columns)
                {
                    if (aOutput.Columns.Contains(lColumn.ColumnName))
                    {
                        lNew[lColumn.ColumnName] = lRow[lColumn];
                    }
                }
                aOutput.Rows.Add(lNew);
                FRowsRead++;
            }
        }
    }
}
