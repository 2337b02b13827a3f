using System.ComponentModel;
using DevExpress.XtraEditors;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Raised before a popup container closes: CloseMode says how (Normal = OK/commit, Cancel);
    /// setting Cancel keeps it open.
    /// </summary>
    public class PopupContainerEditCancelEventArgs : CancelEventArgs
    {
        public PopupContainerEditCancelEventArgs(PopupCloseMode aCloseMode)
        {
            CloseMode = aCloseMode;
        }

        public PopupCloseMode CloseMode { get; private set; }
    }
}
