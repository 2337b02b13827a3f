/*
 * Drives the SQL Lab advice features through the live UI: each test starts from the prepared
 * session of LabJobTests, clicks toolbar items and controls that Reach finds by name, and polls
 * with UIThread.WaitFor until the scenario list, explorer grid, editors or deploy tree show the
 * expected result. Work on controls and session objects goes through UIThread.Run or Begin. The
 * two plan tests share one Plan Control session, created on first use and stored in FPlanControl
 * under FLock. Each of them selects the prepared session again in finally, so later tests start
 * from it.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// The advice jobs (index advice, hints, plan guides), run from the SQL Details toolbar as a user
    /// runs them on the prepared session.
    /// </summary>
    public class AdviceJobTests
    {
        /// <summary>
        /// Guards the check and creation of the shared Plan Control session, so that concurrent
        /// callers create only one.
        /// </summary>
        private static readonly object FLock = new object();
        /// <summary>
        /// SessionID of the Plan Control session once PlanControlSession has made it; null until
        /// then. Being static, it outlives the test instance, so later tests select the session
        /// instead of opening another.
        /// </summary>
        private static string FPlanControl;

        [Fact]
        public void IndexAdviceAddsAnAlternativeWithTheAdvisedIndex()
        {
            ucSQLLabSQLDetails lDetails = LabJobTests.PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            LabJobTests.Click(lDetails, "btnGenerateVirtualIndex");

            // On a timeout, the message passed to Assert.True is what LabWindow.Shown() returns.
            Assert.True(UIThread.WaitFor(() => ExplorerShows(lDetails, "Index IX_Customers_Country")), LabWindow.Shown());
            // The advice goes on with the other candidates (one alternative each, and one with all).
            LabJobTests.WaitUntilIdle();
            UIThread.Run(() =>
            {
                // Single also asserts that exactly one generated index scenario has this name, and
                // throws on none or on duplicates.
                Scenario lAdvised = lMid.CurrentLabSession.ScenarioList.Single(s => s.GeneratedType == TScenarioType.IndexGen && s.ScenarioName == "Index IX_Customers_Country");
                // The advised alternative must carry exactly one index object, and it must be the
                // advised index.
                Assert.Equal("IX_Customers_Country", lMid.CurrentLabSession.GetListOfIndexObject(lAdvised).Single().ToString());
            });
        }

        [Fact]
        public void UserIndexWithAKeyColumnPickedInTheEditorGoesIntoTheIndexScript()
        {
            ucSQLLabSQLDetails lDetails = LabJobTests.PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabIndex lIndex = lDetails.SQLTextScenario.SQLLabIndex;
            Button lNew = Reach.Field<Button>(Reach.Field<ucVirtualIndex>(lIndex, "ucVirtualIdx"), "btnNew");
            BarButtonItem lUserIndex = Reach.Field<BarButtonItem>(lDetails, "btnUserIndex");
            // Counted before the click, so the later wait can require exactly one new scenario
            // (lCount + 1) rather than any growth.
            int lCount = UIThread.Run(() => lMid.CurrentLabSession.ScenarioList.Count);
            // The user is on the session's SQL Details page (another job may have left it elsewhere).
            LabJobTests.SelectPage("SQL Details");
            // The click is sent only once the bar item is enabled and not hidden.
            Assert.True(UIThread.WaitFor(() => lUserIndex.Enabled && lUserIndex.Visibility != BarItemVisibility.Never), LabWindow.Shown());
            LabJobTests.Click(lDetails, "btnUserIndex");

            // The user-defined alternative is shown with its virtual indexes.
            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.ScenarioList.Count == lCount + 1
                && lDetails.SQLTextScenario.SelectedScenarioID == lMid.CurrentLabSession.ScenarioList.Last().ScenarioID && lNew.CanSelect), LabWindow.Shown());
            // Lets the selection of the new alternative finish before the editor is opened.
            LabJobTests.WaitUntilIdle();

            // New opens the index editor; the user checks Country among the table's columns and OKs.
            UIThread.Begin(() => lNew.PerformClick());
            // Set inside the WaitFor lambda: the first visible modal open form is taken as the
            // index editor. New is clicked through Begin, not Run, and the editor is then found by
            // this polling.
            Form lEditor = null;
            Assert.True(UIThread.WaitFor(() => (lEditor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible)) != null), LabWindow.Shown());
            UIThread.Run(() =>
            {
                CheckedListBox lKeys = LabWindow.Find<CheckedListBox>(lEditor).Single();
                // If Country is not among the items, IndexOf gives -1 and SetItemChecked throws,
                // which fails the test there.
                lKeys.SetItemChecked(lKeys.Items.Cast<object>().Select(c => c.ToString()).ToList().IndexOf("Country"), true);
                ((Button)lEditor.AcceptButton).PerformClick();
            });

            // The assertion message is the script text itself, so a failure shows what was
            // generated. The index name is matched only up to its prefix.
            Assert.True(UIThread.WaitFor(() => lIndex.EditorIndexScript.SQLText.Contains("CREATE NONCLUSTERED INDEX [IX_Customers_")
                && lIndex.EditorIndexScript.SQLText.Contains("ON [SalesDemo].[dbo].[Customers] ([Country] ASC)")), lIndex.EditorIndexScript.SQLText);
            // Focuses the original scenario again once the script is checked.
            UIThread.Run(() => lDetails.ScenarioExplorerGrid.SetGridViewFocusedRow(lMid.CurrentLabSession.OriginalScenario.ScenarioID));
            LabJobTests.WaitUntilIdle();
        }

        /// <summary>
        /// A Plan Control session opened from the session tabs' New menu, connected to the sample
        /// database with the statement typed in, and selected.
        /// </summary>
        private static ucSQLLabSQLDetails PlanControlSession()
        {
            // Called before the lock, so each caller gets the prepared session's details control,
            // which also hosts the Plan Control session.
            ucSQLLabSQLDetails lDetails = LabJobTests.PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            lock (FLock)
            {
                if (FPlanControl == null)
                {
                    // The session must be idle before the New menu is used.
                    LabJobTests.WaitUntilIdle();
                    UIThread.Run(() => Reach.Field<ToolStripMenuItem>(lMid.SQLLabSessionTabMideUI, "mnuNewPlanControl").PerformClick());
                    Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.Mode == LabMode.PlanControl), LabWindow.Shown());
                    // Stored only after the mode has switched, so it is the Plan Control session's
                    // ID.
                    FPlanControl = UIThread.Run(() => lMid.CurrentLabSession.SessionID);
                    // Done only at creation; later callers just select the existing session.
                    LabJobTests.ConnectAndType(lDetails);
                }
                else
                {
                    LabJobTests.SelectSession(FPlanControl);
                }
            }
            return lDetails;
        }

        [Fact]
        public void QueryHintPickedInTheHintsEditorGoesIntoTheUserDefinedAlternative()
        {
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            LabJobTests.PreparedSession();
            // ID of the prepared session, selected again in finally whatever the outcome.
            string lRewrite = UIThread.Run(() => lMid.CurrentLabSession.SessionID);
            ucSQLLabSQLDetails lDetails = PlanControlSession();
            try
            {
                ucSQLLabIndex lIndex = lDetails.SQLTextScenario.SQLLabIndex;
                ZenmeMex.Common.DevExpressRichTextEdit lUserPlan = Reach.Field<ZenmeMex.Common.DevExpressRichTextEdit>(lIndex, "sqlUsrPlan");
                LabJobTests.Click(lDetails, "btnUserPlanOrg");
                // The user-plan text shows the "(Add query hints)" link only after btnUserPlanOrg
                // has run.
                Assert.True(UIThread.WaitFor(() => lUserPlan.Text.Contains("(Add query hints)")), LabWindow.Shown());
                LabJobTests.WaitUntilIdle();

                // The user clicks the query hints link, opens the hint menu on "Select hints",
                // picks FORCE ORDER and closes the editor with OK.
                UIThread.Run(() =>
                {
                    // Three characters into the link text, so the point lies inside the link
                    // rather than on its edge.
                    System.Drawing.Point lLink = lUserPlan.GetPositionFromCharIndex(lUserPlan.Text.IndexOf("(Add query hints)") + 3);
                    // A left button-up with one click is sent straight to the editor's OnMouseUp
                    // handler; this opens the hint editor.
                    Reach.Call(lUserPlan, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, lLink.X + 1, lLink.Y + 2, 0));
                    ucSQLLabHints lHints = lIndex.SQLLabHints;
                    DevExpress.XtraTreeList.TreeList lTree = Reach.Field<DevExpress.XtraTreeList.TreeList>(lHints, "treeListHints");
                    // The node focused when the editor opens is the one that is clicked, at its
                    // vertical middle.
                    System.Drawing.Rectangle lSelect = lTree.FocusedNode.Bounds;
                    Reach.Call(lTree, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, lSelect.Left + 3, lSelect.Top + lSelect.Height / 2, 0));
                    Reach.Click(Reach.Field<BarButtonItem>(lHints, "qryForceOrder"));
                    Reach.Field<ZenmeMex.Common.DevExpressPopupContainerControl>(lIndex, "PopupHints").CustomPopupForm.OkButton.PerformClick();
                });
                Assert.True(UIThread.WaitFor(() => lUserPlan.Text.Contains("OPTION (FORCE ORDER)")), LabWindow.Shown());

                // The plan of the alternative is the plan of its hinted statement.
                int lUserDefined = UIThread.Run(() => lMid.CurrentLabSession.ScenarioList.Last().ScenarioID);
                LabJobTests.Click(lDetails, "btnGetPlan");
                // Waits for an actual plan to exist, not just a request sent.
                Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.GetScenarioById(lUserDefined).HasActualPlan()), LabWindow.Shown());
                // The hint has to appear in the plan XML, not only in the editor text.
                UIThread.Run(() => Assert.Contains("OPTION (FORCE ORDER)", lMid.CurrentLabSession.GetScenarioById(lUserDefined).SQL.PlanXML));
            }
            finally
            {
                // Hands the prepared session back to later tests even when an assertion above has
                // failed.
                LabJobTests.SelectSession(lRewrite);
            }
        }

        [Fact]
        public void GeneratedPlanGuideIsDeployedThroughTheDeployWizard()
        {
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            LabJobTests.PreparedSession();
            string lRewrite = UIThread.Run(() => lMid.CurrentLabSession.SessionID);
            ucSQLLabSQLDetails lDetails = PlanControlSession();
            try
            {
                LabJobTests.Click(lDetails, "btnOptimizePlanGuide");
                // Waits for the HASH JOIN plan guide scenario to appear as a grid row before
                // selecting it.
                Assert.True(UIThread.WaitFor(() => ExplorerShows(lDetails, "Plan guide OPTION (HASH JOIN)")), LabWindow.Shown());
                LabJobTests.WaitUntilIdle();
                // Single requires exactly one scenario with this name.
                UIThread.Run(() => lDetails.ScenarioExplorerGrid.SetGridViewFocusedRow(
                    lMid.CurrentLabSession.ScenarioList.Single(s => s.ScenarioName == "Plan guide OPTION (HASH JOIN)").ScenarioID));
                LabJobTests.Click(lDetails, "btnDeploy");
                // Exactly one deploy control must exist in the main window.
                ucLabDeloyPlanGuide lDeploy = UIThread.Run(() => LabWindow.Find<ucLabDeloyPlanGuide>(LabWindow.Window).Single());
                Assert.True(UIThread.WaitFor(() => lDeploy.Visible), LabWindow.Shown());

                // Review, Configure, then the Deploy page shows the script.
                UIThread.Run(() =>
                {
                    Reach.Field<DevExpress.XtraEditors.SimpleButton>(lDeploy, "btnNext").PerformClick();
                    Reach.Field<DevExpress.XtraEditors.SimpleButton>(lDeploy, "btnNext").PerformClick();
                    // Read after the two Next clicks, when the wizard is on its Deploy page.
                    string lScript = Reach.Field<ZenmeMex.Common.SQLTextEditorCtrl>(lDeploy, "sqlDeployScript").SQLText;
                    Assert.Contains("EXEC sp_create_plan_guide", lScript);
                    Assert.Contains("@hints = N'OPTION (HASH JOIN)'", lScript);
                });
                // The deploy runs only after the script has been checked.
                UIThread.Run(() => Reach.Field<DevExpress.XtraEditors.SimpleButton>(lDeploy, "btnDeploy").PerformClick());

                DevExpress.XtraTreeList.TreeList lResult = Reach.Field<DevExpress.XtraTreeList.TreeList>(lDeploy, "treeListDeployPG");
                // Node texts hold the name and value split by three spaces; the result must show
                // the hint and that the guide is valid.
                Assert.True(UIThread.WaitFor(() => TreeShows(lResult, "Hints   OPTION (HASH JOIN)") && TreeShows(lResult, "Valid/InValid   Valid")), LabWindow.Shown());
            }
            finally
            {
                LabJobTests.SelectSession(lRewrite);
            }
        }

        /// <summary>Whether a row of the scenario explorer grid shows aText.</summary>
        internal static bool ExplorerShows(ucSQLLabSQLDetails aDetails, string aText)
        {
            // Searches every DataGridView inside the explorer. string.Equals(object) is true only
            // for a string cell value with the same text, so empty or non-string cells never
            // match.
            return LabWindow.Find<DataGridView>(aDetails.ScenarioExplorerGrid).Any(g => g.Rows.Cast<DataGridViewRow>()
                .Any(r => r.Cells.Cast<DataGridViewCell>().Any(c => aText.Equals(c.FormattedValue))));
        }

        /// <summary>Whether a node of aTree shows aText.</summary>
        private static bool TreeShows(DevExpress.XtraTreeList.TreeList aTree, string aText)
        {
            // Walks visible indices from 0 until GetNodeByVisibleIndex gives null, so only nodes
            // shown in the tree are checked, not those under collapsed parents.
            for (int lIndex = 0; aTree.GetNodeByVisibleIndex(lIndex) != null; lIndex++)
            {
                if (aTree.GetNodeByVisibleIndex(lIndex).Text == aText)
                    return true;
            }
            return false;
        }
    }
}
