/*
 * Fills two look-up editors, the databases and then the users of the picked database, from the
 * access helper, and keeps the helper's current database in step with the pick. Both editors are
 * bound to DataTables made once in the constructor; each load only clears and refills their rows,
 * so anyone sharing those data sources sees the new rows. FUpdating is a nesting counter: while it
 * is above zero the editor handlers return at once and the setters raise nothing, so the loads and
 * sets done here never echo as events. Failures while loading the lists go to ErrorMessage instead
 * of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The database and user (schema) look-ups of a connection. DBAccessHelper supplies the lists;
    /// DatabaseEditor's data source has the columns DBName / DBNameDisplay and UserEditor's
    /// UserName / UserNameDisplay, so toolbar look-ups can share them. Picking a database reloads
    /// the users of that database. SelectedDBChanged and SelectedSchemaChanged are raised with the
    /// look-up editor as sender when a pick changes, from the editors or through SelectedDatabase /
    /// SelectedUser (the toolbar look-ups pass their picks that way); between BeginUpdatingData and
    /// EndUpdatingData no event is raised.
    /// </summary>
    public class ucDBSchemaList : XtraUserControl
    {
        /// <summary>
        /// Column names of the two tables, used as the editors' ValueMember and DisplayMember;
        /// every row holds the same name in both columns.
        /// </summary>
        public const string C_DBName = "DBName";
        public const string C_DBNameDisplay = "DBNameDisplay";
        public const string C_UserName = "UserName";
        public const string C_UserNameDisplay = "UserNameDisplay";

        public event EventHandler SelectedDBChanged;
        public event EventHandler SelectedSchemaChanged;

        private LookUpEdit FDatabaseEditor;
        private LookUpEdit FUserEditor;
        private LabelControl lblDatabase;
        private LabelControl lblUser;
        /// <summary>
        /// May be null; the lists then load empty and no current database is set.
        /// </summary>
        private TDBAccessHelper FDBAccessHelper;
        private string FErrorMessage = string.Empty;
        /// <summary>
        /// Depth of unmatched BeginUpdatingData calls; events and handler work happen only when it
        /// is zero.
        /// </summary>
        private int FUpdating;

        public ucDBSchemaList()
        {
            InitializeComponent();
            // The tables are made only here; LoadDatabases and LoadUsers cast the data source back
            // to DataTable, so another kind of data source would make them throw.
            FDatabaseEditor.Properties.DataSource = CreateTable(C_DBName, C_DBNameDisplay);
            FUserEditor.Properties.DataSource = CreateTable(C_UserName, C_UserNameDisplay);
        }

        #region Properties
        public TDBAccessHelper DBAccessHelper
        {
            get { return FDBAccessHelper; }
            set { FDBAccessHelper = value; }
        }

        public LookUpEdit DatabaseEditor
        {
            get { return FDatabaseEditor; }
        }

        public LookUpEdit UserEditor
        {
            get { return FUserEditor; }
        }

        /// <summary>
        /// Why the last load failed; empty after a successful load.
        /// </summary>
        public string ErrorMessage
        {
            get { return FErrorMessage; }
        }

        /// <summary>
        /// Setting a database reloads its users and tells the access helper.
        /// </summary>
        public string SelectedDatabase
        {
            // A null EditValue, shown as "<Default>", reads as an empty string.
            get { return FDatabaseEditor.EditValue == null ? string.Empty : FDatabaseEditor.EditValue.ToString(); }
            set
            {
                string lValue = value ?? string.Empty;
                // Decided before the update starts: no event inside an outer update or when the
                // name equals the current pick, in which case only the users are reloaded.
                bool lRaise = FUpdating == 0 && lValue != SelectedDatabase;
                // Setting EditValue below fires FDatabaseEditor_EditValueChanged; the raised
                // counter makes it return, so the users are not loaded twice and the event is not
                // raised twice.
                BeginUpdatingData();
                try
                {
                    // An empty name clears the pick to null; the helper's current database is then
                    // left alone and LoadUsers lists its users.
                    FDatabaseEditor.EditValue = lValue.Length == 0 ? null : lValue;
                    if (FDBAccessHelper != null && lValue.Length > 0)
                    {
                        FDBAccessHelper.CurrentDatabase = lValue;
                    }
                    LoadUsers();
                }
                finally
                {
                    EndUpdatingData();
                }
                // Raised after EndUpdatingData, so handlers see the reloaded users and may set
                // these properties again themselves.
                if (lRaise && SelectedDBChanged != null)
                {
                    SelectedDBChanged(FDatabaseEditor, EventArgs.Empty);
                }
            }
        }

        public string SelectedUser
        {
            get { return FUserEditor.EditValue == null ? string.Empty : FUserEditor.EditValue.ToString(); }
            set
            {
                string lValue = value ?? string.Empty;
                // Same rule as SelectedDatabase; changing the user loads nothing.
                bool lRaise = FUpdating == 0 && lValue != SelectedUser;
                BeginUpdatingData();
                try
                {
                    FUserEditor.EditValue = lValue.Length == 0 ? null : lValue;
                }
                finally
                {
                    EndUpdatingData();
                }
                if (lRaise && SelectedSchemaChanged != null)
                {
                    SelectedSchemaChanged(FUserEditor, EventArgs.Empty);
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Calls nest, so each needs a matching EndUpdatingData, best in a finally; otherwise the
        /// events stay silent.
        /// </summary>
        public void BeginUpdatingData()
        {
            FUpdating++;
        }

        public void EndUpdatingData()
        {
            // An extra EndUpdatingData is ignored, so the count never drops below zero.
            if (FUpdating > 0)
            {
                FUpdating--;
            }
        }

        /// <summary>
        /// Loads the databases and the users of the current database.
        /// </summary>
        public void InitialDBAndSechemaList()
        {
            // A failure in LoadDatabases skips LoadUsers and leaves the database list cleared and
            // the user list as it was, with the message kept in ErrorMessage.
            BeginUpdatingData();
            try
            {
                // Cleared first so ErrorMessage reports only this load; LoadUsers may set it
                // without throwing.
                FErrorMessage = string.Empty;
                LoadDatabases();
                LoadUsers();
            }
            catch (Exception e)
            {
                FErrorMessage = e.Message;
            }
            finally
            {
                EndUpdatingData();
            }
        }

        /// <summary>
        /// Like InitialDBAndSechemaList, after checking that the connection answers; false (with
        /// ErrorMessage set) when it does not or the load fails.
        /// </summary>
        public bool InitialDBAndSchemaListWithCheckConnection()
        {
            FErrorMessage = string.Empty;
            try
            {
                // A missing helper counts as no connection.
                if (FDBAccessHelper == null || !FDBAccessHelper.CheckConnection())
                {
                    FErrorMessage = "Cannot connect to the server.";
                    return false;
                }
            }
            catch (Exception e)
            {
                FErrorMessage = e.Message;
                return false;
            }
            InitialDBAndSechemaList();
            // Success is judged from ErrorMessage, because the load reports failures only there
            // and never throws.
            return string.IsNullOrEmpty(FErrorMessage);
        }
        #endregion

        #region Loading
        private static DataTable CreateTable(string aValueColumn, string aDisplayColumn)
        {
            DataTable lTable = new DataTable();
            lTable.Columns.Add(aValueColumn, typeof(string));
            lTable.Columns.Add(aDisplayColumn, typeof(string));
            return lTable;
        }

        private void LoadDatabases()
        {
            // Clears the rows of the shared table instead of replacing it, so the binding stays on
            // the same object.
            DataTable lTable = (DataTable)FDatabaseEditor.Properties.DataSource;
            lTable.Rows.Clear();
            if (FDBAccessHelper == null)
            {
                return;
            }
            List<string> lDatabases = FDBAccessHelper.GetDatabases();
            if (lDatabases != null)
            {
                foreach (string lName in lDatabases)
                {
                    lTable.Rows.Add(lName, lName);
                }
            }
            FDatabaseEditor.Properties.DataSource = lTable;
        }

        private void LoadUsers()
        {
            DataTable lTable = (DataTable)FUserEditor.Properties.DataSource;
            lTable.Rows.Clear();
            if (FDBAccessHelper == null)
            {
                return;
            }
            // With no database picked, the helper's current database is used, so the first load
            // lists that database's users.
            string lDatabase = SelectedDatabase.Length > 0 ? SelectedDatabase : FDBAccessHelper.CurrentDatabase;
            try
            {
                List<string> lUsers = FDBAccessHelper.GetUsers(lDatabase);
                if (lUsers != null)
                {
                    foreach (string lName in lUsers)
                    {
                        lTable.Rows.Add(lName, lName);
                    }
                }
            }
            catch (Exception e)
            {
                // A failed user fetch leaves the list empty and records the message, so the
                // database setter still finishes and raises its event.
                FErrorMessage = e.Message;
            }
            FUserEditor.Properties.DataSource = lTable;
        }
        #endregion

        #region Event handlers
        private void FDatabaseEditor_EditValueChanged(object sender, EventArgs e)
        {
            // Skipped during loads and property sets, since those already do this work.
            if (FUpdating > 0)
            {
                return;
            }
            BeginUpdatingData();
            try
            {
                if (FDBAccessHelper != null && SelectedDatabase.Length > 0)
                {
                    FDBAccessHelper.CurrentDatabase = SelectedDatabase;
                }
                LoadUsers();
            }
            finally
            {
                EndUpdatingData();
            }
            if (SelectedDBChanged != null)
            {
                // The editor is the sender, as in the setter, and its own EventArgs are passed on.
                SelectedDBChanged(FDatabaseEditor, e);
            }
        }

        /// <summary>
        /// Choosing a user only raises the event; nothing is reloaded.
        /// </summary>
        private void FUserEditor_EditValueChanged(object sender, EventArgs e)
        {
            if (FUpdating > 0)
            {
                return;
            }
            if (SelectedSchemaChanged != null)
            {
                SelectedSchemaChanged(FUserEditor, e);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// NullText "&lt;Default&gt;" is what the editors show when their EditValue is null, which
        /// the getters read as an empty name.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDatabase = new LabelControl();
            this.FDatabaseEditor = new LookUpEdit();
            this.lblUser = new LabelControl();
            this.FUserEditor = new LookUpEdit();
            this.SuspendLayout();
            // 
            // lblDatabase
            // 
            this.lblDatabase.Location = new System.Drawing.Point(3, 6);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Text = "Database:";
            // 
            // FDatabaseEditor
            // 
            this.FDatabaseEditor.Location = new System.Drawing.Point(70, 3);
            this.FDatabaseEditor.Name = "FDatabaseEditor";
            this.FDatabaseEditor.Properties.DisplayMember = C_DBNameDisplay;
            this.FDatabaseEditor.Properties.ValueMember = C_DBName;
            this.FDatabaseEditor.Properties.NullText = "<Default>";
            this.FDatabaseEditor.Size = new System.Drawing.Size(180, 20);
            this.FDatabaseEditor.EditValueChanged += new EventHandler(this.FDatabaseEditor_EditValueChanged);
            // 
            // lblUser
            // 
            this.lblUser.Location = new System.Drawing.Point(3, 32);
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "User:";
            // 
            // FUserEditor
            // 
            this.FUserEditor.Location = new System.Drawing.Point(70, 29);
            this.FUserEditor.Name = "FUserEditor";
            this.FUserEditor.Properties.DisplayMember = C_UserNameDisplay;
            this.FUserEditor.Properties.ValueMember = C_UserName;
            this.FUserEditor.Properties.NullText = "<Default>";
            this.FUserEditor.Size = new System.Drawing.Size(180, 20);
            this.FUserEditor.EditValueChanged += new EventHandler(this.FUserEditor_EditValueChanged);
            // 
            // ucDBSchemaList
            // 
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.FDatabaseEditor);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.FUserEditor);
            this.Name = "ucDBSchemaList";
            this.Size = new System.Drawing.Size(260, 56);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
