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
        /// dialog of type T with aAnswer once it shows.
        /// </summary>
        public static void AnswerDialog<T>(Action aOpen, Action<T> aAnswer) where T : Form
        {
            T lDialog = OpenDialog<T>(aOpen);
            UIThread.Run(() => aAnswer(lDialog));
        }

        /// <summary>
        /// Starts aOpen on the UI thread without waiting, and gives back the dialog of type T that it
        /// shows.
        /// </summary>
        public static T OpenDialog<T>(Action aOpen) where T : Form
        {
            UIThread.Begin(aOpen);
            T lDialog = null;
            UIThread.WaitFor(() => (lDialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            if (lDialog == null)
                throw new TimeoutException(typeof(T).Name + " did not open");
            return lDialog;
        }
    }
}
