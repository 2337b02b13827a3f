/*
 * Runs a modal temp-table manager dialog for the current tuning session and handles its events.
 * Each handler clones the session, changes the clone's temp table list or bind variables, and
 * sends the clone through Action_OnGrid or the UI command invoker. FfrmTempTableManager holds the
 * open dialog, so that the status callbacks UpdateTempTableStatus and ModifyBindVarAndTempTable
 * can update it while ShowDialog blocks. The rest of the part builds scenario-deletion prompts,
 * sets the grid's record-display flags, pushes the cursor list to the engine and wraps
 * SQLLabCommon.Concurrent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using ZenmeMex.SQLSvr.Common.CommonCtrls;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Builds and wires the dialog, decides whether it is read-only, and shows it modally.
        /// After it closes, runs the follow-up action named by aNextAction. The finally block puts
        /// the default cursor back even if setup throws.
        /// </summary>
        public void ShowTempTableManager(String aScript, TLabNextAction aNextAction)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // The dialog goes into the field rather than a local so that handlers and status
                // callbacks elsewhere in this part can reach it during ShowDialog. The using
                // statement disposes it when the block ends.
                using (FfrmTempTableManager = new frmTempTableManager(TSqlsvrCommon.Layouts.Lab))
                {
                    ConcurrentSearchingRtn vSearchingRtn = new ConcurrentSearchingRtn();
                    List<TConcurrentSearchingObj> vSearchingObjList = new List<TConcurrentSearchingObj>();
                    List<List<string>> vKeys;
                    TuningSession vSession;

                    // Help context follows the session mode: NewSql gets the NewQuery module help,
                    // and every other mode gets the Lab help.
                    if (FCurrentSession.Mode == LabMode.NewSql)
                    {
                        FfrmTempTableManager.InitHelp(frmTempTableManager.TempTableModule.NewQuery);
                    }
                    else
                    {
                        FfrmTempTableManager.InitHelp(frmTempTableManager.TempTableModule.Lab);
                    }


                    FfrmTempTableManager.SetLayout(FCurrentModule, TSqlsvrCommon.TLayoutsSubName.Lab);
                    FfrmTempTableManager.CurrentGroupID = FCurrentSession.SessionID;
                    // Handlers are attached to this newly created instance only, so each call
                    // wires a fresh dialog.
                    FfrmTempTableManager.OnAdd += this.frmTempTabManager_OnAdd;
                    FfrmTempTableManager.OnDropingAll += this.frmTempTabManager_OnDropingAll;
                    FfrmTempTableManager.OnListTables += this.frmTempTabManager_OnListTables;
                    FfrmTempTableManager.OnInputBindVars += this.FfrmTempTableManager_OnInputBindVars;
                    FfrmTempTableManager.OnGetDispalySQLScript += this.FfrmTempTableManager_OnGetDispalySQLScript;
                    FfrmTempTableManager.Owner = FindForm();

                    FfrmTempTableManager.CreateTempTableScript = aScript;

                    // With more than one scenario the dialog is read-only without consulting
                    // concurrency. With zero or one scenario the check below decides.
                    if (FCurrentSession.ScenarioList.Count > 1)
                    {
                        FfrmTempTableManager.SetReadOnly(true);
                    }
                    else
                    {
                        //check conccurent status
                        vSearchingRtn = ConcurrentSearchingRtn.NotMatched;
                        vSearchingObjList = new List<TConcurrentSearchingObj>();
                        // The jobless clone is used here only to build the keys for the
                        // concurrency check.
                        vSession = (TuningSession)FCurrentSession.CloneWithoutJobs();

                        vKeys = GetKeysToCheck(TAction.ModifyTempTables, TSqlsvrCommon.TActionScope.Cursor, vSession);

                        // Check mode asks whether the ModifyTempTables keys of this cursor are
                        // already matched by another recorded operation. Any result other than
                        // NotMatched opens the dialog read-only.
                        vSearchingRtn = Concurrent(vKeys, TLabProcessing.ModifyTempTables, null, ConcurrentAction.Check, ref vSearchingObjList);

                        Boolean vReadOnly = vSearchingRtn != ConcurrentSearchingRtn.NotMatched;

                        FfrmTempTableManager.SetReadOnly(vReadOnly);
                    }

                    // Blocks until the user closes the dialog; the handlers wired above run during
                    // this call.
                    FfrmTempTableManager.ShowDialog();

                    // The follow-up runs after the dialog closes by calling the matching toolbar
                    // button's click handler with a synthesized event for its first link. Links[0]
                    // requires that button to have at least one link.
                    switch (aNextAction)
                    {
                        case TLabNextAction.GetPlan:
                            btnGetPlan_ItemClick(btnGetPlan, new ItemClickEventArgs(btnGetPlan, btnGetPlan.Links[0]));
                            break;
                        case TLabNextAction.GenerateIndex:
                            btnGenerateVirtualIndex_ItemClick(btnGenerateVirtualIndex, new ItemClickEventArgs(btnGenerateVirtualIndex, btnGenerateVirtualIndex.Links[0]));
                            break;
                        case TLabNextAction.Rewrite:
                            btnOptimize_ItemClick(btnOptimize, new ItemClickEventArgs(btnOptimize, btnOptimize.Links[0]));
                            break;
                        case TLabNextAction.AutoOptimize:
                            this.btnAutoOptimize_All_ItemClick(this.btnAutoOptimize_All, new ItemClickEventArgs(this.btnAutoOptimize_All, this.btnAutoOptimize_All.Links[0]));
                            break;
                        case TLabNextAction.RewriteAndIndex:
                            // RewriteAndIndex has no button handler here and goes straight to
                            // Action_OnGrid on the selected rows.
                            this.Action_OnGrid(TAction.RewriteAndIndex, TSqlsvrCommon.TActionScope.Selected);
                            break;
                        case TLabNextAction.None:
                        default:
                            break;
                    }

                    // Cleared before disposal so that status callbacks arriving later see null,
                    // and UpdateTempTableStatus skips its dialog updates.
                    FfrmTempTableManager = null;
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the script the dialog displays for one table and step. GetTemptableScript sets
        /// the ref flag when the text involves bind variables, and the flag is copied to the
        /// dialog's HasBindVariable.
        /// </summary>
        private String FfrmTempTableManager_OnGetDispalySQLScript(object sender, frmTempTableManager.OnGetTempTableDisplaySQLScriptEventArgs e)
        {
            frmTempTableManager frm = (frmTempTableManager)sender;
            bool vShowBindVarInDisplaySQL = false;
            String vSQLScript = FCurrentSession.GetTemptableScript(e.TableName, e.StepOrder, e.ShowDependency, ref vShowBindVarInDisplaySQL);

            frm.HasBindVariable = vShowBindVarInDisplaySQL;

            return vSQLScript;
        }

        /// <summary>
        /// Sends the dialog's temp tables, with their bind variables, for the current cursor. If
        /// the session is not connected, it first asks the main UI to connect with the session's
        /// connection profile.
        /// </summary>
        void FfrmTempTableManager_OnInputBindVars(object sender, frmTempTableManager.OnInputBindVarsEventArgs e)
        {
            TuningSession vSession = FCurrentSession.Clone();

            if (!FCurrentSession.IsConnected)
            {
                FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ConnectionConnected, TSQLLabMidUIs.SQLLabMain), FCurrentSession.ConnectionProfile);
            }

            if (vSession.TempTableList != null)
            {
                vSession.TempTableList.Clear();
            }

            // The clone's list is replaced by the dialog's list, so only those tables are sent
            // with ModifyTempTablesBindVars.
            vSession.TempTableList = e.TempTableList;

            Action_OnGrid(TAction.ModifyTempTablesBindVars, TSqlsvrCommon.TActionScope.Cursor, vSession);
        }

        private void frmTempTabManager_OnListTables(object sender, frmTempTableManager.OnListTablesEventAgrs e)
        {
            frmTempTableManager frmTTMan = (frmTempTableManager)sender;

            // Action_OnGrid returns the loaded session; when it returns null the dialog's table
            // list is left unchanged.
            TuningSession vSession = (TuningSession)Action_OnGrid(TAction.LoadTempTables, TSqlsvrCommon.TActionScope.Cursor);

            if (vSession != null)
            {
                frmTTMan.ListTables_Update(vSession.TempTableList);
            }
            frmTTMan = null;
        }

        /// <summary>
        /// Adds one table by sending a clone whose list holds a single TTempTable with ID -1, an
        /// empty name and the user's SQL. On success nothing is reported to the dialog here; its
        /// add result is set through AddTable_Update and AddTable_Complete in the status callbacks
        /// below.
        /// </summary>
        private void frmTempTabManager_OnAdd(object sender, frmTempTableManager.OnAddingEventArgs e)
        {
            frmTempTableManager frmTTMan = (frmTempTableManager)sender;
            TuningSession vSession = (TuningSession)FCurrentSession.CloneWithoutJobs();

            TTempTable vTempTable = new TTempTable(-1, "", e.SQLText);

            // An existing list is emptied and a missing one is created, so the clone carries
            // exactly the new table.
            if (vSession.TempTableList != null)
            {
                vSession.TempTableList.Clear();
            }
            else
            {
                vSession.TempTableList = new List<TTempTable>();
            }

            vSession.TempTableList.Add(vTempTable);

            try
            {
                TuningSession vRetSeesion = (TuningSession)Action_OnGrid(TAction.ModifyTempTables, TSqlsvrCommon.TActionScope.Cursor, vSession);
            }
            catch (ZenmeMex.SQLSvr.ConnectionPoolWrapper.ConnException cnnException)
            {
                // Only connection errors are caught. The message is shown as the add result and
                // the add is completed so the dialog stops waiting; other exceptions propagate to
                // the dialog.
                frmTTMan.AddTable_Update(null, cnnException.Message);
                frmTTMan.AddTable_Complete();
                frmTTMan = null;
            }
        }

        /// <summary>
        /// Drops all temp tables. Before the clone is sent, SQLEnv-owned bind variables and schema
        /// objects keyed by the temp table IDs are removed from it and its list is emptied. Returns
        /// true only when DropAllTempTables yields a session, after the dialog and the title are
        /// updated; otherwise returns false, and exceptions propagate after the finally block.
        /// </summary>
        private Boolean frmTempTabManager_OnDropingAll(object sender, frmTempTableManager.OnDropingAllEventAgrs e)
        {
            frmTempTableManager frmTTMan = (frmTempTableManager)sender;
            TuningSession vSession = (TuningSession)FCurrentSession.CloneWithoutJobs();

            // Removal is skipped when the collection is null or empty.
            if (vSession.BindVariables != null && vSession.BindVariables.Count > 0)
            {
                vSession.BindVariables.RemoveID(vSession.GetTempTableIDs(), BindVarOwnerIDType.SQLEnv);
            }

            if (vSession.SQLRelatedDBObjsforSchemaInfo != null && vSession.SQLRelatedDBObjsforSchemaInfo.Count > 0)
            {
                vSession.SQLRelatedDBObjsforSchemaInfo.RemoveID(vSession.GetTempTableIDs(), BindVarOwnerIDType.SQLEnv);
            }

            // The list is emptied, or created empty when the session has none.
            if (vSession.TempTableList != null)
            {
                vSession.TempTableList.Clear();
            }
            else
            {
                vSession.TempTableList = new List<TTempTable>();
            }

            try
            {
                TuningSession vRetSeesion = (TuningSession)Action_OnGrid(TAction.DropAllTempTables, TSqlsvrCommon.TActionScope.Cursor, vSession);

                // A null result leaves the dialog and the title untouched and leads to the false
                // return.
                if (vRetSeesion != null)
                {
                    frmTTMan.DropAll_Update(string.Empty);
                    UpdateTemptCount(vRetSeesion);
                    return true;
                }
            }
            finally
            {
                frmTTMan = null;
            }

            return false;
        }

        /// <summary>
        /// Maps bind-variable request states onto the dialog. Wait marks the save as successful;
        /// Error marks it failed; Invalid marks it failed and ends the add. Complete refreshes the
        /// table list and the title only while success is still set, then ends the add.
        /// </summary>
        public void UpdateTempTableStatus(TuningSession aTun, TLabControllerActions aAction)
        {
            switch (aAction)
            {
                case TLabControllerActions.LabTempTableBindVarReq_Wait:
                    // Every dialog update is skipped once the dialog is closed and the field is
                    // null.
                    if (FfrmTempTableManager != null)
                    {
                        FfrmTempTableManager.SaveTempTableSuccess = true;
                    }
                    break;
                case TLabControllerActions.LabTempTableBindVarReq_Error:
                    if (FfrmTempTableManager != null)
                    {
                        FfrmTempTableManager.SaveTempTableSuccess = false;
                    }
                    break;
                case TLabControllerActions.LabTempTableBindVarReq_Invalid:
                    if (FfrmTempTableManager != null)
                    {
                        FfrmTempTableManager.SaveTempTableSuccess = false;

                        FfrmTempTableManager.AddTable_Complete();
                    }
                    break;
                case TLabControllerActions.LabTempTableBindVarReq_Complete:
                    if (FfrmTempTableManager != null)
                    {
                        if (FfrmTempTableManager.SaveTempTableSuccess)
                        {
                            FfrmTempTableManager.ClearTempTableList();
                            FfrmTempTableManager.AddTable_Update(aTun.TempTableList, "");
                            UpdateTemptCount(aTun);
                        }

                        FfrmTempTableManager.AddTable_Complete();
                    }

                    // Sits outside the null check, so the Receive for the session's
                    // ModifyTempTables key is sent even when the dialog is already closed.
                    Concurrent(SQLLabCommon.ToKey(aTun), TLabProcessing.ModifyTempTables, null, ConcurrentAction.Receive);
                    break;

                default:
                    break;
            }

            // Every action, including ones not handled above, is also passed to the action wizard
            // when it is open.
            if (FFormSQLActionWizard != null)
                FFormSQLActionWizard.ReturnAddTempTable(aAction, aTun);
        }

        /// <summary>
        /// Formats the temp-table title from the created-table count, e.g. GetCreatedTempTableCount
        /// returning 3 gives TempTableTitle filled with "3". A null or empty list gives "Empty"
        /// instead.
        /// </summary>
        public void UpdateTemptCount(TuningSession aTun)
        {
            String vTempTableTitle = null;

            if (aTun.TempTableList != null && aTun.TempTableList.Count > 0)
            {
                vTempTableTitle = String.Format(rcString.TempTableTitle, aTun.GetCreatedTempTableCount().ToString());
            }
            else
            {
                vTempTableTitle = String.Format(rcString.TempTableTitle, "Empty");
            }

            ucSQLTextScenario.UpdateTempTableText(vTempTableTitle);
        }

        /// <summary>
        /// Continues a temp-table save. If the dialog already marked the save as failed, it ends
        /// the add and stops. Otherwise, when temp tables already own SQLEnv bind variables, it
        /// shows the bind-variable window and merges the result into the current session. It then
        /// sends a fresh jobless clone to the engine when the save is still successful, and reports
        /// Complete on the UI thread.
        /// </summary>
        public void ModifyBindVarAndTempTable(Object aSession)
        {
            // FfrmTempTableManager is used without a null check, so this must run while the dialog
            // is open.
            if (!FfrmTempTableManager.SaveTempTableSuccess)
            {
                FfrmTempTableManager.AddTable_Complete();
                return;
            }

            TuningSession vSession = (TuningSession)aSession;

            // With a null session or no temp tables nothing further happens, including the
            // Complete status report.
            if (vSession != null && vSession.TempTableList != null && vSession.TempTableList.Count > 0)
            {
                List<BindVariables> vExistedTempTableBindVarList = null;
                List<String> vTempTableIDList = vSession.GetTempTableIDs();

                if (vSession.BindVariables != null)
                {
                    vExistedTempTableBindVarList = vSession.BindVariables.GetBindVariablesByIDList(vTempTableIDList, BindVarOwnerIDType.SQLEnv);
                }

                // Starts as OK so that, when no existing bind variables need review, the success
                // flag keeps its current value.
                DialogResult vDR = DialogResult.OK;
                if (vExistedTempTableBindVarList != null && vExistedTempTableBindVarList.Count > 0)
                {
                    List<TDBObject> vTablesAndViews = ConvertSQLRelatedObjToTDBObject(vSession);

                    List<BindVariables> vNewTempTableBindVarList = FfrmTempTableManager.ShowBindVarWindow(vSession.TempTableList,
                                                                 vExistedTempTableBindVarList,
                                                                 vTablesAndViews,
                                                                 vSession.DBAccessHelper,
                                                                 out vDR);

                    if (vDR == DialogResult.OK)
                    {
                        // Changes go to FCurrentSession, not to the clone. Removing the SQLEnv
                        // entries for these IDs before AddOrUpdate drops variables the user
                        // removed in the window. If the session has no bind variable collection
                        // nothing is stored, but success is still set.
                        if (FCurrentSession.BindVariables != null)
                        {
                            FCurrentSession.BindVariables.RemoveID(vSession.GetTempTableIDs(), BindVarOwnerIDType.SQLEnv);
                            FCurrentSession.BindVariables.AddOrUpdate(vNewTempTableBindVarList, BindVarOwnerIDType.SQLEnv);
                        }
                        FfrmTempTableManager.SaveTempTableSuccess = true;
                    }
                    else
                    {
                        FfrmTempTableManager.SaveTempTableSuccess = false;
                    }
                }

                // Rebuilt from the current session so that the engine request and the Complete
                // status both carry the bind variables just merged.
                vSession = (TuningSession)FCurrentSession.CloneWithoutJobs();

                if (FfrmTempTableManager.SaveTempTableSuccess)
                {
                    FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyTempTables, TSQLLabMidUIs.SQLLabMain), vSession);
                }

                // Control.Invoke runs UpdateTempTableStatus on the UI thread and waits for it to
                // finish.
                this.Invoke(new delegate_GeneralProcWithControllerActionPara(this.UpdateTempTableStatus), new object[] { vSession, TLabControllerActions.LabTempTableBindVarReq_Complete });
            }
        }

        /// <summary>
        /// Collects the distinct tables and views tied to each temp table, looked up by the table's
        /// Name as the scenario ID under SQLEnv. Duplicates are kept out through Contains, which
        /// relies on TDBObject equality. Returns null when the session or its schema info is null;
        /// TempTableList itself must not be null.
        /// </summary>
        private List<TDBObject> ConvertSQLRelatedObjToTDBObject(TuningSession aTun)
        {
            if (aTun != null && aTun.SQLRelatedDBObjsforSchemaInfo != null)
            {
                List<TDBObject> vTablesAndViews = new List<TDBObject>();

                foreach (TTempTable vTempTable in aTun.TempTableList)
                {
                    TSQLRelatedDBObjectList vSqlRelateLists = aTun.SQLRelatedDBObjsforSchemaInfo.GetSQLRelatedObjectsByScenarioID(vTempTable.Name, BindVarOwnerIDType.SQLEnv);
                    TDBObject vTable;
                    foreach (TSQLRelatedDBObject vSqlRelatedObj in vSqlRelateLists)
                    {
                        vTable = new TDBObject(vSqlRelatedObj.Database, vSqlRelatedObj.User, vSqlRelatedObj.Name);

                        if (!vTablesAndViews.Contains(vTable))
                        {
                            vTablesAndViews.Add(vTable);
                        }
                    }
                }

                return vTablesAndViews;
            }

            return null;
        }

        /// <summary>
        /// Clears the plan view and the execution statistics tree.
        /// </summary>
        private void ClearAllScenarios()
        {
            ucPlan.Clear();
            ucExecStatis.ClearTreeNode();
        }

        /// <summary>
        /// The message decides the outcome. If it equals CannotDeleteScenario, a warning is shown
        /// and nothing is deleted. If it is empty, deletion goes ahead without asking. Any other
        /// text needs a Yes answer.
        /// </summary>
        private void DeleteScenario(List<Scenario> aScenarios, TSqlsvrCommon.TActionScope aScope)
        {
            string vMsg = GetDeleteScenarioMsg(aScenarios, aScope);

            if (rcString.CannotDeleteScenario.Equals(vMsg))
            {
                ShowMessage.Warning(vMsg, MessageBoxButtons.OK);
                return;
            }

            if (string.IsNullOrEmpty(vMsg))
            {
                this.GridScenarioDetail_OnDeleteScenario(aScope);
            }
            else
            {
                if (ShowMessage.Question(rcString.BeSureToContinue, rcString.DeleteActionHeader, vMsg, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.GridScenarioDetail_OnDeleteScenario(aScope);
                }
            }
        }

        /// <summary>
        /// A scenario counts as the original when it is a SQL baseline, has the session's original
        /// scenario ID, or has ID 0. Example: two selected scenarios, one with ID 0, give
        /// DeleteScenariosExceptOriginal; one original alone gives CannotDeleteScenario. An empty
        /// list skips the loop and, since its count is not 1, gets the "The selected scenarios"
        /// wording.
        /// </summary>
        private string GetDeleteScenarioMsg(List<Scenario> aScenarios, TSqlsvrCommon.TActionScope aScope)
        {
            string vMsg = string.Empty;


            int vAllowToDel_Others = ScenarioExplorerGrid.CountScenariosByScope(TSqlsvrCommon.TActionScope.Others);

            bool vIsExsitOriginal = false;
            for (int i = 0; i < aScenarios.Count; i++)
            {
                // The first original found ends the loop, because one is enough to choose the
                // message.
                if (aScenarios[i].GeneratedType == TScenarioType.SQLBaseline || aScenarios[i].ScenarioID == FCurrentSession.OriginalScenario.ScenarioID || aScenarios[i].ScenarioID == 0)
                {
                    vIsExsitOriginal = true;
                    break;
                }
            }


            if (vIsExsitOriginal)
            {
                if (aScenarios.Count == 1)
                {
                    vMsg = rcString.CannotDeleteScenario;
                }
                else
                {
                    vMsg = rcString.DeleteScenariosExceptOriginal;
                }
            }
            else
            {
                if (aScenarios.Count == 1)
                {
                    vMsg = string.Format(rcString.DeleteAltiveScenario, aScenarios[0].ScenarioName);
                }
                else
                {
                    vMsg = string.Format(rcString.DeleteAltiveScenario, "The selected scenarios");
                }
            }

            return vMsg;
        }

        private void SaveSQLDetailsData()
        {
            TBaseLogMessage.SendLog(LogCategory.Trace, "ucSQLLabSQLDetails - SaveSQLDetailsData()");

            if (FCurrentSession != null && SQLLabMainMidUIRef != null)
            {
                SQLLabMainMidUIRef.SaveCurrentLabSession(false, false);
            }
        }

        /// <summary>
        /// Auto optimize and plan guide actions set the two flags as an exclusive pair. Execute and
        /// batch-run actions set only their own flag and leave the other as it was. Any other
        /// action changes neither flag.
        /// </summary>
        private void UpdateScenarioGridBar(TAction aAction)
        {
            switch (aAction)
            {
                case TAction.AutoOptimize_FirstRecord:
                case TAction.AutoPlanGuide_FirstRecord:
                    ScenarioExplorerGrid.ShowAllRecords = false;
                    ScenarioExplorerGrid.ShowFirstRecord = true;
                    break;
                case TAction.AutoOptimize_AllRecords:
                case TAction.AutoPlanGuide_AllRecords:
                    ScenarioExplorerGrid.ShowAllRecords = true;
                    ScenarioExplorerGrid.ShowFirstRecord = false;
                    break;
                case TAction.Execute_FirstRecord:
                case TAction.Execute_FirstRecords_FromComparer:
                case TAction.BatchRun_FirstRecord:
                case TAction.BatchRunMultiple_FirstRecord:
                    ScenarioExplorerGrid.ShowFirstRecord = true;
                    break;
                case TAction.Execute_AllRecords:
                case TAction.Execute_AllRecords_FromComparer:
                case TAction.BatchRun_AllRecords:
                case TAction.BatchRunMultiple_AllRecords:
                    ScenarioExplorerGrid.ShowAllRecords = true;
                    break;
            }
        }

        /// <summary>
        /// Sends a jobless clone carrying its own cloned copy of the cursor list to the main UI as
        /// a Lab_ModifyLab command.
        /// </summary>
        private void UpdateCursorListToEngine()
        {
            TuningSession vSession = (TuningSession)FCurrentSession.CloneWithoutJobs();
            vSession.CursorList = FCurrentSession.CursorList.Clone();
            FExecuteInUIToUserControl.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_ModifyLab, TSQLLabMidUIs.SQLLabMain), vSession);
        }

        /// <summary>
        /// These overloads pass through to SQLLabCommon with this control's
        /// FConcurrentManipulation. The ref overload also returns the matched objects.
        /// </summary>
        private ConcurrentSearchingRtn Concurrent(List<List<string>> keys, Object action, Object status, ConcurrentAction ConcurrentAction)
        {
            return SQLLabCommon.Concurrent(FConcurrentManipulation, keys, action, status, ConcurrentAction);
        }

        private ConcurrentSearchingRtn Concurrent(List<List<string>> keys, Object action, Object status, ConcurrentAction ConcurrentAction, ref List<TConcurrentSearchingObj> aSearchingObjList)
        {
            return SQLLabCommon.Concurrent(FConcurrentManipulation, keys, action, status, ConcurrentAction, ref aSearchingObjList);
        }
        /// <summary>
        /// Single-key form of the first overload, again passed straight through with
        /// FConcurrentManipulation.
        /// </summary>
        private ConcurrentSearchingRtn Concurrent(List<string> aKey, Object action, Object status, ConcurrentAction ConcurrentAction)
        {
            return SQLLabCommon.Concurrent(FConcurrentManipulation, aKey, action, status, ConcurrentAction);
        }
        /// <summary>Queries the rules of action on aKey without recording anything (ConcurrentAction.Check).</summary>
        private ConcurrentSearchingRtn Concurrent(List<string> aKey, Object action, Object status)
        {
            return Concurrent(aKey, action, status, ConcurrentAction.Check);
        }
    }
}
