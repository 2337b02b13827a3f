/*
 * A DevExpress user control that lets the user pick a database and a database user for a tuning
 * session, and edit its cursor settings through a dialog. The database and user links share one
 * popup list, lstNameString. Two flags record which link last filled that list, so a double-click
 * writes the chosen name back to that link. Any change to either link raises FDatabaseUserChanged
 * with the current pair, where the default marker rcString.cDefault becomes an empty string.
 * CurrentSeesion must be set first; the cursor dialog also needs an FGeneralProcInUI subscriber to
 * load and store its values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class ucLabSettings : BaseXtraUserControl
    {
        public delegate void DatabaseUserChangedEventHanlder(String aDatabse, String aUser);
        public delegate void CursorSettingChangedEventHanlder(object aCursoInfo);
        /// <summary>
        /// Callback that supplies the cursor info used to seed the cursor dialog; hplCursor_Click
        /// casts its result to TCursorInfo.
        /// </summary>
        public delegate object GetCursorInforDelegate();


        private const string C_TABLE_USER = "tblUser";
        private const string C_TABLE_DATABASE = "tblDatabase";
        private const string C_COLUSER_DISP = "colUserName_disp";
        private const string C_COLUSER = "colUserName";
        private const string C_COLDATABASE_DISP = "colDatabaseName_disp";
        private const string C_COLDATABASE = "colDatabaseName";
        /// <summary>
        /// Backing delegate of FGeneralProcInUI. hplCursor_Click invokes it to build a store key,
        /// load stored values into the dialog and merge them back.
        /// </summary>
        private TGeneralProcInUI FGeneralProcInUIHandler;
        private TuningSession FCurrentSession;
        /// <summary>
        /// Set by InitializeDBList and cleared by hplUser_Click, so lstNameString_DoubleClick knows
        /// the shared list holds database names.
        /// </summary>
        private Boolean FIsDatabaseSelected = false;
        /// <summary>
        /// Set by InitializeUserList and cleared by hplDatabase_OpenLink, so the double-click
        /// writes to hplUser only when the list holds user names.
        /// </summary>
        private Boolean FIsUserSelected = false;
        private DatabaseUserChangedEventHanlder FDatabaseUserChangedHandler;
        private CursorSettingChangedEventHanlder FCursorSettingChangedHandler;
        /// <summary>
        /// Optional. When null, the cursor dialog keeps whatever CursorInfo it starts with before
        /// the store values are loaded.
        /// </summary>
        public GetCursorInforDelegate FGetCursorInfo = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.HyperLinkEdit hplTempTable;
        private DevExpress.XtraEditors.LabelControl lblDatabase;
        private DevExpress.XtraEditors.HyperLinkEdit hplDatabase;
        private DevExpress.XtraEditors.HyperLinkEdit hplUser;
        private DevExpress.XtraEditors.LabelControl lblUser;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl lblTempTable;
        private DevExpress.XtraEditors.HyperLinkEdit hplCursor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpressPopupContainerControl pccDropDown;
        private DevExpress.XtraEditors.ListBoxControl lstNameString;
        private DevExpress.XtraEditors.LabelControl lblSaveSession;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        public enum UIMember
        {
            CursorInfo
        }

        public ucLabSettings()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Adds and removes handlers with a compare-and-swap retry loop. If another thread replaced
        /// the field between the read and the exchange, CompareExchange returns that newer delegate
        /// and the loop retries with it, so no concurrent subscription is lost.
        /// </summary>
        public event TGeneralProcInUI FGeneralProcInUI
        {
            add
            {
                TGeneralProcInUI tGeneralProcInUI = this.FGeneralProcInUIHandler;
                TGeneralProcInUI tGeneralProcInUI2;
                do
                {
                    tGeneralProcInUI2 = tGeneralProcInUI;
                    TGeneralProcInUI value2 = (TGeneralProcInUI)System.Delegate.Combine(tGeneralProcInUI2, value);
                    tGeneralProcInUI = System.Threading.Interlocked.CompareExchange<TGeneralProcInUI>(ref this.FGeneralProcInUIHandler, value2, tGeneralProcInUI2);
                }
                while ((object)tGeneralProcInUI != (object)tGeneralProcInUI2);
            }
            remove
            {
                TGeneralProcInUI tGeneralProcInUI = this.FGeneralProcInUIHandler;
                TGeneralProcInUI tGeneralProcInUI2;
                do
                {
                    tGeneralProcInUI2 = tGeneralProcInUI;
                    TGeneralProcInUI value2 = (TGeneralProcInUI)System.Delegate.Remove(tGeneralProcInUI2, value);
                    tGeneralProcInUI = System.Threading.Interlocked.CompareExchange<TGeneralProcInUI>(ref this.FGeneralProcInUIHandler, value2, tGeneralProcInUI2);
                }
                while ((object)tGeneralProcInUI != (object)tGeneralProcInUI2);
            }
        }

        /// <summary>
        /// Same lock-free add and remove loop as FGeneralProcInUI, over the database and user
        /// change handler.
        /// </summary>
        public event DatabaseUserChangedEventHanlder FDatabaseUserChanged
        {
            add
            {
                DatabaseUserChangedEventHanlder current = this.FDatabaseUserChangedHandler;
                DatabaseUserChangedEventHanlder previous;
                do
                {
                    previous = current;
                    DatabaseUserChangedEventHanlder combined = (DatabaseUserChangedEventHanlder)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<DatabaseUserChangedEventHanlder>(ref this.FDatabaseUserChangedHandler, combined, previous);
                }
                while ((object)current != (object)previous);
            }
            remove
            {
                DatabaseUserChangedEventHanlder current = this.FDatabaseUserChangedHandler;
                DatabaseUserChangedEventHanlder previous;
                do
                {
                    previous = current;
                    DatabaseUserChangedEventHanlder combined = (DatabaseUserChangedEventHanlder)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<DatabaseUserChangedEventHanlder>(ref this.FDatabaseUserChangedHandler, combined, previous);
                }
                while ((object)current != (object)previous);
            }
        }

        /// <summary>
        /// Same lock-free add and remove loop, over the cursor setting handler that hplCursor_Click
        /// raises after an OK.
        /// </summary>
        public event CursorSettingChangedEventHanlder FCursorSettingChanged
        {
            add
            {
                CursorSettingChangedEventHanlder current = this.FCursorSettingChangedHandler;
                CursorSettingChangedEventHanlder previous;
                do
                {
                    previous = current;
                    CursorSettingChangedEventHanlder combined = (CursorSettingChangedEventHanlder)System.Delegate.Combine(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<CursorSettingChangedEventHanlder>(ref this.FCursorSettingChangedHandler, combined, previous);
                }
                while ((object)current != (object)previous);
            }
            remove
            {
                CursorSettingChangedEventHanlder current = this.FCursorSettingChangedHandler;
                CursorSettingChangedEventHanlder previous;
                do
                {
                    previous = current;
                    CursorSettingChangedEventHanlder combined = (CursorSettingChangedEventHanlder)System.Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange<CursorSettingChangedEventHanlder>(ref this.FCursorSettingChangedHandler, combined, previous);
                }
                while ((object)current != (object)previous);
            }
        }

        /// <summary>
        /// Fills the shared list with the default marker first, then every database name from the
        /// session's DBAccessHelper in the order returned. Needs FCurrentSession non-null, which
        /// both callers check.
        /// </summary>
        private void InitializeDBList(string aConnProfile)
        {
            lstNameString.Items.Clear();
            lstNameString.Items.Add(rcString.cDefault);
            List<string> dbList = FCurrentSession.DBAccessHelper.GetDatabases();

            foreach (string locStrName in dbList)
            {
                lstNameString.Items.Add(locStrName);
            }
            lstNameString.Refresh();
            FIsDatabaseSelected = true;
        }

        /// <summary>
        /// Fills the shared list with the default marker followed by the users of the selected
        /// database.
        /// </summary>
        private void InitializeUserList(string aConnProfile)
        {
            lstNameString.Items.Clear();
            lstNameString.Items.Add(rcString.cDefault);
            List<string> userList = new List<string>();
            // SelectDB returns "" when hplDatabase shows the default marker. In that case the
            // helper's CurrentDatabase is queried instead of a named one.
            if (SelectDB == String.Empty)
            {
                userList = FCurrentSession.DBAccessHelper.GetUsers(FCurrentSession.DBAccessHelper.CurrentDatabase);
            }
            else
            {
                userList = FCurrentSession.DBAccessHelper.GetUsers(SelectDB);
            }

            foreach (string userName in userList)
            {
                lstNameString.Items.Add(userName);
            }
            lstNameString.Refresh();
            FIsUserSelected = true;
        }

        /// <summary>
        /// Each assignment that changes a link's value raises that link's EditValueChanged handler.
        /// Resetting the database also resets the user itself, so listeners can be notified more
        /// than once.
        /// </summary>
        public void SetDBUserEqualDefault()
        {
            hplDatabase.EditValue = rcString.cDefault;
            hplUser.EditValue = rcString.cDefault;
        }

        /// <summary>
        /// Browsable(false) hides this property from the designer's property grid. The setter only
        /// stores the session and reloads no list.
        /// </summary>
        [Browsable(false)]
        public TuningSession CurrentSeesion
        {
            get
            {
                return FCurrentSession;
            }
            set
            {
                FCurrentSession = value;
            }
        }

        /// <summary>
        /// Translates between the link text and a database name. The getter maps the default marker
        /// to "", and the setter maps null or "" to the marker. So setting "" and reading back
        /// gives "".
        /// </summary>
        public string SelectDB
        {
            get
            {
                string db = hplDatabase.EditValue.ToString();

                if (db == rcString.cDefault)
                    return "";
                else
                    return db;
            }
            set
            {
                if (value != null && value != String.Empty)
                    hplDatabase.EditValue = value;
                else
                    hplDatabase.EditValue = rcString.cDefault;
            }
        }

        /// <summary>
        /// Mirrors SelectDB for hplUser: the default marker reads as "", and null or "" writes the
        /// marker.
        /// </summary>
        public string SelectUser
        {
            get
            {
                string user = hplUser.EditValue.ToString();

                if (user == rcString.cDefault)
                    return "";
                else
                    return user;
            }
            set
            {
                if (value != null && value != String.Empty)
                    hplUser.EditValue = value;
                else
                    hplUser.EditValue = rcString.cDefault;
            }
        }

        /// <summary>
        /// Runs only with a session. It seeds the dialog from FGetCursorInfo, loads stored values
        /// for this session, and shows the dialog modally.
        /// </summary>
        private void hplCursor_Click(object sender, EventArgs e)
        {
            if (FCurrentSession != null)
            {
                frmCursorSetting locCursorSetting = new frmCursorSetting();
                if (FGetCursorInfo != null)
                {
                    locCursorSetting.CursorInfo = (TCursorInfo)FGetCursorInfo();
                }

                string locKeyStr = string.Empty;
                string locSessionID = FCurrentSession.SessionID.ToString();
                // The key combines the session ID, the dialog's Name and UIMember.CursorInfo, so
                // each session keeps its own stored cursor settings.
                locKeyStr = FGeneralProcInUIHandler.Invoke(ChildrenAction.UIStore_GetKey, locSessionID, locCursorSetting.Name, UIMember.CursorInfo).ToString();
                // This runs after the FGetCursorInfo assignment, so anything the store writes into
                // the dialog lands on top of that seed.
                FGeneralProcInUIHandler.Invoke(ChildrenAction.UIStore_GetValue, locKeyStr, locCursorSetting);

                if (locCursorSetting.ShowDialog() == DialogResult.OK)
                {
                    // Merging and notifying happen only on OK. Cancel leaves both the store and
                    // the listeners untouched.
                    FGeneralProcInUIHandler.Invoke(ChildrenAction.UIStore_Merge, locKeyStr, locCursorSetting, UIMember.CursorInfo.ToString());
                    if (FCursorSettingChangedHandler != null)
                    {
                        FCursorSettingChangedHandler(locCursorSetting.CursorInfo);
                    }
                }
            }
            else
            {
                MessageBox.ShowMessage.Warning("You must create a session for Tuning Lab work with.", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The user list is filled before the popup opens. The popup is placed just under the link
        /// using the link's Location in its parent: hplUser at (102, 29) with height 18 opens at
        /// (102, 47).
        /// </summary>
        private void hplUser_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (FCurrentSession != null)
            {
                InitializeUserList(FCurrentSession.ConnectionProfile);
                lstNameString.Refresh();
                pccDropDown.Show(new Point(hplUser.Location.X, hplUser.Location.Y + hplUser.Size.Height));
            }
            // Clearing the database flag after loading the users makes a later double-click update
            // hplUser only.
            FIsDatabaseSelected = false;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The database link reacts to OpenLink, while the user link reacts to Click. Here the
        /// popup is shown before the list is filled.
        /// </summary>
        private void hplDatabase_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (FCurrentSession != null)
            {
                pccDropDown.Show(new Point(hplDatabase.Location.X, hplDatabase.Location.Y + hplDatabase.Size.Height));
                InitializeDBList(FCurrentSession.ConnectionProfile);
            }

            // Clearing the user flag keeps a double-click from also writing a database name into
            // hplUser.
            FIsUserSelected = false;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The selected name goes to whichever link filled the list. Without a selection, the
        /// double-click just closes the popup.
        /// </summary>
        private void lstNameString_DoubleClick(object sender, EventArgs e)
        {
            // init Database cbo
            if (FIsDatabaseSelected == true && lstNameString.SelectedItem != null)
            {
                hplDatabase.EditValue = lstNameString.SelectedItem.ToString();
            }
               // init User cbo
            if (FIsUserSelected == true && lstNameString.SelectedItem != null)
            {
                hplUser.EditValue = lstNameString.SelectedItem.ToString();
            }
            pccDropDown.ClosePopupByOwnerEdit();
        }

        private void ucLabSettings_Load(object sender, EventArgs e)
        {
        }

        private void lstNameString_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Listeners first receive the new database with the old user. The user is then reset,
        /// which fires hplUser_EditValueChanged if the value changed. Changing A to B with user u1
        /// gives (B, "u1") and then (B, "").
        /// </summary>
        private void hplDatabase_EditValueChanged(object sender, EventArgs e)
        {
            if (FDatabaseUserChangedHandler != null)
            {
                //Should also change the user value when user change the database
                FDatabaseUserChangedHandler(SelectDB, SelectUser);
            }
            hplUser.EditValue = rcString.cDefault;
        }

        /// <summary>
        /// Reports the current database together with the newly chosen user, using "" for either
        /// value showing the default marker.
        /// </summary>
        private void hplUser_EditValueChanged(object sender, EventArgs e)
        {
            if (FDatabaseUserChangedHandler != null)
            {
                FDatabaseUserChangedHandler(SelectDB, SelectUser);
            }
        }

        /// <summary>
        /// Shows an information message only.
        /// </summary>
        private void lblSaveSession_Click(object sender, EventArgs e)
        {
            MessageBox.ShowMessage.Information("Tuning Lab session has saved.", MessageBoxButtons.OK);
        }

        /// <summary>
        /// components owns imageCollection1 and pccDropDown, since both were constructed with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 2-column, 5-row table holding the database, user, cursor, temp table and save
        /// session rows, and wires the link and list events. pccDropDown is added to the control
        /// itself rather than to the table, so it can be shown at any position over it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLabSettings));
            this.hplTempTable = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblDatabase = new DevExpress.XtraEditors.LabelControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.hplDatabase = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hplUser = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblUser = new DevExpress.XtraEditors.LabelControl();
            this.lblTempTable = new DevExpress.XtraEditors.LabelControl();
            this.hplCursor = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pccDropDown = new DevExpressPopupContainerControl(this.components);
            this.lstNameString = new DevExpress.XtraEditors.ListBoxControl();
            this.lblSaveSession = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.hplTempTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplCursor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccDropDown)).BeginInit();
            this.pccDropDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstNameString)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // hplTempTable
            // 
            this.hplTempTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.hplTempTable.EditValue = "[Empty]";
            this.hplTempTable.Location = new System.Drawing.Point(102, 81);
            this.hplTempTable.Name = "hplTempTable";
            this.hplTempTable.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hplTempTable.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hplTempTable.Properties.Appearance.Options.UseBackColor = true;
            this.hplTempTable.Properties.Appearance.Options.UseFont = true;
            this.hplTempTable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplTempTable.Size = new System.Drawing.Size(153, 18);
            this.hplTempTable.TabIndex = 1;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDatabase.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatabase.Appearance.ImageIndex = 3;
            this.lblDatabase.Appearance.ImageList = this.imageCollection1;
            this.lblDatabase.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblDatabase.Location = new System.Drawing.Point(3, 3);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(93, 20);
            this.lblDatabase.TabIndex = 2;
            this.lblDatabase.Text = "Set Database: ";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // hplDatabase
            // 
            this.hplDatabase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.hplDatabase.EditValue = "<Default>";
            this.hplDatabase.Location = new System.Drawing.Point(102, 3);
            this.hplDatabase.Name = "hplDatabase";
            this.hplDatabase.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hplDatabase.Properties.Appearance.Options.UseBackColor = true;
            this.hplDatabase.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplDatabase.Size = new System.Drawing.Size(153, 18);
            this.hplDatabase.TabIndex = 3;
            this.hplDatabase.EditValueChanged += new System.EventHandler(this.hplDatabase_EditValueChanged);
            this.hplDatabase.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplDatabase_OpenLink);
            // 
            // hplUser
            // 
            this.hplUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.hplUser.EditValue = "<Default>";
            this.hplUser.Location = new System.Drawing.Point(102, 29);
            this.hplUser.Name = "hplUser";
            this.hplUser.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hplUser.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.hplUser.Properties.Appearance.Options.UseBackColor = true;
            this.hplUser.Properties.Appearance.Options.UseFont = true;
            this.hplUser.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplUser.Size = new System.Drawing.Size(153, 18);
            this.hplUser.TabIndex = 5;
            this.hplUser.EditValueChanged += new System.EventHandler(this.hplUser_EditValueChanged);
            this.hplUser.Click += new System.EventHandler(this.hplUser_Click);
            // 
            // lblUser
            // 
            this.lblUser.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.Appearance.ImageIndex = 0;
            this.lblUser.Appearance.ImageList = this.imageCollection1;
            this.lblUser.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblUser.Location = new System.Drawing.Point(3, 29);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(66, 20);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "Set User:";
            // 
            // lblTempTable
            // 
            this.lblTempTable.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTempTable.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTempTable.Appearance.ImageIndex = 1;
            this.lblTempTable.Appearance.ImageList = this.imageCollection1;
            this.lblTempTable.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblTempTable.Location = new System.Drawing.Point(3, 81);
            this.lblTempTable.Name = "lblTempTable";
            this.lblTempTable.Size = new System.Drawing.Size(85, 20);
            this.lblTempTable.TabIndex = 6;
            this.lblTempTable.Text = "Temp Tables:";
            // 
            // hplCursor
            // 
            this.hplCursor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.hplCursor.EditValue = "Settings...";
            this.hplCursor.Location = new System.Drawing.Point(102, 55);
            this.hplCursor.Name = "hplCursor";
            this.hplCursor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hplCursor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.hplCursor.Properties.Appearance.Options.UseBackColor = true;
            this.hplCursor.Properties.Appearance.Options.UseFont = true;
            this.hplCursor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hplCursor.Size = new System.Drawing.Size(153, 18);
            this.hplCursor.TabIndex = 8;
            this.hplCursor.Click += new System.EventHandler(this.hplCursor_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ImageIndex = 2;
            this.labelControl1.Appearance.ImageList = this.imageCollection1;
            this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl1.Location = new System.Drawing.Point(3, 55);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 20);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Use Cursor: ";
            // 
            // pccDropDown
            // 
            this.pccDropDown.Controls.Add(this.lstNameString);
            this.pccDropDown.Location = new System.Drawing.Point(189, 56);
            this.pccDropDown.Name = "pccDropDown";
            this.pccDropDown.Size = new System.Drawing.Size(156, 113);
            this.pccDropDown.TabIndex = 10;
            // 
            // lstNameString
            // 
            this.lstNameString.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstNameString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstNameString.Location = new System.Drawing.Point(0, 0);
            this.lstNameString.Name = "lstNameString";
            this.lstNameString.Size = new System.Drawing.Size(156, 113);
            this.lstNameString.TabIndex = 0;
            this.lstNameString.DoubleClick += new System.EventHandler(this.lstNameString_DoubleClick);
            this.lstNameString.SelectedIndexChanged += new System.EventHandler(this.lstNameString_SelectedIndexChanged);
            // 
            // lblSaveSession
            // 
            this.lblSaveSession.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveSession.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaveSession.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblSaveSession.Appearance.ImageIndex = 4;
            this.lblSaveSession.Appearance.ImageList = this.imageCollection1;
            this.lblSaveSession.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblSaveSession.Location = new System.Drawing.Point(3, 107);
            this.lblSaveSession.Name = "lblSaveSession";
            this.lblSaveSession.Size = new System.Drawing.Size(84, 20);
            this.lblSaveSession.TabIndex = 11;
            this.lblSaveSession.Text = "Save Session";
            this.lblSaveSession.Click += new System.EventHandler(this.lblSaveSession_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblSaveSession, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.hplTempTable, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.hplCursor, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUser, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.hplUser, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.hplDatabase, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTempTable, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblDatabase, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(258, 126);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // ucLabSettings
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pccDropDown);
            this.LookAndFeel.SkinName = "Money Twins";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "ucLabSettings";
            this.Size = new System.Drawing.Size(258, 126);
            this.Load += new System.EventHandler(this.ucLabSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hplTempTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hplCursor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pccDropDown)).EndInit();
            this.pccDropDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstNameString)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
