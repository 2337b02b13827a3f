/*
 * Lets the user choose, for each virtual index, a file group and the sort-in-tempdb option before
 * an action runs. The constructor clones the session's indexes that some scenario references into
 * FIndexes, or all of them when none is referenced. It fills the file-group list and adds one grid
 * row per index in the same order. Each committed cell change runs ShowScript, which copies the
 * grid back into FIndexes by row position and rebuilds the script text. GetLabIndexInfo does the
 * same read and returns a session clone carrying clones of FIndexes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Asked before an action that builds the session's virtual indexes: for each index the
    /// scenarios use, the file group it is created on and whether it sorts in tempdb, with the
    /// resulting CREATE INDEX script. After OK, GetLabIndexInfo gives a copy of the session whose
    /// AvailableIndex holds the edited indexes (merged by id into the session and sent with
    /// LabModifyFileGroup).
    /// </summary>
    public class frmIndexExeOption : XtraForm
    {
        #region Fields
        /// <summary>
        /// Column positions; they must follow the AddRange order in InitializeComponent.
        /// </summary>
        private const int C_ColName = 0;
        private const int C_ColTable = 1;
        private const int C_ColFileGroup = 2;
        private const int C_ColSortInTempDB = 3;
        /// <summary>
        /// Shown for an index with no file group; ReadGrid turns it back into an empty string.
        /// </summary>
        private const string C_DefaultFileGroup = "(default)";

        private readonly TuningSession FSession;
        private readonly ucSQLLabMainMidUI.TAction FAction;
        private readonly ucSQLLabMainMidUI FOwnerUI;
        /// <summary>
        /// Working clones: row i of grdIndexes is FIndexes[i], and the session's own indexes are
        /// not changed by the dialog.
        /// </summary>
        private readonly List<TIndexObject> FIndexes = new List<TIndexObject>();
        /// <summary>
        /// Keeps grdIndexes_CellValueChanged from running ShowScript while rows are being added;
        /// LoadIndexes calls ShowScript once at the end.
        /// </summary>
        private bool FFilling;

        private Label lblMessage;
        private DataGridView grdIndexes;
        private Label lblScript;
        private TextBox txtScript;
        private SplitContainer splMain;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        public frmIndexExeOption(TuningSession aTunSession, ucSQLLabMainMidUI.TAction aAction, ucSQLLabMainMidUI aOwnerUI)
        {
            FSession = aTunSession;
            FAction = aAction;
            FOwnerUI = aOwnerUI;
            InitializeComponent();
            LoadIndexes();
        }

        #region Public
        /// <summary>
        /// A copy of the session without jobs whose AvailableIndex holds the indexes with the
        /// chosen file groups and options.
        /// </summary>
        public TuningSession GetLabIndexInfo()
        {
            // Commits a value still being edited in a cell, which ReadGrid would otherwise miss.
            grdIndexes.EndEdit();
            ReadGrid();
            TuningSession lResult = (TuningSession)FSession.CloneWithoutJobs();
            lResult.AvailableIndex = new List<TIndexObject>();
            foreach (TIndexObject lIndex in FIndexes)
            {
                // Clones again, so later edits in the still-open form do not reach the returned
                // session.
                lResult.AvailableIndex.Add(lIndex.Clone());
            }
            return lResult;
        }
        #endregion

        #region Private
        /// <summary>
        /// The indexes any scenario of the session refers to (all of them when none is referred
        /// to), as copies.
        /// </summary>
        private void LoadIndexes()
        {
            // A null session or index list gives an empty list. FSession is dereferenced below
            // only inside the loop, which runs only when FSession is not null.
            List<TIndexObject> lAll = FSession != null && FSession.AvailableIndex != null ? FSession.AvailableIndex : new List<TIndexObject>();
            foreach (TIndexObject lIndex in lAll)
            {
                bool lUsed = false;
                if (FSession.ScenarioList != null)
                {
                    foreach (Scenario lScenario in FSession.ScenarioList)
                    {
                        // One referencing scenario is enough to keep the index.
                        if (lIndex.HasReference(lScenario.ScenarioID))
                        {
                            lUsed = true;
                            break;
                        }
                    }
                }
                if (lUsed)
                {
                    FIndexes.Add(lIndex.Clone());
                }
            }
            // Fallback, for example a session with three indexes that no scenario references shows
            // all three.
            if (FIndexes.Count == 0)
            {
                foreach (TIndexObject lIndex in lAll)
                {
                    FIndexes.Add(lIndex.Clone());
                }
            }

            DataGridViewComboBoxColumn lFileGroups = (DataGridViewComboBoxColumn)grdIndexes.Columns[C_ColFileGroup];
            // "(default)" goes first; empty and duplicate names are skipped, so each item appears
            // once.
            lFileGroups.Items.Add(C_DefaultFileGroup);
            if (FSession != null && FSession.FileGroups != null)
            {
                foreach (string lGroup in FSession.FileGroups)
                {
                    if (!string.IsNullOrEmpty(lGroup) && !lFileGroups.Items.Contains(lGroup))
                    {
                        lFileGroups.Items.Add(lGroup);
                    }
                }
            }
            // Each index's own file group is added as well, so every cell value below is one of
            // the combo column's items.
            foreach (TIndexObject lIndex in FIndexes)
            {
                if (!string.IsNullOrEmpty(lIndex.Options.FileGroup) && !lFileGroups.Items.Contains(lIndex.Options.FileGroup))
                {
                    lFileGroups.Items.Add(lIndex.Options.FileGroup);
                }
            }

            FFilling = true;
            try
            {
                foreach (TIndexObject lIndex in FIndexes)
                {
                    // Values follow the column order; the box is ticked only when SortInTempDB is
                    // True.
                    grdIndexes.Rows.Add(lIndex.Name,
                        lIndex.TableObject == null ? string.Empty : lIndex.TableObject.FullName,
                        string.IsNullOrEmpty(lIndex.Options.FileGroup) ? C_DefaultFileGroup : lIndex.Options.FileGroup,
                        lIndex.Options.SortInTempDB == EnumIdxAdvOptionState.True);
                }
            }
            finally
            {
                FFilling = false;
            }
            // With no indexes this reads "creates 0 virtual indexes".
            lblMessage.Text = FIndexes.Count == 1
                ? "This action creates one virtual index. Choose where it is created."
                : "This action creates " + FIndexes.Count + " virtual indexes. Choose where they are created.";
            ShowScript();
        }

        private void ReadGrid()
        {
            // Matches rows to indexes by position, bounded by both counts.
            for (int i = 0; i < FIndexes.Count && i < grdIndexes.Rows.Count; i++)
            {
                string lGroup = Convert.ToString(grdIndexes.Rows[i].Cells[C_ColFileGroup].Value);
                FIndexes[i].Options.FileGroup = lGroup == C_DefaultFileGroup ? string.Empty : lGroup;
                object lSort = grdIndexes.Rows[i].Cells[C_ColSortInTempDB].Value;
                // A null or non-bool value counts as unticked.
                bool lSortOn = lSort is bool && (bool)lSort;
                if (lSortOn)
                {
                    FIndexes[i].Options.SortInTempDB = EnumIdxAdvOptionState.True;
                }
                else if (FIndexes[i].Options.SortInTempDB == EnumIdxAdvOptionState.True)
                {
                    FIndexes[i].Options.SortInTempDB = EnumIdxAdvOptionState.Unset;
                }
            }
        }

        private void ShowScript()
        {
            // Runs first, so each index carries the grid's current choices when its IndexScripts
            // is read.
            ReadGrid();
            List<string> lLines = new List<string>();
            foreach (TIndexObject lIndex in FIndexes)
            {
                string lScript = lIndex.IndexScripts;
                if (!string.IsNullOrEmpty(lScript))
                {
                    // Indexes with an empty script are skipped; each script ends with ";" on its
                    // own line.
                    lLines.Add(lScript + ";");
                }
            }
            txtScript.Text = string.Join(Environment.NewLine, lLines.ToArray());
        }

        private void grdIndexes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!FFilling && e.RowIndex >= 0)
            {
                ShowScript();
            }
        }

        private void grdIndexes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Check box and combo cells raise CellValueChanged only after a commit; committing
            // while dirty updates the script on each click rather than when the cell is left.
            if (grdIndexes.IsCurrentCellDirty)
            {
                grdIndexes.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void grdIndexes_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // A cell value the grid cannot accept raises no exception.
            e.ThrowException = false;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// btnOK carries DialogResult.OK, so OK closes the form at once; the caller then reads
        /// GetLabIndexInfo.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.grdIndexes = new DataGridView();
            this.lblScript = new Label();
            this.txtScript = new TextBox();
            this.splMain = new SplitContainer();
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = DockStyle.Top;
            this.lblMessage.Height = 28;
            this.lblMessage.Padding = new Padding(4, 0, 4, 0);
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // grdIndexes
            // 
            DataGridViewTextBoxColumn lColName = new DataGridViewTextBoxColumn();
            lColName.HeaderText = "Index";
            lColName.ReadOnly = true;
            DataGridViewTextBoxColumn lColTable = new DataGridViewTextBoxColumn();
            lColTable.HeaderText = "Table";
            lColTable.ReadOnly = true;
            DataGridViewComboBoxColumn lColFileGroup = new DataGridViewComboBoxColumn();
            lColFileGroup.HeaderText = "File Group";
            lColFileGroup.FlatStyle = FlatStyle.Flat;
            DataGridViewCheckBoxColumn lColSort = new DataGridViewCheckBoxColumn();
            lColSort.HeaderText = "Sort in tempdb";
            lColSort.FillWeight = 50;
            this.grdIndexes.Columns.AddRange(new DataGridViewColumn[] { lColName, lColTable, lColFileGroup, lColSort });
            this.grdIndexes.AllowUserToAddRows = false;
            this.grdIndexes.AllowUserToDeleteRows = false;
            this.grdIndexes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdIndexes.RowHeadersVisible = false;
            this.grdIndexes.Dock = DockStyle.Fill;
            this.grdIndexes.Name = "grdIndexes";
            this.grdIndexes.CellValueChanged += new DataGridViewCellEventHandler(this.grdIndexes_CellValueChanged);
            this.grdIndexes.CurrentCellDirtyStateChanged += new EventHandler(this.grdIndexes_CurrentCellDirtyStateChanged);
            this.grdIndexes.DataError += new DataGridViewDataErrorEventHandler(this.grdIndexes_DataError);
            // 
            // script
            // 
            this.lblScript.Dock = DockStyle.Top;
            this.lblScript.Height = 18;
            this.lblScript.Text = "Index script";
            this.txtScript.Dock = DockStyle.Fill;
            this.txtScript.Multiline = true;
            this.txtScript.ReadOnly = true;
            this.txtScript.ScrollBars = ScrollBars.Both;
            this.txtScript.WordWrap = false;
            this.txtScript.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.txtScript.TabStop = false;
            // 
            // splMain
            // 
            this.splMain.Dock = DockStyle.Fill;
            this.splMain.Orientation = Orientation.Horizontal;
            this.splMain.Panel1.Controls.Add(this.grdIndexes);
            this.splMain.Panel2.Controls.Add(this.txtScript);
            this.splMain.Panel2.Controls.Add(this.lblScript);
            this.splMain.Size = new Size(600, 330);
            this.splMain.SplitterDistance = 180;
            // 
            // buttons
            // 
            this.btnOK.Dock = DockStyle.Right;
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Padding = new Padding(4);
            // 
            // frmIndexExeOption
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(620, 400);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmIndexExeOption";
            this.Text = "Virtual Index Options";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
