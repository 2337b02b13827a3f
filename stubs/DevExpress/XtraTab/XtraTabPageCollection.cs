// Stand-in for the DevExpress XtraTabPageCollection: all pages of a tab control, shown or hidden, in order.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTab
{
    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        #region Fields
        private readonly XtraTabControl FOwner;
        #endregion

        internal XtraTabPageCollection(XtraTabControl aOwner)
        {
            FOwner = aOwner;
        }

        #region Methods
        public void AddRange(XtraTabPage[] aPages)
        {
            foreach (XtraTabPage vPage in aPages)
            {
                Add(vPage);
            }
        }

        public XtraTabPage Add(string aText)
        {
            XtraTabPage vPage = new XtraTabPage();
            vPage.Text = aText;
            Add(vPage);
            return vPage;
        }

        protected override void InsertItem(int index, XtraTabPage item)
        {
            base.InsertItem(index, item);
            item.Owner = FOwner;
            FOwner.SyncPages();
        }

        protected override void RemoveItem(int index)
        {
            XtraTabPage vPage = this[index];
            base.RemoveItem(index);
            vPage.Owner = null;
            FOwner.SyncPages();
        }

        protected override void ClearItems()
        {
            foreach (XtraTabPage vPage in this)
            {
                vPage.Owner = null;
            }
            base.ClearItems();
            FOwner.SyncPages();
        }
        #endregion
    }
}
