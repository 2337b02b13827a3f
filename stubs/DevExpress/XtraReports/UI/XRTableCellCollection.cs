// Stand-in for the DevExpress XRTableCellCollection: the cells of a report table row.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public class XRTableCellCollection : Collection<XRTableCell>
    {
        #region Fields
        private readonly XRTableRow FOwner;
        #endregion

        internal XRTableCellCollection(XRTableRow aOwner)
        {
            FOwner = aOwner;
        }

        #region Methods
        protected override void InsertItem(int index, XRTableCell item)
        {
            base.InsertItem(index, item);
            item.Parent = FOwner;
        }
        #endregion
    }
}
