/*
 * Drives a three-page wizard (review, configure, deploy) for deploying a plan guide for a chosen
 * scenario. The data path runs through Action calls: an engine call loads the scenario into
 * FCurrentScenaro and fills the configure control. Another engine call rebuilds the deploy script,
 * which is then shown with the XML plan replaced by a highlighted name. Deploying first checks
 * ANSI settings or an existing plan guide, then asks for confirmation and hands the scenario back
 * to Action. FCurrentSession, FCurrentScenaro and the FIsLoadDetail flag are shared by all these
 * steps, and page changes are checked before the deploy page may open.
 */
#region using directives
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenmeMex.Common.Business;
using ZenmeMex.Common;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.SQLWorkload;
using DevExpress.XtraTreeList.Nodes;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.Common;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using ActiproSoftware.ComponentModel;
using ActiproSoftware.SyntaxEditor;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Domain.Common;
#endregion

namespace ZenmeMex.SQLSvr.SQLLab
{
   public partial class ucLabDeloyPlanGuide : AsyncOnSizeChangedBaseXtraUserControl
   {
      /// <summary>
      /// Asks the engine for a fresh deploy script for the current deploy argument and stores it in
      /// FCurrentScenaro.DeployPlanGuides.Script. Nothing is shown here; callers display the script
      /// afterwards through AddLinkTextForPlanXml.
      /// </summary>
      private void RebuildDeployPlanGuideScript()
      {
         // FIsLoadDetail is true only inside the try block of LoadDetailFromEngineToUI, so any
         // call that arrives while a scenario is being loaded does nothing.
         if (FIsLoadDetail)
         {
            return;
         }

         if ((FCurrentSession == null) || (FCurrentSession.Mode != LabMode.DeployPlanGuide))
         {
            return;
         }
         
         Scenario _deployArg = GetDeployPlanGuideArg();
         
         if (_deployArg != null)
         {
            TuningSession _result;
           
            _result = Action(TAction.LabReBuildDeployPlanGuideScript, _deployArg) as TuningSession;
            // The result is used only if it holds exactly one scenario whose ID matches the
            // argument and whose plan guides are present. Any other reply leaves the old script in
            // place.
            if ((_result != null) && (_result.ScenarioList.Count == 1) && (_result.ScenarioList[0].ScenarioID == _deployArg.ScenarioID)
                 && (_result.ScenarioList[0].DeployPlanGuides != null))
            {
               // Only the script text is copied, into FCurrentScenaro rather than into _deployArg,
               // so the rest of the current scenario stays as it was.
               FCurrentScenaro.DeployPlanGuides.Script = _result.ScenarioList[0].DeployPlanGuides.Script;
            } 
         }
        
      }

