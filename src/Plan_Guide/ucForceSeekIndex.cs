/*
 * Lets the user build a FORCESEEK table hint by picking one index of a table in a drop-down and
 * ticking the index columns to seek on. The caller hands in the index list through
 * SetIndexsSource, restores an earlier choice with SetSelectIndex then SetSelectColumn, checks it
 * with IsSelectValueValidate and reads it back with GetSelectColumn or GetHintsFormattedString.
 * FIndexes and the combo items are filled in the same order, so a combo position is also a
 * position in FIndexes. FillColumns rebuilds the column list from the chosen index whenever the
 * choice changes. A refresh request goes out by table name through OnTableIndexs, and its answer
 * is merged back by ReturnIndexUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenmeMex.Common;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab.Plan_Guide
{
    /// <summary>
    /// The picker of a FORCESEEK (index (columns)) table hint: one index of the table and the
    /// index columns to seek on. GetSelectColumn gives { index: columns } (empty when nothing is
    /// chosen) and GetHintsFormattedString the hint value, the columns separated by CRLF (the
    /// form Hints reads back). "Refresh indexes" asks for the table's indexes again
    /// (OnTableIndexs); the answer comes back through ReturnIndexUpdate.
    /// </summary>
    public class ucForceSeekIndex : BaseXtraUserControl
    {
        #region Fields
        /// <summary>
        /// Kept in step with cboIndex.Items, which SetIndexsSource fills from this list in the same
        /// order; FillColumns and IndexOf rely on that to map a combo position to an index.
        /// </summary>
        private BindingList<HintsIndex> FIndexes = new BindingList<HintsIndex>();
        /// <summary>
        /// Used to find the same table in a refreshed session (ReturnIndexUpdate) and, when its
        /// TableName is set, as the name the refresh link asks for.
        /// </summary>
        private TTableHintSpace FCurrentTableHints;
        private Scenario FCurrentScenario;
        private string FCurrentTableName = string.Empty;
        /// <summary>
        /// True only while SetIndexsSource refills the combo, so that cboIndex_SelectedIndexChanged
        /// does not rebuild the columns on each intermediate change.
        /// </summary>
        private bool FFilling;

        private Label lblTable;
        private LinkLabel lnkRefresh;
        private Panel pnlTop;
        private Label lblIndex;
        private ComboBox cboIndex;
        private Panel pnlIndex;
        private Label lblColumns;
        private CheckedListBox clbColumns;
        #endregion

        /// <summary>
        /// Raised only by the refresh link, with the table name; nothing is raised when no handler
        /// is attached.
        /// </summary>
        public event delegate_RefreshTableIndexes OnTableIndexs;

        public ucForceSeekIndex()
        {
            InitializeComponent();
        }

        #region Properties
        public string CurrentTableName
        {
            get { return FCurrentTableName; }
            set
            {
                // A null name is stored as empty, so the refresh link treats it as no name and
                // sends no request.
                FCurrentTableName = value ?? string.Empty;
                lblTable.Text = "FORCESEEK on " + FCurrentTableName;
            }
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
        /// <summary>
        /// The indexes to choose from (their ReferecedColumnsList gives the columns).
        /// </summary>
        public void SetIndexsSource(BindingList<HintsIndex> aIndexes)
        {
            // The chosen index name is read before the combo is cleared, so the same index can be
            // chosen again by name in the new list. If it is absent there, nothing ends up chosen.
            string lOld = SelectedIndexName;
            FIndexes = aIndexes ?? new BindingList<HintsIndex>();
            FFilling = true;
            try
            {
                cboIndex.Items.Clear();
                foreach (HintsIndex lIndex in FIndexes)
                {
                    cboIndex.Items.Add(lIndex.IndexName);
                }
            }
            finally
            {
                FFilling = false;
            }
            // Done after FFilling is reset, so the columns are rebuilt once for the restored
            // choice.
            SetSelectIndex(lOld);
        }

        public void SetSelectIndex(string aIndexName)
        {
            // Matching goes through IndexOf, so the given name is unbracketed and compared
            // ignoring case; an empty or unknown name clears the choice (position -1).
            int lPos = string.IsNullOrEmpty(aIndexName) ? -1 : IndexOf(aIndexName);
            cboIndex.SelectedIndex = lPos;
            // Called directly because assigning an unchanged SelectedIndex raises no
            // SelectedIndexChanged, and the column list must still be rebuilt, for example after
            // the index list was replaced.
            FillColumns();
        }

        /// <summary>
        /// Ticks the given columns of the chosen index.
        /// </summary>
        public void SetSelectColumn(List<string> aColumns)
        {
            // Every item is set, so columns not named in aColumns are unticked and a null list
            // unticks all. Each wanted name goes through TDBAccessHelper.UnBracketString before an
            // ordinal, case-insensitive comparison with the list item.
            for (int i = 0; i < clbColumns.Items.Count; i++)
            {
                string lColumn = (string)clbColumns.Items[i];
                bool lTicked = false;
                if (aColumns != null)
                {
                    foreach (string lWanted in aColumns)
                    {
                        if (string.Equals(TDBAccessHelper.UnBracketString(lWanted), lColumn, StringComparison.OrdinalIgnoreCase))
                        {
                            lTicked = true;
                            break;
                        }
                    }
                }
                clbColumns.SetItemChecked(i, lTicked);
            }
        }

        public void ClearAllData()
        {
            // Setting the position to -1 can raise SelectedIndexChanged, which empties the columns
            // through FillColumns; the explicit Clear below empties them either way.
            cboIndex.SelectedIndex = -1;
            clbColumns.Items.Clear();
        }

        /// <summary>
        /// False (after telling the user) when an index is chosen without any column.
        /// </summary>
        public bool IsSelectValueValidate()
        {
            // With no index chosen the control yields no hint at all, which is accepted.
            if (cboIndex.SelectedIndex < 0)
            {
                return true;
            }
            if (clbColumns.CheckedItems.Count == 0)
            {
                ShowMessage.Warning("Choose at least one column of index " + SelectedIndexName + " to seek on.", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        public string GetHintsFormattedString()
        {
            List<string> lColumns = CheckedColumns();
            // Only the column names go into the string, not the index name; for ticked columns A
            // and B the result is "A\r\nB".
            return lColumns.Count == 0 ? string.Empty : string.Join("\r\n", lColumns.ToArray());
        }

        public Dictionary<string, List<string>> GetSelectColumn()
        {
            Dictionary<string, List<string>> lResult = new Dictionary<string, List<string>>();
            List<string> lColumns = CheckedColumns();
            // Both an index and at least one column are required, so an index with no ticked
            // column yields an empty dictionary rather than an entry with an empty list.
            if (cboIndex.SelectedIndex >= 0 && lColumns.Count > 0)
            {
                lResult.Add(SelectedIndexName, lColumns);
            }
            return lResult;
        }

        /// <summary>
        /// Takes the index list of the current table from a session answered by the engine,
        /// keeping the chosen index and columns.
        /// </summary>
        public void ReturnIndexUpdate(TuningSession aSession)
        {
            // FindTable returns null when the session or its first scenario lacks the table, and
            // the current list is then left unchanged.
            TTableHintSpace lNew = ucHintsIndex.FindTable(aSession, FCurrentTableHints);
            if (lNew == null || lNew.IndexList == null)
            {
                return;
            }
            // The ticked columns are saved first because SetIndexsSource rebuilds the column list,
            // which clears the ticks. They are then reapplied by name: if column A of IX1 was
            // ticked and IX1 is still in the answer, A is ticked again.
            List<string> lColumns = CheckedColumns();
            BindingList<HintsIndex> lList = new BindingList<HintsIndex>();
            foreach (HintsIndex lIndex in lNew.IndexList)
            {
                lList.Add(lIndex.Clone());
            }
            SetIndexsSource(lList);
            SetSelectColumn(lColumns);
        }
        #endregion

        #region Private
        private string SelectedIndexName
        {
            // Empty when nothing is chosen. The combo holds only the IndexName strings added by
            // SetIndexsSource, so the cast holds.
            get { return cboIndex == null || cboIndex.SelectedIndex < 0 ? string.Empty : (string)cboIndex.SelectedItem; }
        }

        private int IndexOf(string aIndexName)
        {
            string lName = TDBAccessHelper.UnBracketString(aIndexName);
            for (int i = 0; i < FIndexes.Count; i++)
            {
                if (string.Equals(FIndexes[i].IndexName, lName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private List<string> CheckedColumns()
        {
            List<string> lResult = new List<string>();
            foreach (object lItem in clbColumns.CheckedItems)
            {
                lResult.Add((string)lItem);
            }
            return lResult;
        }

        /// <summary>
        /// Prefers ReferecedColumnsList. Otherwise ReferencedColumns is split on commas, each part
        /// trimmed and blank parts skipped: " A, ,B" gives A and B. The range check keeps
        /// FIndexes[lPos] valid.
        /// </summary>
        private void FillColumns()
        {
            clbColumns.Items.Clear();
            int lPos = cboIndex.SelectedIndex;
            if (lPos < 0 || lPos >= FIndexes.Count)
            {
                return;
            }
            HintsIndex lIndex = FIndexes[lPos];
            if (lIndex.ReferecedColumnsList != null && lIndex.ReferecedColumnsList.Count > 0)
            {
                foreach (string lColumn in lIndex.ReferecedColumnsList)
                {
                    clbColumns.Items.Add(lColumn);
                }
            }
            else if (!string.IsNullOrEmpty(lIndex.ReferencedColumns))
            {
                foreach (string lColumn in lIndex.ReferencedColumns.Split(','))
                {
                    if (lColumn.Trim().Length > 0)
                    {
                        clbColumns.Items.Add(lColumn.Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Skipped while SetIndexsSource refills the combo; SetSelectIndex rebuilds the columns
        /// afterwards.
        /// </summary>
        private void cboIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!FFilling)
            {
                FillColumns();
            }
        }

        private void lnkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The table name carried by the hint space wins over CurrentTableName; when both are
            // empty no request is raised.
            string lName = FCurrentTableHints != null && !string.IsNullOrEmpty(FCurrentTableHints.TableName) ? FCurrentTableHints.TableName : FCurrentTableName;
            if (OnTableIndexs != null && !string.IsNullOrEmpty(lName))
            {
                OnTableIndexs(lName);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// clbColumns is added first and pnlTop last: docking is laid out from the last added
        /// control inward, so the top panels take their heights and the column list fills what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.lblTable = new Label();
            this.lnkRefresh = new LinkLabel();
            this.pnlIndex = new Panel();
            this.lblIndex = new Label();
            this.cboIndex = new ComboBox();
            this.lblColumns = new Label();
            this.clbColumns = new CheckedListBox();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.lblTable.Dock = DockStyle.Fill;
            this.lblTable.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTable.Text = "FORCESEEK";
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
            // pnlIndex
            // 
            this.lblIndex.Dock = DockStyle.Left;
            this.lblIndex.Width = 60;
            this.lblIndex.TextAlign = ContentAlignment.MiddleLeft;
            this.lblIndex.Text = "Index:";
            this.cboIndex.Dock = DockStyle.Fill;
            this.cboIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboIndex.Name = "cboIndex";
            this.cboIndex.SelectedIndexChanged += new EventHandler(this.cboIndex_SelectedIndexChanged);
            this.pnlIndex.Controls.Add(this.cboIndex);
            this.pnlIndex.Controls.Add(this.lblIndex);
            this.pnlIndex.Dock = DockStyle.Top;
            this.pnlIndex.Height = 26;
            this.pnlIndex.Padding = new Padding(0, 2, 0, 2);
            // 
            // columns
            // 
            this.lblColumns.Dock = DockStyle.Top;
            this.lblColumns.Height = 18;
            this.lblColumns.Text = "Seek columns:";
            this.clbColumns.Dock = DockStyle.Fill;
            this.clbColumns.CheckOnClick = true;
            this.clbColumns.Name = "clbColumns";
            // 
            // ucForceSeekIndex
            // 
            this.Controls.Add(this.clbColumns);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.pnlIndex);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucForceSeekIndex";
            this.Size = new Size(488, 291);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
