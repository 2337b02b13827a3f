/*
 * Drives the deploy plan guide page of this user control. Action checks each request with the
 * concurrency handler, then either does the work locally or sends a command to FExecuteInUIHandler
 * with a session clone built from FCurrentSession and one scenario. The scenario combo box
 * imgCbbSelToDeploy is kept sorted by ScenariosNavigatorCompare and is updated from session list
 * events, except while FBatchListChange is set: BeginBatch* sets that flag, and EndBatch* clears
 * it and updates the combo in one step. Deployed plan guide details are shown in a tree list and
 * cached in ExistingPlanGuides by scenario ID, and HasExistingPlanGuide and DecideDeployState read
 * that cache and the session to pick a state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Xml;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using Concurrent = ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLSvr.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Class which generates Content of Deploy Plan Guide Page. 
    /// </summary>
    public partial class ucLabDeloyPlanGuide : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Runs an action only after IsActionAllowed approves the keys from GetKeysToCheck, and
        /// returns null when it refuses. Most actions send a TCommandWithCallerID to
        /// FExecuteInUIHandler, passing a session clone built from FCurrentSession and a scenario,
        /// and return what the handler gives back. A few actions run locally on this control.
        /// </summary>
        public Object Action(TAction aAction, object aObject)
        {

            List<Concurrent.TConcurrentSearchingObj> SearchingObjList = new List<Concurrent.TConcurrentSearchingObj>();
            object objAction = null;
            Concurrent.ConcurrentSearchingRtn rtn = ZenmeMex.Common.Business.Concurrent.ConcurrentSearchingRtn.Pass;

            // aObject is null for IsShown, HasPlan and LabShowXMLPlan. The cast of null to
            // Scenario succeeds, so those actions also pass through the key lookup and the
            // concurrency check.
            List<List<string>> KeysToCheck = GetKeysToCheck(aAction, (Scenario)aObject);
            TuningSession tempTuningSession = null;
            rtn = IsActionAllowed(aAction, KeysToCheck, out SearchingObjList);
            // PassWaitForStatus and any result not listed take the same path as Pass. Only NotPass
            // stops the action.
            switch (rtn)
            {
                case ZenmeMex.Common.Business.Concurrent.ConcurrentSearchingRtn.NotPass:
                    return null;

                case ZenmeMex.Common.Business.Concurrent.ConcurrentSearchingRtn.PassWaitForStatus:
                case ZenmeMex.Common.Business.Concurrent.ConcurrentSearchingRtn.Pass:
                default:
                    {
                        switch (aAction)
                        {
                            case TAction.LabLoadScenarioDetailFromEngine:
                                {
                                    Scenario paraScenario = aObject as Scenario;


                                    // The handler receives a session clone built from
                                    // FCurrentSession and the passed scenario, not FCurrentSession
                                    // itself.
                                    tempTuningSession = FCurrentSession.
                                            CloneWithoutScenarioButAddCloneInstead(paraScenario);


                                    objAction = FExecuteInUIHandler.Invoke(
                                        new TCommandWithCallerID(TSQLLabMidUIActions.LabLoadScenarioDetail, TSQLLabMidUIs.SQLLabMain),
                                    tempTuningSession);
                                }
                                break;
                            case TAction.SetSQLAndPlan:
                                // Runs on this control without the handler, so objAction stays
                                // null and Action returns null.
                                SetSQLAndPlan((Scenario)aObject, true);
                                break;
                            case TAction.IsShown:
                                objAction = FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_IsDeployPageShown, TSQLLabMidUIs.SQLLabMain),
                                    null);
                                break;

                            case TAction.LabDeployPlanGuide:
                                Scenario paraScenario3 = aObject as Scenario;

                                tempTuningSession = FCurrentSession.CloneWithoutScenarioButAddCloneInstead(paraScenario3);
                                objAction = FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_DeployPlanGuide, TSQLLabMidUIs.SQLLabMain),
                                    tempTuningSession);
                                break;
                            case TAction.LabReBuildDeployPlanGuideScript:

                                Scenario paraSce = aObject as Scenario;


                                tempTuningSession = FCurrentSession.CloneWithoutScenarioButAddCloneInstead(paraSce);
                                objAction = FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GenDeployPlanGuideScript, TSQLLabMidUIs.SQLLabMain),
                                    tempTuningSession);
                                break;
                            case TAction.HasPlan:
                                {
                                    // Returns a boolean at once, without going through objAction.
                                    // It is true only when the plan XML held by the SQL-and-plan
                                    // control is non-empty.
                                    return !string.IsNullOrEmpty(this.ucDeployPlanGuideSQLAndPlan.Plan.Xml);
                                }
                            case TAction.LabLoadDeployResultFromEngine:
                                {
                                    objAction = FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_LabLoadDeployResult, TSQLLabMidUIs.SQLLabMain),
                                        FCurrentSession.CloneWithoutScenarioButAddCloneInstead((Scenario)aObject));
                                }
                                break;
                            case TAction.LabSendSQLTextToManagePlan:
                                // The handler's result is not stored, so this action and
                                // LabSendPGNameToManagePlan return null.
                                FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_SendSQLTextToManage, TSQLLabMidUIs.SQLLabMain),
                                     FCurrentSession.CloneWithoutScenarioButAddCloneInstead((Scenario)aObject));
                                break;
                            case TAction.LabSendPGNameToManagePlan:
                                FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_SendPGNameToManagePlan, TSQLLabMidUIs.SQLLabMain),
                                    FCurrentSession.CloneWithoutScenarioButAddCloneInstead((Scenario)aObject));
                                break;
                            case TAction.LabGetOriginalPlan:
                                {
                                    // Uses the session's OriginalScenario and ignores aObject.
                                    objAction = FExecuteInUIHandler.Invoke(
                                    new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetPlan_FromComparer,
                                        TSQLLabMidUIs.SQLLabMain),
                                    FCurrentSession.CloneWithoutScenarioButAddCloneInstead(FCurrentSession.OriginalScenario));
                                }
                                break;

                            case TAction.LabGetPlan:
                                {
                                    // This action and the two execute actions below build a new
                                    // Scenario from this.ScenarioID and ignore aObject.
                                    objAction = FExecuteInUIHandler.Invoke(
                                        new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetPlan_FromComparer, TSQLLabMidUIs.SQLLabMain),
                                        FCurrentSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(this.ScenarioID))
                                        );
                                }
                                break;
                            case TAction.LabExecuteAllRecords:
                                {
                                    objAction = FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreExecute_AllRecords_FromComparer,
                                        TSQLLabMidUIs.SQLLabMain), FCurrentSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(this.ScenarioID)));
                                }
                                break;
                            case TAction.LabExecuteFirstRecord:
                                {
                                    objAction = FExecuteInUIHandler.Invoke(
                                  new TCommandWithCallerID(TSQLLabMidUIActions.Lab_PreExecute_FirstRecords_FromComparer,
                                      TSQLLabMidUIs.SQLLabMain), FCurrentSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(this.ScenarioID)));
                                }
                                break;
                            case TAction.LabShowXMLPlan:
                                // The XML viewer is modal and is disposed by the using block.
                                // Focus goes back to the deploy tab after the dialog closes, and
                                // Action returns null.
                                using (frmXmlViewer XMLViewer = new frmXmlViewer())
                                {
                                    String title = "XML Plan of " + FCurrentScenaro.ScenarioName;
                                    XMLViewer.BeforePopupInit(title, null);
                                    XMLViewer.BindXMLPlanToWebBrowser(FDeployPlanGuideXMLPlan);
                                    XMLViewer.ShowDialog();
                                    tabDeploy.Focus();
                                }
                                break;
                            case TAction.GetObjectDLLScript:

                                objAction = FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetObjectDLLScript,
                                    TSQLLabMidUIs.SQLLabMain), FCurrentSession.CloneWithoutScenarioButAddCloneInstead((Scenario)aObject));
                                break;

                            case TAction.UIRebuildDeployPlanGuideScript:
                                RebuildDeployPlanGuideScript();

                                break;

                            case TAction.LoadDeployPlanGuideInfo:

                                objAction = FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_LoadDeployPlanGuideInfo, TSQLLabMidUIs.SQLLabMain), FCurrentSession.CloneWithoutScenarioButAddCloneInstead((Scenario)aObject));

                                break;

                            case TAction.LabShowUnformattedSQL:
                                // The two format actions send the same Lab_FormatSQL command. They
                                // differ only in the UIFormatAction set on the clone before it is
                                // sent.
                                tempTuningSession = FCurrentSession.CloneWithoutScenarioButAddCloneInstead((Scenario)aObject);
                                tempTuningSession.UIFormatAction = FormatAction.GetUnFormattedSQL;
                                objAction = FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_FormatSQL, TSQLLabMidUIs.SQLLabMain), tempTuningSession);
                                break;
                            case TAction.LabShowFormattedSQL:
                                tempTuningSession = FCurrentSession.CloneWithoutScenarioButAddCloneInstead((Scenario)aObject);
                                tempTuningSession.UIFormatAction = FormatAction.GetFormattedSQL;
                                objAction = FExecuteInUIHandler.Invoke(new TCommandWithCallerID(TSQLLabMidUIActions.Lab_FormatSQL, TSQLLabMidUIs.SQLLabMain), tempTuningSession);
                                break;
                        }
                        // Any action not listed above falls through to here and returns null.
                        return objAction;
                    }
            }
        }

        /// <summary>
        /// Navigator updates run only in plan guide mode (the only mode with a Deploy tab). In other
        /// modes the combo box is left as it is.
        /// </summary>
        private void ScenarioList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (FCurrentSession.Mode == LabMode.PlanGuide)
            {
                ScenarioList_ListChanged_HandleNavigator(e);
            }
        }

        /// <summary>
        /// Added or changed items are merged into the combo box one at a time, but only outside a
        /// batch. Every add, change, delete or move then refreshes the icons. Icons depend on which
        /// scenario is currently best, so a change to one scenario can change the icon of another.
        /// </summary>
        private void ScenarioList_ListChanged_HandleNavigator(System.ComponentModel.ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case System.ComponentModel.ListChangedType.ItemAdded:
                case System.ComponentModel.ListChangedType.ItemChanged:
                    {
                        if (!FBatchListChange)
                        {
                            // Invoke runs on the control's thread and waits for the result.
                            // e.NewIndex picks the one scenario that was added or changed.
                            Invoke(new DelegateAddScenario(this.NavigatorAddItem), new List<Scenario> { FCurrentSession.ScenarioList[e.NewIndex] });
                            Invoke(new DelegateUpdateUI(this.ToggleUI), new object[] { false, FCurrentScenaro });
                        }
                    }
                    break;
            }

            // This switch does not check FBatchListChange, so icons are refreshed during batch
            // changes as well.
            switch (e.ListChangedType)
            {
                case System.ComponentModel.ListChangedType.ItemAdded:
                case System.ComponentModel.ListChangedType.ItemChanged:
                case System.ComponentModel.ListChangedType.ItemDeleted:
                case System.ComponentModel.ListChangedType.ItemMoved:
                    // When the event is raised off the UI thread, BeginInvoke queues the refresh,
                    // so the list change does not wait for the combo box.
                    if (InvokeRequired)
                        BeginInvoke(new MethodInvoker(this.RefleshIconForPlan));
                    else
                        RefleshIconForPlan();
                    break;
            }
        }

        /// <summary>
        /// Suspends layout and starts updates on the control, the combo box, its properties and its
        /// items, so that many item changes paint only once. EndChange uses the same guard and
        /// undoes the steps in reverse order, so the two calls must always be made as a pair.
        /// </summary>
        private void BeginChange()
        {
            if (imgCbbSelToDeploy != null && imgCbbSelToDeploy != null && imgCbbSelToDeploy.Properties != null && imgCbbSelToDeploy.Properties.Items != null)
            {
                SuspendLayout();
                imgCbbSelToDeploy.SuspendLayout();
                imgCbbSelToDeploy.Properties.BeginUpdate();
                imgCbbSelToDeploy.Properties.Items.BeginUpdate();
            }
        }

        private void EndChange()
        {
            if (imgCbbSelToDeploy != null && imgCbbSelToDeploy != null && imgCbbSelToDeploy.Properties != null && imgCbbSelToDeploy.Properties.Items != null)
            {
                imgCbbSelToDeploy.Properties.Items.EndUpdate();
                imgCbbSelToDeploy.Properties.EndUpdate();
                imgCbbSelToDeploy.ResumeLayout();
                ResumeLayout();
            }
        }

        void ScenarioList_OnAfterRemove(int index, Scenario s)
        {
            //Because in batch commands(remove, select best...), the UI should manually add/remove navigator items,
            //  these code is restricted in non-batch state.
            if (!FBatchListChange && FCurrentSession.Mode == LabMode.PlanGuide)
            {
                // Outside a batch, the removed scenario leaves the combo box at once and the first
                // scenario is selected again. During a batch, EndBatchRemove does this instead.
                NavigatorRemoveItem(new List<Scenario> { s });
                NavigatorShowFirstScenario();
            }
        }

        #region Deploy Plan Guide

        /// <summary>
        /// Clears the tree, then reads the scenario's deploy result for the connection profile and
        /// a database: ParsingDatabase when it is set, otherwise the current database of the DB
        /// access helper. Only a result marked Deployed fills the tree and overwrites the
        /// ExistingPlanGuides entry for that scenario ID. Any other result leaves the tree empty
        /// and the cache unchanged.
        /// </summary>
        private void PopulateDeployResult(Scenario aScen)
        {
            if (aScen != null)
            {

                RemoveInformationNodes();


                DeployPlanGuides existingDeploy = null;
                if (!string.IsNullOrEmpty(FCurrentSession.ParsingDatabase))
                {
                    existingDeploy = aScen.GetDeployPlanGuideResult(FCurrentSession.ConnectionProfile, FCurrentSession.ParsingDatabase);
                }
                else
                {
                    // This cast assumes DBAccessHelper is a TDBAccessHelper. HasExistingPlanGuide
                    // makes the same database choice but first checks DBAccessHelper for null.
                    existingDeploy = aScen.GetDeployPlanGuideResult(FCurrentSession.ConnectionProfile, ((TDBAccessHelper)FCurrentSession.DBAccessHelper).CurrentDatabase);
                }

                if (existingDeploy != null && existingDeploy.Deployed)
                {

                    foreach (TDeployPlanGuide result in existingDeploy.DeployPlanGuideList)
                    {
                        AddPlanGuideInformationNodes(result);
                    }

                    treeListColPGDeploy.TreeList.ExpandAll();

                    ExistingPlanGuides[aScen.ScenarioID] = existingDeploy;

                }
            }
        }

        private void RemoveInformationNodes()
        {
            treeListDeployPG.ClearNodes();
        }

        /// <summary>
        /// Adds one root node per plan guide. AppendNode with parent -1 creates a root, and the
        /// node is stored in FCurrentPlanGuideInfoNodes under the guide's name. Each detail row
        /// below it holds a label, a value and an empty third column. When two guides share a name,
        /// the later root replaces the earlier one in the dictionary.
        /// </summary>
        private void AddPlanGuideInformationNodes(TDeployPlanGuide aPGResult)
        {
            FCurrentPlanGuideInfoNodes[aPGResult.Name] = treeListDeployPG.AppendNode(new object[] {
                aPGResult.Name,
                "",
                ""
            }, -1);


            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_ID,
               aPGResult.ID,""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);

            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_TYPE,
               aPGResult.Type.ToString(),""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);


            // Query text and scope batch go through TransForm, so multi-line SQL fits in one cell.
            // For example, "  SELECT 1\r\nFROM t " becomes "SELECT 1\tFROM t".
            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_QUERTTEXT,
                TransForm(aPGResult.QueryText),
                ""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);


            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_BATCH,
                TransForm(aPGResult.ScopeBatch),
               ""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);

            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_OBJECT,
               aPGResult.ObjectName.ToString(),""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);


            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_PARAMETERS,
               aPGResult.Parameters,""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);


            // Hints go through TransSpcifyChar, which replaces the text "&#xA" with a tab.
            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_HINTS,
                TransSpcifyChar(aPGResult.Hints),
                ""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);

            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_Enabled,
               aPGResult.Enabled.ToString(),""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);

            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_VALID_INVALID,
                aPGResult.GetValidTypeMessage(),
                ""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);

            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_VALID_MESSAGE,
                aPGResult.ValidMessage,
                ""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);


            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_CREATE_DATE,
                aPGResult.CreateDate,
                ""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);


            treeListDeployPG.AppendNode(new object[] {
                C_PLANGUIDE_MODIFY_DATE,
                aPGResult.ModifyDate,
                ""}, FCurrentPlanGuideInfoNodes[aPGResult.Name]);
        }

        /// <summary>
        /// Returns null for null input. Otherwise it trims the text and turns each "\r\n" pair into
        /// a tab. A lone "\n" is left unchanged.
        /// </summary>
        private string TransForm(string aOriginal)
        {
            string rtn = "";
            if (aOriginal != null)
            {
                rtn = aOriginal.Trim();
                rtn = rtn.Replace("\r\n", "\t");
            }
            else
            { rtn = aOriginal; }
            return rtn;

        }

        /// <summary>
        /// Returns null for null input. Otherwise it trims the text and replaces each
        /// five-character "&amp;#xA" with a tab. For example, "a&amp;#xA;b" becomes "a\t;b".
        /// </summary>
        private string TransSpcifyChar(string aOriginal)
        {
            string rtn = "";
            if (aOriginal != null)
            {
                rtn = aOriginal.Trim();
                rtn = rtn.Replace("&#xA", "\t");
            }
            else
            { rtn = aOriginal; }
            return rtn;

        }

        /// <summary>
        /// Takes the session returned after a deploy and acts only when it holds exactly one
        /// scenario. It reloads that scenario's deploy details into the tree and then calls
        /// ToggleUI with true.
        /// </summary>
        private void Return_DeployUpdate(TuningSession rtn)
        {
            if (rtn != null && rtn.ScenarioList.Count == 1)
            {

                Scenario nowScenario = rtn.ScenarioList[0];

                // The cache entry is removed first because PopulateDeployResult adds it back only
                // for a deployed result. A scenario whose new result is not deployed therefore
                // ends up with no entry.
                this.ExistingPlanGuides.Remove(nowScenario.ScenarioID);


                this.PopulateDeployResult(nowScenario);

                ToggleUI(true, nowScenario);
            }
        }

        #endregion Deploy Plan Guide

        #region Concurrnet Control
        /// <summary>
        /// All three overloads pass FConcurrentManipulationHandler to SQLLabCommon.Concurrent. They
        /// differ in the shape of the keys (a list of key lists or a single list) and in whether
        /// the matching searching objects are returned by ref.
        /// </summary>
        Concurrent.ConcurrentSearchingRtn Concurrent(List<List<string>> keys, object action, object status, Concurrent.ConcurrentAction ConcurrentAction)
        {
            return SQLLabCommon.Concurrent(FConcurrentManipulationHandler, keys, action, status, ConcurrentAction);
        }

        Concurrent.ConcurrentSearchingRtn Concurrent(List<List<string>> keys, object action, object status, Concurrent.ConcurrentAction ConcurrentAction,
                ref List<Concurrent.TConcurrentSearchingObj> aSearchingObjList)
        {
            return SQLLabCommon.Concurrent(FConcurrentManipulationHandler, keys, action, status, ConcurrentAction, ref aSearchingObjList);
        }

        Concurrent.ConcurrentSearchingRtn Concurrent(List<String> aKey, object action, object status, Concurrent.ConcurrentAction ConcurrentAction)
        {
            return SQLLabCommon.Concurrent(FConcurrentManipulationHandler, aKey, action, status, ConcurrentAction);
        }
        #endregion Concurrnet Control

        #region Drop Down List for Ouputted Scenario Switch
        /// <summary>
        /// Merges the scenarios into the combo box, which is assumed to be sorted already. After
        /// sorting the input, it walks the items (i) and the input (j) together. An equal item is
        /// refreshed, a greater item gets the new scenario inserted before it, and a smaller item
        /// is skipped. For example, with items [A, C] and input [B, C]: A is skipped, B is inserted
        /// before C, and C is refreshed, giving [A, B, C].
        /// </summary>
        void NavigatorAddItem(List<Scenario> aScenariosToAdd)
        {
            if (aScenariosToAdd != null
                && FCurrentSession != null
                && FCurrentSession.Mode == LabMode.PlanGuide)
            {
                aScenariosToAdd.Sort(ScenariosNavigatorCompare.Instance);

                // Recorded before any insert, so that a combo box that started empty gets a first
                // selection below.
                bool oldEmpty = imgCbbSelToDeploy.Properties.Items.Count == 0;

                //Assume there are more than 0 scenario in FCurrentSession.ScenarioList.
                int i = 0;
                for (int j = 0; j < aScenariosToAdd.Count; )
                {
                    Scenario curScenarioToAdd = aScenariosToAdd[j];

                    // Once i is past the last item, i no longer moves and each remaining scenario
                    // is appended at the end.
                    if (i < imgCbbSelToDeploy.Properties.Items.Count)
                    {
                        //  If found, refresh the name.
                        if (ScenariosNavigatorCompare.Instance.Compare(imgCbbSelToDeploy.Properties.Items[i].Value as Scenario, curScenarioToAdd) == 0)
                        {
                            imgCbbSelToDeploy.Properties.Items[i].Description = curScenarioToAdd.ScenarioName;
                            //Why not directly ((Scenario)cbboxCurrentScenario.Items[i].Value).ScenarioName = ns.ScenarioName:
                            //Scenario object has a membership in RecommendationInstance and ScenarioEntityInfo.
                            imgCbbSelToDeploy.Properties.Items[i].Value = curScenarioToAdd;
                            imgCbbSelToDeploy.Properties.Items[i].ImageIndex = ChooseIConForPlan(curScenarioToAdd);
                            j++;
                        }
                        else if (ScenariosNavigatorCompare.Instance.Compare(imgCbbSelToDeploy.Properties.Items[i].Value as Scenario, curScenarioToAdd) > 0)
                        {
                            //If not found, add the scenario at the specified position.
                            imgCbbSelToDeploy.Properties.Items.Insert(i, new ImageComboBoxItem(
                                curScenarioToAdd.ScenarioName, curScenarioToAdd, ChooseIConForPlan(curScenarioToAdd)));
                            j++;
                        }
                        i++;
                    }
                    else
                    {
                        //If not found, add the scenario at the last position.
                        imgCbbSelToDeploy.Properties.Items.Insert(i,
                            new ImageComboBoxItem(curScenarioToAdd.ScenarioName, curScenarioToAdd, ChooseIConForPlan(curScenarioToAdd)));
                        j++;
                    }
                }

                // A selection that already exists is kept. The first scenario is selected only
                // when the combo box was empty or had no selection.
                if (oldEmpty || imgCbbSelToDeploy.EditValue == null)
                {
                    NavigatorShowFirstScenario();
                }
            }

        }
        #endregion

        /// <summary>
        /// Clears the batch flag and rebuilds the combo box from the whole session list. A copy is
        /// passed because NavigatorRefillItem sorts its argument in place, and sorting the copy
        /// leaves the session list's order unchanged.
        /// </summary>
        void EndBatchRestart()
        {
            FBatchListChange = false;
            NavigatorRefillItem(new List<Scenario>(FCurrentSession.ScenarioList));

            NavigatorShowFirstScenario();
        }

        void EndBatchRemove(IList<Scenario> aRemovedScenarios)
        {
            //why do not consider the case that imgCbbSelToDeploy.Properties.Items.Count==0?
            //in this case, it still not harm to execute the NavigatorRemoveItem.
            FBatchListChange = false;
            // The batch flag is cleared even when nothing was removed. In that case the selection
            // is left unchanged.
            if (aRemovedScenarios.Count <= 0) return;
            NavigatorRemoveItem(new List<Scenario>(aRemovedScenarios));
            NavigatorShowFirstScenario();
        }

         /// <summary>
         /// The items and the selection are cleared in every mode. They are only filled again in
         /// plan guide mode.
         /// </summary>
         void NavigatorRefillItem(List<Scenario> aScenarios)
        {
            imgCbbSelToDeploy.Properties.Items.Clear();
            imgCbbSelToDeploy.EditValue = null;
            
            if (FCurrentSession.Mode != LabMode.PlanGuide) return;
            
            // Sorts the caller's list in place. Both callers in this code pass a copy.
            aScenarios.Sort(ScenariosNavigatorCompare.Instance);
            
            foreach (Scenario ns in aScenarios)
            {
                imgCbbSelToDeploy.Properties.Items.Add(new ImageComboBoxItem(
                ns.ScenarioName, ns, ChooseIConForPlan(ns)));
            }
        }

        #region syeSQLText mouse event
        /// <summary>
        /// Shows a hand cursor when the mouse is over a token whose offset lies in the range from
        /// FInsertBeginPosition to FInsertBeginPosition plus FInsertLength, with both ends
        /// included, and the deploy script contains a USE PLAN hint. For example, a start of 100
        /// and a length of 20 covers offsets 100 to 120. In all other cases the default cursor is
        /// shown.
        /// </summary>
        private void syeSQLText_ViewMouseHover(object sender, ActiproSoftware.SyntaxEditor.EditorViewMouseEventArgs e)
        {
            if (e.HitTestResult.Token != null)
            {
                if (e.HitTestResult.Offset >= FInsertBeginPosition && e.HitTestResult.Offset <= FInsertBeginPosition + FInsertLength && FCurrentScenaro.DeployPlanGuides.Script.Contains("@hints = N'OPTION(USE PLAN "))
                {
                    sqlDeployScript.Cursor = Cursors.Hand;
                    return;
                }
            }
            sqlDeployScript.Cursor = Cursors.Default;
        }

        /// <summary>
        /// A left click in the same range as the hover check opens the XML plan through Action, so
        /// the concurrency check applies. The event is then cancelled so the editor does not also
        /// handle the click.
        /// </summary>
        private void syeSQLText_ViewMouseDown(object sender, ActiproSoftware.SyntaxEditor.EditorViewMouseEventArgs e)
        {
            if (e.HitTestResult.Token != null)
            {
                if (e.HitTestResult.Offset >= FInsertBeginPosition && e.HitTestResult.Offset <= FInsertBeginPosition + FInsertLength && e.Button == MouseButtons.Left && FCurrentScenaro.DeployPlanGuides.Script.Contains("@hints = N'OPTION(USE PLAN "))
                {
                    Action(TAction.LabShowXMLPlan, null);
                    e.Cancel = true;
                }
            }
        }
        #endregion


        void NavigatorRemoveItem(List<Scenario> aScenariosToRemove)
        {
            //if Mode is OptimizationAdvisor, Comparison or nothing, do nothing. 
            if (aScenariosToRemove == null
               || FCurrentSession == null
               || FCurrentSession.Mode != LabMode.PlanGuide) return;

            //why not remove aScenariosToRemove in FCurrentSession, prefer to create a copy here?
            aScenariosToRemove = new List<Scenario>(aScenariosToRemove);
            aScenariosToRemove.Sort(ScenariosNavigatorCompare.Instance);
            aScenariosToRemove.Reverse();

            // The loop runs backwards, so RemoveAt(j) shifts only items that have already been
            // checked.
            for (int j = imgCbbSelToDeploy.Properties.Items.Count - 1; j >= 0; j--)
            {
                int nIndex = aScenariosToRemove.IndexOf(imgCbbSelToDeploy.Properties.Items[j].Value as Scenario);

                //If found, remove the scenario in collection and remove the item in combobox.
                if (nIndex >= 0)
                {
                    imgCbbSelToDeploy.Properties.Items.RemoveAt(j);
                    // Dropping the matched scenario from the copy means each listed scenario
                    // removes at most one combo item.
                    aScenariosToRemove.RemoveAt(nIndex);
                }
            }
        }

        /// <summary>
        /// Recomputes each item's icon from the session's current scenario with the same ID. Items
        /// whose ID is no longer in the session keep their old icon. The loop sits between
        /// BeginChange and EndChange so the combo box paints once.
        /// </summary>
        public void RefleshIconForPlan()
        {
            BeginChange();
            for (int j = 0; j < imgCbbSelToDeploy.Properties.Items.Count; j++)
            {
                if (imgCbbSelToDeploy.Properties.Items[j].Value != null)
                {
                    int id = (imgCbbSelToDeploy.Properties.Items[j].Value as Scenario).ScenarioID;
                    Scenario newScenario = FCurrentSession.GetScenarioById(id);
                    if (newScenario != null)
                    {
                        imgCbbSelToDeploy.Properties.Items[j].ImageIndex = ChooseIConForPlan(newScenario);
                    }
                }
            }
            EndChange();
        }

        /// <summary>
        /// Returns an image index into the combo box's image list, with -1 meaning no image. The
        /// best scenario has priority, unless it is of type Fake: 8 when its parameter type is
        /// assigned, and 7 otherwise.
        /// </summary>
        private int ChooseIConForPlan(Scenario scenario)
        {
            // The best scenario is matched by ID. A best scenario of type Fake does not get icon 7
            // or 8 and takes the type switch below instead.
            Scenario bestScenario = FCurrentSession.GetBestScerio();
            if (bestScenario != null && bestScenario.ScenarioID == scenario.ScenarioID && scenario.GeneratedType != TScenarioType.Fake)
            {
                if (bestScenario.ParameterType != TParameterizationType.NotAssigned)
                {
                    return 8;
                }
                else
                {
                    return 7;
                }
            }
            switch (scenario.GeneratedType)
            {
                case TScenarioType.Fake:
                    // Fake scenarios get an icon by SQL classification: Extended 0, Parameterized
                    // 1, Normal 2 and Variant 3. They get 9 when there is no SQL, no
                    // classification or another type.
                    if (scenario.SQL != null && scenario.SQL.Classification != null)
                    {
                        switch (scenario.SQL.ClassificationType)
                        {
                            case TClassificationType.Extended:
                                return 0;
                            case TClassificationType.Parameterized:
                                return 1;
                            case TClassificationType.Normal:
                                return 2;
                            case TClassificationType.Variant:
                                return 3;
                            default:
                                return 9;
                        }
                    }
                    return 9;
                case TScenarioType.TunedPlan:
                case TScenarioType.HintsPlan:
                    // Tuned and hinted plans get icon 6 only when their parameter type is
                    // assigned.
                    if (scenario.ParameterType != TParameterizationType.NotAssigned)
                        return 6;
                    else
                        return -1;
                // Any other scenario type gets no image.
                default:
                    return -1;
            }
        }

        #region Multithreading

        /// <summary>
        /// Asks the main UI whether the deploy page is shown. The answer is false whenever Action
        /// returns null, for example when the concurrency check refuses the action.
        /// </summary>
        bool IsShown()
        {
            object lActionResult = null;

            lActionResult = Action(TAction.IsShown, null);

            if (lActionResult != null && (bool)lActionResult == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Goes through Action, so a refused concurrency check also counts as having no plan XML.
        /// </summary>
        bool HasPlanXML()
        {
            object lActionResult = null;

            lActionResult = Action(TAction.HasPlan, null);

            if (lActionResult != null && (bool)lActionResult == true)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        #endregion Multithreading

        /// <summary>
        /// Makes ScenarioList_ListChanged and ScenarioList_OnAfterRemove skip their per-item combo
        /// updates until EndBatchRemove clears the flag.
        /// </summary>
        void BeginBatchRemove()
        {
            FBatchListChange = true;
        }

        /// <summary>
        /// Works the same way, with EndBatchRestart clearing the flag and refilling the combo box.
        /// </summary>
        void BeginBatchRestart()
        {
            FBatchListChange = true;
        }

        /// <summary>
        /// Returns false when there is no session or its profile is not connected. The first check
        /// for a connected profile stores the SupportPlanGuide result in OKConnection, and later
        /// calls reuse that stored value without asking again.
        /// </summary>
        bool IsConnectionOK()
        {
            if (FCurrentSession != null)
            {
                if (ConnectionPoolWrapper.TConnectionManager.IsConnected(FCurrentSession.ConnectionProfile))
                {
                    if (!OKConnection.ContainsKey(FCurrentSession.ConnectionProfile))
                    {
                        OKConnection[FCurrentSession.ConnectionProfile] = SQLLabCommon.SupportPlanGuide(FCurrentSession, true);
                    }

                    return OKConnection[FCurrentSession.ConnectionProfile];
                }
            }
            return false;
        }

        /// <summary>
        /// Chooses the database in the same way as PopulateDeployResult. It then drops the cache
        /// entry when the scenario has no deploy result for that profile and database, or when its
        /// SQL has been modified. This method only removes entries. Entries are added by
        /// PopulateDeployResult.
        /// </summary>
        bool HasExistingPlanGuide(Scenario sce)
        {
            string parsingDB = FCurrentSession.ParsingDatabase;

            if (string.IsNullOrEmpty(parsingDB) && FCurrentSession.DBAccessHelper != null)
            {
                parsingDB = ((TDBAccessHelper)FCurrentSession.DBAccessHelper).CurrentDatabase;
            }


            if (FCurrentSession.GetScenario(sce).GetDeployPlanGuideResult(FCurrentSession.ConnectionProfile, parsingDB) == null)
            {
                ExistingPlanGuides.Remove(sce.ScenarioID);
            }

            // IsActualPlanOutdated is tested as bit flags, so the SQLModified bit counts even when
            // other bits are also set.
            if ((FCurrentSession.GetScenario(sce).IsActualPlanOutdated & TPlanOutdateIndicator.SQLModified) == TPlanOutdateIndicator.SQLModified)
            {
                ExistingPlanGuides.Remove(sce.ScenarioID);
            }

            // Returns true only for a cached result that is deployed and whose status shows that
            // all or some of its guides still exist.
            if (ExistingPlanGuides.ContainsKey(sce.ScenarioID) && ExistingPlanGuides[sce.ScenarioID].Deployed == true)
            {
                if (ExistingPlanGuides[sce.ScenarioID].DeployStatus == EDeployState.DeployedStillExist || ExistingPlanGuides[sce.ScenarioID].DeployStatus == EDeployState.DeployedSomeExist)
                {
                    return true;
                }
            }
            return false;
        }
        

        /// <summary>
        /// Decides the state in a fixed order. Without plan XML the state is PlanError when the
        /// scenario status is GetPlanError and NoPlan otherwise. After that, a changed deploy
        /// connection gives NoSQLHandle. Otherwise a null result gives NeverDeployed, and any other
        /// result gives that result's own DeployStatus.
        /// </summary>
        EDeployState DecideDeployState(Scenario scen, DeployPlanGuides aDeployResult)
        {
            EDeployState state = EDeployState.Default;

            if (HasPlanXML() == false)
            {
                if (scen.Status != TLabScenarioStatus.GetPlanError)
                {
                    state = EDeployState.NoPlan;
                }
                else
                {
                    state = EDeployState.PlanError;
                }
            }

            else if (FCurrentSession.PlanGuideDeployConnChanged != null && FCurrentSession.PlanGuideDeployConnChanged.Value)
            {
                state = EDeployState.NoSQLHandle;
            }
            else
            {
                if (aDeployResult == null)
                {
                    state = EDeployState.NeverDeployed;
                }
                else
                {
                    state = aDeployResult.DeployStatus;
                }
            }
            return state;

        }
    }
}
