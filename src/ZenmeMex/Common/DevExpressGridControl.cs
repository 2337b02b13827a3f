using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The program's grid control: the DevExpress GridControl (stand-in) that shows its MainView,
    /// and tells whether a view needs its scroll bars.
    /// </summary>
    public class DevExpressGridControl : GridControl
    {
        #region Methods

        /// <summary>True when aView's rows do not all fit the height of the grid.</summary>
        public bool VertScrollVisible(BaseView aView)
        {
            bool vShown;
            if (FindScrollBar(this, true, out vShown))
            {
                return vShown;
            }
            ColumnView vView = aView as ColumnView;
            if (vView == null)
            {
                return false;
            }
            int vRowHeight = Font.Height + 6;
            return (vView.RowCount + 1) * vRowHeight > ClientSize.Height;
        }

        /// <summary>True when aView's visible columns are wider than the grid.</summary>
        public bool HorzScrollVisible(BaseView aView)
        {
            bool vShown;
            if (FindScrollBar(this, false, out vShown))
            {
                return vShown;
            }
            ColumnView vView = aView as ColumnView;
            if (vView == null)
            {
                return false;
            }
            int vWidth = 0;
            foreach (GridColumn vColumn in vView.Columns)
            {
                if (vColumn.Visible)
                {
                    vWidth += vColumn.Width;
                }
            }
            return vWidth > ClientSize.Width;
        }

        /// <summary>Looks for the grid's own vertical (or horizontal) scroll bar among the child controls.</summary>
        private static bool FindScrollBar(Control aParent, bool aVertical, out bool aShown)
        {
            foreach (Control vChild in aParent.Controls)
            {
                if ((aVertical && vChild is VScrollBar) || (!aVertical && vChild is HScrollBar))
                {
                    aShown = vChild.Visible;
                    return true;
                }
                if (FindScrollBar(vChild, aVertical, out aShown))
                {
                    return true;
                }
            }
            aShown = false;
            return false;
        }

        #endregion
    }
}
