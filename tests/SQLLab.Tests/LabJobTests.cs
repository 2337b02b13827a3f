using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ZenmeMex.Common.Business.Concurrent;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// The lab jobs, run from the SQL Details toolbar as a user runs them: each request goes through
    /// the main mid UI, the controller and its dispatcher to the engine, and its result comes back
    /// to the page.
    /// </summary>
    public class LabJobTests
    {
        private const string CSQL = "SELECT c.CustomerName, o.OrderDate FROM dbo.Customers c JOIN dbo.Orders o ON o.CustomerID = c.CustomerID WHERE c.Country = 'Germany'";
        private static readonly object FLock = new object();
        private static ucSQLLabSQLDetails FDetails;

        /// <summary>
        /// A session connected to the engine's sample database, with the statement typed in.
        /// </summary>
        internal static ucSQLLabSQLDetails PreparedSession()
        {
            lock (FLock)
            {
                if (FDetails != null)
                    return FDetails;
                LabWindow.EnsureSession();
                Form lWindow = LabWindow.Window;
                ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
                ucSQLLabSQLDetails lDetails = UIThread.Run(() => LabWindow.Find<ucSQLLabSQLDetails>(lWindow).Single());

                WaitUntilIdle();
                Connect("SalesDemo");

                WaitUntilIdle();
                UIThread.Run(() => Reach.Type(lDetails.SQLTextScenario.SQLLabIndex.EditorSQLText, CSQL));
                Assert.True(UIThread.WaitFor(() => lDetails.SQLTextScenario.SQLText == CSQL));
                FDetails = lDetails;
                return lDetails;
            }
        }

        /// <summary>
        /// Connects the current session through the toolbar's Connect dialog.
        /// </summary>
        internal static void Connect(string aDatabase)
        {
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            Reach.AnswerDialog<frmSelectConnection>(() => Reach.Field<BarButtonItem>(lMid, "FBtnConnect").PerformClick(), aDialog =>
            {
                Reach.Field<ComboBox>(aDialog, "cboServer").Text = "lab-tests";
                Reach.Field<ComboBox>(aDialog, "cboDatabase").Text = aDatabase;
                Reach.Field<Button>(aDialog, "btnOK").PerformClick();
            });
            UIThread.Settle();
        }

        /// <summary>
        /// Waits until no job of the current session runs (a running job blocks the next by the
        /// lab's concurrency rules, as it does for a user) and the page shows what came back.
        /// </summary>
        internal static void WaitUntilIdle()
        {
            Form lWindow = LabWindow.Window;
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabBaseUI lBase = UIThread.Run(() => LabWindow.Find<ucSQLLabBaseUI>(lWindow).Single());
            List<string> lLab = new List<string> { UIThread.Run(() => lMid.CurrentLabSession.SessionID) };
            Assert.True(UIThread.WaitFor(() => SQLLabCommon.Concurrent(new TConcurrentManipulation(lBase.ConcurrentManipulation), lLab,
                TLabProcessing.CloseLab, null, ConcurrentAction.Check) == ConcurrentSearchingRtn.Allow), LabWindow.Shown());
            UIThread.Settle();
        }

        internal static void Click(ucSQLLabSQLDetails aDetails, string aButton)
        {
            WaitUntilIdle();
            UIThread.Run(() => Reach.Field<BarButtonItem>(aDetails, aButton).PerformClick());
        }

        [Fact]
        public void GetPlanShowsThePlanOfTheStatement()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Click(lDetails, "btnGetPlan");

            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.OriginalScenario.HasActualPlan()), LabWindow.Shown());
            UIThread.Run(() => Assert.Contains("Orders", lMid.CurrentLabSession.OriginalScenario.SQL.PlanXML));
        }

        [Fact]
        public void OptimizeAddsJoinHintAlternatives()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Click(lDetails, "btnOptimize");

            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.ScenarioList.Any(s => s.SQL.OriginalSQL.SQLText.Contains("HASH JOIN"))
                && lMid.CurrentLabSession.ScenarioList.Any(s => s.SQL.OriginalSQL.SQLText.Contains("FORCE ORDER"))), LabWindow.Shown());
        }

        [Fact]
        public void ExecuteAllRecordsGivesRunStatistics()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Click(lDetails, "btnExecute_All");

            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.OriginalScenario.TestedAllRecords), LabWindow.Shown());
        }
    
        [Fact]
        public void ConnectingToADatabaseTheServerLacksShowsTheServersError()
        {
            PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Connect("NoSuchDatabase");

            Assert.True(UIThread.WaitFor(() => LabWindow.Messages.Any(m => m.Contains("Cannot open database \"NoSuchDatabase\""))));

            // The sample database is accepted again, for the jobs that run after this one.
            Connect("SalesDemo");
            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.ConnectionProfile.Contains("SalesDemo")));
        }
    }
}
