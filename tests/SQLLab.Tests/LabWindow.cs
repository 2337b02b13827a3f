using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// The program's main window, built once as Main builds it (the lab controller is one per
    /// program), shown on the test UI thread.
    /// </summary>
    internal static class LabWindow
    {
        public static readonly string LabFolder = Path.Combine(Path.GetTempPath(), "SQLLabTests-" + System.Guid.NewGuid().ToString("N"));
        public static readonly Form Window;
        public static readonly ucSQLLabMainMidUI MainMidUI;

        static LabWindow()
        {
            System.Environment.SetEnvironmentVariable("SQLLAB_LAB_FOLDER", LabFolder);
            Window = UIThread.Run(() =>
            {
                Form lForm = Program.CreateMainWindow();
                lForm.Show();
                return lForm;
            });
            MainMidUI = UIThread.Run(() => Find<ucSQLLabMainMidUI>(Window).Single());
        }

        public static IEnumerable<T> Find<T>(Control aRoot) where T : Control
        {
            foreach (Control lChild in aRoot.Controls)
            {
                if (lChild is T)
                    yield return (T)lChild;
                foreach (T lFound in Find<T>(lChild))
                    yield return lFound;
            }
        }
    }
}
