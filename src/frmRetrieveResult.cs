/*
 * Shows the SQL list joined by GO lines and runs each entry as its own batch. Run clears the
 * previous results and skips empty and comment-only entries. It sends each remaining entry to
 * TDBAccessHelper.Catalog with the "RunSQL" question, prefixed in Lab mode by one DECLARE per bind
 * variable, and adds a tab for each result that has columns. A failing statement is logged and the
 * next one still runs. The bind-variable button edits copies of the SQL and variable lists and
 * runs again only when the owner's handler answers OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Runs SQL on a session's connection and shows what comes back: one grid per statement that
    /// returns rows, and the messages. In Lab mode the lab's SQL is run as soon as the form is
    /// shown, its bind variables declared before it; "Bind Variables..." lets the owner ask for
    /// new values (OnPromptBindVar) and runs again. In RunAndView mode the scripts (e.g. index
    /// reorganization) are shown under a title and a warning, and run only when the user clicks
    /// Run. The statements go to the engine through the connection's catalog question "RunSQL".
    /// </summary>
    public class frmRetrieveResult : XtraForm
    {
        #region Types
        /// <summary>
        /// Lab shows the bind-variable button and runs on show; RunAndView is the default and waits
        /// for Run.
        /// </summary>
        public enum TUIMode
        {
            Lab,
            RunAndView
        }

        /// <summary>
        /// The lists are passed by ref so the handler may replace them; the object passed is
        /// FBindVarRepromptSession.
        /// </summary>
        public delegate DialogResult DialogResult_aListString_aListBindVar_aObject(ref List<string> aSQLs, ref List<BindVariables> aBindVars, object aSessionObject);
        #endregion

        #region Fields
        private const string C_RunSQL = "RunSQL";

        /// <summary>
        /// Not readonly: btnBindVars_Click replaces both lists.
        /// </summary>
        private List<string> FSQLs;
        private List<BindVariables> FBindVars;
        private readonly TDBAccessHelper FDBAccessHelper;
        private readonly TuningSession FBindVarRepromptSession;
        /// <summary>
        /// OnShown reads this, so a caller must set CurrentUIMode to Lab before showing the form to
        /// get the automatic run.
        /// </summary>
        private TUIMode FUIMode = TUIMode.RunAndView;
        private LabMode FMode = LabMode.None;

        private Label lblTitle;
        private Label lblWarning;
        private TextBox txtSQL;
        private TabControl tabResults;
        private TextBox txtMessages;
        private SplitContainer splMain;
        private Panel pnlButtons;
        private Button btnRun;
        private Button btnBindVars;
        private Button btnClose;
        #endregion

        /// <summary>
        /// Raised by "Bind Variables..." (Lab mode): the owner may change the SQL and the bind
        /// variables; the SQL is run again when it answers OK.
        /// </summary>
        public event DialogResult_aListString_aListBindVar_aObject OnPromptBindVar;

        /// <summary>
        /// No bind variables and no session, so the declaration prefix is always empty.
        /// </summary>
        public frmRetrieveResult(string aCaption, List<string> aSQLs, TDBAccessHelper aDBAccessHelper)
            : this(aCaption, aSQLs, aDBAccessHelper, null, null)
        {
        }

        public frmRetrieveResult(string aCaption, List<string> aSQLs, TDBAccessHelper aDBAccessHelper, List<BindVariables> aBindVars, TuningSession aBindVarRepromptSession)
        {
            InitializeComponent();
            Text = aCaption ?? string.Empty;
            FSQLs = aSQLs ?? new List<string>();
            FBindVars = aBindVars ?? new List<BindVariables>();
            FDBAccessHelper = aDBAccessHelper;
            FBindVarRepromptSession = aBindVarRepromptSession;
            ShowSQL();
            // With the default RunAndView mode this hides btnBindVars.
            UpdateUIMode();
        }

        #region Properties
        public TUIMode CurrentUIMode
        {
            get { return FUIMode; }
            set
            {
                FUIMode = value;
                UpdateUIMode();
            }
        }

        public string TitleMessage
        {
            get { return lblTitle.Text; }
            set
            {
                lblTitle.Text = value ?? string.Empty;
                // An empty title hides the docked label, so it takes no space.
                lblTitle.Visible = lblTitle.Text.Length > 0;
            }
        }

        public string WarningMessage
        {
            get { return lblWarning.Text; }
            set
            {
                lblWarning.Text = value ?? string.Empty;
                lblWarning.Visible = lblWarning.Text.Length > 0;
            }
        }
        #endregion

        #region Public
        public void InitHelp(LabMode aMode)
        {
            FMode = aMode;
        }
        #endregion

        #region Private
        private void UpdateUIMode()
        {
            btnBindVars.Visible = FUIMode == TUIMode.Lab;
        }

        private void ShowSQL()
        {
            // GO is only for display and is never sent; for example, ["A", "B"] shows A, a GO
            // line, then B, and Run sends A and B separately.
            txtSQL.Text = string.Join(Environment.NewLine + "GO" + Environment.NewLine, FSQLs.ToArray());
        }

        /// <summary>
        /// "DECLARE @v type = literal;" for each bind variable, so the SQL can be run as it is.
        /// </summary>
        private string BindVarDeclarations()
        {
            StringBuilder lSB = new StringBuilder();
            foreach (BindVariables lVar in FBindVars)
            {
                // Null variables and variables without an Id are skipped.
                if (lVar == null || string.IsNullOrEmpty(lVar.Id))
                {
                    continue;
                }
                // For example, Id "p1" with DataType "int" gives "DECLARE @p1 int = …;", and "@p1"
                // is used as given. A missing DataType becomes sql_variant.
                string lName = lVar.Id.StartsWith("@") ? lVar.Id : "@" + lVar.Id;
                lSB.Append("DECLARE ").Append(lName).Append(' ').Append(string.IsNullOrEmpty(lVar.DataType) ? "sql_variant" : lVar.DataType)
                    .Append(" = ").Append(lVar.ToSQLLiteral()).AppendLine(";");
            }
            return lSB.ToString();
        }

        private void Run()
        {
            tabResults.TabPages.Clear();
            txtMessages.Clear();
            // Without a connection only a message is shown, and the result tabs stay empty.
            if (FDBAccessHelper == null || !FDBAccessHelper.IsConnected)
            {
                txtMessages.Text = "Not connected. Connect the session first.";
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                // Built once and prefixed to every entry, because each entry is a separate batch
                // that would not see an earlier declaration.
                string lDeclarations = FUIMode == TUIMode.Lab ? BindVarDeclarations() : string.Empty;
                int lNumber = 0;
                foreach (string lSQL in FSQLs)
                {
                    // Skipped entries take no number. For ["", "SELECT 1", "-- x", "UPDATE …"],
                    // the messages name Statement 1 and Statement 2.
                    if (string.IsNullOrEmpty(lSQL) || lSQL.Trim().Length == 0 || IsCommentOnly(lSQL))
                    {
                        continue;
                    }
                    lNumber++;
                    try
                    {
                        DataTable lResult = TDBAccessHelper.Catalog(FDBAccessHelper.ConnHandleForCatalog, C_RunSQL, new string[] { lDeclarations + lSQL });
                        // A null table or one without columns counts as completed, with no tab.
                        if (lResult != null && lResult.Columns.Count > 0)
                        {
                            AddResult("Result " + lNumber, lResult);
                            txtMessages.AppendText("Statement " + lNumber + ": " + lResult.Rows.Count + " row(s)." + Environment.NewLine);
                        }
                        else
                        {
                            txtMessages.AppendText("Statement " + lNumber + ": completed." + Environment.NewLine);
                        }
                    }
                    catch (Exception e)
                    {
                        // The inner exception's message is preferred when there is one.
                        Exception lInner = e.InnerException ?? e;
                        txtMessages.AppendText("Statement " + lNumber + ": " + lInner.Message + Environment.NewLine);
                    }
                }
                if (lNumber == 0)
                {
                    // Reached only when every entry was skipped, so nothing had been written to
                    // txtMessages yet.
                    txtMessages.Text = "There is nothing to run.";
                }
            }
            finally
            {
                // Restores the cursor even when a call above throws.
                Cursor = Cursors.Default;
            }
        }

        private static bool IsCommentOnly(string aSQL)
        {
            foreach (string lLine in aSQL.Split('\n'))
            {
                string lText = lLine.Trim();
                if (lText.Length > 0 && !lText.StartsWith("--") && !(lText.StartsWith("/*") && lText.EndsWith("*/")))
                {
                    return false;
                }
            }
            return true;
        }

        private void AddResult(string aCaption, DataTable aTable)
        {
            TabPage lPage = new TabPage(aCaption);
            DataGridView lGrid = new DataGridView();
            lGrid.Dock = DockStyle.Fill;
            lGrid.ReadOnly = true;
            lGrid.AllowUserToAddRows = false;
            lGrid.AllowUserToDeleteRows = false;
            lGrid.RowHeadersVisible = false;
            // The grid binds straight to the returned DataTable.
            lGrid.DataSource = aTable;
            lPage.Controls.Add(lGrid);
            tabResults.TabPages.Add(lPage);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Only Lab mode runs on show; RunAndView waits for the Run button.
            if (FUIMode == TUIMode.Lab)
            {
                Run();
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            Run();
        }

        private void btnBindVars_Click(object sender, EventArgs e)
        {
            // With no subscriber the button does nothing.
            if (OnPromptBindVar == null)
            {
                return;
            }
            // The handler works on copies, so FSQLs and FBindVars change only when it answers OK.
            // The BindVariables objects themselves are shared, not copied.
            List<string> lSQLs = new List<string>(FSQLs);
            List<BindVariables> lVars = new List<BindVariables>(FBindVars);
            if (OnPromptBindVar(ref lSQLs, ref lVars, FBindVarRepromptSession) == DialogResult.OK)
            {
                // A null list from the handler becomes an empty one.
                FSQLs = lSQLs ?? new List<string>();
                FBindVars = lVars ?? new List<BindVariables>();
                ShowSQL();
                Run();
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblWarning = new Label();
            this.txtSQL = new TextBox();
            this.tabResults = new TabControl();
            this.txtMessages = new TextBox();
            this.splMain = new SplitContainer();
            this.pnlButtons = new Panel();
            this.btnRun = new Button();
            this.btnBindVars = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Height = 22;
            this.lblTitle.Padding = new Padding(4, 0, 4, 0);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.Font = new Font(this.Font, FontStyle.Bold);
            this.lblTitle.Visible = false;
            this.lblWarning.Dock = DockStyle.Top;
            this.lblWarning.Height = 34;
            this.lblWarning.Padding = new Padding(4, 0, 4, 0);
            this.lblWarning.ForeColor = Color.DarkRed;
            this.lblWarning.Visible = false;
            // 
            // txtSQL
            // 
            this.txtSQL.Dock = DockStyle.Fill;
            this.txtSQL.Multiline = true;
            this.txtSQL.ReadOnly = true;
            this.txtSQL.ScrollBars = ScrollBars.Both;
            this.txtSQL.WordWrap = false;
            this.txtSQL.Font = new Font(FontFamily.GenericMonospace, 9F);
            // 
            // results
            // 
            this.tabResults.Dock = DockStyle.Fill;
            this.txtMessages.Dock = DockStyle.Bottom;
            this.txtMessages.Height = 60;
            this.txtMessages.Multiline = true;
            this.txtMessages.ReadOnly = true;
            this.txtMessages.ScrollBars = ScrollBars.Vertical;
            // 
            // splMain
            // 
            this.splMain.Dock = DockStyle.Fill;
            this.splMain.Orientation = Orientation.Horizontal;
            this.splMain.Panel1.Controls.Add(this.txtSQL);
            this.splMain.Panel2.Controls.Add(this.tabResults);
            this.splMain.Panel2.Controls.Add(this.txtMessages);
            this.splMain.Size = new Size(640, 400);
            this.splMain.SplitterDistance = 150;
            // 
            // buttons
            // 
            this.btnRun.Dock = DockStyle.Left;
            this.btnRun.Text = "Run";
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            this.btnBindVars.Dock = DockStyle.Left;
            this.btnBindVars.Width = 110;
            this.btnBindVars.Text = "Bind Variables...";
            this.btnBindVars.Click += new EventHandler(this.btnBindVars_Click);
            this.btnClose.Dock = DockStyle.Right;
            this.btnClose.Text = "Close";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.pnlButtons.Controls.Add(this.btnBindVars);
            this.pnlButtons.Controls.Add(this.btnRun);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Padding = new Padding(4);
            // 
            // frmRetrieveResult
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(660, 480);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmRetrieveResult";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
