// Stand-in for the DevExpress BarDockControls collection: the dock controls a bar manager places its bars in.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    public class BarDockControls : Collection<BarDockControl>
    {
        #region Fields
        private readonly BarManager FManager;
        #endregion

        internal BarDockControls(BarManager aManager)
        {
            FManager = aManager;
        }

        #region Methods
        protected override void InsertItem(int index, BarDockControl item)
        {
            base.InsertItem(index, item);
            FManager.LayoutBars();
        }
        #endregion
    }
}
