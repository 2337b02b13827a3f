using System;
using System.Windows.Forms;

namespace ZenmeMex.MessageBox
{
    /// <summary>
    /// The program's message boxes. OwnerForm is the main window (set by the start); boxes are
    /// owned by it and, when asked from a worker thread, shown on its thread through Invoke.
    /// Answer lets a test (or any host without a UI) reply instead of a modal box.
    /// </summary>
    public static class ShowMessage
    {
        #region Fields
        private static Form FOwnerForm;
        private const string C_DefaultCaption = "SQL Lab";
        #endregion

        #region Properties

        public static Form OwnerForm
        {
            get { return FOwnerForm; }
            set { FOwnerForm = value; }
        }

        /// <summary>
        /// When set, every box is answered by this function instead of being shown. Arguments:
        /// content, caption, header, buttons, icon.
        /// </summary>
        public static Func<string, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Answer { get; set; }

        #endregion

        #region Warning, Error, Information, Question

        public static DialogResult Warning(string aContent, MessageBoxButtons aButtons)
        {
            return Show(aContent, "Warning", "", aButtons, MessageBoxIcon.Warning);
        }

        public static DialogResult Warning(string aContent, string aHead, MessageBoxButtons aButtons)
        {
            return Show(aContent, "Warning", aHead, aButtons, MessageBoxIcon.Warning);
        }

        public static DialogResult Error(string aContent)
        {
            return Show(aContent, "Error", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult Error(string aContent, MessageBoxButtons aButtons)
        {
            return Show(aContent, "Error", "", aButtons, MessageBoxIcon.Error);
        }

        public static DialogResult Error(string aContent, string aHead)
        {
            return Show(aContent, "Error", aHead, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult Error(string aContent, string aHead, MessageBoxButtons aButtons)
        {
            return Show(aContent, "Error", aHead, aButtons, MessageBoxIcon.Error);
        }

        public static DialogResult Information(string aContent, MessageBoxButtons aButtons)
        {
            return Show(aContent, "Information", "", aButtons, MessageBoxIcon.Information);
        }

        public static DialogResult Information(string aContent, string aHead, MessageBoxButtons aButtons)
        {
            return Show(aContent, "Information", aHead, aButtons, MessageBoxIcon.Information);
        }

        public static DialogResult Question(string aContent, string aCaption, string aHead, MessageBoxButtons aButtons)
        {
            return Show(aContent, aCaption, aHead, aButtons, MessageBoxIcon.Question);
        }

        #endregion

        #region Show

        private delegate DialogResult DelegateShow(string aContent, string aCaption, string aHead, MessageBoxButtons aButtons, MessageBoxIcon aIcon);

        /// <summary>
        /// The header, when given, is the first paragraph of the text; the caption is the title bar
        /// (the product name follows the kind of box).
        /// </summary>
        private static DialogResult Show(string aContent, string aCaption, string aHead, MessageBoxButtons aButtons, MessageBoxIcon aIcon)
        {
            Func<string, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> vAnswer = Answer;
            if (vAnswer != null)
            {
                return vAnswer(aContent, aCaption, aHead, aButtons, aIcon);
            }

            Form vOwner = FOwnerForm;
            if (vOwner != null && !vOwner.IsDisposed && vOwner.IsHandleCreated && vOwner.InvokeRequired)
            {
                return (DialogResult)vOwner.Invoke(new DelegateShow(Show), new object[] { aContent, aCaption, aHead, aButtons, aIcon });
            }

            string vText = string.IsNullOrEmpty(aHead) ? (aContent ?? "") : aHead + Environment.NewLine + Environment.NewLine + (aContent ?? "");
            string vCaption = string.IsNullOrEmpty(aCaption) ? C_DefaultCaption : C_DefaultCaption + " - " + aCaption;
            if (vOwner != null && !vOwner.IsDisposed && vOwner.IsHandleCreated)
            {
                return System.Windows.Forms.MessageBox.Show(vOwner, vText, vCaption, aButtons, aIcon);
            }
            return System.Windows.Forms.MessageBox.Show(vText, vCaption, aButtons, aIcon);
        }

        #endregion
    }
}
