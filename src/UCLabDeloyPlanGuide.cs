/*
 * Hosts the three-step plan guide deployment wizard (review, configure, deploy tabs) for one
 * tuning session and keeps its two child panels, the scenario picker and the plan viewer in step
 * with that session. Assigning CurrentSession forwards the session to both child controls,
 * subscribes to its scenario list and refills the navigator. The engine reports back through the
 * public Return_* and Update* methods, and each of them first checks that the result belongs to
 * the current session and that the control is visible before touching the UI. Layout persistence
 * runs only while the session is in plan guide deployment mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ActiproSoftware.SyntaxEditor;



namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucLabDeloyPlanGuide : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region private const
        /// <summary>
        /// Warning texts for plan guide and template plan guide name checks, one message per failed
        /// rule.
        /// </summary>
        private const string Z_Warn_PlanNameLength = "Plan Guide name is limited to 124 bytes.";
        private const string Z_Warn_PlanName_Same = "Plan Guide name is the same with Template Plan Guide name.";
        private const string Z_Warn_InvalidPlanName = "Plan Guide Name is Invalid.";
        private const string Template_Z_Warn_PlanNameLength = "Template Plan Guide name is limited to 124 bytes.";
        private const string Template_Z_Warn_InvalidPlanName = "Template Plan Guide Name is Invalid.";

        /// <summary>
        /// Identifiers of the clickable links embedded in the rich-text hint and message areas.
        /// </summary>
        private const string Z_RTF_LinkID_GetPlan = "LinkID_GetPlan";
        private const string Z_RTF_LinkID_GetOrgPlan = "LinkID_GetOrgPlan";
        private const string Z_RTF_LinkID_GoManagePlan = "LinkID_GoManagePlan";

        /// <summary>
        /// Text fragments used to build the performance comparison message; the Pre and Post pair
        /// wraps another piece of text, giving "The original SQL and ... have not been executed."
        /// </summary>
        private const string Z_Compare_OriginalPre = "Original: ";
        private const string Z_Compare_Terminated = "Terminated";
        private const string Z_Compare_NotExed = "Not executed\n";
        private const string Z_Compare_OriginalNotTested = "The original SQL has not been executed. No comparison is available.\n\n";
        private const string Z_Compare_NoAlt = "You have selected to deploy the original plan. No comparison with original SQL will be shown.\n\n";
        private const string Z_Compare_ComparisonWithOriginal = "Comparison with Original SQL.\n\n";
        private const string Z_Compare_BothNotTestPre = "The original SQL and ";
        private const string Z_Compare_BothNotTestPost = " have not been executed. No comparison is available.";

        //columns of plan guide info
        private const string C_PLANGUIDE_ID = "ID";
        /// <summary>
        /// Captions for the rows of the plan guide information tree.
        /// </summary>
        private const string C_PLANGUIDE_NAME = "Name";
        private const string C_PLANGUIDE_QUERTTEXT = "Query Text";
        private const string C_PLANGUIDE_OBJECT = "Scope Object Name";
        private const string C_PLANGUIDE_BATCH = "Scope Batch";
        private const string C_PLANGUIDE_CREATE_DATE = "Create Date";
        private const string C_PLANGUIDE_MODIFY_DATE = "Modify Date";
        private const string C_PLANGUIDE_Enabled = "Enabled";
        private const string C_PLANGUIDE_TYPE = "Scope Type";
        private const string C_PLANGUIDE_PARAMETERS = "Parameters";
        private const string C_PLANGUIDE_HINTS = "Hints";
        private const string C_PLANGUIDE_VALID_INVALID = "Valid/InValid";
        private const string C_PLANGUIDE_VALID_MESSAGE = "Message";

        /// <summary>
        /// Layout file name shared by LoadLayout, SaveLayout and ResetDefaultLayout, so all three
        /// address the same stored tree list layout.
        /// </summary>
        private const string C_DeployPGINFO_TREELIST = "TreeList_Deploy_PGInfo.xml";

        /// <summary>
        /// Base height in pixels of the yellow hint strip before DPI scaling in CustomScaleControl.
        /// </summary>
        private const int C_YellowPanelHeight = 23;
        #endregion

        /// <summary>
        /// Backing delegate for FExecuteInUIToUserControl; Return_OutdateFlag also invokes it
        /// directly to query the main lab UI.
        /// </summary>
        private TGeneralProcInUI FExecuteInUIHandler;
        /// <summary>
        /// Backing delegate for the FConcurrentManipulation event.
        /// </summary>
        private TConcurrentManipulation FConcurrentManipulationHandler;

        #region controls
        /// <summary>
        /// Designer container; disposed together with its components in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ZenmeMex.Common.DevExpressRichTextEdit dvExprssRchTxtEdtTopHint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutHeader;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private ZenmeMex.Common.SimpleLine simpleLine1;
        private ZenmeMex.Common.SimpleLine simpleLine2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.PanelControl pnlBottom;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraTab.XtraTabControl tabContlMain;
        private DevExpress.XtraTab.XtraTabPage tabReview;
        private DevExpress.XtraTab.XtraTabPage tabConfigure;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraTab.XtraTabPage tabDeploy;
        private ucDeployPlanGuideSQLAndPlan ucDeployPlanGuideSQLAndPlan;
        private ucDeployPlanGuideConfigure ucDeployPlanGuideConfigure;
        private DevExpress.XtraEditors.PanelControl pnlBody;
        private System.Windows.Forms.TableLayoutPanel tbMidPanl;
        private DevExpress.XtraEditors.LabelControl lblPerComp;
        private System.Windows.Forms.Panel pnlCompareBar;
        private DevExpress.XtraEditors.LabelControl lblNoComparison;
        private ZenmeMex.Common.SimpleLine slBest;
        private ZenmeMex.Common.SimpleLine slOriginal;
        private DevExpress.XtraEditors.LabelControl lblSelPanPloy;
        private DevExpress.XtraEditors.PictureEdit PiEditPlanDeploy;
        private DevExpress.XtraEditors.PanelControl pnlCopyUse;
        private DevExpress.XtraEditors.SimpleButton btnDeploy;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private System.Windows.Forms.TableLayoutPanel tbLayoutMessage;
        private DevExpress.XtraEditors.PictureEdit iconDeployError;
        private DevExpress.XtraEditors.LabelControl lblDeployMessage;
        private ZenmeMex.Common.DevExpressTreeList treeListDeployPG;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColPGDeploy;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColValue;
        private DevExpress.Utils.ToolTipController toolTipPiEditPlanDeploy;
        private DevExpress.XtraEditors.LabelControl lblDeployResultMessage;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barEmpty;
        private DevExpress.XtraBars.PopupMenu popEmpty;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private DevExpress.XtraEditors.PanelControl pnlHide;
        private DevExpress.XtraEditors.ImageComboBoxEdit imgCbbSelToDeploy;
        private DevExpress.XtraEditors.PanelControl pnlDeployResult;
        private DevExpress.XtraEditors.PanelControl pnlRichTextEdit;
        private DevExpress.XtraEditors.PanelControl pnlRichTextHeader;
        private DevExpress.XtraEditors.HyperLinkEdit linkReview;
        private DevExpress.XtraEditors.HyperLinkEdit linkConfigure;
        private DevExpress.XtraEditors.HyperLinkEdit linkDeploy;
        private System.Windows.Forms.ImageList imglstPlanType;
        private ZenmeMex.Common.SQLTextEditorCtrl sqlDeployScript;
        private ZenmeMex.Common.SQLTextEditorCtrl sqlScriptCopy;
        #endregion

        #region events
        /// <summary>
        /// Custom accessors update the backing delegate without a lock, so handlers can be added or
        /// removed from any thread without losing a concurrent change.
        /// </summary>
        public event TGeneralProcInUI FExecuteInUIToUserControl
        {
            add
            {
                // Optimistic update: combine the handler with the value read, then store the
                // result only if the field still holds that value; if another thread changed it
                // first, CompareExchange returns the newer value and the loop retries with it.
                TGeneralProcInUI handler = FExecuteInUIHandler;
                TGeneralProcInUI prev;
                do
                {
                    prev = handler;
                    System.Delegate dlg = Delegate.Combine(prev, value);
                    handler = Interlocked.CompareExchange(ref FExecuteInUIHandler, (TGeneralProcInUI)dlg, prev);
                } while (handler != prev);
            }
            remove
            {
                // Same compare-and-swap retry as add, but removes the handler; removing a handler
                // that is not attached leaves the delegate unchanged and the loop ends after one
                // pass.
                TGeneralProcInUI handler = FExecuteInUIHandler;
                TGeneralProcInUI prev;
                do
                {
                    prev = handler;
                    System.Delegate dlg = Delegate.Remove(prev, value);
                    handler = Interlocked.CompareExchange(ref FExecuteInUIHandler, (TGeneralProcInUI)dlg, prev);
                } while (handler != prev);
            }
        }
        /// <summary>
        /// Same lock-free add/remove pattern as FExecuteInUIToUserControl, applied to the
        /// concurrent manipulation handler.
        /// </summary>
        public event TConcurrentManipulation FConcurrentManipulation
        {
            add
            {
                TConcurrentManipulation handler = FConcurrentManipulationHandler;
                TConcurrentManipulation prev;
                do
                {
                    prev = handler;
                    Delegate dlg = Delegate.Combine(prev, value);
                    handler = Interlocked.CompareExchange(ref FConcurrentManipulationHandler, (TConcurrentManipulation)dlg, prev);
                } while (handler != prev);
            }
            remove
            {
                TConcurrentManipulation handler = FConcurrentManipulationHandler;
                TConcurrentManipulation prev;
                do
                {
                    prev = handler;
                    Delegate dlg = Delegate.Remove(prev, value);
                    handler = Interlocked.CompareExchange(ref FConcurrentManipulationHandler, (TConcurrentManipulation)dlg, prev);
                } while (handler != prev);
            }
        }
        #endregion

        /// <summary>
        /// Wires both child panels' action callbacks to this control's Action handler and
        /// subscribes to the connection manager and editor mouse events. The static OnConnected
        /// subscription must be undone in Dispose, otherwise the static event would keep this
        /// control reachable after it is closed.
        /// </summary>
        public ucLabDeloyPlanGuide()
        {
            InitializeComponent();
            this.ucDeployPlanGuideConfigure.OnAction += new ucDeployPlanGuideConfigure.object_TActionObject(Action);
            this.ucDeployPlanGuideSQLAndPlan.OnAction += new ucDeployPlanGuideSQLAndPlan.TActionObject(Action);
            this.ucDeployPlanGuideConfigure.OnActionIsHighlightSucess += new ucDeployPlanGuideConfigure.delegate_ProcUIRequirt_bool(ucDeployPlanGuideConfigure_OnActionIsHighlightSucess);
            this.ucDeployPlanGuideConfigure.OnActionValidate += new ucDeployPlanGuideConfigure.delegate_ProcUIRequirt_bool_bool(ucDeployPlanGuideConfigure_OnActionValidate);
            TConnectionManager.OnConnected += new ZenmeMex.SQLSvr.ConnectionPoolWrapper.TConnectionManager.void_ConnectionProfile(TConnectionManager_OnConnected);

            this.sqlDeployScript.syeSQLText.ViewMouseHover += new ActiproSoftware.SyntaxEditor.EditorViewMouseEventHandler(syeSQLText_ViewMouseHover);
            this.sqlDeployScript.syeSQLText.ViewMouseDown += new ActiproSoftware.SyntaxEditor.EditorViewMouseEventHandler(syeSQLText_ViewMouseDown);

            // Gives the deploy script editor the shared editor context menu.
            sqlDeployScript.AttachCommonPopup(true);

            if (base.DesignMode != true)
            {
                // Attaches the common tree list popup menu outside the designer only.
                TCommonPopupActions.TreeList.AttachMenu(this.barEmpty, this.popEmpty, this.treeListDeployPG);
            }

            // Registers for SQL editor font changes; Dispose unregisters.
            CustomFontUtil.Subscribe(CustomFontUserType.SQLEditor, this);
        }

        /// <summary>
        /// The plan viewer is initialised for SQL Server and its events are hooked only after the
        /// control has loaded for the first time, rather than in the constructor.
        /// </summary>
        protected override void  AfterFirstLoaded()
        {
            this.ucDeployPlanGuideSQLAndPlan.Plan.Init(TDatabaseType.SQLServer);
            this.ucDeployPlanGuideSQLAndPlan.Plan.SetNoSQLMsgShowReferToSQLDetail(true);
            this.ucDeployPlanGuideSQLAndPlan.Plan.SetLabModeForPanelMessage(false);
            this.ucDeployPlanGuideSQLAndPlan.Plan.OnProvideWarningPanelXML += new ucExplainPlan.stringTPlanType(ucPlan_OnProvideWarningPanelXML);
            this.ucDeployPlanGuideSQLAndPlan.Plan.OnGetPlan += new EventHandler(ucPlan_OnGetPlan);
            this.ucDeployPlanGuideSQLAndPlan.Plan.OnExecute += new System.EventHandler(this.ucPlan_OnExecute);
            this.ucDeployPlanGuideSQLAndPlan.Plan.OnExecuteFirstRecord += new System.EventHandler(this.ucPlan_OnExecuteFirstRecord);
            this.ucDeployPlanGuideSQLAndPlan.Plan.OnClickWarningPanel += new ucExplainPlan.voidTWarningPanelType(ucPlan_OnClickWarningPanel);
        }

        protected override void CustomScaleControl(SizeF aFactor, BoundsSpecified aSpecified)
        {
            // Scales the 23-pixel base height by the control's auto-scale factor so the hint strip
            // keeps its proportion at higher DPI settings.
            this.dvExprssRchTxtEdtTopHint.Height = DPI.Scale(C_YellowPanelHeight, base.QAutoScaleFactor, BoundsScale.Height);
        }

        /// <summary>
        /// Unsubscribes from the font service and from the static OnConnected event before
        /// disposing designer components; a new delegate built over the same method and target
        /// compares equal, so the removal matches the handler added in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CustomFontUtil.Unsubscribe(this);
            TConnectionManager.OnConnected -= new ZenmeMex.SQLSvr.ConnectionPoolWrapper.TConnectionManager.void_ConnectionProfile(TConnectionManager_OnConnected);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.HelpProvider hpDeploy = new System.Windows.Forms.HelpProvider();
        /// <summary>
        /// Link name checked when the plan XML link is handled.
        /// </summary>
        private string XML_PLAN_OF_ID = "Quest_XMLPlan_Link";
        private string FInsertLinkName = string.Empty;
        private int FInsertBeginPosition = -1;
        private int FInsertLength = -1;
        private string FWarnImageMessage = string.Empty;

        #region Public properties and methods

        private TuningSession FCurrentSession;
        private bool FIsLoadDetail;

        /// <summary>
        /// The session whose scenarios are deployed from this wizard.
        /// </summary>
        public TuningSession CurrentSession
        {
            get
            {
                return FCurrentSession;
            }
            set
            {
                // A null assignment is ignored and the previous session stays in place.
                if (value != null)
                {
                    bool bHadSession = (FCurrentSession != null);
                    // True only when a session already existed and the new one carries a different
                    // scenario list object; the same list instance inside a new session does not
                    // count as a change.
                    bool bListChanged = bHadSession && !object.ReferenceEquals(value.ScenarioList, FCurrentSession.ScenarioList);

                    if (bHadSession && bListChanged)
                    {
                        // Detaches from the old list before replacing the session so its changes
                        // no longer reach this control.
                        FCurrentSession.ScenarioList.ListChanged -= new ListChangedEventHandler(ScenarioList_ListChanged);
                        FCurrentSession.ScenarioList.OnAfterRemove -= new BindingListWithOnRemove<Scenario>.RemovedItemHandler(ScenarioList_OnAfterRemove);
                    }

                    // Outdated and baseline flags of the plan viewer are reset on every
                    // assignment, including when the scenario list is unchanged.
                    this.ucDeployPlanGuideSQLAndPlan.Plan.HasBaselinedPlan = false;
                    this.ucDeployPlanGuideSQLAndPlan.Plan.ActualPlanOutdated = false;
                    this.ucDeployPlanGuideSQLAndPlan.Plan.VirtualPlanOutdated = false;

                    // The session is stored and handed to both child panels before the list
                    // handlers are rewired, so they already see the new session when the navigator
                    // is refilled.
                    FCurrentSession = value;
                    this.ucDeployPlanGuideConfigure.CurrentSession = value;
                    this.ucDeployPlanGuideSQLAndPlan.CurrentSession = value;

                    // Runs for the first session and whenever the scenario list object changed:
                    // cached plan guides are dropped and the navigator is rebuilt from a copy of
                    // the list.
                    if (!bHadSession || bListChanged)
                    {
                        ExistingPlanGuides.Clear();
                        // Removing before adding guarantees each handler is attached exactly once,
                        // even if it was already attached to this list.
                        FCurrentSession.ScenarioList.ListChanged -= new ListChangedEventHandler(ScenarioList_ListChanged);
                        FCurrentSession.ScenarioList.OnAfterRemove -= new BindingListWithOnRemove<Scenario>.RemovedItemHandler(ScenarioList_OnAfterRemove);
                        FCurrentSession.ScenarioList.ListChanged += new ListChangedEventHandler(ScenarioList_ListChanged);
                        FCurrentSession.ScenarioList.OnAfterRemove += new BindingListWithOnRemove<Scenario>.RemovedItemHandler(ScenarioList_OnAfterRemove);
                        NavigatorRefillItem(new List<Scenario>(FCurrentSession.ScenarioList));
                    }
                }
            }
        }

        /// <summary>
        /// Identifies the scenario chosen in the deploy selector; the getter returns -1 when
        /// nothing is selected or the selection is not a Scenario.
        /// </summary>
        public int ScenarioID
        {
            get
            {
                Scenario aScenario = this.imgCbbSelToDeploy.EditValue as Scenario;
                if (aScenario == null)
                    return -1;
                return aScenario.ScenarioID;
            }
            set
            {
                Scenario aScenario;
                // Linear scan that selects the first item with a matching ID; if no item matches,
                // the current selection is left unchanged.
                foreach (ImageComboBoxItem item in this.imgCbbSelToDeploy.Properties.Items)
                {
                    aScenario = item.Value as Scenario;
                    if (aScenario.ScenarioID == value)
                    {
                        this.imgCbbSelToDeploy.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the wizard state for the scenario last stored in FCurrentScenaro.
        /// </summary>
        public void ToggleUI()
        {
            ToggleUI(false, FCurrentScenaro);
        }

        /// <summary>
        /// Forwards the deploy result to Return_DeployUpdate.
        /// </summary>
        public void Return_Deploy(TuningSession returnObj)
        {
            Return_DeployUpdate(returnObj);
        }

            /// <summary>
            /// Receives the session as object, so passing a non-null value that is not a
            /// TuningSession raises InvalidCastException at the cast. The popup is refreshed only
            /// for the current session, when it has at least one scenario and the control is shown.
            /// </summary>
            public void UpdateDeployPlanSQLTextEditoandPopup(object aTungingSession)
            {
                TuningSession aSession = (TuningSession)aTungingSession;

                if ((aSession != null)
                    && (FCurrentSession != null)
                    && (aSession.SessionID == FCurrentSession.SessionID)
                    && (aSession.ScenarioList.Count > 0)
                    && this.IsShown())
                {
                    this.ucDeployPlanGuideSQLAndPlan.UpdatePopup(aSession);
                }
            }

            /// <summary>
            /// Same guards as UpdateDeployPlanSQLTextEditoandPopup, then refreshes the SQL text
            /// from the first scenario of the incoming session only.
            /// </summary>
            public void UpdateSQLText(object aTungingSession)
            {
                TuningSession aSession = (TuningSession)aTungingSession;

                if ((aSession != null)
                    && (FCurrentSession != null)
                    && (aSession.SessionID == FCurrentSession.SessionID)
                    && (aSession.ScenarioList.Count > 0)
                    && this.IsShown())
                {
                    Scenario aScenarioObj = aSession.ScenarioList[0];

                    this.ucDeployPlanGuideSQLAndPlan.UpdateSQLText(aScenarioObj);
                }
            }


        /// <summary>
        /// Scenario passed to ToggleUI by the parameterless overload.
        /// </summary>
        private Scenario FCurrentScenaro = null;
        /// <summary>
        /// Handles a plan retrieval result. The first scenario of the incoming session is merged
        /// into the current session even when another scenario is selected, so stored data stays
        /// current while the UI is left alone.
        /// </summary>
        public void Return_GetPlan(TuningSession tuneLab)
        {
            if ((tuneLab != null) 
                && (FCurrentSession != null) 
                && (tuneLab.SessionID == FCurrentSession.SessionID) 
                && (tuneLab.ScenarioList.Count > 0)
                && this.IsShown())
            {
                Scenario obj = tuneLab.ScenarioList[0];
                FCurrentSession.UpdateScenario(obj);

                //only if the scenario is shown
                if ((this.ScenarioID == obj.ScenarioID) && (obj.Status != TLabScenarioStatus.GettingPlan))
                {
                    // A failed retrieval or a scenario with status None clears the displayed plan;
                    // any other finished status loads the SQL and plan and then reloads the
                    // scenario into the UI.
                    if ((obj.Status != TLabScenarioStatus.GetPlanError) && (obj.Status != TLabScenarioStatus.None))
                    {                        
                        SetSQLAndPlan(obj, false);
                        LoadCurrentScenarioFromEngineToUI();
                    }
                    else
                    {
                        this.ClearActualPlan();
                    }
                    ToggleUI(false, obj);
                }
            }
        }

        /// <summary>
        /// True between BeginBatchAdd and EndBatchAdd while scenarios are being added in bulk.
        /// </summary>
        private bool FBatchListChange = false;
        public void BeginBatchAdd()
        {
            FBatchListChange = true;
        }

        /// <summary>
        /// Ends the batch and adds the given scenarios to the navigator in one call; the list is
        /// copied first, and an empty list only clears the flag without adding anything.
        /// </summary>
        public void EndBatchAdd(IList<Scenario> aScenarios)
        {
            FBatchListChange = false;
            List<Scenario> NewList = new List<Scenario>(aScenarios);
            if (NewList.Count > 0)
            {
                NavigatorAddItem(NewList);
            }
        }

        /// <summary>
        /// Unlike the other Return_ handlers, this one checks the session mode instead of matching
        /// the session ID. It reloads the whole wizard only when scenario 0 exists and its original
        /// SQL text is not null.
        /// </summary>
        public void Return_SessionUpdated(TuningSession aSession)
        {
            if ((aSession != null) && (aSession.Mode == LabMode.DeployPlanGuides) && (aSession.ScenarioList.Count > 0) && this.IsShown())
            {
                Scenario aScenario = aSession.GetScenarioById(0);

                if (aScenario != null)
                {
                    if (aScenario.SQL.OriginalSQL.SQLText != null)
                        this.LoadAll();
                }
            }
        }

        /// <summary>
        /// Reloads the current scenario and refreshes the wizard with a wait cursor, only while the
        /// control is shown.
        /// </summary>
        public void Requery()
        {
            if (this.IsShown())
            {
                Cursor.Current = Cursors.WaitCursor;
                LoadCurrentScenarioFromEngineToUI();
                ToggleUI();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Plan guide information tree nodes keyed by string.
        /// </summary>
        private Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> FCurrentPlanGuideInfoNodes = new Dictionary<string, TreeListNode>();
        /// <summary>
        /// Plan guides already known for this session, keyed by integer; cleared whenever a new
        /// session or scenario list is assigned.
        /// </summary>
        private Dictionary<int, DeployPlanGuides> ExistingPlanGuides = new Dictionary<int, DeployPlanGuides>();
        /// <summary>
        /// Plan XML of the plan guide being deployed, empty until set.
        /// </summary>
        private string FDeployPlanGuideXMLPlan = string.Empty;

        

        #region Save/Load layout

        /// <summary>
        /// Restores the SQL/plan panel, the information tree and the configure panel, in that
        /// order. Any exception is discarded, so a failure in one step skips the remaining steps
        /// without reaching the caller.
        /// </summary>
        public void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            // Nothing is loaded without a session or outside plan guide deployment mode.
            if ((FCurrentSession == null) || (FCurrentSession.Mode != LabMode.DeployPlanGuides))
                return;
            try
            {
                System.Resources.ResourceManager resources = rcLayouts.ResourceManager;

                this.ucDeployPlanGuideSQLAndPlan.LoadLayout(aScope);
                SaveLoadLayout.LoadTreeList(resources, this.treeListDeployPG, C_DeployPGINFO_TREELIST);
                this.ucDeployPlanGuideConfigure.LoadLayout(aScope);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Mirrors LoadLayout: same mode guard, same order, and exceptions are discarded so a
        /// failing step skips the rest.
        /// </summary>
        public void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            if ((FCurrentSession == null) || (FCurrentSession.Mode != LabMode.DeployPlanGuides))
                return;
            try
            {
                this.ucDeployPlanGuideSQLAndPlan.SaveLayout(aScope);
                SaveLoadLayout.SaveTreeList(this.treeListDeployPG, C_DeployPGINFO_TREELIST);
                this.ucDeployPlanGuideConfigure.SaveLayout(aScope);
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Reset Default Layout, make sure not connect to engine 
        /// </summary>
        public static void ResetDefaultLayout()
        {
            // Static, so it resets the stored layouts through the child classes and removes the
            // tree list layout file without needing an instance; exceptions are discarded.
            try
            {
                ucDeployPlanGuideSQLAndPlan.ResetDefaultLayout();
                SaveLoadLayout.DeleteLayout(C_DeployPGINFO_TREELIST);
                ucDeployPlanGuideConfigure.ResetDefaultLayout();
            }
            catch (System.Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Clears the plan, rebuilds the navigator and refreshes the wizard under a wait cursor.
        /// </summary>
        public void LoadAll()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            //donot always show message before loading finished
            this.ucDeployPlanGuideSQLAndPlan.Plan.ShowNoPlanMessage = false;
            ClearActualPlan();
            // The no-plan message is re-enabled before the navigator reloads, so a scenario
            // without a plan still shows the message afterwards.
            this.ucDeployPlanGuideSQLAndPlan.Plan.ShowNoPlanMessage = true;
            NavigatorLoadAll();
            ToggleUI();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Applies a scenario's outdated state only if it is the selected scenario and the control
        /// is shown.
        /// </summary>
        public void Return_OutdateFlag(Scenario scen, bool DirectSkipOutdatedFlag)
        {
            if ((scen.ScenarioID == this.ScenarioID) && this.IsShown())
            {
                // Skip when the caller asks for it; otherwise the main lab UI is asked through the
                // handler whether it is ignoring outdated flags for this scenario. The || stops
                // early, so the handler is not called when DirectSkipOutdatedFlag is true.
                bool bSkipOutdatedFlag = (DirectSkipOutdatedFlag == true)
                                        || ((bool)FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_DuringIgnoreOutdatedFlagProcess, TSQLLabMidUIs.SQLLabMain), this.ScenarioID))
                                        ;

                // The actual plan is marked outdated only when not skipping and the scenario
                // reports it as outdated; when skipping, the flag is always cleared.
                this.ucDeployPlanGuideSQLAndPlan.Plan.ActualPlanOutdated = (!bSkipOutdatedFlag) && SQLLabCommon.IsOutdated(scen.IsActualPlanOutdated);
                if (!bSkipOutdatedFlag)
                {
                    // The warning panel is rebuilt only when the outdated state was applied.
                    this.ucDeployPlanGuideSQLAndPlan.Plan.ReloadWarningPanelXML();
                }
                ToggleUI();
            }
        }

        /// <summary>
        /// Selects the scenario through the ScenarioID setter; an unknown ID leaves the selection
        /// unchanged.
        /// </summary>
        public void ChooseScenario(int aScenarioID)
        {
            this.ScenarioID = aScenarioID;
        }


        #endregion
    }
}
