/*
 * Builds the SQL lab's connection and session plumbing: it routes child-control UIStore requests,
 * keeps the shared TuningLabList in step with sessions coming back from the controller, and
 * refreshes the connect button, database/user pickers and their tooltips from a TuningSession.
 * RefreshConnectionStatus is the main entry: it updates ucDBSchema and the buttons, then calls the
 * hint builders, which all funnel through RefreshSuperToolTip. Session edits flow through
 * ModifyScenario, which sends a cloned FCurrentSession to Action_OnLabMidUI and stores the result
 * with UpdateTuningLabList. The two ControllerActionTo* tables map the same completed
 * bind-variable actions to the action that started them and the action that follows.
 */
using System;
using ActiproSoftware.SyntaxEditor;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraLayout.Utils;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common.Business.DebugLog;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.SQLLab;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabMainMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucSQLLabBaseUI.ISQLLabStatusBarShowable
    {
        #region Children UI Controller action...
        /// <summary>
        /// Single dispatcher for child-control UIStore requests; aAction must be a ChildrenAction
        /// and aData an object[] whose layout depends on the action. Anything else, including an
        /// action with no case here, returns null.
        /// </summary>
        object ChildrenUI_GeneralProcInUI(
            object aAction,
            object aData
            )
        {
            object val = null;
            // aData is cast with 'as', so a non-array argument leaves _fixedData null and every
            // case below would fail on indexing.
            object[] _fixedData = aData as object[];
            if (aAction is ChildrenAction)
            {
                ChildrenAction localAction = (ChildrenAction)aAction;
                switch (localAction)
                {
                    case ChildrenAction.UIStore_GetKey:
                        // Both GetKey and RemoveKey build the key with ComposeUIKey, so a key a
                        // child obtains here matches the one RemoveKey deletes.
                        val = ComposeUIKey(_fixedData);
                        break;
                    case ChildrenAction.UIStore_GetValue:
                        // Only arrays of length 1 (key) or 2 (key, owning Control) are served; any
                        // other length leaves val null.
                        if (_fixedData.Length == 1)
                            val = UIStore.GetValue(_fixedData[0].ToString());
                        else if (_fixedData.Length == 2)
                            val = UIStore.GetValue(_fixedData[0].ToString(), (Control)_fixedData[1]);
                        break;
                    case ChildrenAction.UIStore_Merge:
                        // The second element picks the overload: a Control means (key, control,
                        // string value); anything else is converted to a string and passed as
                        // (key, name, raw object). All three elements must be present.
                        if (_fixedData[1] is Control)
                            val = UIStore.Merge(_fixedData[0].ToString(), (Control)_fixedData[1], _fixedData[2].ToString());
                        else
                            val = UIStore.Merge(_fixedData[0].ToString(), _fixedData[1].ToString(), _fixedData[2]);
                        break;
                    case ChildrenAction.UIStore_ExistKey:
                        val = UIStore.Exist(_fixedData[0].ToString());
                        break;
                    case ChildrenAction.UIStore_RemoveKey:
                        String _Key = ComposeUIKey(_fixedData);
                        val = UIStore.Remove(_Key);
                        break;

                }
            }

            return val;
        }
        #endregion
        #region ucSQLDetails_FGeneralProcWithPara(bool IsWorking)
        /// <summary>
        /// Shows or hides the status bar progress bar on the UI thread. Invoke runs synchronously,
        /// so the caller waits until the bar is updated; before the window handle exists the call
        /// is dropped, because Invoke would throw without one.
        /// </summary>
        void ucSQLDetails_FGeneralProcWithPara(bool IsWorking)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new delegate_GeneralProcSendBool(((ucSQLLabBaseUI)this.BaseUserControlObj).SetStatusBarProgressBar), new object[] { IsWorking });
            }
        }

        #endregion
        #region TuningLab list 

        /// <summary>
        /// Accepts an untyped argument so it can serve as a generic callback; anything that is not
        /// a TuningSession is ignored.
        /// </summary>
        void AddTunSessionIntoList(object aTune)
        {
            TuningSession _tun = aTune as TuningSession;
            if (_tun == null)
                return;
            TuningLabList.UpdateOrAddSession(_tun);
        }

        TuningSession GetTuneSessionFromList(string aTuneLabID)
        {
            TuningSession _tun = null;
            // Reads under the same lock that UpdateTuningLabList takes around UpdateOrAddSession.
            // Returns null when no session has that ID, if GetSession reports a miss that way.
            lock (TuningLabList)
            {
                _tun = TuningLabList.GetSession(aTuneLabID);
            }
            return _tun;
        }

        /// <summary>
        /// Stores aTuningSession in the shared list and, when asked, makes it the session both
        /// scenario explorer grids display; a null session is a no-op.
        /// </summary>
        void UpdateTuningLabList(TuningSession aTuningSession, bool aSetAsCurrentSession)
        {
            if (aTuningSession == null)
                return;
            TuningSession _curTun;
            lock (TuningLabList)
            {
                TuningLabList.UpdateOrAddSession(aTuningSession);
            }
            if (aSetAsCurrentSession)
            {
                // The grids are given the instance the list holds for this SessionID, not
                // necessarily the argument object, so both grids and later list lookups refer to
                // the same object.
                _curTun = TuningLabList.GetSession(aTuningSession.SessionID);

                //ucSQLScenarioExplorer
                ucSQLDetails.ScenarioExplorerGrid.CurrentTuningSession = _curTun;
                //ucSQLCompareScenario
                ucCompareScenario.ScenarioExplorerGrid.CurrentTuningSession = _curTun;
            }
        }

        #endregion

        /// <summary>
        /// Reacts to controller results for the current session: in Baseline mode it may copy the
        /// plan-guide deployment flags from the incoming session and refresh the deploy panel. It
        /// does nothing unless all three sessions are non-null and ActualSession has the current
        /// session's ID.
        /// </summary>
        void HandleBaselineExtraReturn(TLabControllerActions ctrlAction, TuningSession ActualSession, TuningSession incomingSession)
        {
            if (ActualSession != null && incomingSession != null && CurrentLabSession != null)
            {
                if (IsCurrentSessionID(ActualSession))
                {
                    Boolean NeedJudge = false;
                    switch (ctrlAction)
                    {
                        case TLabControllerActions.LabGetScenarioPlan_Content:
                        case TLabControllerActions.LabRefreshAllPlan_Content:
                        case TLabControllerActions.LabFillMissingPlan_Content:
                        case TLabControllerActions.LabOptimize_Content:
                        case TLabControllerActions.LabGetBindVarListAndThenGetPlan_Content:
                        case TLabControllerActions.LabGenPlanGuide_Content:
                        case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Content:
                        case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Content:
                        case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Content:
                        case TLabControllerActions.LabIndexAdvice_Content:
                        case TLabControllerActions.LabOptimizeAndIndexIndexStage_Content:
                        case TLabControllerActions.LabGetScenarioPlanThenCreateUserAlt_Content:
                        case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult_Content:
                        case TLabControllerActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability_Content:
                            NeedJudge = true;
                            break;
                    }
                    // Only the plan-producing _Content actions listed above can change plan-guide
                    // state; every other action leaves the deploy panel untouched.
                    if (!NeedJudge)
                        return;

                    Boolean HasAct = false;
                    // HasAct is true only when the original scenario has an actual plan that
                    // SQLLabCommon.IsOutdated does not flag as outdated; a missing scenario or
                    // plan counts as false.
                    if (incomingSession.OriginalScenario != null && incomingSession.OriginalScenario.HasActualPlan())
                        HasAct = !SQLLabCommon.IsOutdated(incomingSession.OriginalScenario.IsActualPlanOutdated);

                    switch (ActualSession.Mode)
                    {
                        case ZenmeMex.SQLSvr.Business.Common.LabMode.Baseline:
                            if (incomingSession.PlanGuideDeployConnChanged != null)
                            {
                                // A null PlanGuideDeployConnChanged means no value was reported,
                                // so nothing is copied. Only an explicit false combined with a
                                // current actual plan copies the two flags onto FCurrentSession.
                                if (incomingSession.PlanGuideDeployConnChanged.Value == false)
                                    if (HasAct)
                                    {
                                        FCurrentSession.PlanGuideDeployConnChanged = incomingSession.PlanGuideDeployConnChanged;
                                        FCurrentSession.PlanGuideInUsed = incomingSession.PlanGuideInUsed;
                                        // ToggleUI is marshalled through Invoke because controller
                                        // results can arrive off the UI thread.
                                        this.Invoke(new delegate_GeneralProc(ucDeploy.ToggleUI));
                                    }
                            }
                            break;
                        case ZenmeMex.SQLSvr.Business.Common.LabMode.UserDefined:
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        void RemoveLabSession(TuningSession aLab)
        {
            TuningLabList.RemoveSession(aLab);
        }

        /// <summary>
        /// Compares sessions by SessionID rather than by reference, so a clone returned by the
        /// controller still counts as the current session; a null on either side gives false.
        /// </summary>
        bool IsCurrentSessionID(TuningSession ts)
        {
            return FCurrentSession != null && ts != null && FCurrentSession.SessionID == ts.SessionID;
        }

        /// <summary>
        /// True only if the session has bind variables and at least one scenario owns some, looked
        /// up by the scenario ID as a string with owner type BelongScenario. The loop stops at the
        /// first scenario that has any.
        /// </summary>
        bool IsContainsBindVar(TuningSession aTun)
        {
            Boolean _tmp = false;
            if (aTun.BindVariables != null && aTun.BindVariables.Count > 0)
            {
                foreach (Scenario _tmpSce in aTun.ScenarioList)
                {
                    if (aTun.BindVariables.GetBindVariablesByID(_tmpSce.ScenarioID.ToString(), ZenmeMex.SQLSvr.Common.BindVarOwnerIDType.BelongScenario).Count > 0)
                    {
                        _tmp = true;
                        break;
                    }
                }
            }
            return _tmp;
        }

        /// <summary>
        /// Sends the edited scenario data to the controller and returns the updated session, or
        /// null if the controller returns none. Works on a jobless clone of FCurrentSession, so the
        /// current session is not changed before the controller accepts the edit.
        /// </summary>
        private TuningSession ModifyScenario(Boolean DirectSkipOutdatedFlag, bool IsSQLModified, string aCustomSQLText)
        {
            TuningSession _aTunSession = (TuningSession)FCurrentSession.CloneWithoutJobs();
            // Copies the editor's current state into the clone; it is passed by ref, so the callee
            // may also replace the clone object.
            ucSQLDetails.GetSessionInfoToSave(ref _aTunSession);
            // A non-empty aCustomSQLText overrides the SQL of the first scenario only; an empty or
            // null value keeps the editor's text.
            if (!string.IsNullOrEmpty(aCustomSQLText))
            {
                _aTunSession.ScenarioList[0].SetSQLText(aCustomSQLText);
            }
            // When the SQL was edited while the original scenario is selected, the batch script,
            // object name and plan-guide hints carried in from another module are cleared, so they
            // no longer travel with the changed text.
            if (IsSQLModified)
                if (FCurrentSession.OriginalScenario.ScenarioID == ucSQLDetails.SQLTextScenario.SelectedScenarioID)
                {
                    _aTunSession.OriginalScenario.OriginalBatchScripFromOtherModule = string.Empty;
                    _aTunSession.OriginalScenario.OriginalObjNameFromOtherModule = string.Empty;
                    _aTunSession.OriginalScenario.OriginalPGHintsFromOtherModule = string.Empty;
                }
            TuningSession _aTun = (TuningSession)Action_OnLabMidUI(TAction.ModifyScenario, TScenarioScope.None, _aTunSession);
            if (_aTun != null)
            {
                // false keeps the grids' current session as it is; the list is updated and the
                // editor is told about the first returned scenario.
                UpdateTuningLabList(_aTun, false);
                if (_aTun != null && _aTun.ScenarioList.Count > 0)
                    ucSQLDetails.Return_IsSQLModifiedUpdated(_aTun.ScenarioList[0], DirectSkipOutdatedFlag);
            }
            return _aTun;
        }

        /// <summary>
        /// Convenience overload that passes an empty custom SQL text, so the editor's SQL is used.
        /// </summary>
        private void ModifyScenario(Boolean DirectSkipOutdatedFlag, bool IsSQLModified)
        {
            ModifyScenario(DirectSkipOutdatedFlag, IsSQLModified, string.Empty);
        }

        /// <summary>
        /// Builds the connect button's tooltip body. With no profile it returns the "set or change
        /// connection" hint; when connected it fills the four-slot hint (profile, database, user,
        /// server version), falling back to the live connection's current database and user when
        /// the session has none.
        /// </summary>
        string GetConnectionHintsString(TuningSession aTun)
        {
            if (!string.IsNullOrEmpty(aTun.ConnectionProfile))
            {
                String _profile = TConnectionManager.ReverseConnectionString(aTun.ConnectionProfile);
                Boolean _connected = TConnectionManager.IsConnected(new string[] { aTun.ConnectionProfile });
                if (_connected)
                {
                    try
                    {
                        return String.Format(ResourceStringConvert(rcString.Main_Connection_Hint)
                                                   , _profile
                                                   , string.IsNullOrEmpty(aTun.ParsingDatabase) ? aTun.DBAccessHelper.CurrentDatabase : aTun.ParsingDatabase
                                                   , string.IsNullOrEmpty(aTun.ParsingSchema) ? aTun.DBAccessHelper.CurrentUser : aTun.ParsingSchema
                                                   , aTun.DBAccessHelper.SQLSvrMajorVersionforDisplay);
                    }
                    catch (ConnException _ce)
                    {
                        // Reading the live database, user or version can raise ConnException; it
                        // is logged and the three-slot hint without a version is returned, with
                        // the default caption for unset database or schema.
                        ZenmeMex.Common.Business.DebugLog.TBaseLogMessage.SendError(ZenmeMex.Common.Business.DebugLog.LogCategory.COMMON, _ce.Message);
                        return String.Format(ResourceStringConvert(rcString.Main_Connection_HintNoVersion)
                                            , _profile
                                            , string.IsNullOrEmpty(aTun.ParsingDatabase) ? rcString.cDefault : aTun.ParsingDatabase
                                            , string.IsNullOrEmpty(aTun.ParsingSchema) ? rcString.cDefault : aTun.ParsingSchema);
                    }
                }
                else
                {
                    // Not connected: there is no live database or user to fall back on, so unset
                    // values show the default caption.
                    return String.Format(ResourceStringConvert(rcString.Main_Connection_HintNoVersion)
                                        , _profile
                                        , string.IsNullOrEmpty(aTun.ParsingDatabase) ? rcString.cDefault : aTun.ParsingDatabase
                                        , string.IsNullOrEmpty(aTun.ParsingSchema) ? rcString.cDefault : aTun.ParsingSchema);
                }
            }
            else
                return rcString.ConnectionHint_SetorChangedatabaseconnection;
        }

        /// <summary>
        /// Puts the session's database and schema into the two buttons, then recolours them to
        /// match.
        /// </summary>
        void InitDatabaseAndUserDisplayText(TuningSession aTun)
        {
            FBtnDefineDatabase.EditValue = aTun.ParsingDatabase;
            FBtnDefineUser.EditValue = aTun.ParsingSchema;
            SetDatabaseAndUserForeColor();
        }

        /// <summary>
        /// Shows the current session's parsing database, or the default caption when there is no
        /// session or no database set. The edit value itself is not used.
        /// </summary>
        void FRepLookUp_Database_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (FCurrentSession == null || string.IsNullOrEmpty(FCurrentSession.ParsingDatabase))
            {
                e.DisplayText = rcString.cDefault;
                return;
            }
            e.DisplayText = FCurrentSession.ParsingDatabase;
        }

        /// <summary>
        /// Same rule as the database display text, applied to the parsing schema.
        /// </summary>
        void FRepLookUp_User_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (FCurrentSession == null || string.IsNullOrEmpty(FCurrentSession.ParsingSchema))
            {
                e.DisplayText = rcString.cDefault;
                return;
            }
            e.DisplayText = FCurrentSession.ParsingSchema;
        }

        /// <summary>
        /// Gray marks an unset value that the display text shows as the default caption, black
        /// marks an explicit one. Prefixing "" turns a null EditValue into an empty string, so null
        /// and empty are treated alike.
        /// </summary>
        void SetDatabaseAndUserForeColor()
        {
            if (string.IsNullOrEmpty("" + FBtnDefineDatabase.EditValue))
                FRepLookUp_Database.Appearance.ForeColor = System.Drawing.Color.Gray;
            else
                FRepLookUp_Database.Appearance.ForeColor = System.Drawing.Color.Black;
            if (string.IsNullOrEmpty("" + FBtnDefineUser.EditValue))
                FRepLookUp_User.Appearance.ForeColor = System.Drawing.Color.Gray;
            else
                FRepLookUp_User.Appearance.ForeColor = System.Drawing.Color.Black;
        }

        #region Refresh Connection
        /// <summary>
        /// Sets the end time on the given scenario object in place; nothing is refreshed.
        /// </summary>
        void UpdateScanrioEndExectuion(Scenario aScenrio, DateTime aValue)
        {
            aScenrio.EndExecution = aValue;
        }

        /// <summary>
        /// Sets the start time on the given scenario object in place; nothing is refreshed.
        /// </summary>
        void UpdateScanrioStartExecution(Scenario aScenrio, DateTime aValue)
        {
            aScenrio.StartExecution = aValue;
        }

        /// <summary>
        /// Brings every connection-related control in line with aTunLab; a non-TuningSession
        /// argument is ignored. aNeedCheckConn additionally reloads the schema tree and both
        /// drop-down lists.
        /// </summary>
        void RefreshConnectionStatus(object aTunLab, bool aNeedCheckConn)
        {
            TuningSession _aTun = aTunLab as TuningSession;
            if (_aTun == null)
                return;

            // Reacts only when the profile string differs from the last one seen: the cached user
            // list is reset and FConnectionChanged is set. Whatever reads that flag is responsible
            // for clearing it.
            if (FPrievConnectionProfile != _aTun.ConnectionProfile)
            {
                FPrievConnectionProfile = _aTun.ConnectionProfile;
                ResetUcDbaseUserList();
                FConnectionChanged = true;
            }

            if (aNeedCheckConn)
            {
                // Begin/EndUpdatingData bracket the two assignments so ucDBSchema is not left in
                // updating mode even if one of them throws.
                ucDBSchema.BeginUpdatingData();
                try
                {
                    ucDBSchema.SelectedDatabase = _aTun.ParsingDatabase;
                    ucDBSchema.SelectedUser = _aTun.ParsingSchema;
                }
                finally
                {
                    ucDBSchema.EndUpdatingData();
                }

                // The schema tree and lists are reloaded after the selection is set, so they are
                // built for the session's database and user.
                InitDBSchema();
                InitParsingDatabaseDropDownList();
                InitParsingUserDropDownList();
            }

            // The selection is set again outside the check branch so the buttons and ucDBSchema
            // match the session even when no reload was requested.
            ucDBSchema.BeginUpdatingData();
            try
            {
                FBtnDefineDatabase.EditValue = _aTun.ParsingDatabase;
                FBtnDefineUser.EditValue = _aTun.ParsingSchema;

                ucDBSchema.SelectedDatabase = _aTun.ParsingDatabase;
                ucDBSchema.SelectedUser = _aTun.ParsingSchema;
            }
            finally
            {
                ucDBSchema.EndUpdatingData();
            }

            // Both pickers are usable only once the session has a connection profile; with none
            // they stay disabled.
            FBtnDefineDatabase.Enabled = FBtnDefineUser.Enabled = !string.IsNullOrEmpty(_aTun.ConnectionProfile);
            InitDatabaseAndUserDisplayText(_aTun);
            RefreshConnectionToolTips(_aTun);

            //Setup database/schema ToolTips
            RefreshSchemaComboxHints(_aTun);
            RefreshDatabaseComboxHints(_aTun);
        }

        /// <summary>
        /// Sets the connect button's caption and tooltip: the "Connect" caption with no profile,
        /// otherwise the profile as shown by ReverseConnectionString. It then refreshes both picker
        /// tooltips.
        /// </summary>
        void RefreshConnectionToolTips(object aTunLab)
        {
            TuningSession _aTun = aTunLab as TuningSession;
            if (_aTun == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(_aTun.ConnectionProfile))
            {
                this.FBtnConnect.Caption = rcString.cConnect;
            }
            else
            {
                string _profile = TConnectionManager.ReverseConnectionString(_aTun.ConnectionProfile);
                this.FBtnConnect.Caption = _profile;
            }
            // The hint string is also kept in FConnectionHints, so later code can reuse it without
            // recomputing.
            FConnectionHints = GetConnectionHintsString(_aTun);
            this.FBtnConnect.SuperTip = RefreshSuperToolTip(this.FBtnConnect.SuperTip, this.FBtnConnect.Description, FConnectionHints);
            RefreshSchemaComboxHints(aTunLab);
            RefreshDatabaseComboxHints(aTunLab);
        }

        #endregion

        #region Refresh combox tooltips
        /// <summary>
        /// Builds the user picker tooltip. When connected, an explicit parsing schema is shown,
        /// otherwise the connection's current schema; not connected, no profile, or a ConnException
        /// give the "set user" hint.
        /// </summary>
        void RefreshSchemaComboxHints(object aTunLab)
        {
            TuningSession _aTun = aTunLab as TuningSession;
            if (_aTun == null)
                return;

            String _CombSchemaToolTipContent = string.Empty;
            if (!string.IsNullOrEmpty(_aTun.ConnectionProfile))
            {
                Boolean _connected = TConnectionManager.IsConnected(new string[] { _aTun.ConnectionProfile });
                if (_connected)
                {
                    try
                    {
                        _CombSchemaToolTipContent = string.IsNullOrEmpty(_aTun.ParsingSchema) ? _aTun.DBAccessHelper.CurrentSchema : _aTun.ParsingSchema;
                    }
                    catch (ConnException _ce)
                    {
                        ZenmeMex.Common.Business.DebugLog.TBaseLogMessage.SendError(ZenmeMex.Common.Business.DebugLog.LogCategory.COMMON, _ce.Message);
                        _CombSchemaToolTipContent = rcString.ConnectionHint_SetUser;
                    }
                }
                else
                {
                    _CombSchemaToolTipContent = rcString.ConnectionHint_SetUser;
                }
                // Only the connected and not-connected branches pass through the Main_Schema_Hints
                // template; the no-profile branch uses the bare hint text.
                _CombSchemaToolTipContent = String.Format(ResourceStringConvert(rcString.Main_Schema_Hints)
                                                , _CombSchemaToolTipContent);

            }
            else
                _CombSchemaToolTipContent = rcString.ConnectionHint_SetUser;
            this.FBtnDefineUser.SuperTip = RefreshSuperToolTip(this.FBtnDefineUser.SuperTip, this.FBtnDefineUser.Description, _CombSchemaToolTipContent);
        }

        /// <summary>
        /// Same structure as RefreshSchemaComboxHints, but for the database: explicit parsing
        /// database, else the connection's current database, else the "set database" hint.
        /// </summary>
        void RefreshDatabaseComboxHints(object aTunLab)
        {
            TuningSession _aTun = aTunLab as TuningSession;
            if (_aTun == null)
                return;
            String _DatabaseSchemaToolTipContent = string.Empty;
            if (!string.IsNullOrEmpty(_aTun.ConnectionProfile))
            {
                Boolean _connected = TConnectionManager.IsConnected(new string[] { _aTun.ConnectionProfile });
                if (_connected)
                {
                    try
                    {
                        _DatabaseSchemaToolTipContent = string.IsNullOrEmpty(_aTun.ParsingDatabase) ? _aTun.DBAccessHelper.CurrentDatabase : _aTun.ParsingDatabase;
                    }
                    catch (ConnException _ce)
                    {
                        ZenmeMex.Common.Business.DebugLog.TBaseLogMessage.SendError(ZenmeMex.Common.Business.DebugLog.LogCategory.COMMON, _ce.Message);
                        _DatabaseSchemaToolTipContent = rcString.ConnectionHint_SetDatabase;
                    }
                }
                else
                {
                    _DatabaseSchemaToolTipContent = rcString.ConnectionHint_SetDatabase;
                }
                _DatabaseSchemaToolTipContent = String.Format(ResourceStringConvert(rcString.Main_Database_Hints)
                                                , _DatabaseSchemaToolTipContent);
            }
            else
                _DatabaseSchemaToolTipContent = rcString.ConnectionHint_SetDatabase;
            this.FBtnDefineDatabase.SuperTip = RefreshSuperToolTip(this.FBtnDefineDatabase.SuperTip, this.FBtnDefineDatabase.Description, _DatabaseSchemaToolTipContent);
        }

        /// <summary>
        /// Turns the two-character escape sequences backslash-r and backslash-n, as stored in
        /// resource text, into real carriage return and line feed characters. For example,
        /// "Line1\nLine2" with a literal backslash becomes two lines, and a string with neither
        /// sequence is returned unchanged.
        /// </summary>
        private String ResourceStringConvert(String aSource)
        {
            String _aTemp = aSource;
            _aTemp = _aTemp.Replace(@"\r", "\r");
            _aTemp = _aTemp.Replace(@"\n", "\n");
            return _aTemp;
        }

        /// <summary>
        /// Returns a tooltip with the given title and content. A null or empty tooltip is replaced
        /// by a new one with a title item indented 6 and a content item indented 12. An existing
        /// one is updated in place, so the caller keeps the same instance.
        /// </summary>
        DevExpress.Utils.SuperToolTip RefreshSuperToolTip(DevExpress.Utils.SuperToolTip aSuperToolTip, string aTitle, string aContent)
        {
            DevExpress.Utils.ToolTipTitleItem _toolTipRuntitle = null;
            DevExpress.Utils.ToolTipItem _toolTipItem = null;
            if (aSuperToolTip == null || aSuperToolTip.IsEmpty)
            {
                aSuperToolTip = new DevExpress.Utils.SuperToolTip();

                _toolTipRuntitle = new DevExpress.Utils.ToolTipTitleItem();
                _toolTipRuntitle.LeftIndent = 6;
                _toolTipRuntitle.Text = aTitle;

                _toolTipItem = new DevExpress.Utils.ToolTipItem();
                _toolTipItem.LeftIndent = 12;
                _toolTipItem.Text = aContent;

                aSuperToolTip.Items.Add(_toolTipRuntitle);
                aSuperToolTip.Items.Add(_toolTipItem);
            }
            else
            {
                // Every title item gets aTitle and every other ToolTipItem gets aContent, so a
                // tooltip with several items has all of them overwritten, not only the first of
                // each kind.
                foreach (DevExpress.Utils.BaseToolTipItem _tmp in aSuperToolTip.Items)
                    if (_tmp is DevExpress.Utils.ToolTipTitleItem)
                    {
                        _toolTipRuntitle = _tmp as DevExpress.Utils.ToolTipTitleItem;
                        _toolTipRuntitle.Text = aTitle;
                    }
                    else if (_tmp is DevExpress.Utils.ToolTipItem)
                    {
                        _toolTipItem = _tmp as DevExpress.Utils.ToolTipItem;
                        _toolTipItem.Text = aContent;
                    }
            }
            return aSuperToolTip;
        }
        #endregion Refresh combox tooltips

        /// <summary>
        /// Collects the SQL text for the "|"-separated scenario IDs, one controller request per ID
        /// in UserDefined and OnlyOptimize modes. Baseline ignores the IDs and makes a single
        /// request with scenario 0. Any other mode returns an empty string.
        /// </summary>
        string GetScenariosSQLText(string aScenarioIds)
        {
            List<string> _SceSplitList = BindVariableType.SplitSpeparteOwnerIDs("|", aScenarioIds);
            StringBuilder _SQLText = new StringBuilder();
            switch (FCurrentSession.Mode)
            {
                case LabMode.UserDefined:
                case LabMode.OnlyOptimize:
                    foreach (string _tmp in _SceSplitList)
                    {
                        TuningSession _tmpTun = null;
                        // Each ID is parsed with Convert.ToInt32, so a non-numeric entry throws.
                        // Original and user-specified scenarios are requested by their own ID;
                        // rewritten scenarios are requested through a scenario built with ID 0
                        // instead.
                        switch (FCurrentSession.GetScenarioById(Convert.ToInt32(_tmp)).GeneratedType)
                        {
                            case ZenmeMex.SQLSvr.Common.TScenarioType.Original:
                            case ZenmeMex.SQLSvr.Common.TScenarioType.UserSpecify:
                                _tmpTun = (TuningSession)Action_OnLabMidUI(TAction.GetScenarioSQLText
                                                                , TScenarioScope.All
                                                                , FCurrentSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(Convert.ToInt32(_tmp))));
                                break;
                            case ZenmeMex.SQLSvr.Common.TScenarioType.RewriteBySQLTuning:
                            case ZenmeMex.SQLSvr.Common.TScenarioType.RewriteByVerification:
                                _tmpTun = (TuningSession)Action_OnLabMidUI(TAction.GetScenarioSQLText
                                                                , TScenarioScope.All
                                                                , FCurrentSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(0)));
                                break;
                        }
                        if (_tmpTun != null)
                        {
                            foreach (Scenario _tmpSce in _tmpTun.ScenarioList)
                            {
                                // Once the builder holds more than one character, C_WRAP is
                                // written before each further text, which separates the scenarios'
                                // SQL. For IDs "3|5", scenario 3's text is written, then C_WRAP,
                                // then scenario 5's text.
                                if (_SQLText.Length > 1)
                                    _SQLText.AppendLine(C_WRAP);
                                _SQLText.AppendLine(_tmpSce.SQL.OriginalSQL.SQLText);
                            }
                        }
                    }
                    break;
                case LabMode.Baseline:
                    TuningSession _tmpTun1 = (TuningSession)Action_OnLabMidUI(TAction.GetScenarioSQLText
                                                , TScenarioScope.All
                                                , FCurrentSession.CloneWithoutScenarioButAddCloneInstead(new Scenario(0)));
                    if (_tmpTun1 != null)
                    {
                        foreach (Scenario _tmpSce in _tmpTun1.ScenarioList)
                        {
                            // Baseline texts are appended line by line with no C_WRAP separator
                            // between them.
                            _SQLText.AppendLine(_tmpSce.SQL.OriginalSQL.SQLText);
                        }
                    }
                    break;
            }
            return _SQLText.ToString();
        }

        /// <summary>
        /// Maps a completed "get bind variable list and then X" controller action back to the
        /// TAction that started it, for example LabGetBindVarListAndThenGetPlan_Complete to
        /// GetBindVarListAndThenGetPlan. Any action not listed returns TAction.None.
        /// </summary>
        TAction ControllerActionToOriginalAction(TLabControllerActions aCtlAction)
        {
            TAction _retDes = TAction.None;
            switch (aCtlAction)
            {
                case TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Complete:
                    _retDes = TAction.GetBindVarListAndThenRefreshAllPlan;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Complete:
                    _retDes = TAction.GetBindVarListAndThenFillMissingPlan;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenGetPlan_Complete:
                    _retDes = TAction.GetBindVarListAndThenGetPlan;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Complete:
                    _retDes = TAction.GetBindVarListAndThenGetVirtualPlan;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Complete:
                    _retDes = TAction.GetBindVarListAndThenExecuteFirstRecord;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Complete:
                    _retDes = TAction.GetBindVarListAndThenExecuteAllRecords;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenRunResult_Complete:
                    _retDes = TAction.GetBindVarListAndThenRunResult;
                    break;
                case TLabControllerActions.LabGetBindVarListAndTestForScalability_Complete:
                    _retDes = TAction.GetBindVarListAndTestForScalability;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Complete:
                    _retDes = TAction.GetBindVarListAndThenBatchRunAutoFirstRecord;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Complete:
                    _retDes = TAction.GetBindVarListAndThenBatchRunAutoAllRecords;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Complete:
                    _retDes = TAction.GetBindVarListAndThenAutoOptimizeFirstRecord;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Complete:
                    _retDes = TAction.GetBindVarListAndThenAutoOptimizeAllRecords;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenRewrite_Complete:
                    _retDes = TAction.GetBindVarListAndThenRewrite;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Complete:
                    _retDes = TAction.GetBindVarListThenGenerateVirtualIndex;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Complete:
                    _retDes = TAction.GetBindVarListThenOptimizeAndIndexIndexStage;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Complete:
                    _retDes = TAction.GetBindVarListAndThenGenPlanGuide;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Complete:
                    _retDes = TAction.GetBindVarListAndThenAutoPlanGuideFirstRecord;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Complete:
                    _retDes = TAction.GetBindVarListAndThenAutoPlanGuideAllRecords;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Complete:
                    _retDes = TAction.GetBindVarListAndThenCreateUserDefineAlt;
                    break;
            }
            return _retDes;
        }

        /// <summary>
        /// Maps the same completed controller actions to the TAction to run next, the "modify bind
        /// variables and then X" form, for example LabGetBindVarListAndThenGetPlan_Complete to
        /// ModifyBindVarAndGetPlan. It covers exactly the same cases as
        /// ControllerActionToOriginalAction, and unlisted actions return TAction.None.
        /// </summary>
        TAction ControllerActionToNextAction(TLabControllerActions aCtlAction)
        {
            TAction _retDes = TAction.None;
            switch (aCtlAction)
            {
                case TLabControllerActions.LabGetBindVarListAndThenRefreshAllPlan_Complete:
                    _retDes = TAction.ModifyBindVarAndRefreshPlan;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenFillMissingPlan_Complete:
                    _retDes = TAction.ModifyBindVarAndFillMissingPlan;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenGetPlan_Complete:
                    _retDes = TAction.ModifyBindVarAndGetPlan;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenGetVirtualPlan_Complete:
                    _retDes = TAction.ModifyBindVarAndGetVirtualPlan;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenExecuteFirstRecord_Complete:
                    _retDes = TAction.ModifyBindVarAndExecuteFirstRecord;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenExecuteAllRecords_Complete:
                    _retDes = TAction.ModifyBindVarAndExecuteAllRecords;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenRunResult_Complete:
                    _retDes = TAction.ModifyBindVarAndGetRunSQLTextThenRunResult;
                    break;
                case TLabControllerActions.LabGetBindVarListAndTestForScalability_Complete:
                    _retDes = TAction.ModifyBindVarAndGetRunSQLTextThenTestForScalability;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord_Complete:
                    _retDes = TAction.ModifyBindVarAndThenBatchRunAutoFirstRecord;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenBatchRunAutoAllRecords_Complete:
                    _retDes = TAction.ModifyBindVarAndThenBatchRunAutoAllRecords;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord_Complete:
                    _retDes = TAction.ModifyBindVarAndAutoOptimizeFirstRecord;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenAutoOptimizeAllRecords_Complete:
                    _retDes = TAction.ModifyBindVarAndAutoOptimizeAllRecords;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenRewrite_Complete:
                    _retDes = TAction.ModifyBindVarAndThenRewrite;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenGenerateVirtualIndex_Complete:
                    _retDes = TAction.ModifyBindVarAndThenGenerateVirtualIndex;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage_Complete:
                    _retDes = TAction.ModifyBindVarAndThenOptimizeAndIndexOptimizeStage;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenGenPlanGuide_Complete:
                    _retDes = TAction.ModifyBindVarAndThenGenPlanGuide;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord_Complete:
                    _retDes = TAction.ModifyBindVarAndThenAutoPlanGuideFirstRecord;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords_Complete:
                    _retDes = TAction.ModifyBindVarAndThenAutoPlanGuideAllRecords;
                    break;
                case TLabControllerActions.LabGetBindVarListAndThenCreateUserAlt_Complete:
                    _retDes = TAction.ModifyBindVarAndThenCreateUserAlt;
                    break;
            }
            return _retDes;
        }

    }
}
