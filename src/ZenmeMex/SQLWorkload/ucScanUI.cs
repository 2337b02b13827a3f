/*
 * Lays out a prompt, a script editor above a grid of statements in a horizontal split, and a
 * bottom bar with a progress bar, a status line and OK / Cancel buttons. The grid columns read the
 * fields ID, DisplayText, SQLType and Message from whatever list the host binds. Button clicks and
 * focused-row changes are raised again with this control as sender, while cell drawing passes the
 * grid view on as sender. The child controls are public so the host can fill and drive them
 * directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using ZenmeMex.Common;

namespace ZenmeMex.SQLWorkload
{
    /// <summary>
    /// Shows a scanned script and the statements found in it: a prompt, the script in a SQL
    /// editor, a grid of the statements (bound by the host to a ScannedSQLs list), a progress bar
    /// and a status line while the scan runs, and OK / Cancel buttons. Focusing a statement in the
    /// grid raises OnGridViewFocusedRowChanged so the host can mark it in the script.
    /// </summary>
    public class ucScanUI : XtraUserControl
    {
        #region Delegates and events
        public delegate void delegate_OnClickButton(object sender, EventArgs e);
        public delegate void delegate_OnGridViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e);

        public event delegate_OnClickButton OnClickButton_OK;
        public event delegate_OnClickButton OnClickButton_Cancel;
        public event delegate_OnGridViewFocusedRowChanged OnGridViewFocusedRowChanged;
        public event RowCellCustomDrawEventHandler OnCustomDrawCell;
        #endregion

        #region Controls
        public LabelControl lblPrompt;
        public SQLTextEditorCtrl sqlTextEditorCtrl1;
        public GridControl gridControl1;
        public GridView gridView1;
        public GridColumn colID;
        public GridColumn colSQLText;
        public GridColumn colSQLType;
        public GridColumn colMessage;
        public ProgressBarControl progressBarControl1;
        public LabelControl lblStatus;
        public SimpleButton btnOK;
        public SimpleButton btnCancel;
        private PanelControl pnlBottom;
        private SplitContainer splitMain;
        #endregion

        public ucScanUI()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// The text above the script.
        /// </summary>
        public string PromptMessage
        {
            get { return lblPrompt.Text; }
            set
            {
                lblPrompt.Text = value;
                // A null or empty prompt hides the label, and because it is docked to the top, the
                // split below takes over its space.
                lblPrompt.Visible = !string.IsNullOrEmpty(value);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The script can only be looked at, and the buttons are left to the hosting form.
        /// </summary>
        public void ToViewerMode()
        {
            // Only the script and the buttons change; the grid still raises focused-row changes,
            // so the viewer can still mark statements.
            sqlTextEditorCtrl1.ReadOnly = true;
            btnOK.Visible = false;
            btnCancel.Visible = false;
        }
        #endregion

        #region Event handlers
        private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (OnGridViewFocusedRowChanged != null)
            {
                OnGridViewFocusedRowChanged(this, e);
            }
        }

        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Unlike the other relays, this one keeps the grid view's own sender, so handlers can
            // use it as the view that is being drawn.
            if (OnCustomDrawCell != null)
            {
                OnCustomDrawCell(sender, e);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (OnClickButton_OK != null)
            {
                OnClickButton_OK(this, e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (OnClickButton_Cancel != null)
            {
                OnClickButton_Cancel(this, e);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// The control added last is docked first, so lblPrompt and pnlBottom take their edges
        /// before splitMain fills the rest. In the bottom bar, btnCancel sits rightmost with btnOK
        /// to its left, the progress bar is on the left, and lblStatus fills the space between
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrompt = new LabelControl();
            this.sqlTextEditorCtrl1 = new SQLTextEditorCtrl();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.colID = new GridColumn();
            this.colSQLText = new GridColumn();
            this.colSQLType = new GridColumn();
            this.colMessage = new GridColumn();
            this.progressBarControl1 = new ProgressBarControl();
            this.lblStatus = new LabelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.pnlBottom = new PanelControl();
            this.splitMain = new SplitContainer();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Dock = DockStyle.Top;
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Padding = new Padding(3);
            this.lblPrompt.Size = new Size(500, 20);
            // 
            // sqlTextEditorCtrl1
            // 
            this.sqlTextEditorCtrl1.Dock = DockStyle.Fill;
            this.sqlTextEditorCtrl1.Name = "sqlTextEditorCtrl1";
            // 
            // colID
            // 
            this.colID.Caption = "#";
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.Visible = true;
            this.colID.VisibleIndex = 0;
            this.colID.Width = 40;
            // 
            // colSQLText
            // 
            this.colSQLText.Caption = "SQL";
            this.colSQLText.FieldName = "DisplayText";
            this.colSQLText.Name = "colSQLText";
            this.colSQLText.Visible = true;
            this.colSQLText.VisibleIndex = 1;
            this.colSQLText.Width = 300;
            // 
            // colSQLType
            // 
            this.colSQLType.Caption = "Type";
            this.colSQLType.FieldName = "SQLType";
            this.colSQLType.Name = "colSQLType";
            this.colSQLType.Visible = true;
            this.colSQLType.VisibleIndex = 2;
            this.colSQLType.Width = 70;
            // 
            // colMessage
            // 
            this.colMessage.Caption = "Message";
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 3;
            this.colMessage.Width = 150;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] { this.colID, this.colSQLText, this.colSQLType, this.colMessage });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            // 
            // splitMain
            // 
            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.Orientation = Orientation.Horizontal;
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel1.Controls.Add(this.sqlTextEditorCtrl1);
            this.splitMain.Panel2.Controls.Add(this.gridControl1);
            this.splitMain.Size = new Size(500, 260);
            this.splitMain.SplitterDistance = 130;
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Dock = DockStyle.Left;
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new Size(150, 18);
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new Padding(6, 3, 3, 3);
            // 
            // btnOK
            // 
            this.btnOK.Dock = DockStyle.Right;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBottom.Controls.Add(this.lblStatus);
            this.pnlBottom.Controls.Add(this.progressBarControl1);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(500, 26);
            // 
            // ucScanUI
            // 
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.lblPrompt);
            this.Name = "ucScanUI";
            this.Size = new Size(500, 306);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
