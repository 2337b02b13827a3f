/*
 * Links the scenario explorer's banded grid to the lab's optimisation goal, batches data updates,
 * pins two scenarios being compared as fixed rows, paints a coloured divider beside each result
 * band and handles right-click menus. SetSelectedOptimizeGoal focuses the metric column for the
 * goal and moves the band for the lab's goal type to position 1. BeginDataUpdate and EndDataUpdate
 * share a flag and are meant to be called as a pair. The paint and mouse handlers read the grid's
 * current layout and hit-test data at the moment they run.
 */
using ActiproSoftware.SyntaxEditor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZenmeMex.SQLSvr.SQLLab
{
    //ucScenarioExplorer must reference all data through this class, don't reference grd or grdview directly as they 
    //may be switched
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        public void SetSelectedOptimizeGoal(TExeOptimizationGoal aGoal)
        {
            // Each goal value maps to exactly one metric column, so an all-records goal and its
            // first-record twin focus different columns; values not listed leave the focus
            // unchanged.
            switch (aGoal)
            {
                case TExeOptimizationGoal.ExecutionCPUTime: SetFocusColumn(grdColExecutionCPUTime); break;
                case TExeOptimizationGoal.ExecutionElapsedTime: SetFocusColumn(grdColExecutionElapsedTime); break;
                case TExeOptimizationGoal.LogicalReads: SetFocusColumn(grdColLogicalReads); break;
                case TExeOptimizationGoal.PhysicalReads: SetFocusColumn(grdColPhysicalReads); break;
                case TExeOptimizationGoal.TotalElapsedTime: SetFocusColumn(grdColTotalElapsedTime); break;

                case TExeOptimizationGoal.ExecutionCPUTime_First: SetFocusColumn(grdColExecutionCPUTime_First); break;
                case TExeOptimizationGoal.ExecutionElapsedTime_First: SetFocusColumn(grdColExecutionElapsedTime_First); break;
                case TExeOptimizationGoal.LogicalReads_First: SetFocusColumn(grdColLogicalReads_First); break;
                case TExeOptimizationGoal.PhysicalReads_First: SetFocusColumn(grdColPhysicalReads_First); break;
                case TExeOptimizationGoal.TotalElapsedTime_First: SetFocusColumn(grdColTotalElapsedTime_First); break;
            }

            // The band is chosen from the lab's goal type, not from aGoal, so FCurrentLab must be
            // set before this is called.
            if (FCurrentLab.OptimizationGoalType == TExeOptimizationGoalType.AllRecords)
                grdViewScenarioExplorer.Bands.MoveTo(1, grdBandAllRecords);
            else if (FCurrentLab.OptimizationGoalType == TExeOptimizationGoalType.FirstRecord)
                grdViewScenarioExplorer.Bands.MoveTo(1, grdBandFirstRecord);
        }

        public void BeginDataUpdate()
        {
            // An empty grid is not put into update mode, and the flag records that choice so
            // EndDataUpdate does not end an update that was never begun.
            if (grdViewScenarioExplorer.RowCount > 0)
            {
                grdViewScenarioExplorer.BeginDataUpdate();
                FAlreadyBeginUpdateData = true;
            }
            else
                FAlreadyBeginUpdateData = false;
        }

        public void EndDataUpdate()
        {
            // The flag keeps the result of the last BeginDataUpdate, so an End without a matching
            // Begin acts on that earlier call.
            if (FAlreadyBeginUpdateData)
                grdViewScenarioExplorer.EndDataUpdate();
        }

        public void SetCompareScenario(int aCompareSource, int aCompareWith)
        {
            // The IDs are kept in fields so the grid's other logic can tell which two scenarios
            // are being compared.
            FGridComparSourceScenarioID = aCompareSource;
            FGridComparWithScenarioID = aCompareWith;

            // Clearing first means only the new pair stays pinned, with the source row added
            // before the compare-with row.
            grdViewScenarioExplorer.FixedRowsList.Clear();
            grdViewScenarioExplorer.FixedRowsList.Add(GetSourceRowHandle(FGridComparSourceScenarioID));
            grdViewScenarioExplorer.FixedRowsList.Add(GetSourceRowHandle(FGridComparWithScenarioID));

            // The data is refreshed only when fixed rows are shown, because otherwise the pinned
            // list has no effect on what is drawn.
            if (grdViewScenarioExplorer.EnableFixedRows)
                grdViewScenarioExplorer.RefreshData();
        }

        public void Clear()
        {
            grdViewScenarioExplorer.FixedRowsList.Clear();
        }

        private void grdScenarioExplorer_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            AdvBandedGridViewInfo view = grdViewScenarioExplorer.GetViewInfo() as AdvBandedGridViewInfo;
            GridBandInfoArgs arg1 = view.BandsInfo[grdBandAllRecords];
            GridBandInfoArgs arg2 = view.BandsInfo[grdBandFirstRecord];

            int AFirstBandRecordHeight = 0;
            int ARowHeight = 0;

            // The height of the first column header is added so the line also covers the header
            // row beneath the bands.
            if (view.ColumnsInfo[0] != null)
                AFirstBandRecordHeight = view.ColumnsInfo[0].Bounds.Height;

            GridRowInfo ARowInfo = view.RowsInfo.GetFirstScrollableRow(grdViewScenarioExplorer);
            if (ARowInfo != null)
            {
                // The line's length comes from the row count, not from the visible rows: with
                // RowLineHeight 20 and RowCount 5 it is 100, and 80 when the vertical scrollbar is
                // visible.
                ARowHeight = ARowInfo.RowLineHeight * grdViewScenarioExplorer.RowCount;
                if (grdScenarioExplorer.VertScrollVisible(grdViewScenarioExplorer))
                    ARowHeight -= ARowInfo.RowLineHeight;
            }

            if ((arg1 != null) && (grdBandAllRecords.Visible))
            {
                Point LStart = new Point(arg1.Bounds.X, arg1.Bounds.Y);
                // The line is 3 pixels wide and runs straight down from the band's top-left
                // corner. Its length is the band height plus the row and header heights worked out
                // above.
                Point LStop = new Point(arg1.Bounds.X, arg1.Bounds.Y + arg1.Bounds.Height + ARowHeight + AFirstBandRecordHeight);
                Pen LPen = new Pen(Color_AllRecords, 3);
                try
                {
                    e.Graphics.DrawLine(LPen, LStart, LStop);
                }
                finally
                {
                    LPen.Dispose();
                }
            }

            if ((arg2 != null) && (grdBandFirstRecord.Visible))
            {
                Point LStart = new Point(arg2.Bounds.X, arg2.Bounds.Y);
                Point LStop = new Point(arg2.Bounds.X, arg2.Bounds.Y + arg2.Bounds.Height + ARowHeight + AFirstBandRecordHeight);
                // Same drawing as the all-records band but in that band's colour; the pen is
                // disposed in finally so it is released even if drawing throws.
                Pen LPen = new Pen(Color_FirstRecord, 3);
                try
                {
                    e.Graphics.DrawLine(LPen, LStart, LStop);
                }
                finally
                {
                    LPen.Dispose();
                }
            }
        }

        private void grdViewScenarioExplorer_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridView aGridView = sender as GridView;

            GridHitInfo AInfo = grdViewScenarioExplorer.CalcHitInfo(new Point(e.X, e.Y));
            // The hit info is kept in a field so other handlers can use where the last press
            // landed.
            FGridMouseDownHitInfo = AInfo;

            // set menu handled to true, so we can control menu bahaviour ourselves, otherwise 
            // we cannot actually tell if the user cliked a valid row or not, as InRowSel may also be true
            if ((e.Button == MouseButtons.Right) && AInfo.InRow)
            {
                // Marking the event handled stops the grid's built-in menu, so only a right-click
                // that lands on a real row opens a menu.
                DXMouseEventArgs args = DXMouseEventArgs.GetMouseArgs(e);
                if (args != null)
                    args.Handled = true;

                // The menu argument is passed as null and only the hit info is supplied, so the
                // menu handler must build its menu from the clicked row.
                GridMenuEventArgs AMenuArgs = new GridMenuEventArgs(null, AInfo);
                grdViewScenarioExplorer_ShowGridMenu(aGridView, AMenuArgs);
            }
        }

    }
}
