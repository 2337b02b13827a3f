// Stand-in for the DevExpress XRControlCollection: the child controls of a report control or band.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public class XRControlCollection : Collection<XRControl>
    {
        #region Fields
        private readonly XRControl FOwner;
        #endregion

        internal XRControlCollection(XRControl aOwner)
        {
            FOwner = aOwner;
        }

        #region Methods
        protected override void InsertItem(int index, XRControl item)
        {
            base.InsertItem(index, item);
            item.Parent = FOwner;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }
        #endregion
    }
}
