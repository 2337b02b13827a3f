// Stand-in for the DevExpress ItemClickEventArgs: the bar item clicked and the link it was clicked through.
using System;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        #region Fields
        private readonly BarItem FItem;
        private readonly BarItemLink FLink;
        #endregion

        public ItemClickEventArgs(BarItem aItem, BarItemLink aLink)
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
