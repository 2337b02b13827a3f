/*
 * Runs the bind-variable prompt the way a user meets it. Starting from the shared prepared
 * session, it opens a new SQL Rewrite session, connects it, types a statement with two variables,
 * clicks Get Plan and fills in the prompt's grid. It then checks that the values appear both in
 * the cursor-and-variables window and in the session's own bind variables. The finally block
 * selects the prepared session again so that later tests find it current.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ZenmeMex.Common.CommonUserCtrls;
using ZenmeMex.SQLSvr.Business.Common;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// Bind variables, run as a user runs them: a statement with variables in a new SQL Rewrite
    /// session, their values given in the prompt a job opens.
    /// </summary>
    public class BindVariableJobTests
    {
        private const string CSQL = "SELECT o.OrderID, o.TotalAmount FROM dbo.Orders o WHERE o.CustomerID = @CustID AND o.Status = @OrdStatus";

        [Fact]
        public void ValuesGivenForGetPlanShowInTheCursorSettingsAndBindVariablesWindow()
        {
            ucSQLLabSQLDetails lDetails = LabJobTests.PreparedSession();
            ucSQLLabMainMidUI lMid = LabWindow.MainMidUI;
            // The prepared session's ID is kept so the new session can be recognised by a changed
            // ID, and so the prepared session can be restored at the end.
            string lPrepared = UIThread.Run(() => lMid.CurrentLabSession.SessionID);
            try
            {
                LabJobTests.WaitUntilIdle();
                ToolStripMenuItem lNew = Reach.Field<ToolStripMenuItem>(lMid.SQLLabSessionTabMideUI, "mnuNewRewrite");
                UIThread.Run(() => Assert.True(lNew.Enabled && lNew.Available));
                UIThread.Run(() => lNew.PerformClick());
                // Clicking New switches CurrentLabSession, and waiting for a different ID confirms
                // the switch before connecting.
                Assert.True(UIThread.WaitFor(() => lMid.CurrentLabSession.SessionID != lPrepared), LabWindow.Shown());
                LabJobTests.WaitUntilIdle();
                LabJobTests.Connect("SalesDemo");
                LabJobTests.WaitUntilIdle();
                LabJobTests.Type(lDetails, CSQL);

                LabJobTests.WaitUntilIdle();
                BarButtonItem lGetPlan = Reach.Field<BarButtonItem>(lDetails, "btnGetPlan");
                UIThread.Run(() => Assert.True(lGetPlan.Enabled && lGetPlan.Visibility == BarItemVisibility.Always));
                Reach.AnswerDialog<ZenmeMex.SQLSvr.Common.frmBindVariablesForJob>(() => lGetPlan.PerformClick(), aDialog =>
                {
                    DataGridView lGrid = Reach.Field<DataGridView>(aDialog, "grdVars");
                    // Column 3 holds the value, and the expected output pairs row 0 with @CustID
                    // and row 1 with @OrdStatus.
                    lGrid.Rows[0].Cells[3].Value = "4711";
                    lGrid.Rows[1].Cells[3].Value = "Shipped";
                    Reach.Field<Button>(aDialog, "btnOK").PerformClick();
                });

                ucBindVariablesInfo lWindow = Reach.Field<ucBindVariablesInfo>(lDetails, "ucCursorAndVariables");
                // The window fills only after the job returns, so this waits. The types int and
                // varchar(10) come from the lab, not from the test.
                Assert.True(UIThread.WaitFor(() => Shown(lWindow.BindVars) == "@CustID int 4711|@OrdStatus varchar(10) Shipped"), LabWindow.Shown());
                LabJobTests.WaitUntilIdle();
                UIThread.Run(() => Assert.Equal("@CustID int 4711|@OrdStatus varchar(10) Shipped", Shown(lMid.CurrentLabSession.BindVariables.Select(b => b.BindVariable))));
            }
            finally
            {
                LabJobTests.SelectSession(lPrepared);
            }
        }

        /// <summary>
        /// Each variable is written as "name type value" and joined with "|". A null list gives "",
        /// so the wait keeps polling instead of throwing.
        /// </summary>
        private static string Shown(IEnumerable<BindVariables> aVars)
        {
            return aVars == null ? "" : string.Join("|", aVars.Select(v => v.Name + " " + v.DataType + " " + v.Value));
        }
    }
}
