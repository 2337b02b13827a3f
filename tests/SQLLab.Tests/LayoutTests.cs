using System;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.UIStudio.Dock;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// The window arrangement the main window saves when it closes, loads when it opens and resets
    /// from its Layout menu.
    /// </summary>
    public class LayoutTests
    {
        [Fact]
        public void ArrangementSavedAtCloseComesBackAtOpenAndResetRestoresTheDefault()
        {
            LabWindow.EnsureSession();
            Form lWindow = LabWindow.Window;
            ucSQLLabSQLDetails lDetails = UIThread.Run(() => LabWindow.Find<ucSQLLabSQLDetails>(lWindow).Single());
            ToolWindow lSchema = Reach.Field<ToolWindow>(lDetails, "tlwDescribleDetails");
            ToolWindow lPlan = Reach.Field<ToolWindow>(lDetails, "tlwExecutionPlan");

            // The tests share one main window, so its closing and opening are raised, not done.
            UIThread.Run(() =>
            {
                lSchema.Activate();
                Reach.Call(lWindow, "OnFormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
                lPlan.Activate();
                Reach.Call(lWindow, "OnShown", EventArgs.Empty);
            });
            Assert.True(UIThread.Run(() => lSchema.Active && !lPlan.Active));

            UIThread.Run(() =>
            {
                ToolStripMenuItem lLayout = LabWindow.Find<MenuStrip>(lWindow).Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Layout");
                lLayout.ShowDropDown();
                ToolStripItem lReset = lLayout.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Reset Layout");
                Assert.True(lReset.Enabled && lReset.Visible);
                lReset.PerformClick();
                lLayout.HideDropDown();
            });
            Assert.True(UIThread.Run(() => lPlan.Active && !lSchema.Active));
        }
    }
}
