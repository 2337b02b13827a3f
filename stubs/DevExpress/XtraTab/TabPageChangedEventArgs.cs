// Stand-in for the DevExpress TabPageChangedEventArgs: the page selected.
using System;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// Keeps only the new Page and drops aPrevPage, unlike DevExpress, whose event arguments also
    /// give PrevPage.
    /// </summary>
    public class TabPageChangedEventArgs : EventArgs
    {
        #region Fields
        private readonly XtraTabPage FPage;
        #endregion

        internal TabPageChangedEventArgs(XtraTabPage aPrevPage, XtraTabPage aPage)
        {
            FPage = aPage;
        }

        #region Properties
        public XtraTabPage Page { get { return FPage; } }
        #endregion
    }
}
