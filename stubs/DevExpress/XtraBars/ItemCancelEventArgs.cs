// Stand-in for the DevExpress ItemCancelEventArgs: a cancellable event of a bar item (such as ShowingEditor).
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    public class ItemCancelEventArgs : CancelEventArgs
    {
        #region Fields
        private readonly BarItem FItem;
        private readonly BarItemLink FLink;
        #endregion

        public ItemCancelEventArgs(BarItem aItem, BarItemLink aLink)
        {
            FItem = aItem;
            FLink = aLink;
        }

        #region Properties
        public BarItem Item { get { return FItem; } }
        public BarItemLink Link { get { return FLink; } }
        #endregion
    }
}
