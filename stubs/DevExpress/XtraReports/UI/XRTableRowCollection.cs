// Stand-in for the DevExpress XRTableRowCollection: the rows of a report table.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public class XRTableRowCollection : Collection<XRTableRow>
    {
        #region Fields
        private readonly XRTable FOwner;
        #endregion

        internal XRTableRowCollection(XRTable aOwner)
        {
            FOwner = aOwner;
        }

        #region Properties
        public XRTableRow FirstRow { get { return Count > 0 ? this[0] : null; } }
        public XRTableRow LastRow { get { return Count > 0 ? this[Count - 1] : null; } }
        #endregion

        #region Methods
        protected override void InsertItem(int index, XRTableRow item)
        {
            base.InsertItem(index, item);
            item.Parent = FOwner;
        }
        #endregion
    }
}
