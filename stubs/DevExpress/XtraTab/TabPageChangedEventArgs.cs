// Stand-in for the DevExpress TabPageChangedEventArgs: the page left and the page selected.
using System;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        #region Fields
        private readonly XtraTabPage FPrevPage;
        private readonly XtraTabPage FPage;
        #endregion

        public TabPageChangedEventArgs(XtraTabPage aPrevPage, XtraTabPage aPage)
        {
            FPrevPage = aPrevPage;
            FPage = aPage;
        }

        #region Properties
        public XtraTabPage PrevPage { get { return FPrevPage; } }
        public XtraTabPage Page { get { return FPage; } }
        #endregion
    }
}
