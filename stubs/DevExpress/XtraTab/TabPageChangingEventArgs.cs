// Stand-in for the DevExpress TabPageChangingEventArgs: a page change that the handler may cancel.
namespace DevExpress.XtraTab
{
    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        internal TabPageChangingEventArgs(XtraTabPage aPrevPage, XtraTabPage aPage) : base(aPrevPage, aPage)
        {
        }

        #region Properties
        public bool Cancel { get; set; }
        #endregion
    }
}
