/*
 * Lets the user pick query variables for an OPTIMIZE FOR hint, mark each as UNKNOWN, NULL or
 * valued, and fill in values by browsing table data through its owner. The variables live in
 * FDataSource, which is bound to grdVariables. SourceToStringWithHintFormat turns the ticked ones
 * into hint text, which SetSelectVarText shows in lblSelected, and ValidateSelectBindVar checks
 * their values against the comma-separated type lists NumberTypes, BoolTypes and ByteTypes.
 * Browsing runs through events: choosing a table raises OnBrowseTableChanged, Browse raises
 * OnBrowseData with a SELECT, and the owner answers through InitColumns and InitBrowseDataView. A
 * double-clicked result cell becomes the focused variable's value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The picker of an OPTIMIZE FOR query hint (popup of the hints editor): the SQL's variables
    /// with a check box, UNKNOWN / NULL flags and a value each. A value can be typed, or taken
    /// from the data of a table the SQL uses: choose the table and column, Browse (OnBrowseData
    /// gives the owner a SELECT with {0} for the table; it fills the result through
    /// InitBrowseDataView) and double-click a value. ValidateSelectBindVar checks the chosen
    /// variables' values against their data types; SourceToStringWithHintFormat gives the hint
    /// text ("@a=1, @b UNKNOWN").
    /// </summary>
    public class ucHintsVariable : BaseXtraUserControl
    {
        #region Fields
        /// <summary>
        /// Caps the rows the Browse SELECT asks for, as TOP 100.
        /// </summary>
        private const int C_BrowseRows = 100;

        /// <summary>
        /// Never null: SetDataSource swaps in an empty list for null, so the loops over it need no
        /// check.
        /// </summary>
        private BindingList<HintsVariable> FDataSource = new BindingList<HintsVariable>();
        /// <summary>
        /// Keys compare case-insensitively, so column names that differ only in case share one
        /// entry.
        /// </summary>
        private readonly Dictionary<string, string> FColumnTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Scenario FCurrentScenario;
        private TuningSession FCurrentSession;
        /// <summary>
        /// The setters turn null into empty, so IsOfTypes can always split these lists.
        /// </summary>
        private string FNumberTypes = string.Empty;
        private string FByteTypes = string.Empty;
        private string FBoolTypes = string.Empty;
        /// <summary>
        /// True only while InitQueryTables rebinds cboTable, so the selection changes caused by
        /// rebinding do not raise OnBrowseTableChanged.
        /// </summary>
        private bool FFillingTables;

        private GridControl grdVariables;
        private GridView grdViewVariables;
        private Label lblSelected;
        private Panel pnlBrowse;
        private ComboBox cboTable;
        private ComboBox cboColumn;
        private Button btnBrowse;
        private DataGridView grdBrowse;
        private Label lblError;
        private SplitContainer splMain;
        #endregion

        #region Events
        /// <summary>
        /// Raised with the chosen DataRowView when the user, not InitQueryTables, changes the
        /// table.
        /// </summary>
        public event delegate_BrowseTableChanged OnBrowseTableChanged;
        /// <summary>
        /// Receives the SELECT built by Browse, with {0} left for the owner to put the table in.
        /// </summary>
        public event delegate_BrowseDataRefresh OnBrowseData;
        /// <summary>
        /// Optional; when no handler is attached, Bracket falls back to
        /// TDBAccessHelper.BracketString.
        /// </summary>
        public event delegate_GetQuotaionOrBracketString OnGetQuotaionOrBracketString;
        #endregion

        public ucHintsVariable()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// The variables' grid view (its layout is loaded per server version).
        /// </summary>
        public GridView HintsVariableGrid
        {
            get { return grdViewVariables; }
        }

        public BindingList<HintsVariable> CurrentDataSource
        {
            get { return FDataSource; }
            set { SetDataSource(value); }
        }

        public Scenario CurrentScenario
        {
            get { return FCurrentScenario; }
            set { FCurrentScenario = value; }
        }

        public TuningSession CurrentSession
        {
            get { return FCurrentSession; }
            set { FCurrentSession = value; }
        }

        /// <summary>
        /// The chosen table: a DataRowView of the table list given to InitQueryTables.
        /// </summary>
        public object QueryTableSelectedObject
        {
            get { return cboTable.SelectedItem; }
        }

        /// <summary>
        /// Data types (comma separated) whose values must be numbers.
        /// </summary>
        public string NumberTypes
        {
            get { return FNumberTypes; }
            set { FNumberTypes = value ?? string.Empty; }
        }

        /// <summary>
        /// Data types whose values must be hexadecimal (0x...).
        /// </summary>
        public string ByteTypes
        {
            get { return FByteTypes; }
            set { FByteTypes = value ?? string.Empty; }
        }

        /// <summary>
        /// Data types whose values must be 0 or 1.
        /// </summary>
        public string BoolTypes
        {
            get { return FBoolTypes; }
            set { FBoolTypes = value ?? string.Empty; }
        }
        #endregion

        #region Variables
        public void SetDataSource(BindingList<HintsVariable> aVariables)
        {
            FDataSource = aVariables ?? new BindingList<HintsVariable>();
            grdVariables.DataSource = FDataSource;
            grdViewVariables.RefreshData();
            SetSelectVarText();
        }

        /// <summary>
        /// Shows the hint text of the ticked variables under the grid.
        /// </summary>
        public void SetSelectVarText()
        {
            string lText = SourceToStringWithHintFormat();
            // With nothing ticked the hint text is empty, so a placeholder is shown instead of an
            // empty OPTIMIZE FOR ().
            lblSelected.Text = lText.Length == 0 ? "No variable selected." : "OPTIMIZE FOR (" + lText + ")";
        }

        /// <summary>
        /// The ticked variables as hint text: "@a=value" (value written as a literal of the
        /// variable's type), "@a = NULL" or "@a UNKNOWN", joined by ", ".
        /// </summary>
        public string SourceToStringWithHintFormat()
        {
            StringBuilder lSB = new StringBuilder();
            foreach (HintsVariable lVar in FDataSource)
            {
                if (!lVar.Selected)
                {
                    continue;
                }
                // Recomputed on every call, before the variable's hint text is taken, so the
                // stored display value follows the variable's current value and type.
                lVar.VarialbeValueDisplay = ToLiteral(lVar);
                // The separator goes before every entry except the first, so no trailing comma
                // remains.
                if (lSB.Length > 0)
                {
                    lSB.Append(", ");
                }
                lSB.Append(lVar.HintsVariableToStrWithFormat());
            }
            return lSB.ToString();
        }

        /// <summary>
        /// Every ticked variable needs UNKNOWN, NULL or a value that fits its data type. Wrong
        /// values are marked in the grid and named below it.
        /// </summary>
        public bool ValidateSelectBindVar()
        {
            bool lValid = true;
            StringBuilder lErrors = new StringBuilder();
            foreach (HintsVariable lVar in FDataSource)
            {
                // Errors are cleared on every variable, ticked or not, so marks from an earlier
                // check disappear once a variable is unticked or corrected.
                lVar.ClearErrors();
                // UNKNOWN and NULL need no value, so only ticked variables with neither flag are
                // type-checked.
                if (!lVar.Selected || lVar.IsUnknown || lVar.IsNull)
                {
                    continue;
                }
                string lError = CheckValue(lVar.DataType, lVar.VariableValue);
                if (lError != null)
                {
                    lValid = false;
                    lVar.SetColumnError(HintsVariable.C_VARIABLEAVALUE, lError);
                    lVar.NoteError = lError;
                    // All failures are collected instead of stopping at the first, so the label
                    // names every wrong variable, one per line.
                    lErrors.AppendLine(lVar.VariableName + ": " + lError);
                }
            }
            // Refreshes the grid so the column errors just set or cleared are drawn.
            grdViewVariables.RefreshData();
            if (lValid)
            {
                // On success the error label is hidden and the hint text below the grid is brought
                // up to date.
                ClearErrorMessage();
                SetSelectVarText();
            }
            else
            {
                // TrimEnd drops the line break that AppendLine left after the last error.
                SetErrorMessage(lErrors.ToString().TrimEnd());
            }
            return lValid;
        }

        private string CheckValue(string aDataType, string aValue)
        {
            // Only the base type name is matched: "decimal(10,2)" becomes "decimal" and
            // "nvarchar(max)" becomes "nvarchar".
            string lType = (aDataType ?? string.Empty).Trim();
            int lParen = lType.IndexOf('(');
            if (lParen > 0)
            {
                lType = lType.Substring(0, lParen).Trim();
            }
            string lValue = (aValue ?? string.Empty).Trim();
            // A blank or whitespace-only value fails for every type, including types that are in
            // no list.
            if (lValue.Length == 0)
            {
                return "Enter a value, or choose UNKNOWN or NULL.";
            }
            // The lists are tried in this order, so a type named in more than one list gets the
            // number rule. A type in none of them accepts any non-blank value.
            if (IsOfTypes(lType, FNumberTypes))
            {
                decimal lNumber;
                // NumberStyles.Float with the invariant culture accepts a sign, a decimal point
                // and an exponent, but no thousands separator: "-1.5e3" passes and "1,000" fails.
                if (!decimal.TryParse(lValue, NumberStyles.Float, CultureInfo.InvariantCulture, out lNumber))
                {
                    return "The value must be a number.";
                }
            }
            else if (IsOfTypes(lType, FBoolTypes))
            {
                if (lValue != "0" && lValue != "1")
                {
                    return "The value must be 0 or 1.";
                }
            }
            else if (IsOfTypes(lType, FByteTypes))
            {
                // The prefix and an even length are checked first: "0x1F" (length 4) goes on to
                // the digit loop, while "0x1" (length 3) fails at once.
                if (!lValue.StartsWith("0x", StringComparison.OrdinalIgnoreCase) || lValue.Length % 2 != 0)
                {
                    return "The value must be hexadecimal, such as 0x1F.";
                }
                // Starts after the "0x" prefix; Uri.IsHexDigit accepts 0-9 and a-f in either case.
                for (int i = 2; i < lValue.Length; i++)
                {
                    if (!Uri.IsHexDigit(lValue[i]))
                    {
                        return "The value must be hexadecimal, such as 0x1F.";
                    }
                }
            }
            return null;
        }

        private static bool IsOfTypes(string aType, string aTypes)
        {
            // Entries are trimmed and empty ones skipped, so "int, bigint," matches "BIGINT" and
            // an empty list matches nothing.
            foreach (string lType in aTypes.Split(','))
            {
                if (lType.Trim().Length > 0 && string.Equals(lType.Trim(), aType, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A value as written in the hint: quoted for character types (N'..' for national
        /// ones), as typed otherwise.
        /// </summary>
        private static string ToLiteral(HintsVariable aVar)
        {
            // Matching is by prefix on the upper-cased type, so lengths do not matter:
            // "nvarchar(50)" gets an N-prefixed quoted literal, and "datetime2" is quoted through
            // the DATE prefix.
            string lType = (aVar.DataType ?? string.Empty).ToUpperInvariant();
            string lValue = aVar.VariableValue ?? string.Empty;
            if (lType.StartsWith("NCHAR") || lType.StartsWith("NVARCHAR") || lType.StartsWith("NTEXT"))
            {
                return "N" + TQueryHintSpace.QuotationString(lValue);
            }
            // SMALLDATETIME is listed because it does not start with DATE. Numbers, 0x values and
            // all other types are returned exactly as typed.
            if (lType.StartsWith("CHAR") || lType.StartsWith("VARCHAR") || lType.StartsWith("TEXT")
                || lType.StartsWith("DATE") || lType.StartsWith("TIME") || lType.StartsWith("SMALLDATETIME") || lType.StartsWith("UNIQUEIDENTIFIER"))
            {
                return TQueryHintSpace.QuotationString(lValue);
            }
            return lValue;
        }
        #endregion

        #region Browsing table data
        /// <summary>
        /// The tables to browse; aDisplayMember and aValueMember name columns of aTables.
        /// </summary>
        public void InitQueryTables(DataTable aTables, string aDisplayMember, string aValueMember)
        {
            // Rebinding cboTable changes its selection. The flag, reset in finally even if binding
            // throws, keeps those changes from raising OnBrowseTableChanged.
            FFillingTables = true;
            try
            {
                // The old source is removed before the member names change, so the new names are
                // never applied to the previous table.
                cboTable.DataSource = null;
                cboTable.DisplayMember = aDisplayMember;
                cboTable.ValueMember = aValueMember;
                cboTable.DataSource = aTables;
            }
            finally
            {
                FFillingTables = false;
            }
        }

        /// <summary>
        /// The columns of the chosen table.
        /// </summary>
        public void InitColumns(DataTable aColumns, string aDisplayMember, string aValueMember)
        {
            cboColumn.DataSource = null;
            // With null the column list is left empty, and Browse then selects all columns.
            if (aColumns == null)
            {
                return;
            }
            cboColumn.DisplayMember = aDisplayMember;
            cboColumn.ValueMember = aValueMember;
            cboColumn.DataSource = aColumns;
        }

        /// <summary>
        /// Remembers the data type of each column of the chosen table.
        /// </summary>
        public void SaveBrowseDataColumnsInfo(DataTable aColumns, string aNameColumn, string aTypeColumn)
        {
            // Cleared first, so no old types remain when the table or either named column is
            // missing. A repeated column name keeps the last row's type.
            FColumnTypes.Clear();
            if (aColumns == null || !aColumns.Columns.Contains(aNameColumn) || !aColumns.Columns.Contains(aTypeColumn))
            {
                return;
            }
            foreach (DataRow lRow in aColumns.Rows)
            {
                FColumnTypes[Convert.ToString(lRow[aNameColumn], CultureInfo.InvariantCulture)] = Convert.ToString(lRow[aTypeColumn], CultureInfo.InvariantCulture);
            }
        }

        public void InitBrowseDataView(DataTable aData)
        {
            grdBrowse.DataSource = aData;
        }

        public void ClearBrowseDataResult()
        {
            grdBrowse.DataSource = null;
        }

        public void SetErrorMessage(string aMessage)
        {
            lblError.Text = aMessage ?? string.Empty;
            lblError.Visible = lblError.Text.Length > 0;
        }

        public void ClearErrorMessage()
        {
            SetErrorMessage(string.Empty);
        }

        private string Bracket(string aName)
        {
            // Uses the owner's handler when one is attached, otherwise
            // TDBAccessHelper.BracketString.
            return OnGetQuotaionOrBracketString != null ? OnGetQuotaionOrBracketString(aName) : TDBAccessHelper.BracketString(aName);
        }

        private void cboTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while InitQueryTables rebinds, when no handler is attached, or when the
            // selection is cleared.
            if (!FFillingTables && OnBrowseTableChanged != null && cboTable.SelectedItem != null)
            {
                OnBrowseTableChanged(cboTable.SelectedItem);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Browsing needs a chosen table and a handler to run the SELECT; otherwise the click
            // does nothing.
            if (cboTable.SelectedItem == null || OnBrowseData == null)
            {
                return;
            }
            string lColumn = cboColumn.SelectedValue == null ? string.Empty : Convert.ToString(cboColumn.SelectedValue, CultureInfo.InvariantCulture);
            // Without a column, all columns of up to 100 rows are requested; with one, up to 100
            // distinct values of that column ("SELECT DISTINCT TOP 100 " plus the bracketed column
            // plus " FROM {0}"). Braces in the column name are doubled so that they stay literal
            // braces when {0} is filled as a composite format string.
            string lSelect = lColumn.Length == 0
                ? "SELECT TOP " + C_BrowseRows + " * FROM {0}"
                : "SELECT DISTINCT TOP " + C_BrowseRows + " " + Bracket(lColumn).Replace("{", "{{").Replace("}", "}}") + " FROM {0}";
            OnBrowseData(lSelect);
        }

        /// <summary>
        /// A double-clicked value becomes the value of the focused variable, which is ticked.
        /// </summary>
        private void grdBrowse_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on header cells arrive with index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            HintsVariable lVar = grdViewVariables.GetFocusedRow() as HintsVariable;
            if (lVar == null)
            {
                return;
            }
            object lValue = grdBrowse.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // A NULL cell sets the NULL flag and leaves the typed value as it was. Any other cell
            // replaces the value with its invariant-culture text, so 1.5 is written with a point.
            // Both branches clear UNKNOWN.
            if (lValue == null || lValue == DBNull.Value)
            {
                lVar.IsNull = true;
                lVar.IsUnknown = false;
            }
            else
            {
                lVar.IsNull = false;
                lVar.IsUnknown = false;
                lVar.VariableValue = Convert.ToString(lValue, CultureInfo.InvariantCulture);
            }
            // The variable is ticked and the hint text refreshed, but its value is not validated
            // here; ValidateSelectBindVar does that.
            lVar.Selected = true;
            grdViewVariables.RefreshData();
            SetSelectVarText();
        }
        #endregion

        #region Component Designer generated code
        private GridColumn NewColumn(string aFieldName, string aCaption, bool aEditable, bool aCheck, int aWidth)
        {
            GridColumn lColumn = new GridColumn();
            lColumn.FieldName = aFieldName;
            lColumn.Caption = aCaption;
            lColumn.Name = "col" + aFieldName;
            lColumn.Width = aWidth;
            // Use, Unknown, Null and Value are created editable, while Variable and Data Type are
            // created read-only.
            lColumn.OptionsColumn.AllowEdit = aEditable;
            if (aCheck)
            {
                lColumn.ColumnEdit = new RepositoryItemCheckEdit();
            }
            grdViewVariables.Columns.Add(lColumn);
            lColumn.Visible = true;
            return lColumn;
        }

        /// <summary>
        /// Docked controls are laid out from the last added to the first. So lblSelected takes the
        /// bottom of the upper pane before grdVariables fills it, and pnlBrowse takes the top of
        /// the lower pane above grdBrowse. lblError is docked below splMain and appears only when
        /// SetErrorMessage gives it text.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdVariables = new GridControl();
            this.grdViewVariables = new GridView();
            this.lblSelected = new Label();
            this.pnlBrowse = new Panel();
            this.cboTable = new ComboBox();
            this.cboColumn = new ComboBox();
            this.btnBrowse = new Button();
            this.grdBrowse = new DataGridView();
            this.lblError = new Label();
            this.splMain = new SplitContainer();
            this.SuspendLayout();
            // 
            // grdVariables
            // 
            this.grdVariables.Dock = DockStyle.Fill;
            this.grdVariables.Name = "grdVariables";
            this.grdVariables.MainView = this.grdViewVariables;
            this.grdViewVariables.GridControl = this.grdVariables;
            this.grdViewVariables.Name = "grdViewVariables";
            this.grdViewVariables.OptionsView.ShowGroupPanel = false;
            NewColumn(HintsVariable.C_SELECTED, "Use", true, true, 35);
            NewColumn(HintsVariable.C_VARIABLENAME, "Variable", false, false, 90);
            NewColumn(HintsVariable.C_DATATYPE, "Data Type", false, false, 80);
            NewColumn(HintsVariable.C_UNKNOWN, "Unknown", true, true, 55);
            NewColumn(HintsVariable.C_NULL, "Null", true, true, 40);
            NewColumn(HintsVariable.C_VARIABLEAVALUE, "Value", true, false, 120);
            this.grdVariables.DataSource = this.FDataSource;
            this.lblSelected.Dock = DockStyle.Bottom;
            this.lblSelected.Height = 18;
            this.lblSelected.AutoEllipsis = true;
            // 
            // pnlBrowse
            // 
            this.cboTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTable.Dock = DockStyle.Left;
            this.cboTable.Width = 160;
            this.cboTable.Name = "cboTable";
            this.cboTable.SelectedIndexChanged += new EventHandler(this.cboTable_SelectedIndexChanged);
            this.cboColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboColumn.Dock = DockStyle.Fill;
            this.cboColumn.Name = "cboColumn";
            this.btnBrowse.Dock = DockStyle.Right;
            this.btnBrowse.Width = 70;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.pnlBrowse.Controls.Add(this.cboColumn);
            this.pnlBrowse.Controls.Add(this.btnBrowse);
            this.pnlBrowse.Controls.Add(this.cboTable);
            this.pnlBrowse.Dock = DockStyle.Top;
            this.pnlBrowse.Height = 26;
            this.pnlBrowse.Padding = new Padding(0, 2, 0, 2);
            // 
            // grdBrowse
            // 
            this.grdBrowse.AllowUserToAddRows = false;
            this.grdBrowse.AllowUserToDeleteRows = false;
            this.grdBrowse.ReadOnly = true;
            this.grdBrowse.RowHeadersVisible = false;
            this.grdBrowse.Dock = DockStyle.Fill;
            this.grdBrowse.Name = "grdBrowse";
            this.grdBrowse.CellDoubleClick += new DataGridViewCellEventHandler(this.grdBrowse_CellDoubleClick);
            // 
            // lblError
            // 
            this.lblError.Dock = DockStyle.Bottom;
            this.lblError.Height = 32;
            this.lblError.ForeColor = Color.DarkRed;
            this.lblError.AutoEllipsis = true;
            this.lblError.Visible = false;
            // 
            // splMain
            // 
            this.splMain.Dock = DockStyle.Fill;
            this.splMain.Orientation = Orientation.Horizontal;
            this.splMain.Panel1.Controls.Add(this.grdVariables);
            this.splMain.Panel1.Controls.Add(this.lblSelected);
            this.splMain.Panel2.Controls.Add(this.grdBrowse);
            this.splMain.Panel2.Controls.Add(this.pnlBrowse);
            this.splMain.Size = new Size(488, 270);
            this.splMain.SplitterDistance = 140;
            // 
            // ucHintsVariable
            // 
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.lblError);
            this.Name = "ucHintsVariable";
            this.Size = new Size(488, 291);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
