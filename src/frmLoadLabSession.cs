/*
 * Shows a dialog that lists tuning sessions in a multi-select grid and lets the user open or
 * delete them, or import one from an STS file. The grid is bound to the Sessions list of
 * FCurrentTuningSessions, and sessions reach it through UpdateDateSource or the STS import. After
 * each change, RefreshData and UpdateAction keep the rows and button states in step. Deleting and
 * importing are handed to the parent ucSQLLabSessionTabMidUI through Invoke. While IsLoading is
 * set, the buttons are adjusted, a progress bar is shown and closing is refused. On Load the grid
 * layout is restored and OnGetSessionList is raised; on an allowed close the layout is saved.
 */
using ZenmeMex.Common;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class frmLoadLabSession : BaseXtraForm
    {
        /// <summary>
        /// File name under which SaveLoadLayout stores and restores this grid's layout, also used
        /// by ResetDefaultLayout.
        /// </summary>
        private const string FileLoadLabSessionLayout = "LoadLabSessionFormLayout.xml";

        private const string C_COL_SELECTED = "grdColSelected";
        private const string C_COL_SESSIONNAME = "grdColSessionName";
        private const string C_COL_SESSIONID = "grdColSessionID";
        private const string C_COL_LAST_MODI_DT = "grdColLastModifiedDate";
        private const string C_COL_CONNECTION = "grdColConnection";
        private const string C_COL_ID = "grdColID";
        private const string C_COL_STATUS = "grdColSessionStatus";

        private const string C_CAP_ID = "ID";
        private const string C_CAP_SELECTED = "Selected";
        private const string C_CAP_SESSIONNAME = "Session Name";
        private const string C_CAP_SESSIONID = "Session ID";
        private const string C_CAP_LAST_MODI_DT = "Last Modified Date";
        private const string C_CAP_CONNECTION = "Connection";
        private const string C_CAP_STATUS = "Status";

        /// <summary>
        /// Sentinel meaning no status image; CustomDrawCell draws an image only when the chosen
        /// index differs from this value.
        /// </summary>
        private const int C_STATUS_IMG_DEFAULT = -1;
        private const int C_STATUS_IMG_NEW = 2;
        private const int C_STATUS_IMG_EDIT = 3;
        private const int C_STATUS_IMG_SAVED = 4;
        private const string C_LoadSS_Text =  "Importing session from STS file..." ;
        private const string C_LoadSession_Text = "Loading session(s) from data file...";

        /// <summary>
        /// Looked up by LangTran with the current UI culture.
        /// </summary>
        private System.Resources.ResourceManager FLocRM = new System.Resources.ResourceManager("ZenmeMex.SQLSvr.SQLLab.rcString", System.Reflection.Assembly.GetCallingAssembly());

        private System.Data.DataTable FTuningSessionDT;

        public delegate void GeneralProcWithObj(object obj);

        /// <summary>
        /// Receives the delete and STS-import calls, marshalled through this form's Invoke.
        /// </summary>
        private ucSQLLabSessionTabMidUI FParentControl;
        /// <summary>
        /// Assigned in SetSessionDataSource to the same object as FCurrentTuningSessions, so adding
        /// to either one adds to the grid's bound list.
        /// </summary>
        private TuningSessions TuningSessionList;
        private bool FIsLoading;
        /// <summary>
        /// Chooses the progress bar caption in UpdateAction: true for the STS import text, false
        /// for the data-file loading text.
        /// </summary>
        private bool FIsLoadSS; 

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpressGridControl grdOpenSession;
        private DevExpressGridView grdViewOpenSession;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSessionName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColConnection;
        private DevExpress.XtraGrid.Columns.GridColumn grdColLastModifiedDate;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSessionID;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraBars.BarManager barOpenSession;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnOpenPopup;
        private DevExpress.XtraBars.BarButtonItem btnDeleteSession;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSessionStatus;
        private DevExpress.XtraBars.PopupMenu popSession;
        private DevExpress.XtraEditors.MarqueeProgressBarControl barProgressBar;
        private DevExpress.XtraEditors.SimpleButton btnLoadFromSTS;
        private System.Windows.Forms.OpenFileDialog openFileDialogImportSTSFile;
        private System.Windows.Forms.HelpProvider hlpLoadSession;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        /// <summary>
        /// Delegate to fire when the Window Closing is called.
        /// NOTE: If the user clicks Red 'X', the call must come from another thread
        ///       id to allow calling of the API.
        /// </summary>
        /// <param name="aResult">DialogResult from the Form</param>
        /// <param name="aSelectSession">Selected sessions</param>
        public delegate void GeneralProcWithWindowResult(DialogResult aResult, TuningSessions aSelectSession);

        /// <summary>
        /// Event fired when Form Loads
        /// </summary>
        private event GeneralProcWithObj FOnGetSessionList;
        /// <summary>
        /// Subscribers are stored in FOnGetSessionList and invoked once from the Load handler with
        /// a null argument.
        /// </summary>
        public event GeneralProcWithObj OnGetSessionList
        {
            add { FOnGetSessionList += value; }
            remove { FOnGetSessionList -= value; }
        }

        public frmLoadLabSession( ucSQLLabSessionTabMidUI aParent )
        {
            // Must run first, because InitFieldName and SetSessionDataSource use the grid and
            // columns created here.
            InitializeComponent();
            // Replaces the designer's placeholder field names with the TuningSession property
            // names the columns bind to.
            InitFieldName();
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            FParentControl = aParent;
            SetSessionDataSource();
        }

        /// <summary>
        /// Retrieves or Sets flag indicating if Loading is in progress
        /// </summary>
        [DefaultValue(false)]
        public bool IsLoading
        {
            // The setter only stores the flag; callers follow it with UpdateAction so the buttons
            // and progress bar reflect the change.
            get { return FIsLoading; }
            set { FIsLoading = value; }
        }

        /// <summary>
        /// Read-Only Property which returns the Number of Selected sessions in the Grid
        /// </summary>
        [Browsable(false)]
        public int SelectRowCount
        {
            get
            {
                int vRowCount = 0;
                // Counts by enumerating every selected row. For example, three selected rows yield
                // 3, and no selection yields 0.
                foreach (var vSessions in YieldSessionsByScope(TSqlsvrCommon.TActionScope.Selected))
                {
                    vRowCount++;
                }
                return vRowCount;

            }
        }

        /// <summary>
        /// Retrieves a list of sessions based on the current scope
        /// </summary>
        /// <param name="aScope"></param>
        /// <returns></returns>
        public IEnumerable<TuningSession> YieldSessionsByScope(TSqlsvrCommon.TActionScope aScope)
        {
            // Passes the grid view, the scope and a null third argument to TSqlsvrCommon.GetRows,
            // which yields the bound TuningSession rows for that scope.
            return TSqlsvrCommon.GetRows<TuningSession>(grdViewOpenSession, aScope, null);
        }

        /// <summary>
        /// Read-Only property which gets the sessions selected by the user
        /// </summary>
        [Browsable(false)]
        public TuningSessions SelectedLabSessions
        {
            get
            {
                // A new TuningSessions is built on each read, so changes to the returned list do
                // not touch the grid's data.
                TuningSessions vSelectedSessions1 = new TuningSessions();

                foreach (TuningSession vSessions in YieldSessionsByScope(TSqlsvrCommon.TActionScope.Selected))
                {
                    vSelectedSessions1.Sessions.Add(vSessions);
                }
                return vSelectedSessions1;
            }
        }

        private void RemoveTunSessionToGrid(TuningSession aTuningSessions)
        {
            // Removes the session from the list the grid is bound to; RefreshData then makes the
            // view drop the row.
            FCurrentTuningSessions.Sessions.Remove(aTuningSessions);
            grdViewOpenSession.RefreshData();
        }

        /// <summary>
        /// Load the Form's Saved Layout.
        /// </summary>
        private void LoadLayout()
        {
            System.Resources.ResourceManager rm = rcLayouts.ResourceManager;
            // Passes the rcLayouts resource manager along with the file name to
            // SaveLoadLayout.LoadGridView.
            SaveLoadLayout.LoadGridView(rm, grdViewOpenSession, FileLoadLabSessionLayout);
        }

        /// <summary>
        /// Save the Form's Layout.
        /// </summary>
        private void SaveLayout()
        {
            SaveLoadLayout.SaveGridView(grdViewOpenSession, FileLoadLabSessionLayout);
        }

        /// <summary>
        /// Delete the saved layout
        /// </summary>
        public static void ResetDefaultLayout()
        {
            // Static so the saved layout can be cleared without opening the form; the next
            // LoadLayout then runs without the deleted file.
            SaveLoadLayout.DeleteLayout(FileLoadLabSessionLayout);
        }

        /// <summary>
        /// Deletes the selected sessions
        /// </summary>
        private void DeleteSession()
        {
            // Selected sessions are copied into a separate list first, so removing rows from the
            // bound list inside the loop below does not change the sequence being enumerated.
            TuningSessions vTunningsessionList = new TuningSessions();

            foreach (TuningSession vSessions in YieldSessionsByScope(TSqlsvrCommon.TActionScope.Selected))
            {
                vTunningsessionList.Sessions.Add(vSessions);
            }

            TuningSession vCurrentTuningSession;
            // Picks the singular or plural word for the message texts. One selected session gives
            // "Session"/"session"; two or more give "Sessions"/"sessions".
            string session = vTunningsessionList.Sessions.Count > 1 ? "Sessions" : "Session";

            string sessions = vTunningsessionList.Sessions.Count > 1 ? "sessions" : "session";
            DialogResult dialogResult;
            // With nothing selected, no question is shown and nothing is deleted.
            if (vTunningsessionList.Sessions.Count > 0)
            {
                dialogResult = ShowMessage.Question(string.Format(rcString.Quest_ConfirmDeleteSession_Content, sessions), string.Format(rcString.Question_DeleteSession_Caption, session), string.Format(rcString.Quest_ConfirmDeleteSession_Header, session), MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        foreach (TuningSession vTuningSession in vTunningsessionList.Sessions)
                        {
                            // The parent performs the delete through Invoke on this form's thread.
                            // Only when it returns a session is that row removed from the grid, so
                            // a null result leaves the row in place.
                            vCurrentTuningSession = (TuningSession)Invoke(new delegate_GeneralProcSendTune_RtnObj(FParentControl.DeleteSession), new object[] { vTuningSession });
                            if (vCurrentTuningSession != null)
                                RemoveTunSessionToGrid(vCurrentTuningSession);
                        }
                    }
                    finally
                    {
                        // Restores the cursor even if a delete call throws partway through the
                        // list.
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        private string LangTran(string aStr)
        {
            string vStr = FLocRM.GetString(aStr, System.Threading.Thread.CurrentThread.CurrentUICulture);
            // Falls back to an empty string when the resource key has no entry.
            return vStr != null ? vStr : string.Empty;
        }

        /// <summary>
        /// Sets the state of the different components when loading STS file.
        /// </summary>
        /// <param name="aIsLoadingSTS">Flag denoting if we are in the process of Loading the STS file</param>
        public void SetEnableDisableForLoadSTS(Boolean aIsLoadingSTS)
        {
            // Always marks the work as an STS import, so the progress bar shows the import caption
            // whether loading starts or ends.
            FIsLoadSS = true;
            IsLoading = aIsLoadingSTS;            
            UpdateAction();
        }

        /// <summary>
        /// Sets the state of the different components when loading sessions.
        /// </summary>
        /// <param name="aIsLoading">Flag denoting if we are in the process of Loading sessions</param>
        public void LoadSessoinFromEngine(Boolean aIsLoading)
        {
            // Marks the work as loading from the data file, so UpdateAction shows the
            // session-loading caption.
            FIsLoadSS = false;
            IsLoading = aIsLoading;
            UpdateAction();
        }

        /// <summary>
        /// Updates the buttons and progress bar depending on the processing state.
        /// </summary>
        public void UpdateAction()
        {
            int vSelectedRows = SelectRowCount;
            int vFocusedRow = grdViewOpenSession.FocusedRowHandle;
            int vTotalRows = grdViewOpenSession.DataRowCount;

            // The import button is both disabled and hidden while loading, so the progress bar,
            // which shares its panel, is the one shown.
            btnLoadFromSTS.Enabled = !IsLoading;
            btnLoadFromSTS.Visible = !IsLoading;

            btnCancel.Enabled = !IsLoading;
            btnCancel.Refresh();

            barProgressBar.Visible = IsLoading;
            barProgressBar.Text = (FIsLoadSS ? C_LoadSS_Text : C_LoadSession_Text);
            barProgressBar.Refresh();

            // Opening needs at least one selected row and no load in progress. Deleting needs only
            // a selection, so it stays enabled during loading.
            btnOpen.Enabled = btnOpenPopup.Enabled = (!IsLoading && vSelectedRows >= 1 && vTotalRows > 0);
            btnDelete.Enabled = btnDeleteSession.Enabled = (vSelectedRows >= 1 && vTotalRows > 0);
            btnOpen.Refresh();
        }

        private TuningSession LoadSessionFromSTS(string aLoadedSTSFilePath)
        {
            // A null or empty path returns null without calling the parent.
            if(!string.IsNullOrEmpty(aLoadedSTSFilePath))
            {
                LabRebarData aData = new LabRebarData();
                aData.STSFilePath = aLoadedSTSFilePath;
                // Calls the parent through Invoke with a LabRebarData holding the chosen path; the
                // returned object is cast to TuningSession.
                TuningSession vTS = (TuningSession)Invoke(new delegate_GeneralProcWithPara_RtnObj(FParentControl.LoadSessionFromSTS), new object[] { aData });
                return vTS;                
            }
            return null;
        }
        
        /// <summary>
        /// Init grid column field name
        /// </summary>
        private void InitFieldName()
        {
            // Bind the columns to the TuningSession properties. The status column keeps its
            // designer field name, and its cell content is drawn in CustomDrawCell.
            grdColSessionName.FieldName = "Name";
            grdColConnection.FieldName = "ConnectionProfile";
            grdColLastModifiedDate.FieldName = "ModifyDT";
            grdColSessionID.FieldName = "SessionID";
        }

        /// <summary>
        /// Its Sessions list is the grid's DataSource, so every change to it must be followed by
        /// grdViewOpenSession.RefreshData to show up.
        /// </summary>
        private TuningSessions FCurrentTuningSessions;

        private void SetSessionDataSource()
        {
            FCurrentTuningSessions = new TuningSessions();
            // Binds the grid to the list object itself. Later additions and removals go through
            // this same instance rather than replacing it.
            this.grdOpenSession.DataSource = FCurrentTuningSessions.Sessions;
            TuningSessionList = FCurrentTuningSessions;
        }

        public void UpdateDateSource(TuningSession aSession)
        {
            // Merges the session into the bound list through UpdateOrAddSession, then refreshes
            // the rows and recomputes the button states.
            FCurrentTuningSessions.UpdateOrAddSession(aSession);
            grdViewOpenSession.RefreshData();
            UpdateAction();
        }

        #region Event Handlers

        /// <summary>
        /// Handles the Load Event
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void frmLoadLabSession_Load(object sender, EventArgs e)
        {
            LoadLayout();
            initHelp();

            // Fire the event
            if (!DesignMode && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                if (FOnGetSessionList != null)
                {
                    FOnGetSessionList(null);
                }
            }
        }

        private void frmLoadLabSession_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While sessions are loading, the close is cancelled and a warning shown, so the
            // layout is saved only on a close that is allowed to go ahead.
            if (IsLoading)
            {
                //if loading session, can not cancel
                e.Cancel = true;
                ShowMessage.Warning(rcString.LoadingTuningSessionWarnMessage, MessageBoxButtons.OK);
            }
            else
            {
                SaveLayout();
            }
        }

        private void grdViewOpenSession_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.Utils.DXMouseEventArgs me = (DevExpress.Utils.DXMouseEventArgs)e;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info;
            info = grdViewOpenSession.CalcHitInfo(me.Location);
            // Only a hit on a data row, with a non-negative handle, accepts the dialog. Setting
            // DialogResult on the modal form closes it with OK, which also runs FormClosing.
            if (info.RowHandle >= 0)
                this.DialogResult = DialogResult.OK;
        }

        private void grdViewOpenSession_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            TuningSession vTS = grdViewOpenSession.GetRow(e.RowHandle) as TuningSession;

            if (vTS != null)
            {
                if (e.Column == grdColConnection) //Connection
                {
                    string vConnStr = e.CellValue.ToString();
                    if (!string.IsNullOrEmpty(vConnStr))
                        vConnStr = TConnectionManager.ReverseConnectionString(vConnStr);
                    // Clearing the display text stops the default text from being drawn, so only
                    // the string drawn on the next lines appears.
                    e.DisplayText = ""; //clear text so we can draw it ourselves
                    System.Drawing.Rectangle vRect = e.Bounds;
                    e.Appearance.DrawString(e.Cache, vConnStr, vRect);
                }
                else if (e.Column == grdColLastModifiedDate) //Last Modified Date
                {
                    DateTime vModifyDT = (DateTime)e.CellValue;
                    e.DisplayText = ""; //clear text so we can draw it ourselves

                    System.Drawing.Rectangle vRect = e.Bounds;
                    // The date is drawn with DateTime.ToString, that is, in the current culture's
                    // general format.
                    e.Appearance.DrawString(e.Cache, vModifyDT.ToString(), vRect);
                }
                else if (e.Column == grdColSessionStatus)  //Session Status
                {
                    int vImgIndex = C_STATUS_IMG_DEFAULT;
                    // Maps the status to an imageList1 index. Saved uses 3 (qso_Folder_Save),
                    // Modified uses 1 (qso_Folder_Edit), and Default or any other value uses
                    // C_STATUS_IMG_NEW, 2 (qso_Folder_New).
                    switch (vTS.LabSessionStatus)
                    {
                        case TLabSessionStatus.Saved:
                            vImgIndex = 3;
                            break;
                        case TLabSessionStatus.Modified:
                            vImgIndex = 1;
                            break;
                        case TLabSessionStatus.Default:
                        default:
                            vImgIndex = C_STATUS_IMG_NEW;
                            break;
                    }
                    if (vImgIndex != C_STATUS_IMG_DEFAULT)
                    {
                        // Drawn at its natural size, 6 pixels in from the cell's left edge.
                        e.Graphics.DrawImageUnscaled(imageList1.Images[vImgIndex], e.Bounds.Location.X + 6, e.Bounds.Location.Y);
                    }
                }

            }
        }

        private void grdViewOpenSession_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            UpdateAction();
        }

        /// <summary>
        /// GridView Event to catch Contextual Menu opening to load a custom
        /// menu for opening or deleting sessions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewOpenSession_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            // Shows the popSession menu with the Open and Delete items at the current mouse
            // position instead of the grid's own menu.
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popSession, Control.MousePosition, false, false);
        }

        /// <summary>
        /// Handle the Key Down event in grdView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdViewOpenSession_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                btnDelete.PerformClick();
        }

        /// <summary>
        /// Handles the Delete button click
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSession();
            // Recomputes the button states after rows have been removed, for example disabling
            // Delete once the selection is empty.
            UpdateAction();
        }

        private void btnOpenPopup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // btnOpen carries DialogResult.OK, so clicking it through the popup closes the dialog
            // the same way the button does.
            btnOpen.PerformClick();
        }

        private void btnDeleteSession_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            btnDelete.PerformClick();
        }


        private void btnLoadFromSTS_Click(object sender, EventArgs e)
        {
            var vResult = openFileDialogImportSTSFile.ShowDialog();
            // A cancelled dialog or an empty file name leaves the form unchanged.
            if (vResult == DialogResult.OK && !string.IsNullOrEmpty(openFileDialogImportSTSFile.FileName))
            {
                try
                {
                    SetEnableDisableForLoadSTS(true);
                    TuningSession vSession = LoadSessionFromSTS(openFileDialogImportSTSFile.FileName);
                    if (vSession != null)
                    {
                        // Adds to the list the grid is bound to (TuningSessionList and
                        // FCurrentTuningSessions are the same object) before UpdateDateSource
                        // merges it and refreshes the view.
                        TuningSessionList.Sessions.Add(vSession);
                        UpdateDateSource(vSession);
                    }
                }
                finally
                {
                    // Clears the loading state even if the import throws, so the buttons become
                    // usable again and the form can be closed.
                    SetEnableDisableForLoadSTS(false);
                }
            }
        }

        private void initHelp()
        {
            // Points the help provider at the SQL help file and attaches the load-session topic to
            // this form.
            hlpLoadSession.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(this.hlpLoadSession,this, HelpTopics.SQLLab_LoadSessionForm);

        }

        private void grdViewOpenSession_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Selection changes alter SelectRowCount, which decides whether Open and Delete are
            // enabled.
            UpdateAction();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when managed disposal is requested and it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: a read-only, multi-select grid sorted by last-modified date
        /// descending, an image list with four folder icons, a popup menu with Open and Delete
        /// items, and a panel holding the progress bar and the import button. btnOpen and btnCancel
        /// are set as the form's accept and cancel buttons with the OK and Cancel results.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoadLabSession));
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.grdOpenSession = new DevExpressGridControl();
            this.grdViewOpenSession = new DevExpressGridView();
            this.grdColSessionStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColSessionName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColConnection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColLastModifiedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColSessionID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.barOpenSession = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnOpenPopup = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteSession = new DevExpress.XtraBars.BarButtonItem();
            this.popSession = new DevExpress.XtraBars.PopupMenu();
            this.barProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.btnLoadFromSTS = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialogImportSTSFile = new System.Windows.Forms.OpenFileDialog();
            this.hlpLoadSession = new System.Windows.Forms.HelpProvider();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grdOpenSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOpenSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barOpenSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barProgressBar.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOpen
            // 
            this.btnOpen.Appearance.Options.UseFont = true;
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // grdOpenSession
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.grdOpenSession, 5);
            resources.ApplyResources(this.grdOpenSession, "grdOpenSession");
            this.grdOpenSession.MainView = this.grdViewOpenSession;
            this.grdOpenSession.Name = "grdOpenSession";
            this.grdOpenSession.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewOpenSession});
            // 
            // grdViewOpenSession
            // 
            this.grdViewOpenSession.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.DetailTip.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.Empty.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.EvenRow.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.FilterPanel.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.FixedLine.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.FocusedCell.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.FocusedRow.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.FooterPanel.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.GroupButton.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.GroupFooter.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.GroupPanel.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.GroupRow.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.HeaderPanel.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.HideSelectionRow.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.HorzLine.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.OddRow.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.Preview.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.Row.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.RowSeparator.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.SelectedRow.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.TopNewRow.Options.UseFont = true;
            this.grdViewOpenSession.Appearance.VertLine.Options.UseFont = true;
            this.grdViewOpenSession.AppearancePrint.EvenRow.Options.UseFont = true;
            this.grdViewOpenSession.AppearancePrint.FilterPanel.Options.UseFont = true;
            this.grdViewOpenSession.AppearancePrint.FooterPanel.Options.UseFont = true;
            this.grdViewOpenSession.AppearancePrint.GroupFooter.Options.UseFont = true;
            this.grdViewOpenSession.AppearancePrint.GroupRow.Options.UseFont = true;
            this.grdViewOpenSession.AppearancePrint.HeaderPanel.Options.UseFont = true;
            this.grdViewOpenSession.AppearancePrint.Lines.Options.UseFont = true;
            this.grdViewOpenSession.AppearancePrint.OddRow.Options.UseFont = true;
            this.grdViewOpenSession.AppearancePrint.Preview.Options.UseFont = true;
            this.grdViewOpenSession.AppearancePrint.Row.Options.UseFont = true;
            this.grdViewOpenSession.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColSessionStatus,
            this.grdColSessionName,
            this.grdColConnection,
            this.grdColLastModifiedDate,
            this.grdColSessionID});
            this.grdViewOpenSession.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.grdViewOpenSession.GridControl = this.grdOpenSession;
            this.grdViewOpenSession.Name = "grdViewOpenSession";
            this.grdViewOpenSession.OptionsBehavior.Editable = false;
            this.grdViewOpenSession.OptionsBehavior.FocusLeaveOnTab = true;
            this.grdViewOpenSession.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewOpenSession.OptionsSelection.MultiSelect = true;
            this.grdViewOpenSession.OptionsView.ColumnAutoWidth = true;
            this.grdViewOpenSession.PaintStyleName = "Skin";
            this.grdViewOpenSession.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdColLastModifiedDate, DevExpress.Data.ColumnSortOrder.Descending)});
            this.grdViewOpenSession.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewOpenSession_CustomDrawCell);
            this.grdViewOpenSession.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.grdViewOpenSession_ShowGridMenu);
            this.grdViewOpenSession.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdViewOpenSession_SelectionChanged);
            this.grdViewOpenSession.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewOpenSession_FocusedRowChanged);
            this.grdViewOpenSession.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdViewOpenSession_KeyDown);
            this.grdViewOpenSession.DoubleClick += new System.EventHandler(this.grdViewOpenSession_DoubleClick);
            // 
            // grdColSessionStatus
            // 
            this.grdColSessionStatus.AppearanceCell.Options.UseFont = true;
            this.grdColSessionStatus.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.grdColSessionStatus, "grdColSessionStatus");
            this.grdColSessionStatus.FieldName = "grdColSessionStatus";
            this.grdColSessionStatus.Name = "grdColSessionStatus";
            this.grdColSessionStatus.OptionsColumn.AllowSize = false;
            this.grdColSessionStatus.OptionsColumn.FixedWidth = true;
            // 
            // grdColSessionName
            // 
            this.grdColSessionName.AppearanceCell.Options.UseFont = true;
            this.grdColSessionName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.grdColSessionName, "grdColSessionName");
            this.grdColSessionName.FieldName = "grdColSessionName";
            this.grdColSessionName.Name = "grdColSessionName";
            // 
            // grdColConnection
            // 
            this.grdColConnection.AppearanceCell.Options.UseFont = true;
            this.grdColConnection.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.grdColConnection, "grdColConnection");
            this.grdColConnection.FieldName = "grdColConnection";
            this.grdColConnection.Name = "grdColConnection";
            // 
            // grdColLastModifiedDate
            // 
            this.grdColLastModifiedDate.AppearanceCell.Options.UseFont = true;
            this.grdColLastModifiedDate.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.grdColLastModifiedDate, "grdColLastModifiedDate");
            this.grdColLastModifiedDate.FieldName = "grdColLastModifiedDate";
            this.grdColLastModifiedDate.Name = "grdColLastModifiedDate";
            // 
            // grdColSessionID
            // 
            this.grdColSessionID.AppearanceCell.Options.UseFont = true;
            this.grdColSessionID.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.grdColSessionID, "grdColSessionID");
            this.grdColSessionID.FieldName = "grdColSessionID";
            this.grdColSessionID.Name = "grdColSessionID";
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // barOpenSession
            // 
            this.barOpenSession.DockControls.Add(this.barDockControlTop);
            this.barOpenSession.DockControls.Add(this.barDockControlBottom);
            this.barOpenSession.DockControls.Add(this.barDockControlLeft);
            this.barOpenSession.DockControls.Add(this.barDockControlRight);
            this.barOpenSession.Form = this;
            this.barOpenSession.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpenPopup,
            this.btnDeleteSession});
            this.barOpenSession.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // btnOpenPopup
            // 
            resources.ApplyResources(this.btnOpenPopup, "btnOpenPopup");
            this.btnOpenPopup.Id = 0;
            this.btnOpenPopup.ImageIndex = 0;
            this.btnOpenPopup.Name = "btnOpenPopup";
            this.btnOpenPopup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenPopup_ItemClick);
            // 
            // btnDeleteSession
            // 
            resources.ApplyResources(this.btnDeleteSession, "btnDeleteSession");
            this.btnDeleteSession.Id = 1;
            this.btnDeleteSession.ImageIndex = 1;
            this.btnDeleteSession.Name = "btnDeleteSession";
            this.btnDeleteSession.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteSession_ItemClick);
            // 
            // popSession
            // 
            this.popSession.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenPopup),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteSession)});
            this.popSession.Manager = this.barOpenSession;
            this.popSession.Name = "popSession";
            // 
            // barProgressBar
            // 
            resources.ApplyResources(this.barProgressBar, "barProgressBar");
            this.barProgressBar.Name = "barProgressBar";
            this.barProgressBar.Properties.ShowTitle = true;
            // 
            // btnLoadFromSTS
            // 
            this.btnLoadFromSTS.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnLoadFromSTS, "btnLoadFromSTS");
            this.btnLoadFromSTS.Name = "btnLoadFromSTS";
            this.btnLoadFromSTS.Click += new System.EventHandler(this.btnLoadFromSTS_Click);
            // 
            // openFileDialogImportSTSFile
            // 
            resources.ApplyResources(this.openFileDialogImportSTSFile, "openFileDialogImportSTSFile");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "qso_Folder.bmp");
            this.imageList1.Images.SetKeyName(1, "qso_Folder_Edit.png");
            this.imageList1.Images.SetKeyName(2, "qso_Folder_New.png");
            this.imageList1.Images.SetKeyName(3, "qso_Folder_Save.png");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grdOpenSession, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelControl1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnDelete, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOpen, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.barProgressBar);
            this.panelControl1.Controls.Add(this.btnLoadFromSTS);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // frmLoadLabSession
            // 
            this.AcceptButton = this.btnOpen;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLoadLabSession";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLoadLabSession_FormClosing);
            this.Load += new System.EventHandler(this.frmLoadLabSession_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdOpenSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOpenSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barOpenSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barProgressBar.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
