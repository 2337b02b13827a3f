// Stand-in for the DevExpress ItemCancelEventArgs: a cancellable event of a bar item (such as ShowingEditor).
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class ItemCancelEventArgs : CancelEventArgs
    {
        internal ItemCancelEventArgs()
        {
        }
    }
}
