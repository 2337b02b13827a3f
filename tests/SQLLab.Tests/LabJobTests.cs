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
        private static ucSQLLabSQLDetails PreparedSession()
        {
            lock (FLock)
            {
                if (FDetails != null)
                    return FDetails;
                LabWindow.EnsureSession();
                Form lWindow = LabWindow.Window;
                ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
                ucSQLLabSQLDetails lDetails = UIThread.Run(() => LabWindow.Find<ucSQLLabSQLDetails>(lWindow).Single());

                Reach.AnswerDialog<frmSelectConnection>(() => Reach.Field<BarButtonItem>(lMid, "FBtnConnect").PerformClick(), aDialog =>
                {
                    Reach.Field<ComboBox>(aDialog, "cboServer").Text = "lab-tests";
                    Reach.Field<ComboBox>(aDialog, "cboDatabase").Text = "SalesDemo";
                    Reach.Field<Button>(aDialog, "btnOK").PerformClick();
                });
                Assert.True(UIThread.WaitFor(() => (lMid.CurrentLabSession.ConnectionProfile ?? "").Contains("SalesDemo")));

                UIThread.Run(() =>
                {
                    lDetails.SQLTextScenario.SQLLabIndex.EditorSQLText.SQLText = CSQL;
                    Reach.Call(lDetails, "SaveSQLDetailsData");
                });
                FDetails = lDetails;
                return lDetails;
            }
        }

        /// <summary>
        /// Clicks a toolbar button once no earlier job of the session is running (a running job
        /// blocks the next by the lab's concurrency rules, as it does for a user).
        /// </summary>
        private static void Click(ucSQLLabSQLDetails aDetails, string aButton)
        {
            Form lWindow = LabWindow.Window;
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabBaseUI lBase = UIThread.Run(() => LabWindow.Find<ucSQLLabBaseUI>(lWindow).Single());
            List<string> lLab = new List<string> { UIThread.Run(() => lMid.CurrentLabSession.SessionID) };
            Assert.True(UIThread.WaitFor(() => SQLLabCommon.Concurrent(new TConcurrentManipulation(lBase.ConcurrentManipulation), lLab,
                TLabProcessing.CloseLab, null, ConcurrentAction.Check) == ConcurrentSearchingRtn.Allow));
            UIThread.Run(() => Reach.Field<BarButtonItem>(aDetails, aButton).PerformClick());
        }

        [Fact]
        public void GetPlanShowsThePlanOfTheStatement()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Click(lDetails, "btnGetPlan");

            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.OriginalScenario.HasActualPlan()));
            UIThread.Run(() => Assert.Contains("Orders", lMid.CurrentLabSession.OriginalScenario.SQL.PlanXML));
        }

        [Fact]
        public void OptimizeAddsJoinHintAlternatives()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Click(lDetails, "btnOptimize");

            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.ScenarioList.Any(s => s.SQL.OriginalSQL.SQLText.Contains("HASH JOIN"))
                && lMid.CurrentLabSession.ScenarioList.Any(s => s.SQL.OriginalSQL.SQLText.Contains("FORCE ORDER"))));
        }

        [Fact]
        public void ExecuteAllRecordsGivesRunStatistics()
        {
            ucSQLLabSQLDetails lDetails = PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Click(lDetails, "btnExecute_All");

            Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.OriginalScenario.TestedAllRecords));
        }
    }
}
