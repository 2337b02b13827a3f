using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The banded grid view of the scenario grids, with fixed rows: the row handles in
    /// FixedRowsList (the scenarios being compared) are marked while EnableFixedRows is on, and
    /// with EnableDrawFixedRowLine their rows are painted in FixedRowLineColor's light tint so
    /// they stand out from the others. OnAfterDataControllerListChanged reports changes of the
    /// bound list once the grid has taken them; BeginRestoreLayout/EndRestroeLayout bracket a
    /// layout restore so the grid redraws once.
    /// </summary>
    public class DevExpressAdvBandedGridView : AdvBandedGridView
    {
        #region Fields
        private readonly List<int> FFixedRowsList = new List<int>();
        private Color FFixedRowLineColor = Color.Red;
        private ListChangedEventHandler FAfterListChanged;
        private DevExpress.XtraGrid.GridControl FHookedControl;
        private IBindingList FHookedList;
        private int FRestoreCount;
        #endregion

        #region Construct

        public DevExpressAdvBandedGridView()
        {
            RowStyle += new RowStyleEventHandler(FixedRows_RowStyle);
        }

        #endregion

        #region Properties

        public List<int> FixedRowsList
        {
            get { return FFixedRowsList; }
        }

        public bool EnableFixedRows { get; set; }

        public bool EnableDrawFixedRowLine { get; set; }

        public Color FixedRowLineColor
        {
            get { return FFixedRowLineColor; }
            set { FFixedRowLineColor = value; }
        }

        #endregion

        #region Events

        /// <summary>The bound list changed, and the grid has shown the change.</summary>
        public event ListChangedEventHandler OnAfterDataControllerListChanged
        {
            add
            {
                FAfterListChanged += value;
                HookDataSource();
            }
            remove
            {
                FAfterListChanged -= value;
            }
        }

        #endregion

        #region Methods

        /// <summary>Starts restoring a layout: the grid stops redrawing until EndRestroeLayout.</summary>
        public void BeginRestoreLayout()
        {
            FRestoreCount++;
            if (GridControl != null)
            {
                GridControl.BeginUpdate();
            }
        }

        /// <summary>Ends what BeginRestoreLayout started and redraws the grid.</summary>
        public void EndRestroeLayout()
        {
            if (FRestoreCount == 0)
            {
                return;
            }
            FRestoreCount--;
            if (GridControl != null)
            {
                GridControl.EndUpdate();
            }
        }

        private void HookDataSource()
        {
            DevExpress.XtraGrid.GridControl vControl = GridControl;
            if (vControl != null && vControl != FHookedControl)
            {
                FHookedControl = vControl;
                vControl.DataSourceChanged += delegate { HookList(vControl.DataSource as IBindingList); };
            }
            if (vControl != null)
            {
                HookList(vControl.DataSource as IBindingList);
            }
        }

        private void HookList(IBindingList aList)
        {
            if (aList == FHookedList)
            {
                return;
            }
            if (FHookedList != null)
            {
                FHookedList.ListChanged -= List_ListChanged;
            }
            FHookedList = aList;
            if (aList != null)
            {
                aList.ListChanged += List_ListChanged;
            }
        }

        /// <summary>The grid takes the change first (it is bound to the same list); the event follows at once on the
        /// UI thread, or is posted to it from another thread.</summary>
        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            ListChangedEventHandler vHandler = FAfterListChanged;
            if (vHandler == null)
            {
                return;
            }
            Control vControl = GridControl;
            if (vControl != null && vControl.IsHandleCreated && !vControl.IsDisposed && vControl.InvokeRequired)
            {
                vControl.BeginInvoke((MethodInvoker)delegate { vHandler(sender, e); });
            }
            else
            {
                vHandler(sender, e);
            }
        }

        private void FixedRows_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (EnableFixedRows && EnableDrawFixedRowLine && FFixedRowsList.Contains(e.RowHandle))
            {
                Color vLine = FFixedRowLineColor;
                e.Appearance.BackColor = Color.FromArgb(255, (vLine.R + 3 * 255) / 4, (vLine.G + 3 * 255) / 4, (vLine.B + 3 * 255) / 4);
            }
        }

        #endregion
    }
}
