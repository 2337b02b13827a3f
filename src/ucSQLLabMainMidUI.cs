/*
 * Hosts one SQL Lab session area: a session tab header with SQL Details, Compare, Report and
 * Deploy pages, plus toolbar items for connection, database, user and the two intelligence levels.
 * The current TuningSession is kept in FCurrentSession and also registered in TuningLabList.
 * Requests from the child pages are passed up to the base control's controller,
 * concurrent-manipulation and UI-command entry points. AddSomeTabPages has to run before
 * InitChildrenUIEvent, because the wiring dereferences the child page controls it creates, and
 * ucDBSchema must also be set by then. AddSomeBarItemsIntoRightBar creates the database and user
 * lookup repository items that InitParsingDatabaseDropDownList and InitParsingUserDropDownList
 * later bind to the schema control's data sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using ZenmeMex.Preferences;
using ZenmeMex.Common;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.Common.TabComponent;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabMainMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucSQLLabBaseUI.ISQLLabStatusBarShowable
    {
        const string C_WRAP = "\r\n";
        const string TITLE_ORIGINALSQL = "SQL Text";
        const string TITLE_USERALTSQL = "User Alternative SQL Text";
        /// <summary>
        /// Indices into the shared image collection. AddSomeTabPages uses them for the four tab
        /// page icons and AddSomeBarItemsIntoRightBar uses them for the connect and
        /// intelligence-level glyphs.
        /// </summary>
        const int C_Image_SQLDetail = 0;
        const int C_Image_Compare = 1;
        const int C_Image_Report = 2;
        const int C_Image_Deploy = 3;
        const int C_Image_Connect = 4;
        const int C_Image_IndexIL = 5;
        const int C_Image_OptimizeIL = 6;

        /// <summary>
        /// Private event that InitChildrenUIEvent subscribes to ChildrenUI_GeneralProcInUI, the
        /// same handler the child pages' FGeneralProcInUI events use.
        /// </summary>
        private event TGeneralProcInUI FGeneralProcInUI;
        /// <summary>
        /// Page index fields start at -1, which is not a valid tab index, until a real index is
        /// stored.
        /// </summary>
        int FPageSQLDetailsIdx = -1;
        int FPageCompareScenarioIdx = -1;
        int FPageResolutionIdx = -1;
        int FPageDeployIdx = -1;

        private frmBindVariablesForJob BVfrm;
        private frmIndexExeOption IGfrm;
        private bool FProgressBarVisible = false;
        private bool FConnectionChanged = false;
        private string FCurrentDatabase = string.Empty;
        private string FCurrentUser = string.Empty;
        Queue<string> FAutoGetPlanQueue = new Queue<string>();
        private frmMultipleSQLScan FFormSQLScan;
        /// <summary>
        /// InitDBSchema loads the database and schema lists only when this profile string is
        /// non-empty.
        /// </summary>
        private string FPrievConnectionProfile = "";
        private string FRetrieveFormCaption = "Run Result";
        private string FConnectionHints = string.Empty;
        private HelpProvider hlpMainMidUI = new HelpProvider();
        private TLabConnectionTablesInfos ConnectionTablesInfos = new TLabConnectionTablesInfos();
        TuningSession FCurrentSession;
        /// <summary>
        /// Every session assigned through CurrentLabSession passes through this list's
        /// UpdateOrAddSession, so SessionCount reflects sessions registered that way.
        /// </summary>
        TuningSessions TuningLabList = new TuningSessions();
        ucDBSchemaList ucDBSchema;
        DevExpress.XtraBars.BarButtonItem FBtnConnect;
        DevExpress.XtraBars.BarEditItem FBtnDefineDatabase;
        DevExpress.XtraBars.BarEditItem FBtnDefineUser;
        DevExpress.XtraBars.BarButtonItem FBtnOptIntelligence;
        DevExpress.XtraBars.BarButtonItem FBtnIndexIntelligence;

        RepositoryItemLookUpEdit FRepLookUp_Database;
        RepositoryItemLookUpEdit FRepLookUp_User;
        DevExpress.XtraTab.XtraTabPage FSQLDetailsPage;
        DevExpress.XtraTab.XtraTabPage FComparePage;
        DevExpress.XtraTab.XtraTabPage FResolutionPage;
        DevExpress.XtraTab.XtraTabPage FDeployPage;
        BarStaticItem FBtnSessionModeText;
        /// <summary>
        /// The four child page controls stay null until AddSomeTabPages creates them, and every
        /// method that wires or calls them depends on that having happened.
        /// </summary>
        ucSQLLabSQLDetails ucSQLDetails = null;
        ucSQLLabCompareScenario ucCompareScenario = null;
        ucSQLLabResolution ucResolution = null;
        ucLabDeloyPlanGuide ucDeploy = null;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl pnlSQLLabMain;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private ucSQLLabSessionTabMidUI ucSQLLabSessionTabMidUI1;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private ucSessionTabControl tabSessionHeader;
        private ucSQLLabDesc ucSQLLabDescription;

        public ucSQLLabMainMidUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Brings the current session up to date when the connection manager already reports its
        /// profile as connected but the session's own flag says it is not. A session with an empty
        /// profile is skipped. Locking on FCurrentSession throws if no session is set.
        /// </summary>
        private void CheckCurrentSessionConnectedStatus()
        {
            lock (FCurrentSession)
            {

                if (FCurrentSession.ConnectionProfile != string.Empty)
                {
                    bool lIsconnected = TConnectionManager.IsConnected(FCurrentSession.ConnectionProfile);
                    // Only the "manager connected, session not connected" mismatch triggers a
                    // refresh; every other combination leaves the session untouched.
                    if (lIsconnected && !FCurrentSession.IsConnected)
                    {
                        RefreshCurrentSessionConnectedStatus();
                    }

                }
            }   
        }

        /// <summary>
        /// to refresh 
        /// </summary>
        private void RefreshCurrentSessionConnectedStatus()
        {
            // The controller receives the result of CloneWithoutJobs rather than the live session.
            // Only the connection handle is copied back afterwards, at the assignment below.
            TuningSession lQcloneSession = ((TuningSession)this.FCurrentSession.CloneWithoutJobs());

            TuningSession result = (TuningSession)base.ExecuteInController(TSQLLabUIActions.LabGetConnectionHandle, lQcloneSession);
            // A null result, or one that is still not connected, leaves the handle, tooltips and
            // child pages unchanged.
            if (result != null && result.IsConnected)
            {
                FCurrentSession.ConnHandle = result.ConnHandle;
                RefreshConnectionToolTips(FCurrentSession);
                // BeginInvoke posts both child updates to the UI thread's message queue. They run
                // after this method returns, in the order posted: SQL Details first, then Compare.
                base.BeginInvoke(new delegate_GeneralProcWithPara(ucSQLDetails.AutoUpdateSchemaAndIndexTabsInfoWhenConnected), FCurrentSession);
                base.BeginInvoke(new delegate_GeneralProcWithPara(ucCompareScenario.AutoUpdateIndexTabsInfoWhenConnected), FCurrentSession);
            }
        }

        /// <summary>
        /// Builds the six header bar items and the two lookup repository items, then registers them
        /// all with the tab header's bar manager. The Id values 1 to 6 are distinct within that
        /// manager.
        /// </summary>
        private void AddSomeBarItemsIntoRightBar()
        {
            FBtnConnect = new DevExpress.XtraBars.BarButtonItem();
            FBtnIndexIntelligence = new DevExpress.XtraBars.BarButtonItem();
            FBtnOptIntelligence = new DevExpress.XtraBars.BarButtonItem();
            FBtnDefineDatabase = new DevExpress.XtraBars.BarEditItem();
            FBtnDefineUser = new DevExpress.XtraBars.BarEditItem();
            this.FRepLookUp_Database = new RepositoryItemLookUpEdit();
            this.FRepLookUp_User = new RepositoryItemLookUpEdit();
            this.FBtnSessionModeText = new BarStaticItem();

            this.FBtnConnect.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.FBtnConnect.Caption = "Connect";
            this.FBtnConnect.Description = "Connect";
            this.FBtnConnect.Hint = "Set or change the database connection";
            this.FBtnConnect.Id = 1;
            this.FBtnConnect.ImageIndex = C_Image_Connect;
            this.FBtnConnect.Name = "FBtnConnect";
            this.FBtnConnect.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.FBtnConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDefineConnection_ItemClick);

            this.FBtnDefineDatabase.Caption = "Define Database";
            this.FBtnDefineDatabase.Description = "Define Database";
            this.FBtnDefineDatabase.Edit = this.FRepLookUp_Database;
            this.FBtnDefineDatabase.Hint = "Set database to use for optimization";
            this.FBtnDefineDatabase.Id = 4;
            this.FBtnDefineDatabase.Name = "FBtnDefineDatabase";
            // The width of 90 is scaled by the control's auto-scale factor so the item keeps its
            // proportions at higher DPI settings.
            this.FBtnDefineDatabase.Width = DPI.Scale(90, QAutoScaleFactor, BoundsScale.Normal);
            this.FBtnDefineDatabase.ShowingEditor += new ItemCancelEventHandler(FBtnDefineDatabase_ShowingEditor);

            //loolupedit database rep style
            this.FRepLookUp_Database.AutoHeight = false;
            this.FRepLookUp_Database.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.FRepLookUp_Database.Buttons.Clear();
            this.FRepLookUp_Database.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // The sixth LookUpColumnInfo argument is visibility. Only DBNameDisplay is shown in
            // the popup, while the hidden DBName column is the ValueMember that ends up in
            // EditValue.
            this.FRepLookUp_Database.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DBNameDisplay", "DBNameDisplay", 94, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DBName", "DBName", 58, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near)});
            this.FRepLookUp_Database.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.FRepLookUp_Database.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FRepLookUp_Database.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.FRepLookUp_Database.LookAndFeel.SkinName = "Blue";
            this.FRepLookUp_Database.LookAndFeel.UseDefaultLookAndFeel = false;
            this.FRepLookUp_Database.Name = "FRepLookUp_Database";
            // When no database is chosen, the editor shows "<Default>" instead of a blank.
            this.FRepLookUp_Database.NullText = "<Default>";
            this.FRepLookUp_Database.DisplayMember = "DBNameDisplay";
            this.FRepLookUp_Database.ValueMember = "DBName";
            this.FRepLookUp_Database.HighlightedItemStyle = HighlightStyle.Standard;
            this.FRepLookUp_Database.ImmediatePopup = true;
            this.FRepLookUp_Database.NullValuePromptShowForEmptyValue = true;
            this.FRepLookUp_Database.ShowLines = false;
            this.FRepLookUp_Database.ShowHeader = false;
            this.FRepLookUp_Database.EditValueChanged += new EventHandler(FRepLookUp_Database_EditValueChanged);
            this.FRepLookUp_Database.CustomDisplayText +=new CustomDisplayTextEventHandler(FRepLookUp_Database_CustomDisplayText);


            this.FBtnDefineUser.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.FBtnDefineUser.Caption = "Define User";
            this.FBtnDefineUser.Description = "Define User";
            // Mirrors the database item: UserNameDisplay is displayed and UserName is the stored
            // value.
            this.FBtnDefineUser.Edit = this.FRepLookUp_User;
            this.FBtnDefineUser.Hint = "Set user to use for optimization";
            this.FBtnDefineUser.Id = 5;
            this.FBtnDefineUser.Name = "FBtnDefineUser";
            this.FBtnDefineUser.Width = DPI.Scale(90, QAutoScaleFactor, BoundsScale.Normal);
            // Shares the database item's ShowingEditor handler, so any condition that cancels
            // opening one editor applies to both.
            this.FBtnDefineUser.ShowingEditor += new ItemCancelEventHandler(FBtnDefineDatabase_ShowingEditor);
            //users rep style
            this.FRepLookUp_User.AutoHeight = false;
            this.FRepLookUp_User.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.FRepLookUp_User.Buttons.Clear();
            this.FRepLookUp_User.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FRepLookUp_User.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserNameDisplay", "UserNameDisplay", 94, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserName", "UserName", 58, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Near)});
            this.FRepLookUp_User.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.FRepLookUp_User.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.FRepLookUp_User.LookAndFeel.SkinName = "Blue";
            this.FRepLookUp_User.LookAndFeel.UseDefaultLookAndFeel = false;
            this.FRepLookUp_User.Name = "FRepLookUp_User";
            this.FRepLookUp_User.NullText = "<Default>";
            this.FRepLookUp_User.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FRepLookUp_User.DisplayMember = "UserNameDisplay";
            this.FRepLookUp_User.ValueMember = "UserName";
            this.FRepLookUp_User.NullValuePromptShowForEmptyValue = true;
            this.FRepLookUp_User.ImmediatePopup = true;
            this.FRepLookUp_User.ShowLines = false;
            this.FRepLookUp_User.ShowHeader = false;
            this.FRepLookUp_User.CustomDisplayText +=new CustomDisplayTextEventHandler(FRepLookUp_User_CustomDisplayText);
            this.FRepLookUp_User.EditValueChanged +=new EventHandler(FRepLookUp_User_EditValueChanged);

            this.FBtnOptIntelligence.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            // Starts with the caption "2" next to the optimizer-level glyph. The click handler is
            // wired below.
            this.FBtnOptIntelligence.Caption = "2";
            this.FBtnOptIntelligence.Description = "Optimizer Intelligence Level";
            this.FBtnOptIntelligence.Id = 2;
            this.FBtnOptIntelligence.ImageIndex = C_Image_OptimizeIL;
            this.FBtnOptIntelligence.Name = "FBtnOptIntelligence";
            this.FBtnOptIntelligence.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.FBtnOptIntelligence.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOptIntelligence_ItemClick);


            this.FBtnIndexIntelligence.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.FBtnIndexIntelligence.Caption = "2";
            this.FBtnIndexIntelligence.Description = "Index Generation Intelligence Level";
            this.FBtnIndexIntelligence.Id = 3;
            this.FBtnIndexIntelligence.ImageIndex = C_Image_IndexIL;
            this.FBtnIndexIntelligence.Name = "FBtnIndexIntelligence";
            this.FBtnIndexIntelligence.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.FBtnIndexIntelligence.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIndexIntelligence_ItemClick);

            // edtSession Mode Text   
            this.FBtnSessionModeText.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this.FBtnSessionModeText.Appearance.Options.UseForeColor = true;
            this.FBtnSessionModeText.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.FBtnSessionModeText.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.FBtnSessionModeText.Id = 6;
            this.FBtnSessionModeText.LeftIndent = 6;
            this.FBtnSessionModeText.Name = "edtSessionModeText";
            this.FBtnSessionModeText.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            this.FBtnSessionModeText.TextAlignment = System.Drawing.StringAlignment.Center;
            this.FBtnSessionModeText.Width = DPI.Scale(71, QAutoScaleFactor, BoundsScale.Normal);
            this.FBtnSessionModeText.Visibility = BarItemVisibility.Always;

            // Items are added to the bar manager's Items collection before their links are placed
            // on the left and right bars.
            this.tabSessionHeader.BarManger.Items.AddRange(new BarItem[] {
                this.FBtnConnect,
                this.FBtnDefineDatabase,
                this.FBtnDefineUser,
                this.FBtnOptIntelligence,
                this.FBtnIndexIntelligence,
                this.FBtnSessionModeText
                });
            this.tabSessionHeader.LeftBar.Visible = true;
            // The session mode text sits alone on the left bar, which is made visible just above.
            // The other five items go to the right bar.
            this.tabSessionHeader.LeftBar.AddItems(new BarItem[] { this.FBtnSessionModeText });

            this.tabSessionHeader.RightBar.AddItems(new BarItem[]{  //don't change this order
                this.FBtnConnect,
                this.FBtnDefineDatabase,
                this.FBtnDefineUser,
                this.FBtnOptIntelligence,
                this.FBtnIndexIntelligence
            });

            // Registers the two lookup repositories with the same bar manager that holds the edit
            // items using them as their Edit.
            this.tabSessionHeader.BarManger.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.FRepLookUp_Database,
            this.FRepLookUp_User});
        }

        /// <summary>
        /// Creates the four page controls, docks each one to fill its page, and adds the pages with
        /// matching image indices. It then selects SQL Details.
        /// </summary>
        private void AddSomeTabPages()
        {
            ucSQLDetails = new ucSQLLabSQLDetails();
            ucSQLDetails.Dock = DockStyle.Fill;
            FSQLDetailsPage = tabSessionHeader.AddTabPage("SQL Details", C_Image_SQLDetail, ucSQLDetails);

            ucCompareScenario = new ucSQLLabCompareScenario();
            ucCompareScenario.Dock = DockStyle.Fill;
            FComparePage = tabSessionHeader.AddTabPage("Compare", C_Image_Compare, ucCompareScenario);


            ucResolution = new ucSQLLabResolution();
            ucResolution.Dock = DockStyle.Fill;
            FResolutionPage = tabSessionHeader.AddTabPage("Report", C_Image_Report, ucResolution);

            ucDeploy = new ucLabDeloyPlanGuide();
            ucDeploy.Dock = DockStyle.Fill;
            FDeployPage = tabSessionHeader.AddTabPage("Deploy", C_Image_Deploy, ucDeploy);

            tabSessionHeader.SelectedPage = FSQLDetailsPage;

            // Gives the SQL Details page the Compare page's left and right text-and-plan values.
            // Both controls must already exist when this runs.
            this.ucSQLDetails.CompareLeftTextAndPlan = this.ucCompareScenario.LeftSQLTextAndPlan;
            this.ucSQLDetails.CompareRightTextAndPlan = this.ucCompareScenario.RightSQLTextAndPlan;
        }

        /// <summary>
        /// Routes the child pages' requests to this control's relay methods and hooks schema, tab
        /// and description events. Any child page control or ucDBSchema that is still null makes
        /// this method throw.
        /// </summary>
        private void InitChildrenUIEvent()
        {
            this.FGeneralProcInUI += new TGeneralProcInUI(ChildrenUI_GeneralProcInUI);

            ucSQLDetails.FGeneralProcInUI += new TGeneralProcInUI(this.ChildrenUI_GeneralProcInUI);
            ucSQLDetails.FExecuteInUIToUserControl += new TGeneralProcInUI(this.ChildrenUI_ExecuteInUIToUserControl);
            ucSQLDetails.FConcurrentManipulation += new TConcurrentManipulation(this.ChildrenUI_ConcurrentManipulation);
            ucSQLDetails.FGeneralProcWithPara += new ucSQLLabSQLDetails.delegate_GeneralProcWithPara(ucSQLDetails_FGeneralProcWithPara);
            // Nested components inside SQL Details, its scenario text and its schema info, also
            // send concurrent manipulation through the same relay as the page itself.
            ucSQLDetails.SQLTextScenario.FConcurrentManipulation += new TConcurrentManipulation(ChildrenUI_ConcurrentManipulation);
            ucSQLDetails.ShowIndexIL += new EventHandler(ucSQLDetails_ShowIndexIL);
            ucSQLDetails.ShowOptimizeIL += new EventHandler(ucSQLDetails_ShowOptimizeIL);
            // Each page gets a reference back to this control, in addition to its event
            // subscriptions.
            ucSQLDetails.SQLLabMainMidUIRef = this;
            ucSQLDetails.SchemaInfo.ConcurrentManipulation += new TConcurrentManipulation(ChildrenUI_ConcurrentManipulation);
            ucSQLDetails.ScenarioExplorerGrid.OnScenarioSelectedChange += new delegate_SelectedScenarioChange(ScenarioExplorerGrid_OnScenarioSelectedChange);

            ucCompareScenario.FExecuteInUIToUserControl += new TGeneralProcInUI(ChildrenUI_ExecuteInUIToUserControl);
            ucCompareScenario.SQLLabMainMidUIRef = this;
            ucCompareScenario.FGeneralProcInUI += new TGeneralProcInUI(this.ChildrenUI_GeneralProcInUI);

            ucResolution.FExecuteInUIToUserControl += new TGeneralProcInUI(ChildrenUI_ExecuteInUIToUserControl);
            ucResolution.FConcurrentManipulation += new TConcurrentManipulation(this.ChildrenUI_ConcurrentManipulation);
            ucResolution.SQLLabMainMidUIRef = this;

            ucDBSchema.SelectedDBChanged += new EventHandler(ucDBSchema_SelectedDBChanged);
            ucDBSchema.SelectedSchemaChanged += new EventHandler(ucDBSchema_SelectedSchemaChanged);

            // Both the changing and the changed notifications are hooked, so a handler can act
            // before and after a page switch.
            tabSessionHeader.SelectedPageChanged += new TabPageChangedEventHandler(tabSessionHeader_SelectedPagChanged);
            tabSessionHeader.SelectedPageChanging += new TabPageChangingEventHandler(tabSessionHeader_SelectedPageChanging);

            ucSQLLabDescription.Desc_CreateNewLab_Rewrite += new delegate_General(ucSQLLabDescription_Desc_CreateNewLab_Rewrite);
            ucSQLLabDescription.Desc_CreateNewLab_PlanGuide += new delegate_General(ucSQLLabDescription_Desc_CreateNewLab_PlanGuide);
            // Loading saved sessions from the description panel goes straight to the session tab
            // control's DoOpenSession rather than to a method of this control.
            ucSQLLabDescription.Desc_LoadSavedSessions += new delegate_General(SQLLabSessionTabMideUI.DoOpenSession);
            ucDeploy.FExecuteInUIToUserControl += new TGeneralProcInUI(ChildrenUI_ExecuteInUIToUserControl);
            ucDeploy.FConcurrentManipulation += ChildrenUI_ConcurrentManipulation;

            // Called last, once all page events are connected.
            UpdateIntelligenceLevel();

        }

        /// <summary>
        /// Replaces the schema control's access helper with one built from the current session's
        /// connection profile. It throws if no session is set.
        /// </summary>
        private void ResetUcDbaseUserList()
        {
            this.ucDBSchema.DBAccessHelper = new TDBAccessHelper(CurrentLabSession.ConnectionProfile);
        }

        public void InitDBSchema()
        {
            // A null or empty previous profile skips the reload entirely.
            if (!string.IsNullOrEmpty(FPrievConnectionProfile))
            {
                this.ucDBSchema.InitialDBAndSechemaList();
            }
        }

        public void InitParsingDatabaseDropDownList()
        {
            // The toolbar lookup takes the same data source as the schema control's database
            // editor, so both list the same databases. Foreground colours are then reapplied.
            this.FRepLookUp_Database.DataSource = this.ucDBSchema.DatabaseEditor.Properties.DataSource;
            this.SetDatabaseAndUserForeColor();
        }

        public void InitParsingUserDropDownList()
        {
            // Same sharing as the database list, using the schema control's user editor.
            this.FRepLookUp_User.DataSource = this.ucDBSchema.UserEditor.Properties.DataSource;
            this.SetDatabaseAndUserForeColor();
        }

        private ConcurrentSearchingRtn ChildrenUI_ConcurrentManipulation(ref List<TConcurrentSearchingObj> aListOfConcurrentSearchObjs)
        {
            // The list is passed by ref, so if the base object replaces the list reference, the
            // child page that raised the request sees the new one.
            return base.BaseUserControlObj.ConcurrentManipulation(ref aListOfConcurrentSearchObjs);
        }

        private object ChildrenUI_ExecuteInController(object aObject, object bObject)
        {
            return base.ExecuteInController(aObject, bObject);
        }

        private object ChildrenUI_ExecuteInUIToUserControl(object aAction, object aData)
        {
            // The action object is cast to TCommandWithCallerID. An action of any other type
            // throws InvalidCastException here.
            return this.BaseUserControlObj.ExecuteInUIToUserControl((ZenmeMex.Common.TCommandWithCallerID)aAction, aData);
        }

        /// <summary>
        /// A thin wrapper that exposes the base dispatcher call in the delegate shape the children
        /// expect.
        /// </summary>
        private object ChildrenUI_ExecuteInController_Dispatcher(object aObject, object bObject)
        {
            return base.ExecuteInController_Dispatcher(aObject, bObject);
        }

        #region  properties
        public string ConnectionHints
        {
            get { return FConnectionHints; }
            set { FConnectionHints = value; }
        }
        public ucSQLLabSQLDetails SQLDetails
        {
            get { return ucSQLDetails; }
        }
        public TuningSession CurrentLabSession
        {
            get { return FCurrentSession; }
            // Assigning the session already held does nothing. Otherwise the field takes whatever
            // UpdateOrAddSession returns, not necessarily the object passed in.
            set
            {
                if (FCurrentSession != value)
                    FCurrentSession = TuningLabList.UpdateOrAddSession(value);
            }
        }
        public int GridRowCount
        {
            // Returns 0 when no session is current, instead of throwing.
            get
            {
                if (FCurrentSession != null)
                    return FCurrentSession.ScenarioList.Count;
                else
                    return 0;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SessionCount
        {
            // Returns 0 if the session list is null.
            get
            {
                if (TuningLabList != null)
                    return TuningLabList.Count;
                else
                    return 0;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SelectedScenarioMsgVisible
        {
            // True only while the SQL Details page is the selected tab.
            get { return tabSessionHeader.SelectedPage == FSQLDetailsPage; }
        }

        /// <summary>
        /// The setter only stores the flag and does not show or hide anything by itself.
        /// </summary>
        public bool ProgressBarVisible
        {
            get { return FProgressBarVisible; }
            set { FProgressBarVisible = value; }
        }

        public ucSQLLabSessionTabMidUI SQLLabSessionTabMideUI
        {
            get { return ucSQLLabSessionTabMidUI1; }
        }
        /// <summary>
        /// Starts at 1 and is exposed read-only. Any change has to go through the field.
        /// </summary>
        private int FSelectedScenarioCount = 1;
        public int SelectedScenarioCount
        {
            get { return this.FSelectedScenarioCount; }
        }
        #endregion
    }
}
