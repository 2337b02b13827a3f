/*
 * Lets the user pick a server, login, database and parsing schema, either from a saved profile or
 * by typing them in. The constructor fills the recent and server lists from
 * TConnectionManager.Profiles. It then selects the first recent profile or shows the profile it
 * was given. Both paths end in ShowProfile, which calls RefreshLists, and RefreshLists asks
 * ConnectedHelper for a catalog helper on a connection the engine already holds. FFilling is set
 * while code writes the boxes, so the database handler does not reload schemas in the middle of a
 * fill. btnOK_Click checks the input, builds a profile, lets the owner veto it and only then
 * stores the profile string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Chooses the connection of a lab session: a recent connection profile or a server, login
    /// (empty for Windows authentication) and database typed in, plus the user (schema) the SQL
    /// is parsed as. The database and schema lists come from the server's catalog when the
    /// engine already holds a connection to that server and login; otherwise they are typed.
    /// After OK: ConnectionProfiler is the profile string built by TConnectionManager,
    /// DatabaseName the database and Parsinguser the schema. The owner may refuse a choice
    /// through ValidateConnection.
    /// </summary>
    public class frmSelectConnection : XtraForm
    {
        #region Fields
        private readonly TBaseCommon.ProductModule FModule;
        private TMessageLocation FHelpLocation;
        /// <summary>
        /// Stays at its start value until OK passes validation, then holds the profile string built
        /// in btnOK_Click.
        /// </summary>
        private string FConnectionProfiler = string.Empty;
        /// <summary>
        /// True while code writes the database and schema boxes, so
        /// cboDatabase_SelectedIndexChanged ignores those changes and reacts only to the user.
        /// </summary>
        private bool FFilling;

        private Label lblRecent;
        private ComboBox cboRecent;
        private Label lblServer;
        private ComboBox cboServer;
        private Label lblUser;
        private TextBox txtUser;
        private Label lblAuth;
        private Label lblDatabase;
        private ComboBox cboDatabase;
        private Button btnRefresh;
        private Label lblSchema;
        private ComboBox cboSchema;
        private Label lblMessage;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        /// <summary>
        /// Raised on OK with the chosen connection; set Validation to false to keep the dialog open.
        /// </summary>
        public event EventHandler<ValidateConnectionEventArgs> ValidateConnection;

        /// <summary>
        /// A non-empty aDatabase overrides the database in aConnectionProfile, and a non-empty
        /// aSchema overrides the profile's current schema.
        /// </summary>
        public frmSelectConnection(string aConnectionProfile, string aDatabase, string aSchema, TBaseCommon.ProductModule aModule)
        {
            FModule = aModule;
            InitializeComponent();
            // Must run before the check below, which reads the number of recent items.
            FillRecent();
            ConnectionProfile lProfile = ConnectionProfile.Parse(aConnectionProfile);
            // Example: with an empty profile and two saved profiles, index 0 is selected, and its
            // handler shows that profile's own database and schema, so aDatabase and aSchema are
            // ignored.
            if (string.IsNullOrEmpty(lProfile.Server) && cboRecent.Items.Count > 0)
            {
                // Nothing given: start from the most recent connection.
                cboRecent.SelectedIndex = 0;
            }
            else
            {
                ShowProfile(lProfile, string.IsNullOrEmpty(aDatabase) ? lProfile.Database : aDatabase, aSchema);
            }
        }

        #region Properties
        /// <summary>
        /// The profile string of the chosen connection.
        /// </summary>
        public string ConnectionProfiler
        {
            get { return FConnectionProfiler; }
        }

        /// <summary>
        /// The database the SQL is parsed in.
        /// </summary>
        public string DatabaseName
        {
            // Read from the box text, so a typed name that is not in the list counts too.
            get { return cboDatabase.Text.Trim(); }
        }

        /// <summary>
        /// The user (schema) the SQL is parsed as.
        /// </summary>
        public string Parsinguser
        {
            get { return cboSchema.Text.Trim(); }
        }
        #endregion

        #region Public
        public void InitHelp(TMessageLocation aLocation)
        {
            FHelpLocation = aLocation;
        }
        #endregion

        #region Private
        /// <summary>
        /// Adds every saved profile to the recent list in order, and each server only once to the
        /// server list; List.Contains compares case-sensitively, so "SRV" and "srv" both appear.
        /// </summary>
        private void FillRecent()
        {
            List<string> lServers = new List<string>();
            foreach (ConnectionProfile lProfile in TConnectionManager.Profiles)
            {
                cboRecent.Items.Add(new TProfileItem(lProfile));
                if (!lServers.Contains(lProfile.Server))
                {
                    lServers.Add(lProfile.Server);
                    cboServer.Items.Add(lProfile.Server);
                }
            }
            // With no saved profiles the list is disabled and the server has to be typed.
            cboRecent.Enabled = cboRecent.Items.Count > 0;
        }

        /// <summary>
        /// A null aDatabase becomes empty, and an empty aSchema falls back to the profile's current
        /// schema; the lists are refreshed only after FFilling is reset.
        /// </summary>
        private void ShowProfile(ConnectionProfile aProfile, string aDatabase, string aSchema)
        {
            FFilling = true;
            try
            {
                cboServer.Text = aProfile.Server;
                txtUser.Text = aProfile.User;
                cboDatabase.Text = aDatabase ?? string.Empty;
                cboSchema.Text = string.IsNullOrEmpty(aSchema) ? aProfile.CurrentSchema : aSchema;
            }
            finally
            {
                FFilling = false;
            }
            // TextChanged fires only when the login text really changes, so the label is set here
            // as well.
            UpdateAuthText();
            // false: when no connection is held, nothing is reported, because the user did not ask
            // for a refresh.
            RefreshLists(false);
        }

        private void UpdateAuthText()
        {
            // A login made only of spaces counts as empty, which means Windows authentication.
            lblAuth.Text = txtUser.Text.Trim().Length == 0 ? "Windows Authentication" : "SQL Server Authentication";
        }

        /// <summary>
        /// A catalog helper on a connection the engine holds to the chosen server and login, or
        /// null when there is none.
        /// </summary>
        private TuningLabDBAccessHelper ConnectedHelper()
        {
            string lServer = cboServer.Text.Trim();
            string lUser = txtUser.Text.Trim();
            // With no server there is nothing to look up.
            if (lServer.Length == 0)
            {
                return null;
            }
            // The candidates are, in order, a profile string built from the boxes, then each saved
            // profile whose server and login match ignoring case, so srv/SA matches boxes SRV/sa;
            // the first that the engine reports as connected is used.
            List<string> lCandidates = new List<string>();
            lCandidates.Add(TConnectionManager.BuildConnectProfileString(lServer, cboDatabase.Text.Trim(), lUser));
            foreach (ConnectionProfile lProfile in TConnectionManager.Profiles)
            {
                if (string.Equals(lProfile.Server, lServer, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(lProfile.User, lUser, StringComparison.OrdinalIgnoreCase))
                {
                    lCandidates.Add(lProfile.ProfileString);
                }
            }
            foreach (string lCandidate in lCandidates)
            {
                if (TConnectionManager.IsConnected(lCandidate))
                {
                    // A new helper is made on each call; callers use it only for the current step.
                    return new TuningLabDBAccessHelper(lCandidate);
                }
            }
            return null;
        }

        /// <summary>
        /// Fills the database and schema lists from the catalog when a connection is held;
        /// aTell says so when there is none.
        /// </summary>
        private void RefreshLists(bool aTell)
        {
            TuningLabDBAccessHelper lHelper = ConnectedHelper();
            if (lHelper == null)
            {
                if (aTell)
                {
                    lblMessage.Text = "Not connected to this server yet: type the database and user.";
                }
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                // The current database and schema are saved before the database list is cleared
                // and refilled, and are written back afterwards.
                string lDatabase = cboDatabase.Text;
                string lSchema = cboSchema.Text;
                FFilling = true;
                cboDatabase.Items.Clear();
                foreach (string lName in lHelper.GetDatabases())
                {
                    cboDatabase.Items.Add(lName);
                }
                // An empty box takes the connection's current database, e.g. master when nothing
                // was typed.
                cboDatabase.Text = lDatabase.Length > 0 ? lDatabase : lHelper.CurrentDatabase;
                FillSchemas(lHelper);
                cboSchema.Text = lSchema.Length > 0 ? lSchema : lHelper.CurrentSchema;
                lblMessage.Text = string.Empty;
            }
            catch (Exception e)
            {
                // Catalog errors go to the message label instead of being thrown, and the lists
                // may be left partly filled.
                lblMessage.Text = e.Message;
            }
            finally
            {
                // Reset in finally, so a failing catalog call does not leave the database handler
                // switched off.
                FFilling = false;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The schema list is always cleared first, so it stays empty when there is no helper or no
        /// database.
        /// </summary>
        private void FillSchemas(TuningLabDBAccessHelper aHelper)
        {
            cboSchema.Items.Clear();
            if (aHelper == null || cboDatabase.Text.Trim().Length == 0)
            {
                return;
            }
            foreach (string lName in aHelper.GetSchemas(cboDatabase.Text.Trim()))
            {
                cboSchema.Items.Add(lName);
            }
        }

        /// <summary>
        /// Picking a recent profile overwrites all four boxes, including any database or schema
        /// typed before.
        /// </summary>
        private void cboRecent_SelectedIndexChanged(object sender, EventArgs e)
        {
            TProfileItem lItem = cboRecent.SelectedItem as TProfileItem;
            if (lItem != null)
            {
                ShowProfile(lItem.Profile, lItem.Profile.Database, lItem.Profile.CurrentSchema);
            }
        }

        private void cboDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!FFilling)
            {
                // Reloads the schemas for the newly picked database, or only clears the list when
                // no connection is held.
                FillSchemas(ConnectedHelper());
            }
        }

        private void txtUser_TextChanged(object sender, EventArgs e)
        {
            UpdateAuthText();
        }

        /// <summary>
        /// true: the user is told when no connection is held for this server and login.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshLists(true);
        }

        /// <summary>
        /// The server is checked first, then the database; the first missing value is reported and
        /// focused, and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string lServer = cboServer.Text.Trim();
            string lDatabase = cboDatabase.Text.Trim();
            if (lServer.Length == 0)
            {
                lblMessage.Text = "Enter the server.";
                cboServer.Focus();
                return;
            }
            if (lDatabase.Length == 0)
            {
                lblMessage.Text = "Enter the database.";
                cboDatabase.Focus();
                return;
            }
            // An empty schema becomes dbo before Parsinguser is read below.
            if (cboSchema.Text.Trim().Length == 0)
            {
                cboSchema.Text = "dbo";
            }
            // The trimmed login is passed; an empty login means Windows authentication, as lblAuth
            // shows.
            string lProfileString = TConnectionManager.BuildConnectProfileString(lServer, lDatabase, txtUser.Text.Trim());
            ConnectionProfile lProfile = ConnectionProfile.Parse(lProfileString);
            lProfile.CurrentDatabase = lDatabase;
            lProfile.CurrentSchema = Parsinguser;
            // Version and edition are filled only when a connection is held; otherwise the profile
            // leaves them unset.
            TuningLabDBAccessHelper lHelper = ConnectedHelper();
            if (lHelper != null)
            {
                lProfile.DBVersion = lHelper.SQLSvrVersion;
                lProfile.DBEdition = lHelper.SQLSvrEditions;
            }
            // With no handler attached, every choice is accepted.
            if (ValidateConnection != null)
            {
                ValidateConnectionEventArgs lArgs = new ValidateConnectionEventArgs(lProfile);
                ValidateConnection(this, lArgs);
                if (!lArgs.Validation)
                {
                    lblMessage.Text = lArgs.Message;
                    return;
                }
            }
            // The owner gets only the built string; the current database, schema, version and
            // edition set on lProfile reach only the ValidateConnection handler.
            FConnectionProfiler = lProfileString;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A recent profile in the list, shown as "server (user) - database".
        /// </summary>
        private class TProfileItem
        {
            public readonly ConnectionProfile Profile;

            public TProfileItem(ConnectionProfile aProfile)
            {
                Profile = aProfile;
            }

            public override string ToString()
            {
                return Profile.DisplayName + " - " + Profile.Database;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Labels sit 3 pixels below the aTop of their control so the text lines up with the box;
        /// each is added straight to the form.
        /// </summary>
        private Label NewLabel(string aText, int aTop)
        {
            Label lLabel = new Label();
            lLabel.Text = aText;
            lLabel.Location = new Point(12, aTop + 3);
            lLabel.Size = new Size(110, 18);
            Controls.Add(lLabel);
            return lLabel;
        }

        /// <summary>
        /// aList true gives a pick-only list, used for the recent profiles; false lets the user
        /// type names that are not in the list.
        /// </summary>
        private ComboBox NewCombo(int aTop, int aWidth, bool aList)
        {
            ComboBox lCombo = new ComboBox();
            lCombo.Location = new Point(124, aTop);
            lCombo.Size = new Size(aWidth, 21);
            lCombo.DropDownStyle = aList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            Controls.Add(lCombo);
            return lCombo;
        }

        /// <summary>
        /// btnOK has no DialogResult of its own, so OK closes the dialog only when btnOK_Click sets
        /// it; Cancel closes through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblRecent = NewLabel("Recent:", 12);
            this.cboRecent = NewCombo(12, 300, true);
            this.cboRecent.SelectedIndexChanged += new EventHandler(this.cboRecent_SelectedIndexChanged);
            this.lblServer = NewLabel("Server:", 44);
            this.cboServer = NewCombo(44, 300, false);
            this.lblUser = NewLabel("Login:", 72);
            this.txtUser = new TextBox();
            this.txtUser.Location = new Point(124, 72);
            this.txtUser.Size = new Size(140, 20);
            this.txtUser.TextChanged += new EventHandler(this.txtUser_TextChanged);
            this.Controls.Add(this.txtUser);
            this.lblAuth = new Label();
            this.lblAuth.Location = new Point(270, 75);
            this.lblAuth.Size = new Size(160, 18);
            this.lblAuth.ForeColor = SystemColors.GrayText;
            this.Controls.Add(this.lblAuth);
            this.lblDatabase = NewLabel("Database:", 100);
            this.cboDatabase = NewCombo(100, 220, false);
            this.cboDatabase.SelectedIndexChanged += new EventHandler(this.cboDatabase_SelectedIndexChanged);
            this.btnRefresh = new Button();
            this.btnRefresh.Location = new Point(350, 99);
            this.btnRefresh.Size = new Size(74, 23);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.Controls.Add(this.btnRefresh);
            this.lblSchema = NewLabel("Parsing user:", 128);
            this.cboSchema = NewCombo(128, 220, false);
            this.lblMessage = new Label();
            this.lblMessage.Location = new Point(12, 158);
            this.lblMessage.Size = new Size(412, 32);
            this.lblMessage.ForeColor = Color.DarkRed;
            this.Controls.Add(this.lblMessage);
            // 
            // buttons
            // 
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.btnOK.Dock = DockStyle.Right;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Dock = DockStyle.Right;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 32;
            this.pnlButtons.Padding = new Padding(4);
            this.Controls.Add(this.pnlButtons);
            // 
            // frmSelectConnection
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(440, 230);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSelectConnection";
            this.Text = "Select Connection";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
