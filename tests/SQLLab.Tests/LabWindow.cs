using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// The program's main window, built once as Main builds it (the lab controller is one per
    /// program) and shown on the test UI thread.
    /// </summary>
    internal static class LabWindow
    {
        public static readonly string LabFolder = Path.Combine(Path.GetTempPath(), "SQLLabTests-" + System.Guid.NewGuid().ToString("N"));
        private static readonly object FLock = new object();

        /// <summary>What the program showed in its message boxes (answered OK).</summary>
        public static readonly System.Collections.Concurrent.ConcurrentQueue<string> Messages = new System.Collections.Concurrent.ConcurrentQueue<string>();
        private static Form FWindow;
        private static ucSQLLabMainMidUI FMainMidUI;

        public static Form Window
        {
            get { Open(); return FWindow; }
        }

        public static ucSQLLabMainMidUI MainMidUI
        {
            get { Open(); return FMainMidUI; }
        }

        private static void Open()
        {
            lock (FLock)
            {
                if (FWindow != null)
                    return;
                System.Environment.SetEnvironmentVariable("SQLLAB_LAB_FOLDER", LabFolder);
                ZenmeMex.MessageBox.ShowMessage.Answer = (aContent, aCaption, aHead, aButtons, aIcon) =>
                {
                    Messages.Enqueue(aContent);
                    return DialogResult.OK;
                };
                Form lForm = UIThread.Run(() =>
                {
                    Form lMain = Program.CreateMainWindow();
                    lMain.Show();
                    return lMain;
                });
                FMainMidUI = UIThread.Run(() => Find<ucSQLLabMainMidUI>(lForm).Single());
                FWindow = lForm;
            }
        }

        /// <summary>
        /// Opens a SQL Rewrite session from the description page, as a user does, unless one is open.
        /// </summary>
        public static void EnsureSession()
        {
            Form lWindow = Window;
            ucSQLLabMainMidUI lMid = MainMidUI;
            if (UIThread.Run(() => lMid.SQLLabSessionTabMideUI.SessionCount) == 0)
            {
                UIThread.Run(() => Find<SimpleButton>(lWindow).First(b => b.Text == "SQL Rewrite").PerformClick());
            }
            Assert.True(UIThread.WaitFor(() => lMid.SQLLabSessionTabMideUI.SessionCount >= 1 && lMid.CurrentLabSession != null));
        }

        /// <summary>The messages shown so far, to explain a failed wait.</summary>
        public static string Shown()
        {
            return "Messages shown: " + string.Join(" | ", Messages);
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
