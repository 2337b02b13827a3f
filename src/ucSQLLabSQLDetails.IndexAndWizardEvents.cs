/*
 * Routes index-grid commands, plan-outdated notifications, menu clicks and wizard events of this
 * control into Action_OnGrid or the FExecuteInUIToUserControl callback, then applies the returned
 * TuningSession state to the plan view (ucPlan) and the SQL text control (ucSQLTextScenario). Each
 * index command goes to one handler that casts the Action_OnGrid result to TuningSession and
 * returns its AvailableIndex only when the session's first index and first scenario carry the
 * expected UI flags. ShowSQLActionWizrd opens frmSQLActionWizard modally and keeps it in
 * FFormSQLActionWizard and FfrmTempTableManager while it is open, so the Return_ManualScan and
 * Return_ReqDummyBindVar methods can pass results to it. On OK it builds a clone of the current
 * session, applies bind variables and the selected SQL through the callback, and hands that clone
 * back through the ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.Common.Business.DebugLog;
using DebugLog = ZenmeMex.Common.Business.DebugLog.TBaseLogMessage;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Common.CommonCtrls;
using ZenmeMex.SQLSvr.SQLWorkload;


namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region method

        #region python plan

        /// <summary>
        /// Sends the grid's action to exactly one handler; an action not listed leaves the result
        /// null. UpdateActions(FCurrentSession) runs after every action, including unmatched ones
        /// and handlers that returned null.
        /// </summary>
        public List<TIndexObject> ucSQLLabIndex1_OnIndexCommand(IndexUIEventArgument arg)
        {
            // Stays null for an unmatched action or when the handler's checks on the returned
            // session fail.
            List<TIndexObject> ioss = null;
            switch (arg.Action)
            {
                case ucVirtualIndex.TAction.New: ioss = ucSQLLabIndex1_NewIndex(arg); break;
                case ucVirtualIndex.TAction.Add: ioss = ucSQLLabIndex1_AddIndexReference(arg); break;
                case ucVirtualIndex.TAction.Modify: ioss = ucSQLLabIndex1_ModifyIndex(arg); break;
                case ucVirtualIndex.TAction.ModifyStatus: ioss = ucSQLLabIndex1_ModifyIndexStatus(arg); break;
                case ucVirtualIndex.TAction.Remove: ioss = ucSQLLabIndex1_RemoveIndexReference(arg); break;
                case ucVirtualIndex.TAction.Unlink: ioss = ucSQLLabIndex1_UnlinkIndex(arg); break;
                default: break;
            }

            UpdateActions(FCurrentSession);
            return ioss;
        }
        public void UpdatechedtUseCursorSetting(bool aValue)
        {
            ucSQLTextScenario.UpdatechedtUseCursorSetting(aValue);
        }
        /// <summary>
        /// Sends NewIndex in BL scope with no argument. The result counts only when the first
        /// available index and the first scenario are both flagged Create and that scenario holds
        /// at least one index reference; otherwise null is returned and the plan view is untouched.
        /// </summary>
        private List<TIndexObject> ucSQLLabIndex1_NewIndex(IndexUIEventArgument arg)
        {
            //set the lab session with 'index create'
            object o = Action_OnGrid(TAction.NewIndex, TSqlsvrCommon.TActionScope.ProcessScope.BL);
            TuningSession ss = o as TuningSession;
            if (ss != null && ss.AvailableIndex.Count > 0 && ss.AvailableIndex[0].UIAction == TLabSessionAndScenarioUIAction.Create
                && ss.ScenarioList.Count > 0 &&
                ss.ScenarioList[0].LabScenarioUIAction == TLabSessionAndScenarioUIAction.Create &&
                ss.ScenarioList[0].IndexReferences.Count > 0)
            {
                //Create the first Virutal Index
                if (arg.IndexCountBeforeEvent == 0)
                {
                    // IndexCountBeforeEvent of 0 means this is the first virtual index, so the
                    // virtual plan tab is made visible and shown; with 2 existing indexes the tab
                    // is left as it is.
                    ucPlan.VirtualPlanTabVisible = true;
                    ucPlan.ShowVirtualPlan();
                }

                return ss.AvailableIndex;
            }

            return null;
        }
        /// <summary>
        /// Same checks as the new-index path, except that the first available index must be flagged
        /// IndexReference rather than Create; the first scenario must still be flagged Create.
        /// </summary>
        private List<TIndexObject> ucSQLLabIndex1_AddIndexReference(IndexUIEventArgument arg)
        {
            object o = Action_OnGrid(TAction.AddIndex, TSqlsvrCommon.TActionScope.ProcessScope.BL, (object)arg.Data);
            TuningSession ss = o as TuningSession;
            if (ss != null && ss.AvailableIndex.Count > 0 &&
                ss.AvailableIndex[0].UIAction == TLabSessionAndScenarioUIAction.IndexReference &&
                ss.ScenarioList.Count > 0 &&
                ss.ScenarioList[0].LabScenarioUIAction == TLabSessionAndScenarioUIAction.Create &&
                ss.ScenarioList[0].IndexReferences.Count > 0)
            {
                //Create the first Virutal Index
                if (arg.IndexCountBeforeEvent == 0)
                {
                    ucPlan.VirtualPlanTabVisible = true;
                    ucPlan.ShowVirtualPlan();
                }

                return ss.AvailableIndex;
            }

            return null;
        }

        /// <summary>
        /// Modify checks only for a non-null session with at least one available index; no UI flags
        /// are compared and the virtual plan tab is not touched.
        /// </summary>
        private List<TIndexObject> ucSQLLabIndex1_ModifyIndex(IndexUIEventArgument arg)
        {
            object o = Action_OnGrid(TAction.ModifyIndex, TSqlsvrCommon.TActionScope.ProcessScope.BL, arg.Data);
            TuningSession ss = o as TuningSession;
            if (ss != null && ss.AvailableIndex.Count > 0)
                return ss.AvailableIndex;

            return null;
        }

        //modify index status
        private List<TIndexObject> ucSQLLabIndex1_ModifyIndexStatus(IndexUIEventArgument arg)
        {
            // Same acceptance rule as the modify path: any non-null session with at least one
            // available index.
            object o = Action_OnGrid(TAction.ModifyIndexStatus, TSqlsvrCommon.TActionScope.ProcessScope.BL, arg.Data);
            TuningSession ss = o as TuningSession;
            if (ss != null && ss.AvailableIndex.Count > 0)
                return ss.AvailableIndex;

            return null;
        }
        private List<TIndexObject> ucSQLLabIndex1_RemoveIndexReference(IndexUIEventArgument arg)
        {
            //delete reference
            object o = Action_OnGrid(TAction.DeleteIndex, TSqlsvrCommon.TActionScope.ProcessScope.BL, (object)arg.Data);
            // A result that is non-null but not a TuningSession also yields null here, through the
            // as-cast.
            TuningSession ss = o as TuningSession;
            // Accepted when the first index flag is anything but None, the first scenario is
            // flagged Delete and it still has references. The plan is cleared only when
            // IndexCountBeforeEvent equals the remaining reference count: with 2 before and 2
            // remaining the difference is 0, so the XML is emptied and the tab hidden; with 1
            // remaining it is kept.
            if (ss != null && ss.AvailableIndex.Count > 0 &&
                ss.AvailableIndex[0].UIAction != TLabSessionAndScenarioUIAction.None &&
                ss.ScenarioList.Count > 0 &&
                ss.ScenarioList[0].LabScenarioUIAction == TLabSessionAndScenarioUIAction.Delete &&
                ss.ScenarioList[0].IndexReferences.Count > 0)
            {                
                //Remove the last virutal index refernce
                if (arg.IndexCountBeforeEvent - ss.ScenarioList[0].IndexReferences.Count == 0)
                {
                    //Emtpy virual plan
                    ucPlan.VirtualPlanXml = string.Empty;
                    ucPlan.VirtualPlanTabVisible = false;
                }

                return ss.AvailableIndex;
            }

            return null;
        }

        //Unlink
        private List<TIndexObject> ucSQLLabIndex1_UnlinkIndex(IndexUIEventArgument arg)
        {
            // Unlink uses the same acceptance rule as modify: any non-null session with at least
            // one available index.
            object o = Action_OnGrid(TAction.UnlinkIndex, TSqlsvrCommon.TActionScope.ProcessScope.BL, (object)arg.Data);
            TuningSession ss = o as TuningSession;            
            if (ss != null && ss.AvailableIndex.Count > 0)            
                return ss.AvailableIndex;            

            return null;
        }
        #endregion python plan
        /// <summary>
        /// The main lab UI is told of Lab_ConnectionConnected, with the connection profile, only
        /// when CheckConnection returns true; a failed check sends nothing from here.
        /// </summary>
        private void ucSQLTextScenario_OnConnectClick()
        {
            if (FCurrentSession.DBAccessHelper.CheckConnection())
            {
                FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ConnectionConnected, TSQLLabMidUIs.SQLLabMain), FCurrentSession.ConnectionProfile);                
            }
        }

        #region User Activity
        /// <summary>
        /// Acts only for the scenario shown by this control; calls for any other ScenarioID are
        /// ignored apart from the log line.
        /// </summary>
        public void Return_IsSQLModifiedUpdated(Scenario scen, bool DirectSkipOutdatedFlag)
        {
            DebugLog.SendLog(LogCategory.Information, "Do Return_IsSQLModifiedUpdated");
            if (scen.ScenarioID == ScenarioID)
            {
                // A true DirectSkipOutdatedFlag short-circuits the ||, so the callback is not
                // invoked. Otherwise the main UI is asked whether ignore-outdated processing is
                // running for this scenario, and its reply is cast to bool, so that callback must
                // return a boolean.
                bool bSkipOutdatedIcon = DirectSkipOutdatedFlag || (bool)FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_DuringIgnoreOutdatedFlagProcess, TSQLLabMidUIs.SQLLabMain), ScenarioID);
                ucSQLTextScenario.ScenarioID = scen.ScenarioID;
                ucSQLTextScenario.SetTablelistIndicator(scen.TablelistIndicator, false);
                // We still need to update plan outdated icon even without any view reload.
                ucPlan.ActualPlanOutdated = bSkipOutdatedIcon ? false : SQLLabCommon.IsOutdated(scen.IsActualPlanOutdated);
                // When outdated icons are suppressed, all three plan flags are forced to false.
                // Otherwise each flag comes from its scenario value through
                // SQLLabCommon.IsOutdated.
                ucPlan.VirtualPlanOutdated = bSkipOutdatedIcon ? false : SQLLabCommon.IsOutdated(scen.IsVirtualPlanOutdated);
                ucPlan.ActExecutionPlanOutdated = bSkipOutdatedIcon ? false : SQLLabCommon.IsOutdated(scen.IsExecutionPlanOutdated);
                SQLLabCommon.PlanShowUpdatePopup(ucPlan, scen);
                // The warning panel is reloaded only when the outdated flags were not suppressed.
                if (!bSkipOutdatedIcon)
                {
                    ucPlan.ReloadWarningPanelXML();
                }
            }
        }

        /// <summary>
        /// Applies only when the session ID matches, the session has a scenario, and its first
        /// scenario is the one selected in the SQL text control. Unlike
        /// Return_IsSQLModifiedUpdated, nothing is suppressed and the warning panel is always
        /// reloaded.
        /// </summary>
        public void ReturnPlanOutdated(TuningSession aSession)
        {
            if (aSession.SessionID == FCurrentSession.SessionID && aSession.ScenarioList.Count > 0 && aSession.ScenarioList[0].ScenarioID == ucSQLTextScenario.SelectedScenarioID)
            {
                ucPlan.ActualPlanOutdated = SQLLabCommon.IsOutdated(aSession.ScenarioList[0].IsActualPlanOutdated);
                ucPlan.VirtualPlanOutdated = SQLLabCommon.IsOutdated(aSession.ScenarioList[0].IsVirtualPlanOutdated);
                ucPlan.ActExecutionPlanOutdated = SQLLabCommon.IsOutdated(aSession.ScenarioList[0].IsExecutionPlanOutdated);
                ucPlan.ReloadWarningPanelXML();
            }
        }
        #endregion

        /// <summary>
        /// Each of these ActionFor wrappers passes the given session to Action_OnGrid in FullJobs
        /// scope; they differ only in the action, and the return value is discarded.
        /// </summary>
        public void ActionForGetPlan(TuningSession aSession)
        {
            Action_OnGrid(TAction.GetPlan, TSqlsvrCommon.TActionScope.ProcessScope.FullJobs, aSession);
        }
        public void ActionForVirtualPlan(TuningSession aSession)
        {
            Action_OnGrid(TAction.GetVirtualPlan_FromComparer, TSqlsvrCommon.TActionScope.ProcessScope.FullJobs, aSession);
        }

        public void ActionForExecuteScenario(TuningSession aSession)
        {
            Action_OnGrid(TAction.Execute_AllRecords_FromComparer, TSqlsvrCommon.TActionScope.ProcessScope.FullJobs, aSession);
        }
        public void ActionForExecuteScenarioFirstRecord(TuningSession aSession)
        {
            Action_OnGrid(TAction.Execute_FirstRecords_FromComparer, TSqlsvrCommon.TActionScope.ProcessScope.FullJobs, aSession);
        }
        /// <summary>
        /// Applies the same index set first to the session model and then to the SQL text control.
        /// </summary>
        public void ManageAvailableIndex(IEnumerable<TIndexObject> ios)
        {
            FCurrentSession.ManageAvailableIndex(ios);
            ucSQLTextScenario.ManageAvailableIndex(ios);
        }
        
        public void SetConnectionTablesInfo(TLabConnectionTablesInfos aConnectionTablesInfos)
        {
            ucSQLTextScenario.SetConnectionTablesInfo(aConnectionTablesInfos);
        }
        /// <summary>
        /// Clears only the SQL text control's list; the indexes held by FCurrentSession are not
        /// touched here.
        /// </summary>
        public void ClearAvailableIndex()
        {
            ucSQLTextScenario.ClearAvailableIndex();
        }

        private void ucSQLTextScenario_OnRefreshDescDetail()
        {
            // A direct cast, so a non-null result of any other type throws here; a null result is
            // handled below.
            TuningSession session = (TuningSession)Action_OnGrid(TAction.RefreshDescDetail, TSqlsvrCommon.TActionScope.ProcessScope.BL);
            // The failure key is the session ID text followed by the selected scenario ID text,
            // for example session 12 and scenario 3 give "123".
            if (session != null && session.ScenarioList.Count > 0)
            {
                FCurrentSession.UpdateTunSessionHeader(session);
                Return_IsSQLModifiedUpdated(session.ScenarioList[0], false);
                // Without schema info the header and outdated state are still updated, but the
                // failure list is left as it is.
                if (session.SQLRelatedDBObjsforSchemaInfo != null)
                {
                    ucSQLTextScenario.RelatedTables = FCurrentSession.GetListOfTableObjectByScenarioID(session.ScenarioList[0].ScenarioID);
                    // A successful refresh removes the key, if present, so this session and
                    // scenario no longer count as failed.
                    if (ucSQLTextScenario.RefreshDescDetailsFailedList.Contains(FCurrentSession.SessionID.ToString() + ucSQLTextScenario.SelectedScenarioID.ToString()))
                    {
                        ucSQLTextScenario.RefreshDescDetailsFailedList.Remove(FCurrentSession.SessionID.ToString() + ucSQLTextScenario.SelectedScenarioID.ToString());
                    }
                }
                else
                    return;
            }
            else
            {
                // A null session or one with no scenarios records the failure; the Contains check
                // keeps each key in the list at most once.
                if (ucSQLTextScenario.RefreshDescDetailsFailedList.Contains(FCurrentSession.SessionID.ToString() + ucSQLTextScenario.SelectedScenarioID.ToString()) == false)
                    ucSQLTextScenario.RefreshDescDetailsFailedList.Add(FCurrentSession.SessionID.ToString() + ucSQLTextScenario.SelectedScenarioID.ToString());
            }

        }

        public void ShowAllScenarioInGrid()
        {
            // Sets the explorer grid's CustomShowAlternative filter to All.
            ScenarioExplorerGrid.JustShowFasterAlternative = ucScenarioExplorerGrid.CustomShowAlternative.All;
        }

        /// <summary>
        /// Hands back the popup menu style field typed as object.
        /// </summary>
        private object SQLLabIndex_OnCurrentSessionTab()
        {
            return FPopupMenuStyle;
        }

        private void ucSQLTextScenario_OnTableIndexs(string aTableName)
        {
            // The clicked table name is the argument, sent in OriginalSQLTextEditor scope.
            Action_OnGrid(TAction.GetTableIndexList, TSqlsvrCommon.TActionScope.ProcessScope.OriginalSQLTextEditor, aTableName);
        }

        private bool ucPlan_OnIsFocusGroupRow()
        {
            return ScenarioExplorerGrid.IsFocusGroupRow;
        }

        private void ucSQLTextScenario_ShowUnformattedOriginalSQL()
        {
            SendIsFormatToEngine(FormatAction.GetUnFormattedSQL);
        }

        private void ucSQLTextScenario_OnchedtUseCursorEditValueChanged(object sender, bool aCheck)
        {
            TCursorInfo scenarioCursor = null;
            // The cursor entry is looked up only when the session has a non-empty cursor list.
            if (FCurrentSession.CursorList != null && FCurrentSession.CursorList.Count > 0)
            {
                scenarioCursor = FCurrentSession.CursorList.GetCursorByScenarioID(this.ucSQLTextScenario.SelectedScenarioID);
            }

            // The entry is written back only when its flag really changes, so re-setting the same
            // value does not call AddOrUpdateCursor.
            if (scenarioCursor != null && scenarioCursor.bolCursor != aCheck)
            {
                scenarioCursor.bolCursor = aCheck;
                FCurrentSession.AddOrUpdateCursor(scenarioCursor, this.ucSQLTextScenario.SelectedScenarioID);
            }           
           
            // Checking the box always opens the cursor setting path, even when no cursor entry
            // exists for the scenario.
            if (aCheck)
            {
                ucSQLTextScenario_OnCursorSettingClick(sender, aCheck);
            }
            else
            {
                // Unchecking pushes the cursor list to the engine only when an entry exists and
                // the uncheck did not come from the cursor window itself
                // (FDuringCursorWindowUncheckCursorBox).
                if (scenarioCursor != null && !FDuringCursorWindowUncheckCursorBox)
                    UpdateCursorListToEngine();
            }
        }

        #region menu clicking event
        #region sql deploy menu clicking event

        /// <summary>
        /// Creates an Original plan guide. btnDeployUsrPlan and btnUserPlanOrg both call this
        /// handler.
        /// </summary>
        private void CoreCreateUserDefinedPlanGuide_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Action_OnGrid(TAction.CreateUserDefined, TSqlsvrCommon.TActionScope.ProcessScope.OriginalSQLTextEditor, TActionUserDefinedPlan.Original);
        }
        private void SendIsFormatToEngine(FormatAction aFormatAction)
        {
            // The format action is set on a copy without jobs, so FCurrentSession's own
            // UIFormatAction is not changed.
            TuningSession t = (TuningSession)FCurrentSession.CloneWithoutJobs();
            t.UIFormatAction = aFormatAction;
            this.Cursor = Cursors.WaitCursor;
            // The request is sent only when a scenario is selected and its ID is not -1. The wait
            // cursor is shown either way and reset afterwards.
            if (this.ucSQLTextScenario.SelectedScenario != null && this.ucSQLTextScenario.SelectedScenario.ScenarioID != -1)
            {
                Action_OnGrid(TAction.FormatSQL, TSqlsvrCommon.TActionScope.ProcessScope.BL, t);
            }
            this.Cursor = Cursors.Default;
        }

        #endregion

        private void btnUserPlanParameter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The Parameterized variant of the user-defined plan; the Original one goes through
            // CoreCreateUserDefinedPlanGuide_ItemClick.
            Action_OnGrid(TAction.CreateUserDefined, TSqlsvrCommon.TActionScope.ProcessScope.OriginalSQLTextEditor, TActionUserDefinedPlan.Parameterized);
        }

        private void btnDeploy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sends the current scenario to the deploy tab in OriginalSQLTextEditor scope, with no
            // extra argument.
            Action_OnGrid(TAction.SendToDeployTab, TSqlsvrCommon.TActionScope.ProcessScope.OriginalSQLTextEditor);
        }

        private void btnDeployUsrPlan_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CoreCreateUserDefinedPlanGuide_ItemClick(sender, e);
        }

        private void btnUserPlanOrg_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.CoreCreateUserDefinedPlanGuide_ItemClick(sender, e);
        }

        private void btnOriginalSQL_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same as the ShowUnformattedOriginalSQL handler: asks the engine for the unformatted
            // SQL.
            SendIsFormatToEngine(FormatAction.GetUnFormattedSQL);
        }
        #endregion


        #region public interface for MVC and out

        public DialogResult ShowSQLActionWizrd(ref TuningSession aTunSession, TMSQLPage aFirstPage)
        {
            DialogResult RtnResult = DialogResult.None;

            // The caller's session gets the current profile and DB access data before the wizard
            // opens, whatever the dialog result.
            aTunSession.ConnectionProfile = FCurrentSession.DBAccessHelper.ProfileString;
            aTunSession.DBAccessHelper.CopyData(FCurrentSession.DBAccessHelper);
            try
            {
                // The using block disposes the wizard after ShowDialog returns. The fields are set
                // so that event handlers and the Return_ methods can reach it while it is open.
                using (FFormSQLActionWizard = new frmSQLActionWizard(aTunSession))
                {
                    FfrmTempTableManager = FFormSQLActionWizard.FormTempTable;

                    // An owner is set only when ShowMessage has an OwnerForm; otherwise the dialog
                    // opens without one.
                    if (ZenmeMex.MessageBox.ShowMessage.OwnerForm != null)
                    {
                        FFormSQLActionWizard.Owner = ZenmeMex.MessageBox.ShowMessage.OwnerForm;
                    }
                    // Handlers are attached to this wizard instance only, which is disposed when
                    // the using block ends.
                    FFormSQLActionWizard.FormClosing += FFormSQLActionWizard_FormClosing;
                    FFormSQLActionWizard.OnReqDummyBindVar += FFormSQLActionWizard_OnReqDummyBindVar;
                    FFormSQLActionWizard.FormTempTable.SetLayout(FCurrentModule,
                                            TSqlsvrCommon.TLayoutsSubName.ucTempTableEx);
                    FFormSQLActionWizard.FormTempTable.CurrentGroupID = FCurrentSession.SessionID;
                    FFormSQLActionWizard.FormTempTable.OnAdd += new frmTempTableManager.OnAddingEventHander(frmTempTabManager_OnAdd);
                    FFormSQLActionWizard.FormTempTable.OnDropingAll += new frmTempTableManager.OnDropingAllHandler(FormTempTable_OnDropingAll);
                    FFormSQLActionWizard.FormTempTable.OnListTables += new frmTempTableManager.OnListTablesEventHandler(frmTempTabManager_OnListTables);
                    FFormSQLActionWizard.FormTempTable.OnInputBindVars += FfrmTempTableManager_OnInputBindVars;
                    FFormSQLActionWizard.FormTempTable.OnGetDispalySQLScript += FfrmTempTableManager_OnGetDispalySQLScript;
                    // The SQL page shows the original SQL text for scanning and hooks OnScanSQL.
                    // The TempTable page instead opens on a ScannedSQL with ID "0" holding the
                    // original SQL, the temp tables and, when BindVariables is not null, the bind
                    // variables owned by the original scenario. Any other page value gets neither
                    // setup.
                    if (aFirstPage == TMSQLPage.SQL)
                    {
                        FFormSQLActionWizard.Text = rcString.MultipleSQLScan_Caption_SQLSelector;
                        FFormSQLActionWizard.FormSQLScan.OriginalSQL = aTunSession.OriginalScenario.SQL.OriginalSQL.SQLText;                        
                        FFormSQLActionWizard.FormSQLScan.CurrentSession = aTunSession;                        
                        FFormSQLActionWizard.OnScanSQL += new ZenmeMex.Common.delegate_General(FormSQLScan_OnScanSQL);
                    }
                    else if (aFirstPage == TMSQLPage.TempTable)
                    {
                        FFormSQLActionWizard.Text = rcString.MultipleSQLScan_Caption_TempTable;
                        ScannedSQL aSQL = new ScannedSQL();
                        aSQL.ID = "0";
                        aSQL.SQLText = aTunSession.OriginalScenario.SQL.OriginalSQL.SQLText;
                        aSQL.TempTableList = aTunSession.TempTableList;
                        if (aTunSession.BindVariables != null)
                            aSQL.BindVarList = aTunSession.BindVariables.GetBindVariablesByID((aTunSession.OriginalScenario.ScenarioID).ToString(), BindVarOwnerIDType.BelongScenario);

                        FFormSQLActionWizard.CustomDefineFirstPage(TMSQLPage.TempTable, aSQL);
                    }

                    RtnResult = FFormSQLActionWizard.ShowDialog();

                    // Only OK applies changes. Any other result leaves aTunSession as prepared
                    // above, with only its profile and DB access data copied.
                    if (RtnResult == DialogResult.OK)
                    {
                        TuningSession bind = null;
                        List<BindVariables> bindVariableList = null;
                        // This clone, built from the current session and its original scenario, is
                        // what ends up in aTunSession.
                        TuningSession clone = FCurrentSession.CloneWithoutScenarioButAddCloneInstead(FCurrentSession.OriginalScenario);

                        // When the chosen SQL has bind variables, the main UI's original scenario
                        // is reset from a session built on the wizard's dummy scenario, and the
                        // list is taken from the bind variable page.
                        if (FFormSQLActionWizard.SQLContianBindVar)
                        {
                            bind = FFormSQLActionWizard.CurrentSession.CloneWithoutScenarioButAddCloneInstead(FFormSQLActionWizard.DummyScenarioForBindvar);                            
                            FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ResetOriginalScenario, TSQLLabMidUIs.SQLLabMain), bind);                               
                            bindVariableList = FFormSQLActionWizard.FormBindVar.BindVars;
                        }

                        // Existing bind variables are cleared before the new list is added, owned
                        // by the selected scenario ID, so old entries do not remain. A jobless
                        // copy goes through Lab_ModifyBindVarList, and the returned session is
                        // handed to both bind-variable Return_ methods.
                        if (bindVariableList != null)
                        {
                            if (FFormSQLActionWizard.CurrentSession.BindVariables.HasElement())
                            {
                               FFormSQLActionWizard.CurrentSession.BindVariables.Clear();
                            }

                            FFormSQLActionWizard.CurrentSession.AddOrUpdateBindVariable(bindVariableList, ucSQLTextScenario.SelectedScenarioID.ToString(),BindVarOwnerIDType.ScenarioID);                            
                            bind = (TuningSession)(FFormSQLActionWizard.CurrentSession.CloneWithoutJobs());
                            bind = (TuningSession)FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyBindVarList,
                                        TSQLLabMidUIs.SQLLabMain), bind);                                                        
                            Return_BindVarUpdated(bind);
                            Return_ModifyBindVar(bind);
                        }

                        //Modify mode change mode when modification.
                        if (FCurrentSession.Mode == LabMode.Modification && aFirstPage == TMSQLPage.SQL)
                        {
                            // In Modification mode from the SQL page, the clone is marked as
                            // coming from a T-SQL batch, with the whole original text as its batch
                            // script. It is then sent through Lab_ModifyLab, its header is
                            // refreshed from the reply, and the script is copied onto the original
                            // scenario.
                            clone.OrgFromType = SendSQLFrom.TransactBatch;
                            clone.SendBatchObjectScript = aTunSession.OriginalScenario.SQL.OriginalSQL.SQLText;
                            clone.OrgIsFromDBObjOrInBatch = true;
                            clone.UpdateTunSessionHeader((TuningSession)FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyLab,
                                                                TSQLLabMidUIs.SQLLabMain), clone));
                            clone.OriginalScenario.OriginalBatchScripFromOtherModule = clone.SendBatchObjectScript;
                        }

                        // Modification mode uses the wizard's original text of the selected SQL;
                        // other modes use the selected scanned SQL text.
                        string sql=string.Empty;
                        if (FCurrentSession.Mode == LabMode.Modification)
                        {
                            sql = FFormSQLActionWizard.CurrentSelectedSQLOriginalText;
                        }
                        else
                        {
                            sql = FFormSQLActionWizard.CurrentSelectedSQL.SQLText;
                        }

                        clone.OriginalScenario.SetSQLText(sql);
                        TuningSession tempSession = (TuningSession)FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyScenario, 
                                                                                              TSQLLabMidUIs.SQLLabMain), clone);
                        // The header is refreshed only when Lab_ModifyScenario returns a session,
                        // but the clone is returned through the ref parameter either way.
                        if (tempSession != null)
                        {
                            clone.UpdateTunSessionHeader(tempSession);                            
                        }
                        aTunSession = clone;
                    }
                }
            }
            finally
            {
                // Cleared even when the dialog throws, so Return_ManualScan and
                // Return_ReqDummyBindVar do nothing once the wizard has closed.
                FfrmTempTableManager = null;
                FFormSQLActionWizard = null;
            }

            return RtnResult;
        }

        private bool FormTempTable_OnDropingAll(object sender, frmTempTableManager.OnDropingAllEventAgrs e)
        {
            // Runs the shared drop-all handler, then revalidates the wizard UI before returning
            // that handler's result.
            bool ret = false;	        
	        ret = frmTempTabManager_OnDropingAll(sender, e);  
            FFormSQLActionWizard.ValidateUI();
	        return ret;
        }

        private void FFormSQLActionWizard_OnReqDummyBindVar(object sender, EventArgs e)
        {
            // The selected scenario is cloned and given the wizard's current SQL text, so the
            // request does not change the live scenario.
            Scenario scanResult = this.ucSQLTextScenario.SelectedScenario.Clone();
            scanResult.SetSQLText(FFormSQLActionWizard.CurrentSelectedSQL.SQLText);
            TuningSession clone = FCurrentSession.CloneWithoutScenarioButAddCloneInstead(scanResult);
            Action_OnGrid(TAction.ReqDummyBindVar, TSqlsvrCommon.TActionScope.ProcessScope.FullJobs, (object)clone);
        }

        private void FFormSQLActionWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a ScanSQL job exists for the wizard session's key, while
            // the temp table manager thread is busy, or while a ReqDummyBindVar job exists. Later
            // checks are skipped once one cancels, and a single warning is shown. If Cancel is
            // already true on entry, all checks are skipped and the warning still shows.
            ConcurrentSearchingRtn rtn = this.Concurrent(SQLLabCommon.ToKey(FFormSQLActionWizard.CurrentSession), TLabProcessing.ScanSQL, null, ConcurrentAction.Search);
            if (rtn == ConcurrentSearchingRtn.Existed)
            {
                e.Cancel = true;
            }
            if (!e.Cancel)
            {
                if (FFormSQLActionWizard.FormTempTable.IsThreadProcessing)
                {
                    e.Cancel = true;
                }
            }
            if (!e.Cancel)
            {
                rtn = this.Concurrent(SQLLabCommon.ToKey(FFormSQLActionWizard.CurrentSession), TLabProcessing.ReqDummyBindVar, null, ConcurrentAction.Search);
                if (rtn == ConcurrentSearchingRtn.Existed)
                {
                    e.Cancel = true;
                }
            }
            if (e.Cancel)
            {
                ShowMessage.Warning(rcString.CheckConcurrentError_Content, rcString.CheckConcurrentError_Head, MessageBoxButtons.OK);
            }
        }

        private void FormSQLScan_OnScanSQL()
        {            
            // Scans the SQL in OriginalSQLTextEditor scope; the wizard's OnScanSQL event triggers
            // it.
            Action_OnGrid(TAction.ScanSQL, TSqlsvrCommon.TActionScope.ProcessScope.OriginalSQLTextEditor);
        }

        public void Return_ManualScan(TLabControllerActions aResult, TuningSession aSession)
        {
            // Forwarded only while the wizard is open; after the finally block clears the field, a
            // late result is dropped.
            if (FFormSQLActionWizard != null)
                FFormSQLActionWizard.ReturnManualScan(aResult, aSession);
        }

        public void Return_ReqDummyBindVar(TLabControllerActions aResult, TuningSession aSession)
        {
            // Same rule as Return_ManualScan: dropped once FFormSQLActionWizard is null.
            if (FFormSQLActionWizard != null)
                FFormSQLActionWizard.ReturnReqDummyBindVar(aResult, aSession);
        }

        #endregion

        private void ucPlan_GenerateIndexClicked(object sender, EventArgs e)
        {
            // Generates the virtual index in BL scope, with no argument.
            Action_OnGrid(TAction.GenerateVirtualIndex, TSqlsvrCommon.TActionScope.ProcessScope.BL);
        }

        private void ucPlan_UserDefineIndexClicked(object sender, UserDefineIndexEventArgs e)
        {
            // The index tab is shown first, whichever branch follows.
            ucSQLTextScenario.ShowIndexTab();
            Scenario newSpecificScenario = null;
            bool bShowDialog = false;
            // When a scenario with these indexes already exists, the user is told. OK focuses that
            // scenario in the explorer grid and creates nothing; any other result falls through to
            // creation.
            if (TryFindScenario(e.Indexes, out newSpecificScenario))
            {
                DialogResult result = ShowMessage.Information(string.Format(rcString.MissingIndexAlreadyExist, newSpecificScenario.ScenarioName),
                    MessageBoxButtons.OK);

                if (result == DialogResult.OK)
                {
                    this.ucScenarioMode.ScenarioExplorerGrid.SetGridViewFocusedRow(newSpecificScenario.ScenarioID);
                    bShowDialog = false; // no need to show dialog - as scenario already exist
                }
                else
                {
                    bShowDialog = true;
                }

            }
            else
            {
                bShowDialog = true;
            }
            if (bShowDialog)
            {
                // A user-defined Index plan is created in FullJobs scope. Only when that returns
                // non-null is each index from the event created manually in SQLTextScenario.
                object ret = Action_OnGrid(TAction.CreateUserDefined, TSqlsvrCommon.TActionScope.ProcessScope.FullJobs,
                                          TActionUserDefinedPlan.Index);
                if (ret != null)
                {                    
                    foreach (TIndexObject index in e.Indexes)
                    {
                        SQLTextScenario.ManualCreateIndex(index);
                    }                                                        
                }
            }
        }

        #endregion
    }
}
