/*
 * Drives the schema information window of the SQL Details page through the shared main window, as
 * a user would: it chooses a scenario, or types a statement into a new session and gets a plan,
 * then double-clicks a listed object and reads the grids and the view query that fill in.
 * PlannedNewSession builds the new sessions, Listed turns the listed objects into one comparable
 * string, and CloseUnsaved removes each new session again. All control access goes through
 * UIThread, and waits fail with LabWindow.Shown() as their message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// The schema information window of the SQL Details page: the tables the chosen scenario reads
    /// and their columns, indexes and statistics.
    /// </summary>
    public class SchemaJobTests
    {
        private const string CThreeTables = "SELECT s.LastName, d.DepartmentName, h.Salary FROM dbo.Staff s JOIN dbo.Departments d ON d.DepartmentID = s.DepartmentID JOIN dbo.SalaryHistory h ON h.StaffID = s.StaffID";
        private const string COverView = "SELECT v.LastName, v.DepartmentName FROM dbo.vStaffDepartments v WHERE v.DepartmentName LIKE 'Fin%'";

        [Fact]
        public void SchemaInformationListsTheTablesOfTheChosenScenarioAndShowsTheirStatistics()
        {
            ucSQLLabSQLDetails lDetails = LabJobTests.OptimizedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSchemaInfo lSchema = Reach.Field<ucSchemaInfo>(lDetails, "ucSchema");

            // The user picks an alternative in the explorer, then the original again.
            int lAlternative = UIThread.Run(() => lMid.CurrentLabSession.ScenarioList.First(s => s.ScenarioID != 0).ScenarioID);
            // The schema tool window is made the active one before the focused scenario changes.
            UIThread.Run(() => Reach.Field<ActiproSoftware.UIStudio.Dock.ToolWindow>(lDetails, "tlwDescribleDetails").Activate());
            // Focus moves to an alternative and then back to the original, each move followed by
            // WaitUntilIdle, so the list checked is the one shown after a change back to scenario
            // 0.
            UIThread.Run(() => lDetails.ScenarioExplorerGrid.SetGridViewFocusedRow(lAlternative));
            LabJobTests.WaitUntilIdle();
            UIThread.Run(() => lDetails.ScenarioExplorerGrid.SetGridViewFocusedRow(0));
            LabJobTests.WaitUntilIdle();
            Assert.True(UIThread.WaitFor(() => lSchema.CurrentSourceList != null
                && lSchema.CurrentSourceList.Select(o => o.Name).OrderBy(n => n).SequenceEqual(new[] { "Customers", "Orders" })), LabWindow.Shown());

            TreeList lTables = Reach.Field<TreeList>(lSchema, "trvTables");
            UIThread.Run(() =>
            {
                // The first node in the tree's order is focused, and the double click is raised on
                // it as a user's double click would be.
                lTables.FocusedNode = lTables.Nodes[0];
                Reach.Call(lTables, "OnDoubleClick", EventArgs.Empty);
            });

            // The table's columns, indexes and statistics show on screen as rows under captions.
            foreach (string lGrid in new[] { "grdColumns", "grdIndexes", "grdTabStats" })
            {
                // Each grid control holds one DataGridView, and Single fails if it holds none or
                // more than one.
                DataGridView lShown = UIThread.Run(() => LabWindow.Find<DataGridView>(Reach.Field<GridControl>(lSchema, lGrid)).Single());
                // The grids fill after the double click, so each is polled until it has both rows
                // and columns.
                Assert.True(UIThread.WaitFor(() => lShown.RowCount > 0 && lShown.Columns.Count > 0), lGrid + " " + LabWindow.Shown());
            }
            DataGridView lColumns = UIThread.Run(() => LabWindow.Find<DataGridView>(Reach.Field<GridControl>(lSchema, "grdColumns")).Single());
            Assert.Contains("Column Name", UIThread.Run(() => lColumns.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray()));

            // A click on a column's header sorts the table's columns by it.
            UIThread.Run(() => Reach.Call(lColumns, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0))));
            // The header click raised just before is on column 0 at row -1, the header row. The
            // first cells' shown texts must already be in CurrentCulture order: if they read
            // CustomerID, Name, they pass, and if they read Name, CustomerID, they fail.
            string[] lNames = UIThread.Run(() => lColumns.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].FormattedValue).ToArray());
            Assert.Equal(lNames.OrderBy(n => n, StringComparer.CurrentCulture).ToArray(), lNames);
            // The sort is cleared because every test shares the one main window, and it would
            // otherwise carry into later tests.
            UIThread.Run(() => Reach.Field<DevExpress.XtraGrid.Views.Grid.GridView>(lSchema, "gridViewColumns").SortInfo.Clear());
        }

        [Fact]
        public void GetEstimatedPlanListsTheTablesOfTheStatement()
        {
            ucSchemaInfo lSchema = PlannedNewSession("HRDemo", CThreeTables);

            // Listed sorts whole "name TYPE" strings, so the expected text is in name order.
            Assert.True(UIThread.WaitFor(() => Listed(lSchema) == "Departments TABLE, SalaryHistory TABLE, Staff TABLE"), Listed(lSchema) + " " + LabWindow.Shown());
            // The session this test opened is closed, so it does not stay in the shared window.
            CloseUnsaved();
        }

        [Fact]
        public void AStatementOverAViewGetsAPlanListsTheViewAndItsTablesAndTheViewShowsItsColumnsAboveItsQuery()
        {
            ucSchemaInfo lSchema = PlannedNewSession("HRDemo", COverView);
            Assert.True(UIThread.WaitFor(() => Listed(lSchema) == "Departments TABLE, Staff TABLE, vStaffDepartments VIEW"), Listed(lSchema) + " " + LabWindow.Shown());

            TreeList lTables = Reach.Field<TreeList>(lSchema, "trvTables");
            UIThread.Run(() =>
            {
                // The view is picked by its node text, because its place in the tree is not fixed.
                lTables.FocusedNode = lTables.Nodes.First(n => n.Text.Contains("vStaffDepartments"));
                Reach.Call(lTables, "OnDoubleClick", EventArgs.Empty);
            });
            DataGridView lColumns = UIThread.Run(() => LabWindow.Find<DataGridView>(Reach.Field<GridControl>(lSchema, "grdColumns")).Single());
            // The raw cell values are joined in row order, and this text is used both by the wait
            // and by its failure message.
            Func<string> lNames = () => UIThread.Run(() => string.Join(", ", lColumns.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
            // A view's columns are expected in their declared order, which here is not
            // alphabetical.
            Assert.True(UIThread.WaitFor(() => lNames() == "StaffID, LastName, DepartmentName"), lNames() + " " + LabWindow.Shown());
            Assert.StartsWith("CREATE VIEW dbo.vStaffDepartments", UIThread.Run(() => Reach.Field<SQLTextEditorCtrl>(lSchema, "SQLEditViewQuery").SQLText));
            CloseUnsaved();
        }

        /// <summary>
        /// A new session connected to aDatabase with aSQL typed in and its estimated plan got from
        /// the toolbar, with the schema information window shown.
        /// </summary>
        private static ucSchemaInfo PlannedNewSession(string aDatabase, string aSQL)
        {
            ucSQLLabSQLDetails lDetails = LabJobTests.PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            LabJobTests.NewSession(UIThread.Run(() => lMid.SQLLabSessionTabMideUI));
            LabJobTests.Connect(aDatabase);
            LabJobTests.WaitUntilIdle();
            LabJobTests.Type(lDetails, aSQL);
            // The typed text is polled until the scenario's editor holds exactly aSQL, before the
            // plan is asked for.
            Assert.True(UIThread.WaitFor(() => lDetails.SQLTextScenario.SQLText == aSQL));
            UIThread.Run(() => Reach.Field<ActiproSoftware.UIStudio.Dock.ToolWindow>(lDetails, "tlwDescribleDetails").Activate());

            LabJobTests.Click(lDetails, "btnGetPlan");
            // The wait is on the original scenario's HasActualPlan, then for idle, so the schema
            // list comes from a finished plan.
            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.OriginalScenario.HasActualPlan()), LabWindow.Shown());
            LabJobTests.WaitUntilIdle();
            return Reach.Field<ucSchemaInfo>(lDetails, "ucSchema");
        }

        /// <summary>The objects the schema window lists, as "name TYPE" in name order.</summary>
        private static string Listed(ucSchemaInfo aSchema)
        {
            // When no list exists yet, the result is "", so a wait for a named list keeps polling.
            return UIThread.Run(() => aSchema.CurrentSourceList == null ? "" :
                string.Join(", ", aSchema.CurrentSourceList.Select(o => o.Name + " " + o.Object_Type).OrderBy(n => n)));
        }

        /// <summary>Closes the current session without saving it.</summary>
        private static void CloseUnsaved()
        {
            ucSQLLabSessionTabMidUI lTabs = UIThread.Run(() => LabWindow.MainMidUI.SQLLabSessionTabMideUI);
            // The count is read before closing, so the wait can expect exactly one session fewer
            // (for example 2 becoming 1).
            int lCount = UIThread.Run(() => lTabs.SessionCount);
            LabJobTests.WaitUntilIdle();
            // AnswerDialog waits for the close prompt that the button opens, answers No, and goes
            // on only once the click has returned.
            Reach.AnswerDialog<frmCloseSessionRenamePrompt>(() => Reach.Field<DevExpress.XtraEditors.SimpleButton>(lTabs, "btnCloseSession").PerformClick(),
                aPrompt => Reach.Field<Button>(aPrompt, "btnNo").PerformClick());
            Assert.True(UIThread.WaitFor(() => lTabs.SessionCount == lCount - 1));
        }
    }
}
