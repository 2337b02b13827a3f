/*
 * Checks that the main window has a session open and shows it on a tab page captioned "SQL
 * Details".
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensASessionOnItsSQLDetailsPage()
        {
            LabWindow.EnsureSession();
            Form lWindow = LabWindow.Window;
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            UIThread.Run(() =>
            {
                ucSQLLabSQLDetails lDetails = LabWindow.Find<ucSQLLabSQLDetails>(lWindow).Single();
                XtraTabPage lPage = LabWindow.Find<XtraTabPage>(lWindow).Single(p => p.Controls.Contains(lDetails));
                Assert.Equal("SQL Details", lPage.Text);
                // The current session's ID must begin with "Tuning".
                Assert.StartsWith("Tuning", lMid.CurrentLabSession.SessionID);
            });
        }
    }
}
