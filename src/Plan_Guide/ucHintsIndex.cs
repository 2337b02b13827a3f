/*
 * Shows a table's indexes in a grid bound to a BindingList of HintsIndex, whose check box column
 * writes each item's Selected flag as soon as it is clicked. SetDataSource rebinds the grid,
 * SourceToStringWithHintFormat turns the ticked items into hint text, and ReturnIndexUpdate
 * replaces the list with a fresh one from a tuning session, carrying ticks over by index name. The
 * static FindTable locates the matching table hint space in a session and is also used by
 * ucForceSeekIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab.Plan_Guide
{
    /// <summary>
    /// The picker of an INDEX table hint (popup of the hints editor): the indexes of one table
    /// with a check box each. The caller binds the table's index list (SetDataSource), reads the
    /// ticked ones from CurrentDataSource and the hint text from SourceToStringWithHintFormat
    /// ("[ix1], [ix2]"). "Refresh indexes" asks for the table's indexes again (OnTableIndexs);
    /// the answer comes back through ReturnIndexUpdate.
    /// </summary>
    public class ucHintsIndex : BaseXtraUserControl
    {
        #region Fields
        /// <summary>
        /// The list the grid is bound to; ticks in the grid go straight into the Selected flag of
        /// these items.
        /// </summary>
        private BindingList<HintsIndex> FDataSource = new BindingList<HintsIndex>();
        private TBaseHintSpace FCurrentBaseHints;
        /// <summary>
        /// Used by ReturnIndexUpdate to find the same table in a refreshed session and, when its
        /// TableName is set, by the refresh link as the name to ask for.
        /// </summary>
        private TTableHintSpace FCurrentTableHints;
        private Scenario FCurrentScenario;
        /// <summary>
        /// Set by SetTabelNameAndResetSelectIndex; the refresh link uses it only when
        /// CurrentTableHints has no table name.
        /// </summary>
        private string FTableName = string.Empty;

        private Label lblTable;
        private LinkLabel lnkRefresh;
        private Panel pnlTop;
        private DataGridView grdIndexes;
        #endregion

        /// <summary>
        /// Asks for the indexes of a table (by name).
        /// </summary>
        public event delegate_RefreshTableIndexes OnTableIndexs;

        public ucHintsIndex()
        {
            InitializeComponent();
        }

        #region Properties
        public BindingList<HintsIndex> CurrentDataSource
        {
            get { return FDataSource; }
            set { SetDataSource(value); }
        }

        public TBaseHintSpace CurrentBaseHints
        {
            get { return FCurrentBaseHints; }
            set { FCurrentBaseHints = value; }
        }

        public TTableHintSpace CurrentTableHints
        {
            get { return FCurrentTableHints; }
            set { FCurrentTableHints = value; }
        }

        public Scenario CurrentScenario
        {
            get { return FCurrentScenario; }
            set { FCurrentScenario = value; }
        }
        #endregion

        #region Public methods
        public void SetDataSource(BindingList<HintsIndex> aIndexList)
        {
            // A null list becomes an empty one, so FDataSource is never null. Clearing DataSource
            // first makes the grid rebind even when the same list is passed in again.
            FDataSource = aIndexList ?? new BindingList<HintsIndex>();
            grdIndexes.DataSource = null;
            grdIndexes.DataSource = FDataSource;
        }

        /// <summary>
        /// Shows the table's name and puts the focus back on the first index.
        /// </summary>
        public void SetTabelNameAndResetSelectIndex(string aTableName)
        {
            FTableName = aTableName ?? string.Empty;
            lblTable.Text = "Indexes of " + FTableName;
            if (grdIndexes.Rows.Count > 0)
            {
                // Cell 1 is the read-only Index column, because InitializeComponent adds the
                // columns in the order Use, Index, Columns. Nothing is focused when the list is
                // empty.
                grdIndexes.CurrentCell = grdIndexes.Rows[0].Cells[1];
            }
        }

        /// <summary>
        /// The ticked indexes as an INDEX hint value: bracketed names joined by ", ".
        /// </summary>
        public string SourceToStringWithHintFormat()
        {
            // Commits an edit still open in a check box cell, so a tick made just before this call
            // is already in FDataSource.
            grdIndexes.EndEdit();
            StringBuilder lSB = new StringBuilder();
            // Names follow the list order, not the order they were ticked; for ticked ix1 and ix3
            // the result is "[ix1], [ix3]", and with none ticked it is empty.
            foreach (HintsIndex lIndex in FDataSource)
            {
                if (lIndex.Selected)
                {
                    if (lSB.Length > 0)
                    {
                        lSB.Append(", ");
                    }
                    lSB.Append(TDBAccessHelper.BracketString(lIndex.IndexName));
                }
            }
            return lSB.ToString();
        }

        /// <summary>
        /// Takes the index list of the current table from a session answered by the engine,
        /// keeping the ticks of the indexes shown so far.
        /// </summary>
        public void ReturnIndexUpdate(TuningSession aSession)
        {
            TTableHintSpace lNew = FindTable(aSession, FCurrentTableHints);
            if (lNew == null || lNew.IndexList == null)
            {
                return;
            }
            // Ticks are carried over by IndexName with List.Contains, an exact, case-sensitive
            // match. Indexes new in the answer start unticked, and ticked ones missing from the
            // answer are dropped.
            List<string> lTicked = new List<string>();
            foreach (HintsIndex lIndex in FDataSource)
            {
                if (lIndex.Selected)
                {
                    lTicked.Add(lIndex.IndexName);
                }
            }
            BindingList<HintsIndex> lList = new BindingList<HintsIndex>();
            foreach (HintsIndex lIndex in lNew.IndexList)
            {
                // The grid is bound to Clone() results rather than to the session's own items, so
                // ticking in the grid sets Selected on these clones.
                HintsIndex lCopy = lIndex.Clone();
                lCopy.Selected = lTicked.Contains(lCopy.IndexName);
                lList.Add(lCopy);
            }
            SetDataSource(lList);
        }
        #endregion

        #region Private
        /// <summary>
        /// The table hint space of the session's first scenario that equals aTable (table and
        /// query hint tables are searched).
        /// </summary>
        internal static TTableHintSpace FindTable(TuningSession aSession, TTableHintSpace aTable)
        {
            // Only the first scenario of the session is searched, and matching uses
            // TTableHintSpace.Equals against aTable.
            if (aSession == null || aTable == null || aSession.ScenarioList == null || aSession.ScenarioList.Count == 0)
            {
                return null;
            }
            THintAltObject lHints = aSession.ScenarioList[0].HintAltObject;
            if (lHints == null)
            {
                return null;
            }
            // The table list is searched before the query hint's table list, so a match in the
            // table list wins.
            if (lHints.TableList != null)
            {
                foreach (TTableHintSpace lTable in lHints.TableList)
                {
                    if (aTable.Equals(lTable))
                    {
                        return lTable;
                    }
                }
            }
            if (lHints.QueryHint != null && lHints.QueryHint.TableHintsList != null)
            {
                foreach (TTableHintSpace lTable in lHints.QueryHint.TableHintsList)
                {
                    if (aTable.Equals(lTable))
                    {
                        return lTable;
                    }
                }
            }
            return null;
        }

        private void lnkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string lName = FCurrentTableHints != null && !string.IsNullOrEmpty(FCurrentTableHints.TableName) ? FCurrentTableHints.TableName : FTableName;
            if (OnTableIndexs != null && !string.IsNullOrEmpty(lName))
            {
                OnTableIndexs(lName);
            }
        }

        private void grdIndexes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a check box edit right away, so the bound item's Selected changes on click
            // rather than only when the cell loses focus.
            if (grdIndexes.IsCurrentCellDirty && grdIndexes.CurrentCell is DataGridViewCheckBoxCell)
            {
                grdIndexes.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// AutoGenerateColumns is off, so the grid shows only the three columns bound through the
        /// HintsIndex name constants. The grid starts bound to the initial empty FDataSource, and
        /// pnlTop is added last so that it docks at the top before the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.lblTable = new Label();
            this.lnkRefresh = new LinkLabel();
            this.grdIndexes = new DataGridView();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.lblTable.Dock = DockStyle.Fill;
            this.lblTable.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTable.Text = "Indexes";
            this.lnkRefresh.Dock = DockStyle.Right;
            this.lnkRefresh.Width = 120;
            this.lnkRefresh.TextAlign = ContentAlignment.MiddleRight;
            this.lnkRefresh.Text = "Refresh indexes";
            this.lnkRefresh.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkRefresh_LinkClicked);
            this.pnlTop.Controls.Add(this.lblTable);
            this.pnlTop.Controls.Add(this.lnkRefresh);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 22;
            // 
            // grdIndexes
            // 
            DataGridViewCheckBoxColumn lColSelected = new DataGridViewCheckBoxColumn();
            lColSelected.DataPropertyName = HintsIndex.C_IndexSelected;
            lColSelected.HeaderText = "Use";
            lColSelected.FillWeight = 20;
            DataGridViewTextBoxColumn lColName = new DataGridViewTextBoxColumn();
            lColName.DataPropertyName = HintsIndex.C_IndexName;
            lColName.HeaderText = "Index";
            lColName.ReadOnly = true;
            DataGridViewTextBoxColumn lColColumns = new DataGridViewTextBoxColumn();
            lColColumns.DataPropertyName = HintsIndex.C_ReferencedColumns;
            lColColumns.HeaderText = "Columns";
            lColColumns.ReadOnly = true;
            this.grdIndexes.AutoGenerateColumns = false;
            this.grdIndexes.Columns.AddRange(new DataGridViewColumn[] { lColSelected, lColName, lColColumns });
            this.grdIndexes.AllowUserToAddRows = false;
            this.grdIndexes.AllowUserToDeleteRows = false;
            this.grdIndexes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdIndexes.RowHeadersVisible = false;
            this.grdIndexes.Dock = DockStyle.Fill;
            this.grdIndexes.Name = "grdIndexes";
            this.grdIndexes.CurrentCellDirtyStateChanged += new EventHandler(this.grdIndexes_CurrentCellDirtyStateChanged);
            this.grdIndexes.DataSource = this.FDataSource;
            // 
            // ucHintsIndex
            // 
            this.Controls.Add(this.grdIndexes);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucHintsIndex";
            this.Size = new Size(527, 289);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
