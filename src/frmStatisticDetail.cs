/*
 * Shows each table of a data set on its own tab in a read-only grid, under a bold heading that
 * matches the form caption. FillData can be called again, since it first removes every existing
 * tab.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Shows the detail statistics of an index or statistic (as DBCC SHOW_STATISTICS: header,
    /// density vector, histogram): one read-only grid per table of the data set handed to
    /// FillData, under a caption given by FormCaption.
    /// </summary>
    public class frmStatisticDetail : XtraForm
    {
        #region Fields
        private Label lblCaption;
        private TabControl tabTables;
        private Label lblNoData;
        private Panel pnlButtons;
        private Button btnClose;
        #endregion

        public frmStatisticDetail()
        {
            InitializeComponent();
        }

        #region Public
        /// <summary>
        /// The caption of the form and of the heading above the grids.
        /// </summary>
        public string FormCaption
        {
            get { return Text; }
            set
            {
                // Null becomes empty, and the heading label always copies the form text.
                Text = value ?? string.Empty;
                lblCaption.Text = Text;
            }
        }

        public void FillData(DataSet aData)
        {
            tabTables.TabPages.Clear();
            bool lHasRows = false;
            if (aData != null)
            {
                foreach (DataTable lTable in aData.Tables)
                {
                    // Unnamed tables are numbered by position: the third table, when unnamed, is
                    // labelled "Table 3", because two pages already exist.
                    TabPage lPage = new TabPage(string.IsNullOrEmpty(lTable.TableName) ? "Table " + (tabTables.TabPages.Count + 1) : lTable.TableName);
                    DataGridView lGrid = new DataGridView();
                    lGrid.Dock = DockStyle.Fill;
                    lGrid.ReadOnly = true;
                    lGrid.AllowUserToAddRows = false;
                    lGrid.AllowUserToDeleteRows = false;
                    lGrid.RowHeadersVisible = false;
                    lGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    // The grid is bound to the DataTable itself.
                    lGrid.DataSource = lTable;
                    lPage.Controls.Add(lGrid);
                    tabTables.TabPages.Add(lPage);
                    lHasRows = lHasRows || lTable.Rows.Count > 0;
                }
            }
            // The notice shows when there are no tables or every table is empty; tabs hide only
            // when there are no tables, so empty tables still show their columns.
            lblNoData.Visible = !lHasRows;
            tabTables.Visible = tabTables.TabPages.Count > 0;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Controls docked last are laid out first, so the button panel takes the bottom, the
        /// caption the top, the notice goes below the caption and the tabs fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaption = new Label();
            this.tabTables = new TabControl();
            this.lblNoData = new Label();
            this.pnlButtons = new Panel();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = DockStyle.Top;
            this.lblCaption.Height = 24;
            this.lblCaption.Padding = new Padding(4, 0, 4, 0);
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCaption.Font = new Font(this.Font, FontStyle.Bold);
            // 
            // tabTables
            // 
            this.tabTables.Dock = DockStyle.Fill;
            this.tabTables.Name = "tabTables";
            // 
            // lblNoData
            // 
            this.lblNoData.Dock = DockStyle.Top;
            this.lblNoData.Height = 20;
            this.lblNoData.Padding = new Padding(4, 0, 4, 0);
            this.lblNoData.Text = "No statistics are available.";
            this.lblNoData.Visible = false;
            // 
            // buttons
            // 
            this.btnClose.Dock = DockStyle.Right;
            this.btnClose.Text = "Close";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Click += delegate { Close(); };
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Padding = new Padding(4);
            // 
            // frmStatisticDetail
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(640, 420);
            this.Controls.Add(this.tabTables);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmStatisticDetail";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
