using System.IO;
using System.Linq;
using DevExpress.XtraBars;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// SQL sent in by a calling tool: the start hands the request named on its command line to the
    /// lab controller, as the host does, and Send Back writes the chosen SQL where the tool reads it.
    /// </summary>
    public class CallingToolTests
    {
        [Fact]
        public void IndexRequestOpensASessionWithItsAdviceAndSendBackWritesTheChosenIndex()
        {
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            ucSQLLabSQLDetails lDetails = LabJobTests.PreparedSession();
            string lPrepared = UIThread.Run(() => lMid.CurrentLabSession.SessionID);
            string lSQLFile = Path.GetTempFileName();
            string lBackFile = Path.GetTempFileName();
            File.WriteAllText(lSQLFile, LabJobTests.CSQL);
            try
            {
                UIThread.Run(() => Program.SendRequestToLab(new[] { "Index", "Data Source=lab-tests;Initial Catalog=SalesDemo;User ID=tester", lSQLFile, lBackFile }));
                Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.SessionID != lPrepared
                    && AdviceJobTests.ExplorerShows(lDetails, "Index IX_Customers_Country")), LabWindow.Shown());
                LabJobTests.WaitUntilIdle();

                // The user picks the advised index and sends it back.
                UIThread.Run(() => lDetails.ScenarioExplorerGrid.SetGridViewFocusedRow(
                    lMid.CurrentLabSession.ScenarioList.Single(s => s.ScenarioName == "Index IX_Customers_Country").ScenarioID));
                BarButtonItem lSendBack = Reach.Field<BarButtonItem>(lDetails, "btnSendBack");
                Assert.True(UIThread.WaitFor(() => lSendBack.Enabled && lSendBack.Visibility == BarItemVisibility.Always), LabWindow.Shown());
                UIThread.Run(() => lSendBack.PerformClick());
                Assert.Equal("CREATE NONCLUSTERED INDEX [IX_Customers_Country] ON [dbo].[Customers] ([Country] ASC)", File.ReadAllText(lBackFile).Trim());
            }
            finally
            {
                LabJobTests.SelectSession(lPrepared);
                File.Delete(lSQLFile);
                File.Delete(lBackFile);
            }
        }
    }
}
