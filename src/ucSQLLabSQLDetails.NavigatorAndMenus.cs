/*
 * Wires this control's scenario navigator, right-click menus and scenario-mode progress display.
 * Menu buttons are added to the SQL text area, its SQLLabIndex view and the scenario grid, and the
 * grid's deploy event is forwarded to Action_OnGrid. Progress and executing-scenario updates go
 * through a Begin/End pair that shares the FIsScenarioModeXMLUpdate flag. For a session other than
 * FCurrentSession, that session's stored layout state is loaded into ucScenarioMode, updated, then
 * merged back into the UI store, so both halves must be called in order for the same session.
 */
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.SQLWorkload;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
    {
        private void ScenarioExplorerGrid_OnDeployPlanGuide(object sender, EventArgs e)
        {
            // Deploy requests from the grid go through the shared grid action path, limited to the
            // selected rows.
            this.Action_OnGrid(TAction.SendToDeployTab, TSqlsvrCommon.TActionScope.Selected, null);
        }

        private void NavigatorRefill(List<Scenario> listOfScenario)
        {
            // Invoke runs the refill on the SQLTextScenario control's UI thread, passing the list
            // as the delegate's single argument.
            SQLTextScenario.Invoke(new delegate_GeneralProcSendScenList(SQLTextScenario.NavigatorRefillItem), new object[] { listOfScenario });
            // A null or empty list leaves nothing to show, so the detail area is cleared as well.
            if (listOfScenario == null || listOfScenario.Count <= 0)
            {
                ClearScenarioDetail();
            }
        }

        private void AddItemToSQLTextAreaRightClickMenu()
        {
            // The same buttons are offered in the SQL text area and in its SQLLabIndex view,
            // except btnCreateUserDefined, which is added to the text area only.
            this.SQLTextScenario.AddRightClickMenuItemOnTop(btnRunResult, false);
            this.SQLTextScenario.AddRightClickMenuItemOnTop(btnOriginalSQL, false);
            this.SQLTextScenario.AddRightClickMenuItemOnTop(btnFormatSQL, false);
            this.SQLTextScenario.AddRightClickMenuItemOnTop(btnUserPlanOrg, false);
            this.SQLTextScenario.AddRightClickMenuItemOnTop(btnCreateUserDefined, true);
            this.SQLTextScenario.AddRightClickMenuItemOnTop(btnClearOptResults, false);
            this.SQLTextScenario.AddRightClickMenuItemOnTop(btnOpen, false);

            this.SQLTextScenario.SQLLabIndex.InsertRightClickMenuItem(btnRunResult, false);
            this.SQLTextScenario.SQLLabIndex.InsertRightClickMenuItem(btnOriginalSQL, false);
            this.SQLTextScenario.SQLLabIndex.InsertRightClickMenuItem(btnFormatSQL, false);
            this.SQLTextScenario.SQLLabIndex.InsertRightClickMenuItem(btnUserPlanOrg, true);
            this.SQLTextScenario.SQLLabIndex.InsertRightClickMenuItem(btnClearOptResults, false);
            this.SQLTextScenario.SQLLabIndex.InsertRightClickMenuItem(btnOpen, false);
        }
        private void AddItemToGridRightClickMenu()
        {

            this.ScenarioExplorerGrid.InsertRightClickMenuItem(btnDelete, 1, true);
            this.ScenarioExplorerGrid.InsertRightClickMenuItem(btnAbortSelected, 1, false);
            this.ScenarioExplorerGrid.InsertRightClickMenuItem(btnAbortAuto, 1, true);

            this.ScenarioExplorerGrid.InsertRightClickMenuItem(btnRunResult, 1, false);
            this.ScenarioExplorerGrid.InsertRightClickMenuItem(btnCreateUserDefined, 1, false);
        }
        private void UpdateItemDeployToGridRightClickMenuVisable(LabMode aMode)
        {
            this.ScenarioExplorerGrid.UpdateDePloyButtonVisable(aMode);
        }
        private void UpdateProgressMsg(TuningSession aTunLab)
        {
            // Begin and End bracket the update so that, for a non-current session, the progress is
            // applied to that session's stored layout state and saved back.
            BeginScenarioModeXMLUpdate(aTunLab);
            this.ucScenarioMode.UpdateProgress(aTunLab);
            EndScenarioModeXMLUpdate(aTunLab);
        }

        private void BeginScenarioModeXMLUpdate(TuningSession aTune)
        {
            // Only a session other than the displayed one needs its stored layout swapped in; the
            // flag stays set until EndScenarioModeXMLUpdate clears it.
            if (aTune.SessionID != this.FCurrentSession.SessionID)
            {
                FIsScenarioModeXMLUpdate = true;
            }

            if (FIsScenarioModeXMLUpdate)
            {
                String lKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[] { aTune.SessionID, this.ucScenarioMode.Name, UIMember.StateLayout }).ToString();
                // Concatenating with a string turns a null stored value into an empty string
                // instead of throwing.
                String lCurrentState = "" + FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetValue, new object[] { lKey });

                this.ucScenarioMode.BeginUpdateStateLayout(lCurrentState);
            }
        }

        private void EndScenarioModeXMLUpdate(TuningSession aTune)
        {
            if (FIsScenarioModeXMLUpdate)
            {
                String lKey = FGeneralProcInUI.Invoke(ChildrenAction.UIStore_GetKey, new object[] { aTune.SessionID, this.ucScenarioMode.Name, UIMember.StateLayout }).ToString();
                // The key is rebuilt from the same session, control name and member, so the
                // updated layout is merged back under the entry it was loaded from.
                String lNewState = this.ucScenarioMode.EndUpdateStateLayout();
                FGeneralProcInUI.Invoke(ChildrenAction.UIStore_Merge, new object[] { lKey, UIMember.StateLayout.ToString(), lNewState });

                // Resetting here keeps a later update for the current session from going through
                // the store.
                FIsScenarioModeXMLUpdate = false;
            }
        }

        private void UpdateScenarioExporerExecutingScenario(TuningSession aTune)
        {
            if (aTune != null)
            {
                // A null session or one with no scenarios leaves the display unchanged; otherwise
                // the first list entry is shown as the executing scenario.
                if (aTune.ScenarioList.Count > 0)
                {
                    BeginScenarioModeXMLUpdate(aTune);
                    this.ucScenarioMode.UpdateCurrentExecutingScenario(aTune.ScenarioList[0]);
                    EndScenarioModeXMLUpdate(aTune);
                }
            }
        }
    }
}
