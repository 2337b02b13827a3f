using System.Windows.Forms;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The program's main window. The start sets it; code off the UI thread uses it to Invoke
    /// dialogs onto the UI thread.
    /// </summary>
    public static class MainChildForm
    {
        private static Form FForm;

        public static Form Form
        {
            get { return FForm; }
            set { FForm = value; }
        }
    }
}