      /// <summary>
      /// Shows a deploy script in sqlDeployScript. For a USE PLAN deployment, the hint's plan
      /// literal is replaced by a readable name such as "XML PLAN of Q1", which is highlighted in
      /// blue. Any other text is shown unchanged. The stored Script is never modified, so the Copy
      /// button still copies the real plan.
      /// </summary>
      private  void AddLinkTextForPlanXml(string aText)
      {
          if (string.IsNullOrEmpty(aText))
          {
              return;
          }

          // Both conditions must hold. A null FCurrentScenaro, or a deploy type other than
          // UsePlan, falls through to showing the raw text.
          if (aText.Contains("@hints = N'OPTION(USE PLAN ") && ((FCurrentScenaro != null) && (FCurrentScenaro.HintAltObject.PlanGuideDeployType == TPlanGuideDeployType.UsePlan)))
          {
              // The contains test finds any occurrence, but the cut is made at the last "@hints".
              // Everything from there to the end is dropped and rebuilt below.
              string s = aText.Substring(0, aText.LastIndexOf("@hints"));

              StringBuilder _linkText = new StringBuilder();
              _linkText.Append(s);
              // The literal {0} is a marker whose position the editor can locate. It is not a
              // format placeholder, since string.Format is never called on this text.
              _linkText.Append("@hints = N'OPTION(USE PLAN N\"{0}");
              _linkText.Append("\")'");
              string _text = _linkText.ToString();

              sqlDeployScript.SQLText = _text;
              // The text with the literal "{0}" is loaded first so the editor can report where the
              // placeholder starts; that offset is captured before the link name replaces it.
              int _InsertBeginPosition = sqlDeployScript.GetFirstStringStartOffset("{0}");

              // Example: for a scenario named Q1 the name is "XML PLAN of Q1", 14 characters, and
              // that becomes the highlight length.
              FInsertLinkName = "XML PLAN of " + FCurrentScenaro.ScenarioName;
              
              int _InsertLength = FInsertLinkName.Length;
              // The name takes the exact place of {0} after the same prefix, so the offset
              // measured on the marker text still points at the start of the name.
              _text = s + "@hints = N'OPTION(USE PLAN N\"" + FInsertLinkName + "\")'";
              sqlDeployScript.SQLText = _text;
              // Earlier indicators are removed so only the one for the current name remains after
              // the text is replaced.
              sqlDeployScript.ClearHighlightIndicator();

              // The position and length of the highlighted name are kept in fields, together with
              // FInsertLinkName.
              FInsertBeginPosition = _InsertBeginPosition;
              FInsertLength = _InsertLength;
              sqlDeployScript.AddHighlightIndicator(XML_PLAN_OF_ID, _InsertBeginPosition, _InsertLength, Color.Blue
                                                            , sqlDeployScript.BackColor, DefaultableBoolean.True, DefaultableBoolean.True, HighlightingStyleLineStyle.None);
          }
          else
          {
              sqlDeployScript.SQLText = aText;
          }
      }

