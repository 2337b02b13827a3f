using System.ComponentModel;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Raised before a command of a SQL editor's right-click menu runs; setting Cancel stops the
    /// editor's own handling (the handler did the work itself).
    /// </summary>
    public class PopupButtonClickEventArgs : CancelEventArgs
    {
        public PopupButtonClickEventArgs(TCommonPopupActions.Editor.EditorActions aEditorAction)
        {
            EditorAction = aEditorAction;
        }

        public TCommonPopupActions.Editor.EditorActions EditorAction { get; private set; }
    }
}
