using System;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using ZenmeMex.SQLSvr.Common;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// The schema information window of the SQL Details page: the tables the chosen scenario reads
    /// and their statistics.
    /// </summary>
    public class SchemaJobTests
    {
        [Fact]
        public void SchemaInformationListsTheTablesOfTheChosenScenarioAndShowsTheirStatistics()
        {
            ucSQLLabSQLDetails lDetails = LabJobTests.OptimizedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSchemaInfo lSchema = Reach.Field<ucSchemaInfo>(lDetails, "ucSchema");

            // The user picks an alternative in the explorer, then the original again.
            int lAlternative = UIThread.Run(() => lMid.CurrentLabSession.ScenarioList.First(s => s.ScenarioID != 0).ScenarioID);
            UIThread.Run(() => Reach.Field<ActiproSoftware.UIStudio.Dock.ToolWindow>(lDetails, "tlwDescribleDetails").Activate());
            UIThread.Run(() => lDetails.ScenarioExplorerGrid.SetGridViewFocusedRow(lAlternative));
            LabJobTests.WaitUntilIdle();
            UIThread.Run(() => lDetails.ScenarioExplorerGrid.SetGridViewFocusedRow(0));
            LabJobTests.WaitUntilIdle();
            Assert.True(UIThread.WaitFor(() => lSchema.CurrentSourceList != null
                && lSchema.CurrentSourceList.Select(o => o.Name).OrderBy(n => n).SequenceEqual(new[] { "Customers", "Orders" })), LabWindow.Shown());

            TreeList lTables = Reach.Field<TreeList>(lSchema, "trvTables");
            GridView lStatistics = Reach.Field<GridView>(lSchema, "grdViewTabStats");
            UIThread.Run(() =>
            {
                lTables.FocusedNode = lTables.Nodes[0];
                Reach.Call(lTables, "OnDoubleClick", EventArgs.Empty);
            });
            Assert.True(UIThread.WaitFor(() => lStatistics.RowCount > 0), LabWindow.Shown());
        }
    }
}
