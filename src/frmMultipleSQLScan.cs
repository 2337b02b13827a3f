/*
 * Shows the SQL statements that a scan finds inside an original SQL text, and lets the user pick
 * one of them. The form raises OnScanSQL when it is shown. The caller runs the scan and reports
 * back through ReturnManualScan: Wait clears the grid, Content appends results and moves the
 * progress bar, and Complete, Invalid or Error finish the scan. Endisable sets the buttons and
 * status from the progress value. Moving focus in the grid highlights that statement's span in the
 * editor and caches its text for SelectedSQLUnformatText.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ZenmeMex.Common;
using ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLWorkload;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class frmMultipleSQLScan : frmScan
    {
        private TuningSession FCurrentSession;
        /// <summary>
        /// Bound as the grid's data source, so every change to it must be followed by
        /// RefreshDataSource before the grid shows it.
        /// </summary>
        private ScannedSQLs FScannedSQLs = new ScannedSQLs();
        /// <summary>
        /// Editor text of the focused row's span, rebuilt on every focus change.
        /// </summary>
        private string FSelectedSQLUnformatText = string.Empty;

        public frmMultipleSQLScan()
        {
            InitializeComponent();
            // The grid binding and viewer mode are applied only outside the designer.
            if (!DesignMode)
            {
                ucScanUI1.gridControl1.DataSource = this.FScannedSQLs;
                this.ucScanUI1.ToViewerMode();
            }
        }

        /// <summary>
        /// Hides the base event; ucScanUI1_OnClickButton_Cancel forwards the control's cancel click
        /// to it.
        /// </summary>
        public new event ucScanUI.delegate_OnClickButton OnClickButton_Cancel;
        public event delegate_General OnScanSQL;
        public string OriginalSQL
        {
            get { return ucScanUI1.sqlTextEditorCtrl1.SQLText; }
            set { ucScanUI1.sqlTextEditorCtrl1.SQLText = value; }
        }

        public TuningSession CurrentSession
        {
            get { return FCurrentSession; }
            set { FCurrentSession = value; }
        }

        public ScannedSQL SelectedSQL
        {
            get { 
                // A negative handle means no data row has focus.
                if (ucScanUI1.gridView1.FocusedRowHandle < 0)
                    return null;

                return ucScanUI1.gridView1.GetRow(
                    ucScanUI1.gridView1.FocusedRowHandle) as ScannedSQL;
            }
        }

        /// <summary>
        /// Returns the text cached by the focus handler, not text read from the row, and only while
        /// some row has focus; otherwise it returns an empty string.
        /// </summary>
        public string SelectedSQLUnformatText
        {
            get
            {
                string aResult = string.Empty;

                ScannedSQL aScannedSQL = SelectedSQL;

                if (aScannedSQL != null)
                {
                    aResult = FSelectedSQLUnformatText;
                }

                return aResult;
            }
        }
        
        public ucScanUI ScanUI
        {
            get { 
                return ucScanUI1; 
            }
        }

        public ScannedSQLs ScannedSQLs
        {
            get { return FScannedSQLs; }
        }
        //========================================
        private void ClearManual()
        {
            // Clears the same list object that is bound to the grid, so the binding stays in
            // place.
            IList aSouce = ucScanUI1.gridControl1.DataSource as IList;
            aSouce.Clear();
            ucScanUI1.gridControl1.RefreshDataSource();
            ucScanUI1.progressBarControl1.Position = 0;
        }
        //========================================
        public void Endisable()
        {
            // Exactly 100 is the only finished state; at 99 the buttons stay disabled and the bar
            // stays visible.
            if (this.ucScanUI1.progressBarControl1.Position == 100)
            {
                ucScanUI1.btnOK.Enabled = TCommon.HasElement(FScannedSQLs);
                ucScanUI1.btnCancel.Enabled = true;
                ucScanUI1.progressBarControl1.Visible = false;
                ucScanUI1.lblStatus.Text = FScannedSQLs.Count + " SQL found";
            }
            else
            {
                ucScanUI1.btnOK.Enabled = false;
                ucScanUI1.btnCancel.Enabled = false;
                ucScanUI1.progressBarControl1.Visible = true;
                ucScanUI1.lblStatus.Text = FScannedSQLs.Count + " SQL found - Scanning for more...";
            }
        }
        //========================================
        public void ReturnManualScan(TLabControllerActions aResult, TuningSession aSession)
        {
            switch (aResult)
            {
                case TLabControllerActions.LabScan_Wait:
                    // Wait starts a new scan by emptying the results and resetting progress to 0.
                    ClearManual();
                    Endisable();
                    break;
                case TLabControllerActions.LabScan_Invalid:
                case TLabControllerActions.LabScan_Complete:
                case TLabControllerActions.LabScan_Error:
                    // Forcing 100 makes Endisable show the finished state, whatever progress was
                    // reported last.
                    ucScanUI1.progressBarControl1.Position = 100;
                    Endisable();
                    break;
                case TLabControllerActions.LabScan_Content:
                    if (aSession.ScannedSQLs != null)
                    {
                        foreach (ScannedSQL aScannedSQL in aSession.ScannedSQLs)
                        {
                            // IDs follow the running count taken before each add, so with 3 rows
                            // already listed, two new results get "3" and "4".
                            aScannedSQL.ID = FScannedSQLs.Count.ToString();
                            FScannedSQLs.Add(aScannedSQL);
                        }
                        ucScanUI1.gridControl1.RefreshDataSource();
                    }
                    // -1 means no progress figure, so the bar keeps its last value.
                    if (aSession.ProgressPercentage != -1)
                    {
                        ucScanUI1.progressBarControl1.Position = aSession.ProgressPercentage;
                    }
                    Endisable();
                    break;
                default:
                	break;
            }
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);

            if (OnScanSQL != null)
            {
                OnScanSQL();
            }
        }

        private void ucScanUI1_OnClickButton_Cancel(object sender, System.EventArgs e)
        {
            if (OnClickButton_Cancel != null)
            {
                OnClickButton_Cancel(sender, e);
            }
        }

        private void ucScanUI1_OnGridViewFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Cleared first, so a non-ScannedSQL row leaves the cache empty.
            FSelectedSQLUnformatText = string.Empty;

            ScannedSQL aScannedSQL = ucScanUI1.gridView1.GetRow(e.FocusedRowHandle) as ScannedSQL;
            if (aScannedSQL != null)
            {
                ucScanUI1.sqlTextEditorCtrl1.ClearHighlightIndicator();
                int position = aScannedSQL.CorrectOffset;
                int length = aScannedSQL.Length;
                try
                {
                    ucScanUI1.sqlTextEditorCtrl1.AddHighlightIndicator(position, length, System.Drawing.Color.Yellow);
                }
                catch (Exception E)
                {
                    // A failed highlight is only logged, so the caret move and text capture still
                    // run.
                    TBaseLogMessage.SendLog(LogCategory.Error, "MultipleSQLScan ucScanUI1_OnGridViewFocusedRowChanged: " + E.Message);
                }
                // A caret before the span jumps to its end, otherwise to its start; e.g. position
                // 10, length 5: caret 3 goes to 15, caret 20 goes to 10.
                if (ucScanUI1.sqlTextEditorCtrl1.syeSQLText.Caret.Offset < position)
                {
                    ucScanUI1.sqlTextEditorCtrl1.syeSQLText.Caret.Offset = position + length;
                }
                else
                {
                    ucScanUI1.sqlTextEditorCtrl1.syeSQLText.Caret.Offset = position;
                }
                // The text comes from the editor document at CorrectOffset, so it matches the
                // highlighted span.
                FSelectedSQLUnformatText = ucScanUI1.sqlTextEditorCtrl1.syeSQLText.Document.GetSubstring(position, length);
            }
        }
    }
}
