/*
 * Handles callbacks for the SQL lab mid-level control: asking the user for bind variable values,
 * building result text that shows those values, checking whether a session's scenarios involve
 * indexes, collecting the database objects a session refers to, turning save prompt answers into
 * lab actions, matching a sender control to the selected tab, and passing concurrency requests to
 * a shared helper. The bind variable callback uses ConvertSQLRelatedObjToTDBObject to fill its
 * form and Action_OnLabMidUI to announce accepted changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using ZenmeMex.Common;
using ZenmeMex.Common.Business.Concurrent;


using ZenmeMex.SQLWorkload;

using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabMainMidUI : AsyncOnSizeChangedBaseUserControlMidLvl, ucSQLLabBaseUI.ISQLLabStatusBarShowable
    {

        // Journal requests
        #region Journal requests
            /// <summary>
            /// Display bindvar form, if sql session has bind variable.
            /// </summary>
            System.Windows.Forms.DialogResult frm_BindVarCallback(ref List<string> sqls,
                                                                    ref List<BindVariables> Bindvars,
                                                                    object aSessionObject)
            {
                // Stays None when no form is shown, for example when sqls is null or the session
                // has no bind variables.
                System.Windows.Forms.DialogResult _DialogResult = System.Windows.Forms.DialogResult.None;

                TuningSession lSession = aSessionObject as TuningSession;

                // The form opens only when the session object is a TuningSession holding at least
                // one bind variable.
                if (sqls != null && lSession != null && lSession.BindVariables != null && lSession.BindVariables.Count > 0)
                {
                    // The form gets the current bind list, the session's related objects (possibly
                    // null), the session's database helper and the SQL text; the using block
                    // disposes the modal form once it closes.
                    using (frmBindVariablesForJob frm = new frmBindVariablesForJob(Bindvars, ConvertSQLRelatedObjToTDBObject(lSession), (TDBAccessHelper)FCurrentSession.DBAccessHelper, ucSQLDetails.SQLTextScenario.SQLText))
                    {
                        // Disallow 'Automatic Plan Substitution' user to modify bind variable data type.
                        frm.AllowChangeDataType = (lSession.Mode != LabMode.MANUAL_SESSION ? true : (TuningLabList.GetSession(lSession).ScenarioList.Count == 1));
                       
                        frm.InitHelp(lSession.Mode);

                        _DialogResult = frm.ShowDialog();

                        if (_DialogResult == System.Windows.Forms.DialogResult.OK)
                        {
                            // Accepted values are stored on the session under the Scenario owner
                            // type before the ref list is replaced, so the session and the caller
                            // end up with the same list.
                            lSession.AddOrUpdateBindVariable(frm.BindVars, BindVarOwnerIDType.Scenario);

                            Bindvars = frm.BindVars;
                            // Listeners receive a clone of the session rather than the live
                            // instance.
                            Action_OnLabMidUI(TAction.ModifyBindVarList, TScenarioScope.None, lSession.Clone());
                        }
                    }
                }
                return _DialogResult;
            }

            private static void GenerateRunResultDisplayText(string strSQL, List<BindVariables> BindVars, ref List<string> listString)
            {
                if (listString != null)
                {
                    // The text starts with the bind variables heading between C_WRAP breaks, then
                    // one FBindvarsComment entry per variable, with a null value written as the
                    // word null.
                    StringBuilder ls = new StringBuilder(C_WRAP + rcString.Const_Bindvars + C_WRAP);

                    foreach (BindVariables bl in BindVars) ls.Append(string.Format(FBindvarsComment, bl.Id, bl.DataType, bl.Value == null ? "null" : bl.Value.ToString()));
                    
                    // Nothing happens when listString is null; otherwise the list ends with
                    // exactly two entries: the SQL text, then the bind variable text.
                    listString.Clear();
                    listString.Add(strSQL);
                    listString.Add(ls.ToString());
                }
            }

            private bool IsContainsIndex(TuningSession aTun, TAction aAction)
            {
                // For a full plan refresh or for filling missing plans, only scenarios generated
                // as WhatIfIndex count, and a null session gives false; any other action asks the
                // session whether any scenario uses an index.
                switch (aAction)
                {
                    case TAction.RefreshAllPlan:
                    case TAction.FillMissingPlan:
                        if (aTun!= null)
                            for (int i = 0; i < aTun.ScenarioList.Count; i++)
                            {
                                if (aTun.ScenarioList[i].GeneratedType == TScenarioType.WhatIfIndex) return true;
                            }
                        return false;
                    default:
                        return aTun.HasAnyScenarioUsingIndex();
                }
            }

            private List<TDBObject> ConvertSQLRelatedObjToTDBObject(TuningSession aTun)
            {
                if (aTun != null && aTun.SQLRelatedDBObjsforSchemaInfo != null)
                {
                    Scenario lSce = aTun.ScenarioList[0];

                    List<string> lIDs = aTun.GetScenarioIDs();

                    List<TDBObject> lResult = new List<TDBObject>();

                    // The method returns inside this loop after the first ID, so the result holds
                    // only that scenario's objects; Contains skips repeats according to
                    // TDBObject's equality.
                    foreach (string lID in lIDs)
                    {
                        TSQLRelatedDBObjectList ColDBOBjs = aTun.SQLRelatedDBObjsforSchemaInfo.GetSQLRelatedObjectsByScenarioID(lID);

                        foreach (TSQLRelatedDBObject lObj in ColDBOBjs)
                        {
                            TDBObject lTDBobj = new TDBObject(lObj.Database, lObj.User, lObj.Name);

                            if (!lResult.Contains(lTDBobj)) lResult.Add(lTDBobj);
                        }

                        return lResult;
                    }
                }
                // Reached when the session or its related object list is null, or when the session
                // has no scenario IDs.
                return null;
            }

            private bool SaveIfYesCloseIfNo(TuningSession ts, DialogResult DR)
            {              
                // Yes saves the session and No closes it, and both return true; Cancel returns
                // false; any other answer returns true with no action.
                bool lResult = true;

                if (DR == System.Windows.Forms.DialogResult.Yes)
                {
                    Action_OnLabMidUI(TAction.SaveLabSession, TScenarioScope.None, ts);
                    lResult = true;
                }
                else if (DR == System.Windows.Forms.DialogResult.No)
                {
                    Action_OnLabMidUI(TAction.CloseLabSession, TScenarioScope.None, ts);
                    lResult = true;
                }
                else if (DR == System.Windows.Forms.DialogResult.Cancel)
                {
                    lResult = false;
                }
                return lResult;
            }

            bool IsCurrentlySelectedUC(object senderUI)
            {
                // True only when the selected tab page matches the control type of the sender,
                // such as the compare page with a compare scenario control.
                if ((tabSessionHeader.SelectedPage == FComparePage && senderUI is ucSQLLabCompareScenario) ||
                    (tabSessionHeader.SelectedPage == FResolutionPage && senderUI is ucSQLLabResolution) ||
                    (tabSessionHeader.SelectedPage == FSQLDetailsPage && senderUI is ucSQLLabSQLDetails) ||
                    (tabSessionHeader.SelectedPage == FDeployPage && senderUI is ucLabDeloyPlanGuide))
                    return true;
                else return false;
            }

            private ConcurrentSearchingRtn Concurrent(List<List<string>> keys, object action, object status, ConcurrentAction ConcurrentAction)
            {
                // Both overloads use the base control's ConcurrentManipulationWithCounting, and
                // the cast fails with InvalidCastException if BaseUserControlObj is not a
                // ucSQLLabBaseUI.
                return SQLLabCommon.Concurrent(((ucSQLLabBaseUI)BaseUserControlObj).ConcurrentManipulationWithCounting,
                                               keys, action, status, ConcurrentAction);
            }

            /// <summary>
            /// Same as the overload above, but takes one key list instead of a list of key lists.
            /// </summary>
            private ConcurrentSearchingRtn Concurrent(List<string> aKey, object action, object status, ConcurrentAction ConcurrentAction)
            {
                return SQLLabCommon.Concurrent(((ucSQLLabBaseUI)BaseUserControlObj).ConcurrentManipulationWithCounting,
                                               aKey, action, status, ConcurrentAction);
            }
        #endregion

    }
}
