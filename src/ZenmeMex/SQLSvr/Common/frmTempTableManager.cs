/*
 * Keeps the form's list of temp tables in step with a host that does the database work. Requests
 * go out as events (OnListTables, OnAdd, OnDropingAll, OnInputBindVars). The host answers by
 * calling ListTables_Update, AddTable_Update, AddTable_Complete and DropAll_Update, which RunOnUI
 * moves onto the UI thread when they arrive from another thread. An add sets FIsThreadProcessing,
 * which locks the buttons until AddTable_Complete clears it, and EnDisable recomputes every button
 * from the read-only, busy and list state. Column widths are saved to an XML file per named layout
 * when the form closes and are read back when SetLayout is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Manages the temp tables of a lab session. The list shows the session's temp tables (filled
    /// through OnListTables, which the host answers with ListTables_Update); choosing one shows
    /// its script (OnGetDispalySQLScript). A create script typed or given in
    /// CreateTempTableScript is added with Add (OnAdd); the host runs it and answers with
    /// AddTable_Update / AddTable_Complete, while the form waits (IsThreadProcessing). Drop All
    /// asks OnDropingAll; Bind Variables hands the tables to OnInputBindVars. The form runs as a
    /// dialog or, embedded (second constructor), as a wizard page.
    /// </summary>
    public class frmTempTableManager : XtraForm
    {
        #region Types
        /// <summary>
        /// InitHelp stores the chosen value and picks the window title from it.
        /// </summary>
        public enum TempTableModule
        {
            NewQuery,
            Lab
        }

        /// <summary>
        /// Carries the trimmed create script that DoAdd hands to the host.
        /// </summary>
        public class OnAddingEventArgs : EventArgs
        {
            private readonly string FSQLText;

            public OnAddingEventArgs(string aSQLText)
            {
                FSQLText = aSQLText;
            }

            public string SQLText
            {
                get { return FSQLText; }
            }
        }

        public class OnDropingAllEventAgrs : EventArgs
        {
        }

        public class OnListTablesEventAgrs : EventArgs
        {
        }

        public class OnInputBindVarsEventArgs : EventArgs
        {
            private readonly List<TTempTable> FTempTableList;

            public OnInputBindVarsEventArgs(List<TTempTable> aTempTableList)
            {
                FTempTableList = aTempTableList;
            }

            public List<TTempTable> TempTableList
            {
                get { return FTempTableList; }
            }
        }

        /// <summary>
        /// Asks the host for the script of one table; ShowDependency is the state of the dependency
        /// checkbox at the moment of the request.
        /// </summary>
        public class OnGetTempTableDisplaySQLScriptEventArgs : EventArgs
        {
            private readonly string FTableName;
            private readonly int FStepOrder;
            private readonly bool FShowDependency;

            public OnGetTempTableDisplaySQLScriptEventArgs(string aTableName, int aStepOrder, bool aShowDependency)
            {
                FTableName = aTableName;
                FStepOrder = aStepOrder;
                FShowDependency = aShowDependency;
            }

            public string TableName
            {
                get { return FTableName; }
            }

            public int StepOrder
            {
                get { return FStepOrder; }
            }

            public bool ShowDependency
            {
                get { return FShowDependency; }
            }
        }

        public delegate void OnAddingEventHander(object sender, OnAddingEventArgs e);
        /// <summary>
        /// The host returns false when the drop could not be done, and btnDropAll_Click then
        /// reports it in the status line.
        /// </summary>
        public delegate bool OnDropingAllHandler(object sender, OnDropingAllEventAgrs e);
        public delegate void OnListTablesEventHandler(object sender, OnListTablesEventAgrs e);
        public delegate void OnInputBindVarsEventHandler(object sender, OnInputBindVarsEventArgs e);
        /// <summary>
        /// A null answer is shown as an empty script.
        /// </summary>
        public delegate string OnGetTempTableDisplaySQLScriptEventHandler(object sender, OnGetTempTableDisplaySQLScriptEventArgs e);
        #endregion

        #region Events
        public event OnAddingEventHander OnAdd;
        public event OnDropingAllHandler OnDropingAll;
        public event OnListTablesEventHandler OnListTables;
        public event OnInputBindVarsEventHandler OnInputBindVars;
        public event OnGetTempTableDisplaySQLScriptEventHandler OnGetDispalySQLScript;
        #endregion

        #region Fields
        private readonly TSqlsvrCommon.Layouts FLayout;
        /// <summary>
        /// Set once; it hides the Close button and lets Load put a note in the status line.
        /// </summary>
        private readonly bool FEmbedded;
        private TSqlsvrCommon.Layouts FLayoutModule;
        private TSqlsvrCommon.TLayoutsSubName FLayoutSubName;
        /// <summary>
        /// SaveLayout writes nothing until SetLayout has named a layout.
        /// </summary>
        private bool FLayoutSet;
        /// <summary>
        /// The single list that every view and button reads; host updates replace it or merge into
        /// it, and TemptableData hands out this same list.
        /// </summary>
        private readonly List<TTempTable> FTempTables = new List<TTempTable>();
        private string FCurrentGroupID = string.Empty;
        private string FOriginalSQLText = string.Empty;
        private bool FReadOnly;
        private bool FHasBindVariable;
        /// <summary>
        /// Reset to true by each DoAdd and set to false by an error in AddTable_Update or by the
        /// host; AddTable_Complete reads it.
        /// </summary>
        private bool FSaveTempTableSuccess = true;
        private bool FUseSaveAction = true;
        /// <summary>
        /// Set by DoAdd and cleared only by AddTable_Complete; while it is set, DoAdd returns at
        /// once and the buttons stay locked.
        /// </summary>
        private bool FIsThreadProcessing;
        private bool FCustomInProcessing;
        private TempTableModule FModule = TempTableModule.Lab;

        private ListView lvTables;
        private TextBox txtScript;
        private CheckBox chkShowDependency;
        private TextBox txtNewScript;
        private Label lblTables;
        private Label lblNewScript;
        private Label lblStatus;
        private Panel pnlInfo;
        private Panel pnlNew;
        private Panel pnlButtons;
        private Button btnAdd;
        private Button btnDropAll;
        private Button btnRefresh;
        private Button btnBindVars;
        private Button btnClose;
        private SplitContainer splMain;
        #endregion

        #region Constructors
        public frmTempTableManager(TSqlsvrCommon.Layouts aLayout) : this(aLayout, false)
        {
        }

        /// <summary>
        /// aEmbedded: the form is a page of another window; it has no Close button and fills
        /// its list when first shown like the dialog does.
        /// </summary>
        public frmTempTableManager(TSqlsvrCommon.Layouts aLayout, bool aEmbedded)
        {
            FLayout = aLayout;
            FEmbedded = aEmbedded;
            InitializeComponent();
            // Must follow InitializeComponent, which creates the button.
            btnClose.Visible = !aEmbedded;
        }
        #endregion

        #region Properties
        public string CurrentGroupID
        {
            get { return FCurrentGroupID; }
            // Null is stored as empty, as in the other text setters, so readers never see null.
            set { FCurrentGroupID = value ?? string.Empty; }
        }

        /// <summary>
        /// The create script offered in the new temp table box.
        /// </summary>
        public string CreateTempTableScript
        {
            get { return txtNewScript.Text; }
            set { txtNewScript.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// The SQL the temp tables are for (shown in the status line of an embedded page).
        /// </summary>
        public string OriginalSQLText
        {
            get { return FOriginalSQLText; }
            set { FOriginalSQLText = value ?? string.Empty; }
        }

        /// <summary>
        /// The script shown last uses bind variables; Bind Variables is then offered.
        /// </summary>
        public bool HasBindVariable
        {
            get { return FHasBindVariable; }
            set { FHasBindVariable = value; EnDisable(); }
        }

        /// <summary>
        /// The host's verdict on the last add; AddTable_Complete reports a failure.
        /// </summary>
        public bool SaveTempTableSuccess
        {
            get { return FSaveTempTableSuccess; }
            set { FSaveTempTableSuccess = value; }
        }

        /// <summary>
        /// False on a wizard page: the page's own Next adds the tables (FireAddTempTable).
        /// </summary>
        public bool UseSaveAction
        {
            get { return FUseSaveAction; }
            // Hiding Add leaves FireAddTempTable as the only way to add, and AddTable_Complete
            // then keeps the script box text after a success.
            set { FUseSaveAction = value; btnAdd.Visible = value; }
        }

        /// <summary>
        /// An add is running.
        /// </summary>
        public bool IsThreadProcessing
        {
            get { return FIsThreadProcessing; }
        }

        /// <summary>
        /// The host is busy; the buttons are locked as during an add.
        /// </summary>
        public bool CustomInProcessing
        {
            get { return FCustomInProcessing; }
            // Calls EnDisable at once so the lock shows without waiting for another change.
            set { FCustomInProcessing = value; EnDisable(); }
        }

        /// <summary>
        /// The temp tables the list shows.
        /// </summary>
        public List<TTempTable> TemptableData
        {
            get { return FTempTables; }
        }
        #endregion

        #region Methods
        public void InitHelp(TempTableModule aModule)
        {
            FModule = aModule;
            // NewQuery gets its own title; every other module gets the manager title.
            Text = aModule == TempTableModule.NewQuery ? "Temp Tables - New Query" : "Temp Table Manager";
        }

        /// <summary>
        /// Names the layout (column widths and split) this form keeps for the module.
        /// </summary>
        public void SetLayout(TSqlsvrCommon.Layouts aModule, TSqlsvrCommon.TLayoutsSubName aSubName)
        {
            FLayoutModule = aModule;
            FLayoutSubName = aSubName;
            FLayoutSet = true;
            // Widths are applied straight away; the columns already exist once the constructor has
            // run.
            LoadLayout();
        }

        /// <summary>
        /// Deleting the file makes the next LoadLayout keep the designer widths; a locked or
        /// forbidden file is left as it is, with no error raised.
        /// </summary>
        public static void ResetDefaultLayout(TSqlsvrCommon.Layouts aModule, TSqlsvrCommon.TLayoutsSubName aSubName)
        {
            try
            {
                string lFile = GetLayoutFile(aModule, aSubName);
                if (File.Exists(lFile))
                {
                    File.Delete(lFile);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        public void SetReadOnly(bool aReadOnly)
        {
            FReadOnly = aReadOnly;
            txtNewScript.ReadOnly = aReadOnly;
            // Read-only also disables Add, Drop All and Bind Variables while Refresh still works;
            // DoAdd checks the flag too, so FireAddTempTable adds nothing.
            EnDisable();
        }

        /// <summary>
        /// Hides the script of the chosen table (a wizard page shows only the list and the new
        /// script).
        /// </summary>
        public void HideTempTableInfo()
        {
            pnlInfo.Visible = false;
            // Collapsing the second panel gives the list the whole width.
            splMain.Panel2Collapsed = true;
        }

        public void ClearTempTableList()
        {
            FTempTables.Clear();
            FillList();
        }

        /// <summary>
        /// The host's list of the session's temp tables.
        /// </summary>
        public void ListTables_Update(List<TTempTable> aTempTables)
        {
            // The host may call from a worker thread, but the list is only touched on the UI
            // thread; a null list empties the form.
            RunOnUI(delegate
            {
                FTempTables.Clear();
                if (aTempTables != null)
                {
                    FTempTables.AddRange(aTempTables);
                }
                FillList();
            });
        }

        /// <summary>
        /// The result of an add: the tables now known (null leaves the list) and an error text
        /// (empty on success).
        /// </summary>
        public void AddTable_Update(List<TTempTable> aTempTables, string aError)
        {
            RunOnUI(delegate
            {
                if (aTempTables != null)
                {
                    foreach (TTempTable lTable in aTempTables)
                    {
                        // Tables are matched by name, ignoring case: a known name is replaced in
                        // place and a new one is appended. For example, list [#A step 1] updated
                        // with [#a step 3, #B] becomes [#a step 3, #B].
                        int lIndex = FTempTables.FindIndex(delegate(TTempTable t) { return string.Equals(t.Name, lTable.Name, StringComparison.OrdinalIgnoreCase); });
                        if (lIndex >= 0)
                        {
                            FTempTables[lIndex] = lTable;
                        }
                        else
                        {
                            FTempTables.Add(lTable);
                        }
                    }
                    // The list is refilled only when tables came back, so an update that carries
                    // only an error keeps the list and its selection.
                    FillList();
                }
                if (!string.IsNullOrEmpty(aError))
                {
                    // Marks the add as failed for AddTable_Complete, which then keeps this text in
                    // the status line.
                    FSaveTempTableSuccess = false;
                    lblStatus.Text = aError;
                }
            });
        }

        /// <summary>
        /// The add has ended; the buttons come back and a failure is reported.
        /// </summary>
        public void AddTable_Complete()
        {
            RunOnUI(delegate
            {
                // Cleared before EnDisable below so that the buttons come back.
                FIsThreadProcessing = false;
                if (FSaveTempTableSuccess)
                {
                    lblStatus.Text = FTempTables.Count + " temp table(s).";
                    // With UseSaveAction off, the script stays in the box after a success.
                    if (FUseSaveAction)
                    {
                        txtNewScript.Text = string.Empty;
                    }
                }
                else if (lblStatus.Text.Length == 0 || lblStatus.Text.StartsWith("Adding"))
                {
                    // Replaces only an empty status or one still reading Adding, so an error text
                    // from AddTable_Update stays visible; a failure flagged only through
                    // SaveTempTableSuccess gets this generic text.
                    lblStatus.Text = "The temp table could not be created.";
                }
                // Undoes the wait cursor that DoAdd set.
                Cursor = Cursors.Default;
                EnDisable();
            });
        }

        public void DropAll_Update(string aError)
        {
            RunOnUI(delegate
            {
                // An empty error means success and empties the list; otherwise the list stays and
                // the error is shown.
                if (string.IsNullOrEmpty(aError))
                {
                    FTempTables.Clear();
                    FillList();
                    lblStatus.Text = "All temp tables were dropped.";
                }
                else
                {
                    lblStatus.Text = aError;
                }
            });
        }

        /// <summary>
        /// Adds the tables of the new script box, as Add does.
        /// </summary>
        public void FireAddTempTable()
        {
            DoAdd();
        }

        /// <summary>
        /// Lets the user give the bind variables of the temp tables' scripts. Returns the values
        /// entered (the given list when the dialog is cancelled).
        /// </summary>
        public List<BindVariables> ShowBindVarWindow(List<TTempTable> aTempTables, List<BindVariables> aBindVars,
            List<TDBObject> aTablesAndViews, TDBAccessHelper aDBAccessHelper, out DialogResult aResult)
        {
            string lSQL = string.Empty;
            if (aTempTables != null)
            {
                foreach (TTempTable lTable in aTempTables)
                {
                    // Each table's script goes on its own line and follows the current dependency
                    // setting; with no script handler, every piece is empty.
                    lSQL += GetScript(lTable) + Environment.NewLine;
                }
            }
            using (frmBindVariablesForJob lForm = new frmBindVariablesForJob(aBindVars, aTablesAndViews, aDBAccessHelper, lSQL))
            {
                aResult = lForm.ShowDialog(this);
                // BindVars is read inside the using block, before the form is disposed; a
                // cancelled or closed dialog returns the caller's list unchanged.
                return aResult == DialogResult.OK ? lForm.BindVars : aBindVars;
            }
        }
        #endregion

        #region Private
        private void RunOnUI(MethodInvoker aAction)
        {
            // Invoke runs the action synchronously on the UI thread; before the handle exists, the
            // action runs on the caller's thread.
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(aAction);
            }
            else
            {
                aAction();
            }
        }

        private void DoAdd()
        {
            string lSQL = txtNewScript.Text.Trim();
            // An empty box, a read-only form or an add in progress makes this do nothing, so a
            // second click cannot start a second add.
            if (lSQL.Length == 0 || FReadOnly || FIsThreadProcessing)
            {
                return;
            }
            // Clears any earlier failure so that only this add's result counts.
            FSaveTempTableSuccess = true;
            FIsThreadProcessing = true;
            lblStatus.Text = "Adding temp table...";
            Cursor = Cursors.WaitCursor;
            EnDisable();
            // With no OnAdd handler, nothing would call AddTable_Complete, so it is called here to
            // release the busy state.
            if (OnAdd != null)
            {
                OnAdd(this, new OnAddingEventArgs(lSQL));
            }
            else
            {
                AddTable_Complete();
            }
        }

        private string GetScript(TTempTable aTable)
        {
            if (OnGetDispalySQLScript == null || aTable == null)
            {
                return string.Empty;
            }
            return OnGetDispalySQLScript(this, new OnGetTempTableDisplaySQLScriptEventArgs(aTable.Name, aTable.StepOrder, chkShowDependency.Checked)) ?? string.Empty;
        }

        private void FillList()
        {
            lvTables.BeginUpdate();
            lvTables.Items.Clear();
            foreach (TTempTable lTable in FTempTables)
            {
                ListViewItem lItem = new ListViewItem(lTable.StepOrder.ToString());
                lItem.SubItems.Add(lTable.Name);
                lItem.Tag = lTable;
                lvTables.Items.Add(lItem);
            }
            lvTables.EndUpdate();
            if (lvTables.Items.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, which loads its script;
                // with no rows, the old script is cleared by hand.
                lvTables.Items[0].Selected = true;
            }
            else
            {
                txtScript.Text = string.Empty;
            }
            // Drop All and Bind Variables depend on the count, so the buttons are recomputed after
            // every refill.
            EnDisable();
        }

        private void EnDisable()
        {
            // An add in progress and a busy state declared by the host lock the same buttons.
            bool lBusy = FIsThreadProcessing || FCustomInProcessing;
            btnAdd.Enabled = !FReadOnly && !lBusy;
            btnDropAll.Enabled = !FReadOnly && !lBusy && FTempTables.Count > 0;
            btnRefresh.Enabled = !lBusy;
            // Bind Variables also needs a handler, because its click does nothing without one.
            btnBindVars.Enabled = !FReadOnly && !lBusy && FTempTables.Count > 0 && OnInputBindVars != null;
        }

        private static string GetLayoutFile(TSqlsvrCommon.Layouts aModule, TSqlsvrCommon.TLayoutsSubName aSubName)
        {
            // One file for each module and sub-name pair under the user's application data folder,
            // named TempTableManager_ followed by the two enum member names.
            return Path.Combine(Path.Combine(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SQLLab"), "Layouts"),
                "TempTableManager_" + aModule + "_" + aSubName + ".xml");
        }

        private void LoadLayout()
        {
            // Any error, such as a damaged XML file, leaves the current widths and the form still
            // opens.
            try
            {
                string lFile = GetLayoutFile(FLayoutModule, FLayoutSubName);
                if (!File.Exists(lFile))
                {
                    return;
                }
                XmlDocument lDoc = new XmlDocument();
                lDoc.Load(lFile);
                int lIndex = 0;
                // Widths are applied by position: the n-th Column element sets the n-th column.
                foreach (XmlElement lColumn in lDoc.DocumentElement.SelectNodes("Column"))
                {
                    int lWidth;
                    // Extra elements and widths that are non-numeric or not positive are skipped,
                    // leaving those columns as designed.
                    if (lIndex < lvTables.Columns.Count && int.TryParse(lColumn.GetAttribute("Width"), out lWidth) && lWidth > 0)
                    {
                        lvTables.Columns[lIndex].Width = lWidth;
                    }
                    lIndex++;
                }
            }
            catch (Exception)
            {
            }
        }

        private void SaveLayout()
        {
            // Nothing is saved for a form whose layout was never named.
            if (!FLayoutSet)
            {
                return;
            }
            // Write failures are ignored so that closing the form never raises an error.
            try
            {
                string lFile = GetLayoutFile(FLayoutModule, FLayoutSubName);
                // The folders may not exist yet on the first save.
                Directory.CreateDirectory(Path.GetDirectoryName(lFile));
                XmlDocument lDoc = new XmlDocument();
                XmlElement lRoot = lDoc.CreateElement("TempTableLayout");
                lDoc.AppendChild(lRoot);
                foreach (ColumnHeader lHeader in lvTables.Columns)
                {
                    XmlElement lColumn = lDoc.CreateElement("Column");
                    lColumn.SetAttribute("Width", lHeader.Width.ToString());
                    lRoot.AppendChild(lColumn);
                }
                lDoc.Save(lFile);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Event handlers
        private void frmTempTableManager_Load(object sender, EventArgs e)
        {
            // The host's answer arrives through ListTables_Update, which fills the list.
            if (OnListTables != null)
            {
                OnListTables(this, new OnListTablesEventAgrs());
            }
            // The note shows only on an embedded page whose SQL was set before Load.
            if (FEmbedded && FOriginalSQLText.Length > 0)
            {
                lblStatus.Text = "Temp tables for the selected SQL.";
            }
        }

        private void frmTempTableManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saved on close so that widths the user changed are kept for the next form with the
            // same layout.
            SaveLayout();
        }

        private void lvTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list allows at most one selection; with none, the script box is cleared.
            TTempTable lTable = lvTables.SelectedItems.Count > 0 ? lvTables.SelectedItems[0].Tag as TTempTable : null;
            txtScript.Text = lTable == null ? string.Empty : GetScript(lTable);
            EnDisable();
        }

        private void chkShowDependency_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads the chosen table's script so that the new dependency setting takes effect.
            lvTables_SelectedIndexChanged(sender, e);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            DoAdd();
        }

        private void btnDropAll_Click(object sender, EventArgs e)
        {
            // With no handler or no tables, there is nothing to ask.
            if (OnDropingAll == null || FTempTables.Count == 0)
            {
                return;
            }
            if (System.Windows.Forms.MessageBox.Show(this, "Drop all temp tables?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // A false return only sets the failure text here; the list itself is emptied only by
            // DropAll_Update.
            if (!OnDropingAll(this, new OnDropingAllEventAgrs()))
            {
                lblStatus.Text = "The temp tables could not be dropped.";
            }
            EnDisable();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (OnListTables != null)
            {
                OnListTables(this, new OnListTablesEventAgrs());
            }
        }

        private void btnBindVars_Click(object sender, EventArgs e)
        {
            if (OnInputBindVars != null)
            {
                // Hands over a copy of the list, whose table objects are shared, so the handler
                // cannot add or remove the form's own entries.
                OnInputBindVars(this, new OnInputBindVarsEventArgs(new List<TTempTable>(FTempTables)));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close always reports OK, since this dialog has no cancel result.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Every button is docked right, so the last one added to the panel ends up rightmost.
        /// </summary>
        private Button NewButton(string aText, EventHandler aClick)
        {
            Button lButton = new Button();
            lButton.Text = aText;
            lButton.AutoSize = true;
            lButton.Dock = DockStyle.Right;
            lButton.Click += aClick;
            return lButton;
        }

        /// <summary>
        /// Docked controls are laid out in reverse order of adding, so from left to right the
        /// button panel shows the status text, Add, Drop All, Refresh, Bind Variables and Close;
        /// splMain is added first, so it fills what pnlNew and pnlButtons leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTables = new Label();
            this.lvTables = new ListView();
            this.pnlInfo = new Panel();
            this.chkShowDependency = new CheckBox();
            this.txtScript = new TextBox();
            this.splMain = new SplitContainer();
            this.pnlNew = new Panel();
            this.lblNewScript = new Label();
            this.txtNewScript = new TextBox();
            this.pnlButtons = new Panel();
            this.lblStatus = new Label();
            this.btnClose = NewButton("Close", new EventHandler(this.btnClose_Click));
            this.btnBindVars = NewButton("Bind Variables...", new EventHandler(this.btnBindVars_Click));
            this.btnRefresh = NewButton("Refresh", new EventHandler(this.btnRefresh_Click));
            this.btnDropAll = NewButton("Drop All", new EventHandler(this.btnDropAll_Click));
            this.btnAdd = NewButton("Add", new EventHandler(this.btnAdd_Click));
            this.SuspendLayout();
            // 
            // lblTables / lvTables
            // 
            this.lblTables.Dock = DockStyle.Top;
            this.lblTables.Height = 18;
            this.lblTables.Text = "Temp tables:";
            this.lvTables.Columns.Add("Step", 50);
            this.lvTables.Columns.Add("Name", 220);
            this.lvTables.Dock = DockStyle.Fill;
            this.lvTables.FullRowSelect = true;
            this.lvTables.HideSelection = false;
            this.lvTables.MultiSelect = false;
            this.lvTables.Name = "lvTables";
            this.lvTables.View = View.Details;
            this.lvTables.SelectedIndexChanged += new EventHandler(this.lvTables_SelectedIndexChanged);
            // 
            // pnlInfo: the script of the chosen table
            // 
            this.chkShowDependency.AutoSize = true;
            this.chkShowDependency.Dock = DockStyle.Top;
            this.chkShowDependency.Text = "Show the scripts it depends on";
            this.chkShowDependency.CheckedChanged += new EventHandler(this.chkShowDependency_CheckedChanged);
            this.txtScript.Dock = DockStyle.Fill;
            this.txtScript.Multiline = true;
            this.txtScript.ReadOnly = true;
            this.txtScript.ScrollBars = ScrollBars.Both;
            this.txtScript.WordWrap = false;
            this.txtScript.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.pnlInfo.Controls.Add(this.txtScript);
            this.pnlInfo.Controls.Add(this.chkShowDependency);
            this.pnlInfo.Dock = DockStyle.Fill;
            // 
            // splMain
            // 
            this.splMain.Dock = DockStyle.Fill;
            this.splMain.Panel1.Controls.Add(this.lvTables);
            this.splMain.Panel1.Controls.Add(this.lblTables);
            this.splMain.Panel2.Controls.Add(this.pnlInfo);
            this.splMain.Size = new Size(560, 220);
            this.splMain.SplitterDistance = 240;
            // 
            // pnlNew: the create script to add
            // 
            this.lblNewScript.Dock = DockStyle.Top;
            this.lblNewScript.Height = 18;
            this.lblNewScript.Text = "New temp table script:";
            this.txtNewScript.AcceptsReturn = true;
            this.txtNewScript.AcceptsTab = true;
            this.txtNewScript.Dock = DockStyle.Fill;
            this.txtNewScript.Multiline = true;
            this.txtNewScript.ScrollBars = ScrollBars.Both;
            this.txtNewScript.WordWrap = false;
            this.txtNewScript.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.pnlNew.Controls.Add(this.txtNewScript);
            this.pnlNew.Controls.Add(this.lblNewScript);
            this.pnlNew.Dock = DockStyle.Bottom;
            this.pnlNew.Height = 130;
            // 
            // pnlButtons
            // 
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.pnlButtons.Controls.Add(this.lblStatus);
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnDropAll);
            this.pnlButtons.Controls.Add(this.btnRefresh);
            this.pnlButtons.Controls.Add(this.btnBindVars);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 30;
            this.pnlButtons.Padding = new Padding(3);
            // 
            // frmTempTableManager
            // 
            this.ClientSize = new Size(600, 420);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.pnlNew);
            this.Controls.Add(this.pnlButtons);
            this.MinimumSize = new Size(450, 350);
            this.Name = "frmTempTableManager";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Temp Table Manager";
            this.Load += new EventHandler(this.frmTempTableManager_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmTempTableManager_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
