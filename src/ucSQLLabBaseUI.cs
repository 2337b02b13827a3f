/*
 * Hosts the SQL Lab in its dock window. It is a user control that holds the main mid-level lab UI,
 * creates the lab controller when it loads, and sends commands to that UI through the base class's
 * ExecuteInUIToUserControl. It also owns a separate status bar control. The bar's texts and
 * progress bar state are kept per concurrency key in dictionaries, so that after the user switches
 * mid UIs, RefreshStatusBar can redraw the bar for whichever one is in front. Concurrent lab
 * requests go through ConcurrentManipulationWithCounting, which records progress bar visibility
 * from the base result, while the blocking rules the base consults are registered from the Load
 * handler by AddTuningLabConcurrentRules. A handler on TConnectionManager's connection event is
 * attached in the constructor and removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Security.Permissions;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.MessageBox;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Our base user control that sits on the dock window
    /// </summary>
    public partial class ucSQLLabBaseUI : ZenmeMex.Common.BaseUserControl
    {
        /// <summary>
        /// Contract a mid-level UI must meet to drive the status bar. RefreshStatusBar and
        /// MakeStatusBarTotalText cast FTheMidUIInFront to it with 'as' and use the result without
        /// a null check, so a front mid UI that does not implement it throws a
        /// NullReferenceException there. KeyOfUpperLevelForConcurrentCounting is the key list that,
        /// once flattened by SQLLabCommon.KeyToString, selects that UI's entries in every status
        /// dictionary.
        /// </summary>
        public interface ISQLLabStatusBarShowable
        {
            /// <summary>
            /// Row count of the UI's grid. Only a value above zero lets MakeStatusBarTotalText
            /// write a new total text for the key.
            /// </summary>
            int GridRowCount { get;}
            bool ProgressBarVisible { get; }
            List<string> KeyOfUpperLevelForConcurrentCounting { get;}
            /// <summary>
            /// Unit word for a count. MakeStatusBarTotalText passes it the grid row count and
            /// formats the answer into the total text after the number.
            /// </summary>
            string Quantifier(int count);
            Dictionary<object, int> CountStatusFromGrid();
            /// <summary>
            /// MakeStatusBarTotalText reads zero here as "no lab" and blanks the stored total text
            /// for the key before looking at any grid count.
            /// </summary>
            int SessionCount { get;}
            /// <summary>
            /// The number of selected scenarios is appended to the total text only when
            /// SelectedScenarioMsgVisible below is true.
            /// </summary>
            int SelectedScenarioCount { get; }
            bool SelectedScenarioMsgVisible { get; }
        }
        
        #region UpdateILevel

        /// <summary>
        /// Calls UpdateIntelligenceLevel on the embedded main mid UI and returns true on every
        /// path; there is no branch that yields false.
        /// </summary>
        public bool UpdateILevel()
        {
            ucSQLLabMainMidUI1.UpdateIntelligenceLevel();
            return true;
        }

        #endregion

        #region Construct

        /// <summary>
        /// Passes the SQL Lab message location to the base, builds the designer controls, creates
        /// the status bar and attaches the connection handler. The handler stays attached until
        /// Dispose removes it.
        /// </summary>
        public ucSQLLabBaseUI() : base(TMessageLocation.MessageLocation_SQLLab) 
        {
            InitializeComponent();

            // Created in code rather than in InitializeComponent and never added to this control's
            // own Controls collection; it is placed only when StartStatusBar hands it a
            // PanelControl. Every status bar method below uses this field, so it must exist before
            // any of them run.
            FSQLLabStatusBar1 = new ucSQLLabStatusBar();
            
            //dockingrelations
            this.FSQLLabStatusBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FSQLLabStatusBar1.Location = new System.Drawing.Point(0, 0);
            this.FSQLLabStatusBar1.Name = "FSQLLabStatusBar1";
            this.FSQLLabStatusBar1.Size = new System.Drawing.Size(200,374);
            // With Fill docking, this 200 x 374 size only holds until a parent lays the bar out.
            this.FSQLLabStatusBar1.TabIndex = 1;

            // subscribe to the connected event
            TConnectionManager.OnConnected +=new ZenmeMex.SQLSvr.ConnectionPoolWrapper.TConnectionManager.void_ConnectionProfile(TConnectionManager_OnConnected);
        }
   
        #endregion

        #region Methods

        /// <summary>
        /// Sends an action, with an optional payload, through the base's ExecuteInUIToUserControl,
        /// wrapped in a TCommandWithCallerID that carries the SQLLabMain caller ID. The returned
        /// object is dropped. The connection handler, the Load handler and the three layout methods
        /// all send their commands this way.
        /// </summary>
        private void Action_Broadcast(TSQLLabMidUIActions tSQLLabMidUIActions, object bObject)
        {
            ExecuteInUIToUserControl(new TCommandWithCallerID(tSQLLabMidUIActions, TSQLLabMidUIs.SQLLabMain), bObject);
        }

        /// <summary>
        /// Runs whenever TConnectionManager raises OnConnected, on whichever thread raises it. It
        /// forwards only the profile's ProfileString to the main lab UI as Lab_ConnectionConnected.
        /// </summary>
        private void TConnectionManager_OnConnected(ConnectionProfile aProfile)
        {
            Action_Broadcast(TSQLLabMidUIActions.Lab_ConnectionConnected, aProfile.ProfileString);
        }

        #endregion

        #region Dock and title interaction

        /// <summary>
        /// Shape of ExecuteInUIToUserControl as it is called here: a command plus a payload,
        /// returning an object.
        /// </summary>
        private delegate object DelegateExecuteInUIToUserControl(
           TCommandWithCallerID aAction,
           object bObject);
       
        #endregion

        
        /// <summary>
        /// Designer container. Dispose releases it only on an explicit dispose, and only when it is
        /// not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        /// <summary>
        /// The main mid-level lab UI, created in InitializeComponent. Load points its
        /// BaseUserControlObj back at this control and has it register itself under
        /// TSQLLabMidUIs.SQLLabMain.
        /// </summary>
        private ucSQLLabMainMidUI ucSQLLabMainMidUI1;
        
 

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The event is reached through the type name, so its handler list outlives this
            // control. Removing the handler keeps the disposed control from staying reachable and
            // from receiving later connection notices. A new delegate instance still removes the
            // one added in the constructor, because delegate removal matches on target and method.
            // The removal runs whether or not disposing is true.
            TConnectionManager.OnConnected -= new ZenmeMex.SQLSvr.ConnectionPoolWrapper.TConnectionManager.void_ConnectionProfile(TConnectionManager_OnConnected);
            // When disposing is false, the managed container is skipped; base.Dispose still runs
            // last in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set by InitializeController during Load. Its two ProcessUIRequest methods become the
        /// base's controller entry points.
        /// </summary>
        private SQLLab.TSQLLabController FSQLLabController;

        //StatusBar------------------------------------------------
        private Dictionary<string, string> DictStatusCustomText = new Dictionary<string, string>(0);
        private Dictionary<string, string> DictStatusConcurrentText = new Dictionary<string, string>(0);
        /// <summary>
        /// Total text per flattened key. MakeStatusBarTotalText writes it, and only for the mid UI
        /// in front at that moment.
        /// </summary>
        private Dictionary<string, string> DictStatusTotalText = new Dictionary<string,string>(0);
        /// <summary>
        /// Progress bar visibility per flattened key, written by StoreProgressBarVisibility. On
        /// refresh, a key with no entry leaves the bar as it is.
        /// </summary>
        private Dictionary<string, bool> DictStatusProgressBarVisibility = new Dictionary<string, bool>(0);
        private Dictionary<string, ConcurrentSummary> DictConcurrentSummary = new Dictionary<string, ConcurrentSummary>(0);
        /// <summary>
        /// Status bar control created in the constructor, not by the designer.
        /// </summary>
        private ucSQLLabStatusBar FSQLLabStatusBar1; 
        /// <summary>
        /// Null until UpdateStatusBarAfterUISwitched is first called. While it is null,
        /// RefreshStatusBar and MakeStatusBarTotalText do nothing.
        /// </summary>
        BaseUserControlMidLvl FTheMidUIInFront = null; //a mid UI (sql lab main, lab session tab, run result, or plan tab)
        //-----------------------

        internal object ConcurrentStatusToBeCountedFromGrid(BaseUserControlMidLvl aBaseUserControlMidLvl)
        {
            // Returns an empty array whose element type tells the caller what kind of status to
            // count: TLabScenarioStatus for the main lab UI, and plain object for any other mid
            // UI. A null argument fails the 'is' test and also gets object[]. The first assignment
            // is always replaced by one of the branches.
            object e = new object();

            if (aBaseUserControlMidLvl is ucSQLLabMainMidUI)
            {
                e = new TLabScenarioStatus[] { };
            }
            else
            {
                e = new object[] { };
            }

            return e;
        }

        /// <summary>
        /// Delegate shapes for ucSQLLabStatusBar.SetDisplayText and SetProgressbarVisible. They are
        /// needed because Control.Invoke takes a Delegate plus an argument array.
        /// </summary>
        private delegate void DelegateForStatusBarString(TStatusBarID LabelID, string aString);
        private delegate void DelegateForStatusBarBool(bool aVisible);

        /// <summary>
        /// Runs the label update on the thread that owns this control's handle and waits until it
        /// finishes; when called on that thread already, Invoke runs it directly. Before the handle
        /// exists the update is silently dropped. The texts are still held in the dictionaries, so
        /// a later RefreshStatusBar writes them again.
        /// </summary>
        private void SetStatusBarText(TStatusBarID LabelID, string aText)
        {
            if (IsHandleCreated)
            {
                Invoke(new DelegateForStatusBarString(FSQLLabStatusBar1.SetDisplayText), new object[] { LabelID, aText });
            }
        }

        /// <summary>
        /// Uses the same marshaling and the same handle check as SetStatusBarText, applied to the
        /// progress bar. RefreshStatusBar calls it with the visibility stored for the front UI's
        /// key.
        /// </summary>
        public void SetStatusBarProgressBar(bool aBool)
        {
            if (IsHandleCreated)
            {
                Invoke(new DelegateForStatusBarBool(FSQLLabStatusBar1.SetProgressbarVisible), new object[] { aBool });
            }
        }

        /// <summary>
        /// Attaches the status bar by passing it the host's PanelControl through On. The setters
        /// above reach the bar whether or not this has been called, since they check only this
        /// control's handle.
        /// </summary>
        public void StartStatusBar(PanelControl aPanel)
        {
            FSQLLabStatusBar1.On(aPanel);
        }
        
        //because of asynchronized type of action inside: to make sure status bar is right when different concurrent actions happen in the same UI
        internal void StoreStatusCustomText(List<string> aKey, string text)
        {
            // A null text is ignored, so the previous text for that key stays. Unlike
            // StoreProgressBarVisibility, this does not refresh the bar, so the new text appears
            // at the next RefreshStatusBar. Keys are flattened by SQLLabCommon.KeyToString, so two
            // lists that produce the same string share one entry.
            if (text != null)
            {
                DictStatusCustomText[SQLLabCommon.KeyToString(aKey)] = text;
            }
        }

        internal void StoreProgressBarVisibility(List<string> aKey, bool aVisible)
        {
            // Overwrites any earlier value for the key, then refreshes at once. The refresh only
            // reads the front mid UI's key, so a change made for a UI in the background waits in
            // the dictionary until that UI is switched to the front.
            DictStatusProgressBarVisibility[SQLLabCommon.KeyToString(aKey)] = aVisible;
            RefreshStatusBar();
        }

        /// <summary>
        /// Records which mid UI is in front and redraws the bar from its stored entries. Passing
        /// null makes RefreshStatusBar a no-op, so the bar keeps its last state.
        /// </summary>
        internal void UpdateStatusBarAfterUISwitched(BaseUserControlMidLvl aBaseUserControlMidLvl)
        {
            FTheMidUIInFront = aBaseUserControlMidLvl;
            RefreshStatusBar();
        }

        /// <summary>
        /// Redraws the bar for the front mid UI. It rebuilds the total text, puts it on the First
        /// label, puts the custom text or an empty string on the Second label, and sets the
        /// progress bar if a visibility was stored. All three lookups use the same flattened
        /// KeyOfUpperLevelForConcurrentCounting.
        /// </summary>
        internal void RefreshStatusBar()
        {
            if (FTheMidUIInFront != null)
            {
                // Both initial values are overwritten by TryGetValue and only used when the lookup
                // succeeds.
                string tTotal = "";
                string tCustom = "";

                // Must run before the lookup below; otherwise the First label would show a total
                // computed before the latest grid or session change.
                MakeStatusBarTotalText();

                // When no total has been stored for this key, the First label is not touched. When
                // MakeStatusBarTotalText stored an empty string for a lab with no sessions, the
                // lookup succeeds and the label is cleared.
                if (DictStatusTotalText.TryGetValue(SQLLabCommon.KeyToString((FTheMidUIInFront as ISQLLabStatusBarShowable).KeyOfUpperLevelForConcurrentCounting), out tTotal))
                {
                    SetStatusBarText(TStatusBarID.First, tTotal);
                }

                // Unlike the First label, the Second label is always written: a missing custom
                // text clears it, so text from the UI that was in front before does not carry
                // over.
                if (DictStatusCustomText.TryGetValue(SQLLabCommon.KeyToString((FTheMidUIInFront as ISQLLabStatusBarShowable).KeyOfUpperLevelForConcurrentCounting), out tCustom))
                {
                    SetStatusBarText(TStatusBarID.Second, tCustom);
                }
                else
                {
                    SetStatusBarText(TStatusBarID.Second, "");
                }

                // No stored visibility means no call, so the progress bar keeps its current state.
                bool tIsProgressBarVisible = false;
                if (DictStatusProgressBarVisibility.TryGetValue(SQLLabCommon.KeyToString((FTheMidUIInFront as ISQLLabStatusBarShowable).KeyOfUpperLevelForConcurrentCounting), out tIsProgressBarVisible))
                {
                    SetStatusBarProgressBar(tIsProgressBarVisible);
                }
            }
        }

        /// <summary>
        /// Writes the total text for the front mid UI's key. With no sessions the entry becomes an
        /// empty string. With rows, it becomes StatusBar_TotalText formatted with the row count and
        /// Quantifier(rowCount), plus the selection suffix when that message is enabled. With
        /// sessions but zero rows, nothing is written and any earlier entry for the key remains.
        /// </summary>
        private void MakeStatusBarTotalText()
        {

            if (FTheMidUIInFront != null)
            {
                // Checked before any grid count is read, so a lab with no sessions gives an empty
                // total rather than row text.
                if ((FTheMidUIInFront as ISQLLabStatusBarShowable).SessionCount == 0) //lab does not exist any more
                {
                    DictStatusTotalText[SQLLabCommon.KeyToString((FTheMidUIInFront as ISQLLabStatusBarShowable).KeyOfUpperLevelForConcurrentCounting)] = string.Empty;
                    return;
                }
                
                int rowCount = (FTheMidUIInFront as ISQLLabStatusBarShowable).GridRowCount;
                int selectCount = (FTheMidUIInFront as ISQLLabStatusBarShowable).SelectedScenarioCount;
                // Quantifier is called before rowCount is known to be positive, so it must accept
                // 0.
                string quantifier = (FTheMidUIInFront as ISQLLabStatusBarShowable).Quantifier(rowCount);
                if (rowCount > 0)
                {
                    string tLabTotalText = string.Empty;
                    tLabTotalText = string.Format(rcString.StatusBar_TotalText, rowCount ,quantifier);
                    if ((FTheMidUIInFront as ISQLLabStatusBarShowable).SelectedScenarioMsgVisible)
                    {
                        // Example: with 12 rows, 3 selected and the message visible, the stored
                        // text is the formatted total followed by ", 3" and then
                        // StatusBar_SelectText. selectCount is concatenated as a plain integer
                        // with no separator of its own.
                        tLabTotalText = tLabTotalText + ", " + selectCount + rcString.StatusBar_SelectText;
                    }
                    DictStatusTotalText[SQLLabCommon.KeyToString((FTheMidUIInFront as ISQLLabStatusBarShowable).KeyOfUpperLevelForConcurrentCounting)] = tLabTotalText.ToString();
                }
            }
            
        }
        
        /// <summary>
        /// Wraps the base's ConcurrentManipulation to keep the progress bar in step. It first notes
        /// whether any search object asks for TLabProcessing.CheckProgressBar, then lets the base
        /// process the list, which it may replace since it is passed by ref. It then stores
        /// visibility true when the result is ConcurrentSearchingRtn.Processing and false for any
        /// other result. The base result is returned unchanged, and nothing is stored when no
        /// object asked for CheckProgressBar.
        /// </summary>
        public ConcurrentSearchingRtn ConcurrentManipulationWithCounting(
            ref List<TConcurrentSearchingObj> aListOfConcurrentSearchObjs)
        {
            bool IsProgressBarVisibilityProvided = false;
            foreach (TConcurrentSearchingObj Obj in aListOfConcurrentSearchObjs)
            {
                // Each object's Action must be a List<object>; any other type makes the 'as' cast
                // null and the Contains call throw. The scan stops at the first match.
                if ((Obj.ConcurrentObj.Action as List<object>).Contains(TLabProcessing.CheckProgressBar))
                {
                    IsProgressBarVisibilityProvided = true;
                    break;
                }
            }

            // The scan runs before this call, so it reflects the requests as passed in, not the
            // list the base may hand back.
            ConcurrentSearchingRtn e = base.ConcurrentManipulation(ref aListOfConcurrentSearchObjs);
                        
            if (IsProgressBarVisibilityProvided)
            {
                // Visibility goes under the Keys of the first object in the list as it stands
                // after the base call, not necessarily under the object that carried
                // CheckProgressBar. For example, with two objects where only the second asks for
                // CheckProgressBar and the result is Processing, true is stored under the first
                // object's keys. The list must still hold at least one object at this point.
                StoreProgressBarVisibility(aListOfConcurrentSearchObjs[0].ConcurrentObj.Keys, (e == ConcurrentSearchingRtn.Processing) ? true : false);
            }
            
            return e;
        }
        #region Component Designer generated code
        /// <summary>
        /// Designer-built layout: a filling panel that holds the main mid UI at 820 x 502, plus the
        /// Load hookup that drives the rest of the setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucSQLLabMainMidUI1 = new ZenmeMex.SQLSvr.SQLLab.ucSQLLabMainMidUI();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucSQLLabMainMidUI1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(820, 502);
            this.panel1.TabIndex = 23;
            // 
            // ucSQLLabMainMidUI1
            // 
            this.ucSQLLabMainMidUI1.BaseUserControlObj = null;
            this.ucSQLLabMainMidUI1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSQLLabMainMidUI1.Location = new System.Drawing.Point(0, 0);
            this.ucSQLLabMainMidUI1.Name = "ucSQLLabMainMidUI1";
            this.ucSQLLabMainMidUI1.ProgressBarVisible = false;
            this.ucSQLLabMainMidUI1.Size = new System.Drawing.Size(820, 502);
            this.ucSQLLabMainMidUI1.TabIndex = 8;
            // 
            // ucSQLLabBaseUI
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ucSQLLabBaseUI";
            this.Size = new System.Drawing.Size(820, 502);
            this.Load += new System.EventHandler(this.ucSQLLabBaseUI_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Finishes setup when the control loads, in a fixed order. The controller is created
        /// first, so the base has controller entry points before any command goes out. The main mid
        /// UI is then linked back to this control and registered. Two broadcasts size it and
        /// announce that the base UI has loaded. The blocking rules are added next, and a default
        /// session may be created last.
        /// </summary>
        private void ucSQLLabBaseUI_Load(object sender, EventArgs e)
        {
            // Runs before the DesignMode check, so the controller is also created when the control
            // is hosted in the designer.
            InitializeController();

            // In the designer, the base registration and the session-change command are skipped,
            // but the mid UI wiring and rule setup below still run.
            if (!this.DesignMode)
            {

                // Add the user control controller to the dictionary, so we can call BeginInvoke from the Processing libraries
                AddUserControlToBase(TSQLLabMidUIs.SQLLabBaseUI, this);

                // Sent to the main lab UI before it is linked back to this control on the lines
                // below, with no payload.
                ExecuteInUIToUserControl(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_BeforebeSessionChanged, TSQLLabMidUIs.SQLLabMain), null);
            }

            ucSQLLabMainMidUI1.Dock = System.Windows.Forms.DockStyle.Fill;
            // Gives the mid UI a route back to this control; SetLabSessionTabBaseUserControlObj
            // does the same for the lab session tab.
            ucSQLLabMainMidUI1.BaseUserControlObj = this;
            // The mid UI registers itself with its own base under SQLLabMain, using the same ID
            // that Action_Broadcast puts on its commands.
            ucSQLLabMainMidUI1.AddUserControlToBase(TSQLLabMidUIs.SQLLabMain, ucSQLLabMainMidUI1);
            ucSQLLabMainMidUI1.SetLabSessionTabBaseUserControlObj(this);
            Action_Broadcast(TSQLLabMidUIActions.BringMidUIToFront, null); //to make sql lab main UI and lab session tab the same size
            Action_Broadcast(TSQLLabMidUIActions.BaseUILoaded, null);

            //add concurrency rule
            AddTuningLabConcurrentRules();

            // Runs after AddTuningLabConcurrentRules, so any concurrency check made while the
            // default session is created already sees the rules. Whether a session is created is
            // decided inside the mid UI.
            ucSQLLabMainMidUI1.CreateDefaultSessionIfDefaultToCreate();
        }

        /// <summary>
        /// Creates the lab controller with this control's ExecuteInUI as its way back into the UI,
        /// and binds the synchronous and the queued request paths of the base to it.
        /// </summary>
        private void InitializeController()
        {
            FSQLLabController = TSQLLabController.getSQLLabController(new TExecuteInUI(ExecuteInUI));
            ExecuteInController = FSQLLabController.ProcessUIRequest;
            ExecuteInController_Dispatcher = FSQLLabController.ProcessUIRequest_Dispatcher;
        }

        // Handles call to ExecuteInUI when the user parameter is TCommandWithCallerID
        public override object ExecuteInUI(object aObject, object bObject)
        {
            // Entry point the controller calls back through, because InitializeController passes
            // this method to it. A TCommandWithCallerID goes to the addressed user control and its
            // result is returned. A TLabControllerActions value is acted on only for
            // LabCloseAll_Request, which is re-sent to the main lab UI, and the method then
            // returns null. Any other input, including null, returns null without doing anything.
            object result = null;
            if (aObject is TCommandWithCallerID)
                result = ExecuteInUIToUserControl(aObject as TCommandWithCallerID, bObject);
            else if (aObject is TLabControllerActions)
            {
                // The 'is' test above guarantees this unboxing cast succeeds. Enum values other
                // than LabCloseAll_Request fall through the switch untouched.
                switch ((TLabControllerActions)aObject)
                {
                    case TLabControllerActions.LabCloseAll_Request:
                        ExecuteInUIToUserControl(new TCommandWithCallerID(TLabControllerActions.LabCloseAll_Request, TSQLLabMidUIs.SQLLabMain), bObject);
                        break;
                }
            }
            return result;
        }
        #endregion
        /// <summary>
        /// Registers the concurrency rules for TLabProcessing actions with the base. Each block
        /// pairs one action, BlockedAction, with the actions listed in Keys, and passes
        /// TLabScenarioStatus.None plus an XKeys list that is never filled. Keys and XKeys are
        /// replaced by new lists before each rule, so no two rules share a list object, and a later
        /// Add cannot change an earlier rule even if the base keeps the reference.
        /// </summary>
        private void AddTuningLabConcurrentRules()
        {
            // Rules are consulted when an Action is about to be performed. If a blocking action is found, the Action is not allowed.
            // The rules are for the TLabProcessing.XXX commands, not TLabScenarioStatus
            TLabProcessing BlockedAction = TLabProcessing.Default;

            List<object> Keys = new List<object>();
            List<object> XKeys = new List<object>();
            {
                // GetSchemaDetail is held back by closing the lab, deleting scenarios, editing
                // temp tables, formatting SQL, getting a plan and requesting table space.
                BlockedAction = TLabProcessing.GetSchemaDetail;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RequestTableSpace);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // CreateLab is held back only by Detecting and GetPlan.
                BlockedAction = TLabProcessing.CreateLab;
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // CloseLab has one of the longest lists, 27 actions, and includes CloseLab itself,
                // so a second close cannot start while one is running. It also waits on the
                // session-level runs, RunResult and all four plan guide generation actions.
                BlockedAction = TLabProcessing.CloseLab;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RequestTableSpace);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // SaveLab repeats the CloseLab list up to AutoPlanGuideExecute and adds FormatSQL.
                // It leaves out SessionBatchRunOrdering, SessionBatchRunExecuting,
                // SessionAutoOptimize, RunResult and SessionAutoPlanGuide, so this rule does not
                // hold a save back while those run.
                BlockedAction = TLabProcessing.SaveLab;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RequestTableSpace);  
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);      
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // A running LoadLab holds back another LoadLab, as do closing, scenario list
                // retrieval, Detecting and GetPlan.
                BlockedAction = TLabProcessing.LoadLab;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // Optimize, IndexGenerate, OptimizeAndIndex and AutoOptimize get the same 23
                // actions in the same order. The list includes all four, so under these rules none
                // of them can start while another runs. These four lists omit RequestTableSpace
                // and the plan guide actions.
                BlockedAction = TLabProcessing.Optimize;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.RunResult);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // Same list as Optimize above.
                BlockedAction = TLabProcessing.IndexGenerate;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.RunResult);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // GetPlan waits on 27 actions, including GetPlan itself and GenPlanGuide,
                // AutoPlanGuide, AutoPlanGuideExecute and SessionAutoPlanGuide. It does not
                // include RequestTableSpace.
                BlockedAction = TLabProcessing.GetPlan;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // Same list as Optimize.
                BlockedAction = TLabProcessing.OptimizeAndIndex;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.RunResult);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // setConnection differs from the rest. Besides the long-running work, it waits on
                // scenario editing (EditScenario, EditUserDefinedScenario), LeaveLab and
                // CheckProgressBar. It does not wait on CloseLab or LoadLab.
                BlockedAction = TLabProcessing.setConnection;
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.EditUserDefinedScenario);
                Keys.Add(TLabProcessing.EditScenario);
                Keys.Add(TLabProcessing.CheckProgressBar);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.AutoOptimize);
                // AutoOptimizeExecute is listed beside AutoOptimize and SessionAutoOptimize so
                // that any form of automatic optimizing holds back a connection change.
                Keys.Add(TLabProcessing.AutoOptimizeExecute); //correlated to execute in sessions tabs
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.LeaveLab);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // DeleteScenario uses the CloseLab list plus FormatSQL, 28 actions in all, so a
                // deletion also holds back another deletion.
                BlockedAction = TLabProcessing.DeleteScenario;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RequestTableSpace);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // Execute waits on the same 27 actions as GetPlan, which is the DeleteScenario
                // list without RequestTableSpace.
                BlockedAction = TLabProcessing.Execute;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // BatchRunOrdering uses the Execute list without SessionAutoOptimize.
                BlockedAction = TLabProcessing.BatchRunOrdering;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // Same list as Optimize, IndexGenerate and OptimizeAndIndex.
                BlockedAction = TLabProcessing.AutoOptimize;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.RunResult);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // An abort waits only on closing, loading, scenario list retrieval and another
                // abort. Execute and the batch runs do not hold it back under this rule.
                BlockedAction = TLabProcessing.Aborting;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Aborting);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // ModifyTempTables waits on most long-running work and on itself, but not on
                // GetScenarioListSQLAndPlan, DeleteScenario, FormatSQL or RequestTableSpace.
                BlockedAction = TLabProcessing.ModifyTempTables;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // LoadTempTables waits on ModifyTempTables, RestartLab and CloseLab. RestartLab in
                // turn lists LoadTempTables, so each of the two holds back the other.
                BlockedAction = TLabProcessing.LoadTempTables;
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.RestartLab);
                Keys.Add(TLabProcessing.CloseLab);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // Editing a user-defined scenario is held back by plan work, Execute, the batch
                // runs, deletion, aborting, formatting and RunResult, but not by the optimizing
                // actions.
                BlockedAction = TLabProcessing.EditUserDefinedScenario;
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.RunResult);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // EditScenario waits on plan work, optimizing, indexing, execution, the batch and
                // session runs, formatting and plan guide generation. It does not wait on
                // CloseLab, LoadLab, Detecting or ModifyTempTables.
                BlockedAction = TLabProcessing.EditScenario;
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);

                Keys.Add(TLabProcessing.Optimize);

                Keys.Add(TLabProcessing.Execute);

                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);

                Keys.Add(TLabProcessing.Aborting);

                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);

                Keys.Add(TLabProcessing.IndexGenerate);

                Keys.Add(TLabProcessing.FormatSQL);


                Keys.Add(TLabProcessing.OptimizeAndIndex);

                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);      
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // The EditScenario list plus LoadLab, Detecting, ScanSQL and ReqDummyBindVar. This
                // is the request ConcurrentManipulationWithCounting looks for: when a batch
                // carries CheckProgressBar, the bar is shown only if the base answers
                // ConcurrentSearchingRtn.Processing.
                BlockedAction = TLabProcessing.CheckProgressBar;
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);

                Keys.Add(TLabProcessing.Optimize);

                Keys.Add(TLabProcessing.Execute);

                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);

                Keys.Add(TLabProcessing.Aborting);

                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);

                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.FormatSQL);


                Keys.Add(TLabProcessing.OptimizeAndIndex);

                Keys.Add(TLabProcessing.Detecting);

                Keys.Add(TLabProcessing.RunResult);
                
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);      
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                Keys.Add(TLabProcessing.ScanSQL);
                Keys.Add(TLabProcessing.ReqDummyBindVar);
                
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // EditLab waits on closing, loading, formatting, RunResult, the automatic optimize
                // and plan guide actions, and the session batch runs. It does not wait on Execute
                // or GetPlan.
                BlockedAction = TLabProcessing.EditLab;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.AutoPlanGuide);      
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
              }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // RestartLab uses the EditScenario list plus LoadLab and LoadTempTables.
                BlockedAction = TLabProcessing.RestartLab;
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);

                Keys.Add(TLabProcessing.Optimize);

                Keys.Add(TLabProcessing.Execute);

                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);

                Keys.Add(TLabProcessing.Aborting);

                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);

                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.FormatSQL);


                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.LoadTempTables);

                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);      
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // LeaveLab is held back only while Detecting runs.
                BlockedAction = TLabProcessing.LeaveLab;
                Keys.Add(TLabProcessing.Detecting);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // FormatSQL does not list itself or any Session action, so under this rule it can
                // start during session runs and alongside another format.
                BlockedAction = TLabProcessing.FormatSQL;
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);

                Keys.Add(TLabProcessing.Optimize);

                Keys.Add(TLabProcessing.Execute);

                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.DeleteScenario);

                Keys.Add(TLabProcessing.Aborting);

                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);

                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.LoadLab);


                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);      
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }
            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // RunResult waits on plan work, optimizing, indexing, execution, the batch and
                // session runs, loading and formatting, but not on itself or any plan guide
                // action.
                BlockedAction = TLabProcessing.RunResult;
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);

                Keys.Add(TLabProcessing.Optimize);

                Keys.Add(TLabProcessing.Execute);

                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);

                Keys.Add(TLabProcessing.Aborting);

                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);

                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.FormatSQL);


                Keys.Add(TLabProcessing.OptimizeAndIndex);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // AutoOptimizeExecute does not list AutoOptimize, SessionAutoOptimize or itself
                // among its blockers.
                BlockedAction = TLabProcessing.AutoOptimizeExecute;
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);

                Keys.Add(TLabProcessing.Optimize);

                Keys.Add(TLabProcessing.Execute);

                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);

                Keys.Add(TLabProcessing.Aborting);

                Keys.Add(TLabProcessing.BatchRunExecuting);

                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.FormatSQL);


                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.RunResult);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // SessionAutoOptimize lists no Session action, no DeleteScenario and no
                // AutoOptimize, so this rule lets it run beside those.
                BlockedAction = TLabProcessing.SessionAutoOptimize;
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);

                Keys.Add(TLabProcessing.Optimize);

                Keys.Add(TLabProcessing.Execute);

                Keys.Add(TLabProcessing.BatchRunOrdering);

                Keys.Add(TLabProcessing.Aborting);

                Keys.Add(TLabProcessing.BatchRunExecuting);

                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.FormatSQL);


                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.RunResult);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // The Check rules that follow list only running actions. CheckScenarioAbortable is
                // held back while any execution-type action runs: Execute, AutoOptimizeExecute,
                // the two batch runs or AutoPlanGuideExecute.
                BlockedAction = TLabProcessing.CheckScenarioAbortable;
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // From here to CheckAlreadyAborting, each Check rule lists exactly one action, so
                // a request for it is held back under this rule only while that action is under
                // way.
                BlockedAction = TLabProcessing.CheckSessionBatchExecuting;
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                BlockedAction = TLabProcessing.CheckSessionBatchOrdering;
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                BlockedAction = TLabProcessing.CheckBatchRunExecuting;
                Keys.Add(TLabProcessing.BatchRunExecuting);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // CheckRewriting is tied to Optimize, matching the pairing of CheckIndexing with
                // IndexGenerate and CheckRewritingAndIndexing with OptimizeAndIndex below.
                BlockedAction = TLabProcessing.CheckRewriting;
                Keys.Add(TLabProcessing.Optimize);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                BlockedAction = TLabProcessing.CheckIndexing;
                Keys.Add(TLabProcessing.IndexGenerate);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                BlockedAction = TLabProcessing.CheckRewritingAndIndexing;
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                BlockedAction = TLabProcessing.CheckBatchRunOrdering;
                Keys.Add(TLabProcessing.BatchRunOrdering);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                BlockedAction = TLabProcessing.CheckSessionAutoOpting;
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                BlockedAction = TLabProcessing.CheckAlreadyAborting;
                Keys.Add(TLabProcessing.Aborting);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // CreateUserDefined uses the DeleteScenario list without
                // GetScenarioListSQLAndPlan, Aborting, ModifyTempTables and RequestTableSpace.
                BlockedAction = TLabProcessing.CreateUserDefined;
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.Optimize);
                Keys.Add(TLabProcessing.IndexGenerate);
                Keys.Add(TLabProcessing.OptimizeAndIndex);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoOptimize);
                Keys.Add(TLabProcessing.AutoOptimizeExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuide);
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoOptimize);
                Keys.Add(TLabProcessing.RunResult);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // ScanSQL and ReqDummyBindVar (next block) each hold back only a second instance
                // of themselves.
                BlockedAction = TLabProcessing.ScanSQL;
                Keys.Add(TLabProcessing.ScanSQL);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                BlockedAction = TLabProcessing.ReqDummyBindVar;
                Keys.Add(TLabProcessing.ReqDummyBindVar);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            // From here on, most blocks assign the action before making the new lists and skip the
            // reset to Default. The result is the same, since the value is set before
            // AddConcurrentRule in either form.
            BlockedAction = TLabProcessing.GenPlanGuide;
            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // GenPlanGuide waits on itself and the other plan guide actions, on execution,
                // loading and plan work. It does not wait on Optimize, IndexGenerate,
                // OptimizeAndIndex, the AutoOptimize actions, SessionAutoOptimize or RunResult.
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoPlanGuide);      
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.AutoPlanGuide;
            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // Same as the GenPlanGuide list, plus RunResult.
                Keys.Add(TLabProcessing.CloseLab);
                Keys.Add(TLabProcessing.GetScenarioListSQLAndPlan);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.AutoPlanGuide);      
                Keys.Add(TLabProcessing.AutoPlanGuideExecute);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.ModifyTempTables);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.Detecting);
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                Keys.Add(TLabProcessing.RunResult);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.AutoPlanGuideExecute;
            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // AutoPlanGuideExecute waits on GenPlanGuide but not on AutoPlanGuide,
                // SessionAutoPlanGuide or itself.
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.SessionBatchRunOrdering);
                Keys.Add(TLabProcessing.SessionBatchRunExecuting);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.RunResult);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.SessionAutoPlanGuide;
            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // SessionAutoPlanGuide lists no Session action and no DeleteScenario.
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.GenPlanGuide);
                Keys.Add(TLabProcessing.Execute);
                Keys.Add(TLabProcessing.BatchRunOrdering);
                Keys.Add(TLabProcessing.Aborting);
                Keys.Add(TLabProcessing.BatchRunExecuting);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.FormatSQL);
                Keys.Add(TLabProcessing.RunResult);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.Default;

            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // Deploying a plan guide waits only on plan retrieval, deletion, loading and
                // formatting, not on execution or plan guide generation.
                BlockedAction = TLabProcessing.DeployPlanGuide;
                Keys.Add(TLabProcessing.GetPlan);
                Keys.Add(TLabProcessing.RefreshAllPlan);
                Keys.Add(TLabProcessing.FillMissingPlan);
                Keys.Add(TLabProcessing.DeleteScenario);
                Keys.Add(TLabProcessing.LoadLab);
                Keys.Add(TLabProcessing.FormatSQL);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.CheckGenPlanGuide;
            Keys = new List<object>();
            XKeys = new List<object>();
            {
                // Held back while GenPlanGuide runs; the next block does the same for
                // SessionAutoPlanGuide.
                Keys.Add(TLabProcessing.GenPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }

            BlockedAction = TLabProcessing.CheckSessionAutoPlanGuide;
            Keys = new List<object>();
            XKeys = new List<object>();
            {
                Keys.Add(TLabProcessing.SessionAutoPlanGuide);
                this.AddConcurrentRule(BlockedAction, TLabScenarioStatus.None, Keys, XKeys);
            }
        }

        /// <summary>
        /// Like the other two layout methods, only forwards its command to the main lab UI with no
        /// payload; the saving, loading and restoring are done by whoever handles the command.
        /// </summary>
        public void SaveLayout()
        {
            Action_Broadcast(TSQLLabMidUIActions.SaveLayouts, null);
        }

        public void LoadLayout()
        {
            Action_Broadcast(TSQLLabMidUIActions.LoadLayouts, null);
        }

        public void ResetDefaultLayout()
        {
            Action_Broadcast(TSQLLabMidUIActions.RestoreLayouts, null);
        }
    }
}
