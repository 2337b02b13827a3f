using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensFirstSessionOnSQLDetailsPage()
        {
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;

            Assert.True(UIThread.WaitFor(() => lMid.SQLLabSessionTabMideUI.SessionCount >= 1));
            UIThread.Run(() =>
            {
                ucSQLLabSQLDetails lDetails = LabWindow.Find<ucSQLLabSQLDetails>(LabWindow.Window).Single();
                XtraTabPage lPage = LabWindow.Find<XtraTabPage>(LabWindow.Window).Single(p => p.Controls.Contains(lDetails));
                Assert.Equal("SQL Details", lPage.Text);
                Assert.NotNull(lMid.CurrentLabSession);
                Assert.StartsWith("Tuning", lMid.CurrentLabSession.SessionID);
            });
        }
    }
}
