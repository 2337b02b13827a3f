/*
 * Edits the values of a SQL's bind variables in a four-column grid (name, type, null, value) above
 * a read-only SQL box. ResetBindVarInfo clones the given variables into FBindVars, and FillGrid
 * puts each clone in a row's Tag. Edits therefore never reach the caller's objects; ReadGrid
 * copies the grid back into the clones only when BindVars is read or ValidateAllData passes. Each
 * cell edit revalidates its row at once, and moving to another row asks
 * GetDisplaySQLTextFromSource for that variable's SQL. The FFilling flag keeps the grid handlers
 * quiet while the rows are being rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Lets the user give the values (and, when allowed, the data types) of the bind variables of
    /// a SQL. The grid holds a copy of the variables; BindVars returns the edited copy. The SQL
    /// shown below the grid is the given text, or, when GetDisplaySQLTextFromSource is handled,
    /// the SQL of the owners of the chosen variable. Runs as a dialog (OK checks every value) or,
    /// with HideButtons, as a wizard page that calls ValidateAllData itself.
    /// </summary>
    public class frmBindVariablesForJob : XtraForm
    {
        /// <summary>
        /// Takes a variable's Owner string and returns the SQL to show; a null or empty answer
        /// falls back to the form's own SQL text.
        /// </summary>
        public delegate string delegate_GetDisplaySQLText(string aOwnerIDs);

        /// <summary>
        /// Gives the SQL text of the owners (scenario IDs separated by '|') of a variable.
        /// </summary>
        public event delegate_GetDisplaySQLText GetDisplaySQLTextFromSource;

        /// <summary>
        /// Column positions; they must match the order in which InitializeComponent adds the four
        /// columns, since every cell lookup goes through them.
        /// </summary>
        private const int C_ColName = 0;
        private const int C_ColType = 1;
        private const int C_ColNull = 2;
        private const int C_ColValue = 3;

        #region Fields
        /// <summary>
        /// The clones shown in the grid; these same objects are the row Tags, so ReadGrid's writes
        /// land in this list.
        /// </summary>
        private List<BindVariables> FBindVars = new List<BindVariables>();
        private List<TDBObject> FTablesAndViews;
        private TDBAccessHelper FDBAccessHelper;
        private string FSQLText = string.Empty;
        private bool FAllowChangeDataType = true;
        /// <summary>
        /// True while FillGrid rebuilds the rows, so the change handlers neither validate nor swap
        /// the SQL text for events the rebuild raises.
        /// </summary>
        private bool FFilling;

        private DataGridView grdVars;
        private Label lblSQLText;
        private TextBox txtSQL;
        private Label lblMessage;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;
        private SplitContainer splMain;
        #endregion

        /// <summary>
        /// Handlers of GetDisplaySQLTextFromSource can only be attached after this returns, so the
        /// first fill shows aSQLText.
        /// </summary>
        public frmBindVariablesForJob(List<BindVariables> aBindVars, List<TDBObject> aTablesAndViews,
            TDBAccessHelper aDBAccessHelper, string aSQLText)
        {
            InitializeComponent();
            ResetBindVarInfo(aBindVars, aTablesAndViews, aSQLText, aDBAccessHelper);
        }

        #region Properties
        /// <summary>
        /// The variables with the values entered.
        /// </summary>
        public List<BindVariables> BindVars
        {
            get
            {
                // Reads the grid on every get, so the result reflects the current cells even when
                // ValidateAllData was never called.
                ReadGrid();
                return FBindVars;
            }
        }

        public bool AllowChangeDataType
        {
            get { return FAllowChangeDataType; }
            set
            {
                FAllowChangeDataType = value;
                // ReadGrid copies the type back only while this is true, so a locked column also
                // keeps each variable's original type.
                grdVars.Columns[C_ColType].ReadOnly = !value;
            }
        }

        /// <summary>
        /// The caption over the SQL text.
        /// </summary>
        public string SQLTextLable
        {
            get { return lblSQLText.Text; }
            set { lblSQLText.Text = value; }
        }

        public List<TDBObject> TablesAndViews
        {
            get { return FTablesAndViews; }
        }

        public TDBAccessHelper DBAccessHelper
        {
            get { return FDBAccessHelper; }
        }
        #endregion

        #region Methods
        public void InitHelp(LabMode aMode)
        {
            Text = "Bind Variables";
        }

        /// <summary>
        /// Shows another set of variables (a wizard page reuses the form).
        /// </summary>
        public void ResetBindVarInfo(List<BindVariables> aBindVars, List<TDBObject> aTablesAndViews, string aSQLText, TDBAccessHelper aDBAccessHelper)
        {
            // Cloning leaves the caller's list and its objects untouched; a null list gives an
            // empty grid.
            FBindVars = new List<BindVariables>();
            if (aBindVars != null)
            {
                foreach (BindVariables lVar in aBindVars)
                {
                    FBindVars.Add(lVar.Clone());
                }
            }
            FTablesAndViews = aTablesAndViews;
            FDBAccessHelper = aDBAccessHelper;
            // Null becomes empty so that ShowSQLOfCurrent always has a fallback text.
            FSQLText = aSQLText ?? string.Empty;
            txtSQL.Text = FSQLText;
            lblMessage.Text = string.Empty;
            FillGrid();
        }

        /// <summary>
        /// The form is a page: OK and Cancel are left to the host.
        /// </summary>
        public void HideButtons()
        {
            pnlButtons.Visible = false;
        }

        /// <summary>
        /// Every value that is not null must suit its data type; the first one that does not is
        /// chosen and named, and false is returned.
        /// </summary>
        public bool ValidateAllData()
        {
            // Commits a cell still being edited; otherwise its typed text would not yet be in the
            // cell Value that ValidateRow reads.
            grdVars.EndEdit();
            foreach (DataGridViewRow lRow in grdVars.Rows)
            {
                string lError = ValidateRow(lRow);
                if (lError != null)
                {
                    // Moves focus to the failing value so the user lands on it.
                    grdVars.CurrentCell = lRow.Cells[C_ColValue];
                    lblMessage.Text = lError;
                    return false;
                }
            }
            lblMessage.Text = string.Empty;
            // Only a fully valid grid is copied back at this point.
            ReadGrid();
            return true;
        }

        /// <summary>
        /// Closes the form from the host without asking.
        /// </summary>
        public void ManualClose()
        {
            // Reports Cancel, so a caller that checks for OK keeps its own values.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region Grid
        private void FillGrid()
        {
            FFilling = true;
            grdVars.Rows.Clear();
            foreach (BindVariables lVar in FBindVars)
            {
                // A null value shows as an empty cell; other values are written with the invariant
                // culture, for example 1.5 as "1.5" whatever the user's locale.
                int lIndex = grdVars.Rows.Add(lVar.Name, lVar.DataType, lVar.IsNull, lVar.Value == null ? string.Empty : Convert.ToString(lVar.Value, CultureInfo.InvariantCulture));
                // The Tag links the row to its clone; ReadGrid skips any row without one.
                grdVars.Rows[lIndex].Tag = lVar;
            }
            FFilling = false;
            // Called after FFilling is cleared because the current-cell handler was suppressed
            // during the fill.
            ShowSQLOfCurrent();
        }

        private void ReadGrid()
        {
            grdVars.EndEdit();
            foreach (DataGridViewRow lRow in grdVars.Rows)
            {
                BindVariables lVar = lRow.Tag as BindVariables;
                if (lVar == null)
                {
                    continue;
                }
                if (FAllowChangeDataType)
                {
                    lVar.DataType = Convert.ToString(lRow.Cells[C_ColType].Value);
                }
                // An untouched checkbox cell holds null, which counts as not null.
                lVar.IsNull = Convert.ToBoolean(lRow.Cells[C_ColNull].Value ?? false);
                // A null variable gets a null Value, while an empty value cell becomes an empty
                // string rather than null.
                lVar.Value = lVar.IsNull ? null : Convert.ToString(lRow.Cells[C_ColValue].Value);
            }
        }

        /// <summary>
        /// Null when the row's value suits its type, else the reason.
        /// </summary>
        private static string ValidateRow(DataGridViewRow aRow)
        {
            // A row marked null passes whatever its value cell holds.
            if (Convert.ToBoolean(aRow.Cells[C_ColNull].Value ?? false))
            {
                return null;
            }
            string lName = Convert.ToString(aRow.Cells[C_ColName].Value);
            string lType = Convert.ToString(aRow.Cells[C_ColType].Value).ToLowerInvariant();
            string lValue = Convert.ToString(aRow.Cells[C_ColValue].Value).Trim();
            // Drops any length or precision, so "decimal(10,2)" is checked as decimal and
            // "varchar(50)" falls to the default case.
            int lParen = lType.IndexOf('(');
            if (lParen >= 0)
            {
                lType = lType.Substring(0, lParen);
            }
            // Types not listed here, such as the character types, accept any text.
            switch (lType.Trim())
            {
                case "int":
                case "bigint":
                case "smallint":
                case "tinyint":
                    long lLong;
                    // Parsed as a long with an optional sign and no decimal point, so "-12" passes
                    // and "1.0" fails.
                    return long.TryParse(lValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lLong) ? null : lName + " needs a whole number.";
                case "bit":
                    // Accepts 0, 1, true or false in any letter case; "yes" fails.
                    return (lValue == "0" || lValue == "1" || lValue.Equals("true", StringComparison.OrdinalIgnoreCase) || lValue.Equals("false", StringComparison.OrdinalIgnoreCase))
                        ? null : lName + " needs 0 or 1.";
                case "decimal":
                case "numeric":
                case "money":
                case "smallmoney":
                case "float":
                case "real":
                    decimal lDec;
                    // Parsed as a decimal with an exponent allowed, so "1.5e3" passes; the
                    // invariant culture takes a point as the separator, and "1,5" fails.
                    return decimal.TryParse(lValue, NumberStyles.Float, CultureInfo.InvariantCulture, out lDec) ? null : lName + " needs a number.";
                case "date":
                case "datetime":
                case "datetime2":
                case "smalldatetime":
                case "datetimeoffset":
                    DateTime lDate;
                    // Parsed with the invariant culture rather than the user's, so the accepted
                    // forms do not change with the machine's locale.
                    return DateTime.TryParse(lValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out lDate) ? null : lName + " needs a date.";
                case "uniqueidentifier":
                    // lValue is never null here, because Convert.ToString turns a null cell into
                    // an empty string, so only a FormatException can occur.
                    try
                    {
                        new Guid(lValue);
                        return null;
                    }
                    catch (FormatException)
                    {
                        return lName + " needs a GUID.";
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Shows the SQL of the current row's owners, or FSQLText when there is no handler, no
        /// current row, no variable on the row or an empty answer.
        /// </summary>
        private void ShowSQLOfCurrent()
        {
            if (GetDisplaySQLTextFromSource == null || grdVars.CurrentRow == null)
            {
                txtSQL.Text = FSQLText;
                return;
            }
            BindVariables lVar = grdVars.CurrentRow.Tag as BindVariables;
            string lText = lVar == null ? null : GetDisplaySQLTextFromSource(lVar.Owner);
            txtSQL.Text = string.IsNullOrEmpty(lText) ? FSQLText : lText;
        }
        #endregion

        #region Event handlers
        private void grdVars_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!FFilling)
            {
                ShowSQLOfCurrent();
            }
        }

        private void grdVars_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (FFilling || e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow lRow = grdVars.Rows[e.RowIndex];
            // Typing a non-empty value unticks Null; that change raises this handler once more for
            // the Null column, which only revalidates the row.
            if (e.ColumnIndex == C_ColValue && Convert.ToString(lRow.Cells[C_ColValue].Value).Length > 0)
            {
                lRow.Cells[C_ColNull].Value = false;
            }
            // The row's error icon shows the same text ValidateAllData would report; an empty
            // string clears it.
            lRow.ErrorText = ValidateRow(lRow) ?? string.Empty;
        }

        private void grdVars_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox edit stays pending until the cell is left; committing it now makes
            // CellValueChanged fire as soon as Null is clicked.
            if (grdVars.IsCurrentCellDirty && grdVars.CurrentCell is DataGridViewCheckBoxCell)
            {
                grdVars.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A failed check keeps the dialog open with the message shown.
            if (!ValidateAllData())
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Controls added first are docked last, so splMain fills only what lblMessage and
        /// pnlButtons leave at the bottom; likewise Cancel docks rightmost with OK to its left.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdVars = new DataGridView();
            this.lblSQLText = new Label();
            this.txtSQL = new TextBox();
            this.lblMessage = new Label();
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.splMain = new SplitContainer();
            this.SuspendLayout();
            // 
            // grdVars
            // 
            this.grdVars.AllowUserToAddRows = false;
            this.grdVars.AllowUserToDeleteRows = false;
            this.grdVars.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdVars.Columns.Add(new DataGridViewTextBoxColumn());
            this.grdVars.Columns.Add(new DataGridViewTextBoxColumn());
            this.grdVars.Columns.Add(new DataGridViewCheckBoxColumn());
            this.grdVars.Columns.Add(new DataGridViewTextBoxColumn());
            this.grdVars.Columns[C_ColName].HeaderText = "Name";
            this.grdVars.Columns[C_ColName].ReadOnly = true;
            this.grdVars.Columns[C_ColType].HeaderText = "Data Type";
            this.grdVars.Columns[C_ColNull].HeaderText = "Null";
            this.grdVars.Columns[C_ColNull].FillWeight = 30;
            this.grdVars.Columns[C_ColValue].HeaderText = "Value";
            this.grdVars.Columns[C_ColValue].FillWeight = 150;
            this.grdVars.Dock = DockStyle.Fill;
            this.grdVars.Name = "grdVars";
            this.grdVars.RowHeadersVisible = false;
            this.grdVars.CurrentCellChanged += new EventHandler(this.grdVars_CurrentCellChanged);
            this.grdVars.CellValueChanged += new DataGridViewCellEventHandler(this.grdVars_CellValueChanged);
            this.grdVars.CurrentCellDirtyStateChanged += new EventHandler(this.grdVars_CurrentCellDirtyStateChanged);
            // 
            // SQL text
            // 
            this.lblSQLText.Dock = DockStyle.Top;
            this.lblSQLText.Height = 18;
            this.lblSQLText.Text = "SQL Text";
            this.txtSQL.Dock = DockStyle.Fill;
            this.txtSQL.Multiline = true;
            this.txtSQL.ReadOnly = true;
            this.txtSQL.ScrollBars = ScrollBars.Both;
            this.txtSQL.WordWrap = false;
            this.txtSQL.Font = new Font(FontFamily.GenericMonospace, 9F);
            // 
            // splMain
            // 
            this.splMain.Dock = DockStyle.Fill;
            this.splMain.Orientation = Orientation.Horizontal;
            this.splMain.Panel1.Controls.Add(this.grdVars);
            this.splMain.Panel2.Controls.Add(this.txtSQL);
            this.splMain.Panel2.Controls.Add(this.lblSQLText);
            this.splMain.Size = new Size(520, 330);
            this.splMain.SplitterDistance = 170;
            // 
            // lblMessage / buttons
            // 
            this.lblMessage.Dock = DockStyle.Bottom;
            this.lblMessage.Height = 20;
            this.lblMessage.ForeColor = Color.DarkRed;
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOK.Dock = DockStyle.Right;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Padding = new Padding(4);
            // 
            // frmBindVariablesForJob
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(560, 380);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmBindVariablesForJob";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Bind Variables";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
