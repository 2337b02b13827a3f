using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ZenmeMex.SQLSvr.SQLLab.Tests
{
    /// <summary>
    /// Reaches the program's designer fields (private, as designers make them) and its modal dialogs.
    /// </summary>
    internal static class Reach
    {
        private const BindingFlags CAll = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object aOwner, string aName)
        {
            for (Type lType = aOwner.GetType(); lType != null; lType = lType.BaseType)
            {
                FieldInfo lField = lType.GetField(aName, CAll | BindingFlags.DeclaredOnly);
                if (lField != null)
                    return (T)lField.GetValue(aOwner);
            }
            throw new MissingFieldException(aOwner.GetType().Name, aName);
        }

        /// <summary>
        /// Types aText into a SQL editor as a user does: a key goes down in the editor, and the
        /// editor's text becomes aText. A read-only editor takes no typing.
        /// </summary>
        public static void Type(ZenmeMex.Common.SQLTextEditorCtrl aEditor, string aText)
        {
            if (aEditor.ReadOnly)
                throw new InvalidOperationException("The SQL editor is read-only: a user cannot type into it.");
            Call(aEditor.syeSQLText, "OnKeyDown", new KeyEventArgs(Keys.Space));
            aEditor.SQLText = aText;
        }

        /// <summary>
        /// Clicks a toolbar or menu item as a user does: only an item that shows enabled can be
        /// clicked.
        /// </summary>
        public static void Click(DevExpress.XtraBars.BarItem aItem)
        {
            if (!aItem.Enabled || aItem.Visibility == DevExpress.XtraBars.BarItemVisibility.Never)
                throw new InvalidOperationException("'" + aItem.Caption + "' is disabled or hidden: a user cannot click it.");
            aItem.PerformClick();
        }

        public static object Call(object aOwner, string aName, params object[] aArgs)
        {
            MethodInfo lMethod = aOwner.GetType().GetMethods(CAll).First(m => m.Name == aName && m.GetParameters().Length == aArgs.Length);
            return lMethod.Invoke(aOwner, aArgs);
        }

        /// <summary>
        /// Starts aOpen on the UI thread without waiting (it opens a modal dialog), then answers the
        /// dialog of type T with aAnswer once it shows, and waits until aOpen has returned with the
        /// answer: the test goes on only once the dialog has closed and the call that opened it
        /// has used the answer (or fails, instead of working inside a dialog left open).
        /// </summary>
        public static void AnswerDialog<T>(Action aOpen, Action<T> aAnswer) where T : Form
        {
            bool lReturned = false;
            T lDialog = OpenDialog<T>(() =>
            {
                try
                {
                    aOpen();
                }
                finally
                {
                    lReturned = true;
                }
            });
            UIThread.Run(() => aAnswer(lDialog));
            if (!UIThread.WaitFor(() => lReturned))
            {
                bool lOpen = UIThread.Run(() => lDialog.Visible);
                // No modal dialog is left open for the tests that follow.
                UIThread.Run(() => lDialog.Close());
                throw new TimeoutException(typeof(T).Name + " was answered but the call that opened it did not return; the dialog was "
                    + (lOpen ? "still open" : "closed"));
            }
        }

        /// <summary>
        /// Starts aOpen on the UI thread without waiting, and gives back the dialog of type T that it
        /// shows (not one that was open before).
        /// </summary>
        public static T OpenDialog<T>(Action aOpen) where T : Form
        {
            T[] lBefore = UIThread.Run(() => Application.OpenForms.OfType<T>().ToArray());
            UIThread.Begin(aOpen);
            T lDialog = null;
            UIThread.WaitFor(() => (lDialog = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && !lBefore.Contains(f))) != null);
            if (lDialog == null)
                throw new TimeoutException(typeof(T).Name + " did not open");
            return lDialog;
        }
    }
}