      /// <summary>
      /// Loads a scenario's detail from the engine and pushes it into the SQL-and-plan control and
      /// the configure control. If exactly one scenario comes back, it becomes FCurrentScenaro.
      /// FIsLoadDetail blocks script rebuilds for the whole load, and the finally block clears it
      /// and restores the cursor even if a step throws.
      /// </summary>
      private void LoadDetailFromEngineToUI(Scenario aS)
      {
         FIsLoadDetail = true;
         try
         {
            if (aS != null)
            {
               Cursor = Cursors.WaitCursor;
               TuningSession _result;
               
               _result = Action(TAction.LabLoadScenarioDetailFromEngine, aS) as TuningSession;
               if((_result != null) && (_result.ScenarioList.Count == 1))
               {
                 Scenario _s = _result.ScenarioList[0];
                 FCurrentScenaro = _s;
                 // The engine's name is overwritten with the text currently shown in the selection
                 // combo.
                 _s.ScenarioName = imgCbbSelToDeploy.Text;
                 ucDeployPlanGuideSQLAndPlan.CurrrentScenario = _s;
                Action(TAction.SetSQLAndPlan, _s);
                // With no plan guides in the result, the configure control and the deploy script
                // are left as they were.
                if (_result.ScenarioList[0].DeployPlanGuides.DeployPlanGuideList.Count > 0)
                {
                    ucDeployPlanGuideConfigure.CurrentScenario = _s;
                    ucDeployPlanGuideConfigure.IsTemplatePlanGuide = _s.HasTemplatePlanGuide;

                    if (_s.HasTemplatePlanGuide)
                    {
                        // With a template plan guide, entry 0 is read as the template and entry 1
                        // as the plan guide, so the list must hold at least two entries here.
                        ucDeployPlanGuideConfigure.TemplatePlanGuideName = _s.DeployPlanGuides.DeployPlanGuideList[0].Name;
                        ucDeployPlanGuideConfigure.PlanGuideName = _s.DeployPlanGuides.DeployPlanGuideList[1].Name;
                    }
                    else
                    {
                        ucDeployPlanGuideConfigure.PlanGuideName = _s.DeployPlanGuides.DeployPlanGuideList[0].Name;

                        ucDeployPlanGuideConfigure.OriginalSQLFromType = FCurrentSession.OrgFromType;
                        // The scope check box is set from SelectIndex only when the original SQL
                        // did not come from a database object or batch. Values 1 and 2 pick
                        // transact and object; any other value picks single.
                        if ((FCurrentSession.OrgIsFromDBObjOrInBatch != true))
                        {
                            if (_s.DeployPlanGuides.DeployPlanGuideList[0].SelectIndex == 1)
                            {
                                ucDeployPlanGuideConfigure.TransactCheck.Checked = true;
                            }
                            else if (_s.DeployPlanGuides.DeployPlanGuideList[0].SelectIndex == 2)
                            {
                                ucDeployPlanGuideConfigure.ObjectCheck.Checked = true;
                            }
                            else
                            {
                                ucDeployPlanGuideConfigure.SingleCheck.Checked = true;
                            }
                        }
                        // This switch reads DeployPlanGuideType after the check boxes above have
                        // been set. Each case fills the query text from entry 0 and then its own
                        // scope fields.
                        switch (ucDeployPlanGuideConfigure.DeployPlanGuideType)
                        {
                            case PlanGuideSQLFrom.SingleSQL:
                                ucDeployPlanGuideConfigure.QueryTextSQLTextEditor.SQLText = _s.DeployPlanGuides.DeployPlanGuideList[0].QueryText;
                                break;
                            case PlanGuideSQLFrom.TransactSQL:
                                ucDeployPlanGuideConfigure.QueryTextSQLTextEditor.SQLText = _s.DeployPlanGuides.DeployPlanGuideList[0].QueryText;
                                // SQL sent from an object or batch takes its batch text from the
                                // session. Otherwise the stored scope batch is used.
                                if (FCurrentSession.OrgIsFromDBObjOrInBatch == true)
                                {
                                    ucDeployPlanGuideConfigure.BatchTextSQLTextEditor.SQLText = FCurrentSession.SendBatchObjectScript; 
                                }
                                else
                                {
                                    ucDeployPlanGuideConfigure.BatchTextSQLTextEditor.SQLText = _s.DeployPlanGuides.DeployPlanGuideList[0].ScopeBatch;
                                }
                                break;
                            case PlanGuideSQLFrom.DataBaseObject:
                                ucDeployPlanGuideConfigure.QueryTextSQLTextEditor.SQLText = _s.DeployPlanGuides.DeployPlanGuideList[0].QueryText;
                                if (FCurrentSession.OrgIsFromDBObjOrInBatch == true)
                                {
                                    if ((!string.IsNullOrEmpty(FCurrentSession.SendSchema)) && (!string.IsNullOrEmpty(FCurrentSession.SendObject)))
                                    {
                                        // The object name is shown as schema.object only when both
                                        // parts are non-empty.
                                        ucDeployPlanGuideConfigure.PlanGuideObjectName = FCurrentSession.SendSchema + "." + FCurrentSession.SendObject;
                                        ucDeployPlanGuideConfigure.SchmaName = FCurrentSession.SendSchema;
                                        ucDeployPlanGuideConfigure.ObjectName = FCurrentSession.SendObject;
                                        ucDeployPlanGuideConfigure.BatchTextSQLTextEditor.SQLText = FCurrentSession.SendBatchObjectScript; 
                                    }
                                    else
                                    {
                                        ucDeployPlanGuideConfigure.SchmaName = string.Empty;
                                        ucDeployPlanGuideConfigure.ObjectName = string.Empty;
                                        // When either part is missing, names and batch text are
                                        // cleared and a resource string is shown in place of the
                                        // object name.
                                        ucDeployPlanGuideConfigure.PlanGuideObjectName = rcString.DeployBrowserObjectScript;
                                        ucDeployPlanGuideConfigure.BatchTextSQLTextEditor.SQLText = string.Empty;
                                    }
                                }
                                else
                                {
                                    if ((!string.IsNullOrEmpty(_s.DeployPlanGuides.DeployPlanGuideList[0].DataBaseSchemaName)) && (!string.IsNullOrEmpty(_s.DeployPlanGuides.DeployPlanGuideList[0].DataBaseObjectName)))
                                    {
                                        ucDeployPlanGuideConfigure.PlanGuideObjectName = _s.DeployPlanGuides.DeployPlanGuideList[0].DataBaseSchemaName + "." + _s.DeployPlanGuides.DeployPlanGuideList[0].DataBaseObjectName;
                                        ucDeployPlanGuideConfigure.SchmaName = _s.DeployPlanGuides.DeployPlanGuideList[0].DataBaseSchemaName;
                                        ucDeployPlanGuideConfigure.ObjectName = _s.DeployPlanGuides.DeployPlanGuideList[0].DataBaseObjectName;
                                        // Unlike the session branch, this branch does not assign
                                        // the batch text here; it calls GetObjectDLLScript
                                        // instead.
                                        ucDeployPlanGuideConfigure.GetObjectDLLScript();
                                    }
                                    else
                                    {
                                        ucDeployPlanGuideConfigure.SchmaName = string.Empty;
                                        ucDeployPlanGuideConfigure.ObjectName = string.Empty;
                                        ucDeployPlanGuideConfigure.PlanGuideObjectName = rcString.DeployBrowserObjectScript;
                                        ucDeployPlanGuideConfigure.BatchTextSQLTextEditor.SQLText = string.Empty;
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    
                    // The script is shown only if the deploy page is already open; otherwise
                    // tabContlMain_SelectedPageChanged shows it when that page is entered.
                    if ((FCurrentScenaro != null) && (tabContlMain.SelectedTabPage == tabDeploy))
                    {
                       AddLinkTextForPlanXml(FCurrentScenaro.DeployPlanGuides.Script);
                    }

                }
               }
            }
         }
         finally
         {
            FIsLoadDetail = false;
            Cursor = Cursors.Default;
         }
      }

      /// <summary>
      /// Applies a deploy result. The scenario's ID is removed from ExistingPlanGuides, and the
      /// deploy plan guide is discarded on both the given scenario and the session's matching
      /// scenario. Then the engine's result is loaded, merged into the session and shown. A null
      /// scenario does nothing, and FCurrentSession must be set.
      /// </summary>
      public void LoadDeployResultFromEngineToUI(Scenario aS)
      {
         if(aS != null)
         {
              ExistingPlanGuides.Remove(aS.ScenarioID);

              aS.DiscardDeployPlanGuide(FCurrentSession.ConnectionProfile, FCurrentSession.DBAccessHelper.CurrentDatabase);

              FCurrentSession.GetScenario(aS).DiscardDeployPlanGuide(FCurrentSession.ConnectionProfile, FCurrentSession.DBAccessHelper.CurrentDatabase);
              TuningSession _result;
              
              _result = Action(TAction.LabLoadDeployResultFromEngine, aS) as TuningSession;
              // Only a reply with exactly one scenario updates the session and the result display.
              if((_result != null) && (_result.ScenarioList.Count == 1))
              {
                FCurrentSession.UpdateTunSession(_result);
                Scenario _s = _result.ScenarioList[0];
                PopulateDeployResult(_s);
              }
         }
      }

      /// <summary>
      /// Only the selection combo takes the new font; the font type argument is not used.
      /// </summary>
      public override void UseCustomFont(CustomFontUserType type, Font newFont)
      {
          if (!IsDisposed)
          {
              imgCbbSelToDeploy.Font = newFont;
          }
      }

      /// <summary>
      /// Runs after a page change. It marks the active page's link by turning off its custom font,
      /// keeps the custom font on the other two links, and shows only the buttons that apply to the
      /// new page.
      /// </summary>
      private void tabContlMain_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
      {
          if (e.Page == tabReview)
         {
            linkReview.Properties.Appearance.Options.UseFont = false; 
            linkConfigure.Properties.Appearance.Options.UseFont = true;
            linkDeploy.Properties.Appearance.Options.UseFont = true;
            btnBack.Visible = false;
            btnNext.Visible = true;
            btnCopy.Visible = false;
            btnDeploy.Visible = false;
         }
         else if (e.Page == tabConfigure)
         {
            linkReview.Properties.Appearance.Options.UseFont = true;
            linkConfigure.Properties.Appearance.Options.UseFont = false;
            linkDeploy.Properties.Appearance.Options.UseFont = true;

            btnBack.Visible = true;
            // Next is shown only when CanEnterDeployPage allows it. FCurrentScenaro is read
            // without a null check here. tabContlMain_SelectedPageChanging calls the same check
            // with true before the deploy page may open.
            btnNext.Visible = CanEnterDeployPage(FCurrentScenaro.HasTemplatePlanGuide, false);
            btnCopy.Visible = false;
            btnDeploy.Visible = false;
         }
         else if (e.Page == tabDeploy)
         {
            linkReview.Properties.Appearance.Options.UseFont = true;
            linkConfigure.Properties.Appearance.Options.UseFont = true;
            linkDeploy.Properties.Appearance.Options.UseFont = false;

            btnBack.Visible = true;
            btnNext.Visible = false;
            btnCopy.Visible = true;
            btnDeploy.Visible = true;
            // The script is rebuilt before it is displayed, so the deploy page reflects the
            // settings chosen on the configure page.
            RebuildDeployPlanGuideScript();
            if (FCurrentScenaro != null)
            {
               AddLinkTextForPlanXml(FCurrentScenaro.DeployPlanGuides.Script);
            }
         }

      }

      /// <summary>
      /// Moves one page back; on the review page it does nothing. Setting SelectedTabPage goes
      /// through the changing and changed handlers.
      /// </summary>
      private void btnBack_Click(object sender, EventArgs e)
      {
          if (tabContlMain.SelectedTabPage == tabConfigure)
         {
             tabContlMain.SelectedTabPage = tabReview;
         }
          else if (tabContlMain.SelectedTabPage == tabDeploy)
         {
             tabContlMain.SelectedTabPage = tabConfigure;
         }
      }
    
      /// <summary>
      /// Moves one page forward. Going from configure to deploy can still be cancelled by
      /// tabContlMain_SelectedPageChanging.
      /// </summary>
      private void btnNext_Click(object sender, EventArgs e)
      {
          if (tabContlMain.SelectedTabPage == tabReview)
          {
              tabContlMain.SelectedTabPage = tabConfigure;
          }
          else if (tabContlMain.SelectedTabPage == tabConfigure)
          {
              
              tabContlMain.SelectedTabPage = tabDeploy;
          }
      }

      /// <summary>
      /// Handles links in the hint text. Only QLinkClickedEventArgs are acted on, and link IDs not
      /// matched below are ignored.
      /// </summary>
      private void dvExprssRchTxtEdtTopHint_LinkClicked(object sender, LinkClickedEventArgs e)
      {
          QLinkClickedEventArgs e1 = e as QLinkClickedEventArgs;
         if (e1 != null)
         {
             switch (e1.LinkID)
            {
               case Z_RTF_LinkID_GetPlan:
                  Action(TAction.LabGetPlan, null);
                  break;
               case Z_RTF_LinkID_GetOrgPlan:
                  Action(TAction.LabGetOriginalPlan, null);
                  break;
               case Z_RTF_LinkID_GoManagePlan:
                  // The manage-plan action gets the combo's selected scenario, which is null if
                  // the edit value is not a Scenario.
                  Scenario _arg = imgCbbSelToDeploy.EditValue as Scenario;
                  Action(TAction.LabSendSQLTextToManagePlan, _arg);
                  break;
               default:
                  break;
            }
         }
      }

      /// <summary>
      /// Copies the stored script, not the displayed text with its link name, so the clipboard gets
      /// the real plan. The text is placed in sqlScriptCopy, selected and copied there, and then
      /// all of sqlDeployScript is selected. An empty script copies nothing.
      /// </summary>
      private void btnCopy_Click(object sender, EventArgs e)
      {
          if (!string.IsNullOrEmpty(FCurrentScenaro.DeployPlanGuides.Script))
         {
            sqlScriptCopy.SQLText = FCurrentScenaro.DeployPlanGuides.Script;
            TCommonPopupActions.Editor.TakeAction(sqlScriptCopy.syeSQLText, TCommonPopupActions.Editor.EditorActions.SelectAll);
            TCommonPopupActions.Editor.TakeAction(sqlScriptCopy.syeSQLText, TCommonPopupActions.Editor.EditorActions.Copy);
            sqlDeployScript.Focus();
            TCommonPopupActions.Editor.TakeAction(sqlDeployScript.syeSQLText, TCommonPopupActions.Editor.EditorActions.SelectAll);
         }
      }

      /// <summary>
      /// Checks before deploying, and calls Action only when the result is Yes. The wait cursor is
      /// reset in finally, also after the early return for a null argument.
      /// </summary>
      private void btnDeploy_Click(object sender, EventArgs e)
      {
          Cursor.Current = Cursors.WaitCursor;

          try
          {
              Scenario _deployArg = GetDeployPlanGuideArg();
              if (_deployArg == null)
              {
                  return;
              }
              DialogResult result = DialogResult.None;
              if (_deployArg.HasTemplatePlanGuide)
              {
                  // ANSI settings are read from the parsing database, or from the current database
                  // when no parsing database is set.
                  String tmpDatabase = (String.IsNullOrEmpty(FCurrentSession.ParsingDatabase) ? FCurrentSession.DBAccessHelper.CurrentDatabase : FCurrentSession.ParsingDatabase);
                  bool ansiNullOff = !FCurrentSession.DBAccessHelper.IsAnsiNulls(tmpDatabase);
                  bool ansiPaddingOff = !FCurrentSession.DBAccessHelper.IsAnsiPandding(tmpDatabase);

                  bool bothAnsiNullAndAnsiPaddingOff = ansiNullOff && ansiPaddingOff;
                  bool bothAnsiNullAndAnsiPaddingOn = !ansiNullOff && !ansiPaddingOff;
                  // Both settings on deploys without asking; any setting off needs the user's Yes.
                  // Example: ANSI_NULLS off and ANSI_PADDING on fails the first two tests and
                  // shows the AnsiNullOff warning.
                  if (bothAnsiNullAndAnsiPaddingOff)
                  {
                      result = ShowMessage.Warning(rcString.BothAnsiNullPaddingOff, MessageBoxButtons.YesNo);
                  }
                  else if (bothAnsiNullAndAnsiPaddingOn)
                  {
                      result = DialogResult.Yes;
                  }
                  else if (ansiNullOff)
                  {
                      result = ShowMessage.Warning(rcString.AnsiNullOff, MessageBoxButtons.YesNo);
                  }
                  else if (ansiPaddingOff)
                  {
                      result = ShowMessage.Warning(rcString.AnsiPaddingOff, MessageBoxButtons.YesNo);
                  }
              }
              else
              {
                  String planGuideName = null;
                  bool isPlanGuideEnable = false;
                  // SelectIndex 0, 1 and 2 look up an existing plan guide for single SQL, for SQL
                  // within a batch, or for SQL within an object. Any other value leaves the name
                  // null, which deploys without a check.
                  switch (_deployArg.DeployPlanGuides.DeployPlanGuideList[0].SelectIndex)
                  {
                      case 0:
                          planGuideName = FCurrentSession.DBAccessHelper.GetSinglePlanGuideName(TDBAccessHelper.QuotationString(_deployArg.DeployPlanGuides.DeployPlanGuideList[0].QueryText), out isPlanGuideEnable);
                          break;
                      case 1:
                          planGuideName = FCurrentSession.DBAccessHelper.GetBatchPlanGuideName(TDBAccessHelper.QuotationString(_deployArg.DeployPlanGuides.DeployPlanGuideList[0].QueryText), TDBAccessHelper.QuotationString(_deployArg.DeployPlanGuides.DeployPlanGuideList[0].ScopeBatch), out isPlanGuideEnable);
                          break;
                      case 2:
                          // The schema and object names are each bracketed before being joined
                          // with a dot.
                          string _objName = TDBAccessHelper.BracketString(_deployArg.DeployPlanGuides.DeployPlanGuideList[0].DataBaseSchemaName) + "." + TDBAccessHelper.BracketString(_deployArg.DeployPlanGuides.DeployPlanGuideList[0].DataBaseObjectName);
                          planGuideName = FCurrentSession.DBAccessHelper.GetObjectPlanGuideName(_objName, TDBAccessHelper.QuotationString(_deployArg.DeployPlanGuides.DeployPlanGuideList[0].QueryText), out isPlanGuideEnable);
                          break;
                  }

                  // No existing plan guide means the deploy goes ahead without a prompt.
                  if (String.IsNullOrEmpty(planGuideName))
                  {
                      result = DialogResult.Yes;

                  }
                  else
                  {
                      string _status = isPlanGuideEnable ? "enabled" : "disabled";
                      // The warning shows the existing name twice, along with whether it is
                      // enabled, and the deploy continues only after the user agrees and the drop
                      // succeeds.
                      if (ShowMessage.Warning(string.Format(rcString.DeployExsitPlanGuide, planGuideName, planGuideName, _status), MessageBoxButtons.YesNo) == DialogResult.Yes)
                      {
                          string _message = null;
                          bool _succ = FCurrentSession.DBAccessHelper.DropPlanGuide(planGuideName, out _message);
                          if (_succ)
                          {
                              result = DialogResult.Yes;
                          }
                          else
                          {
                              // A failed drop cancels the deploy and shows the returned message in
                              // red, with the error icon, in the header panel.
                              result = DialogResult.None;
                              pnlRichTextHeader.Visible = true;
                              lblDeployMessage.Appearance.ForeColor = Color.Red;
                              iconDeployError.Visible = true;
                              lblDeployMessage.Text = _message;
                          }
                      }
                      else
                      {
                          result = DialogResult.None;
                      }
                  }

              }
              if ((result == DialogResult.Yes) && (_deployArg != null))
              {
                  // Action receives a fresh GetDeployPlanGuideArg() result rather than _deployArg.
                  Action(TAction.LabDeployPlanGuide, GetDeployPlanGuideArg());
              } 
          }
          finally
          {
              Cursor.Current = Cursors.Default;
          }
      }

    #region  events for other warning messages
      /// <summary>
      /// A right click on an empty row of the tree list opens the popEmpty menu at the mouse
      /// position.
      /// </summary>
      private void treeListDeployPG_MouseDown(object sender, MouseEventArgs e)
      {
          TreeListHitInfo h = treeListDeployPG.CalcHitInfo(new Point(e.X, e.Y));
         
         if((e.Button == MouseButtons.Right) && (h.HitInfoType == HitInfoType.EmptyRow))
         {
             TCommonPopupActions.TreeList.ShowPopupMenu(treeListDeployPG, popEmpty, Control.MousePosition);
         }
      }

      /// <summary>
      /// Reloads the newly selected scenario only in deploy-plan-guide mode and while the control
      /// is shown. It then updates the UI with ToggleUI(false, ...) for the new current scenario.
      /// </summary>
      private void imgCbbSelToDeploy_EditValueChanged(object sender, EventArgs e)
      {
          if ((FCurrentSession.Mode == LabMode.DeployPlanGuide) && IsShown())
         {
              Cursor.Current = Cursors.WaitCursor;

              LoadCurrentScenarioFromEngineToUI();
              ToggleUI(false, FCurrentScenaro);

              Cursor.Current = Cursors.Default;
         }
      }

      /// <summary>
      /// The combo text comes from the session's matching scenario. If no match is found, or the
      /// value is not a Scenario, the default text stays.
      /// </summary>
      private void imgCbbSelToDeploy_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
      {
         Scenario s = e.Value as Scenario;
         if (s != null)
         {
            s = FCurrentSession.GetScenario(e.Value as Scenario);
            if (s != null)
            {
               e.DisplayText = s.ScenarioName;
            }
         }
      }

      /// <summary>
      /// Draws a one-pixel silver border on the left, top and right edges; the bottom edge gets a
      /// transparent border of width 0.
      /// </summary>
      private void pnlRichTextHeader_Paint(object sender, PaintEventArgs e)
      {
          ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.Silver, 1, ButtonBorderStyle.Solid, Color.Silver, 1, ButtonBorderStyle.Solid
                                               , Color.Silver, 1, ButtonBorderStyle.Solid, Color.Transparent, 0, ButtonBorderStyle.None);
      }

      /// <summary>
      /// Guards entry to the deploy page. When CanEnterDeployPage refuses, the change is cancelled
      /// and the configure page is selected with its link marked. The highlight handler is then
      /// called with false.
      /// </summary>
      private void tabContlMain_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
      {
          if (e.Page == tabDeploy)
         {
             bool _only = CanEnterDeployPage(FCurrentScenaro.HasTemplatePlanGuide, true);
             if(!_only)
             {
                 e.Cancel = true;
                linkReview.Properties.Appearance.Options.UseFont = true; 
                linkConfigure.Properties.Appearance.Options.UseFont = false;
                linkDeploy.Properties.Appearance.Options.UseFont = true;
                tabContlMain.SelectedTabPage = tabConfigure;
                ucDeployPlanGuideConfigure_OnActionIsHighlightSucess(false);
             }
         }
      }

      /// <summary>
      /// Link clicks set the page directly, so they pass through the same changing check as the
      /// Back and Next buttons.
      /// </summary>
      private void linkReview_Click(object sender, EventArgs e)
      {
         tabContlMain.SelectedTabPage = tabReview;
      }

      private void linkConfigure_Click(object sender, EventArgs e)
      {
         tabContlMain.SelectedTabPage = tabConfigure;
      }

      private void linkDeploy_Click(object sender, EventArgs e)
      {
         tabContlMain.SelectedTabPage = tabDeploy;
      }

      #endregion

      /// <summary>
      /// The tooltip with FWarnImageMessage appears only while the warning icon is visible.
      /// </summary>
      private void toolTipPiEditPlanDeploy_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
      {
          if (PiEditPlanDeploy.Visible)
          {
              ToolTipControlInfo info = new ToolTipControlInfo(PiEditPlanDeploy, FWarnImageMessage);
              if (info != null)
              {
                  e.Info = info;
              }
          }
      }

      /// <summary>
      /// Sets up help when the control loads.
      /// </summary>
      private void ucLabDeloyPlanGuide_Load(object sender, EventArgs e)
      {
          InitHelp();
      }
       /// <summary>
       /// Points the help provider at the SQL help file and links this control to the deploy help
       /// topic.
       /// </summary>
       private void InitHelp()
       {
           hpDeploy.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
           THelpFile.AssignHelpTopic(hpDeploy, this, HelpTopics.LabHintDeploy);
       }
   }
}
