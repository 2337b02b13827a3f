/*
 * Holds the state and display properties of the scenario explorer panel, along with helpers that
 * reflow its layout. The execution state properties work on live fields, but while a state-layout
 * update is in progress they read and write nodes of an XML document instead. The progress
 * properties send text and values to either a determinate bar or a marquee bar, depending on the
 * chosen bar type. The state setters clear the current executing scenario and refresh the
 * explorer. The layout helpers compare current sizes with the panel size saved after the last
 * refresh to decide which way the flow style must change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.Domain.Common;
using DevExpress.XtraGrid.Columns;

namespace ZenmeMex.SQLSvr.SQLLab
{
  public partial class ucScenarioExplorerMode : BaseXtraUserControl
  {
    #region Variable
    /// <summary>
    /// Chooses which of the two progress controls CurrentProgressBar returns, and which skin the
    /// CurrentProBarType setter applies.
    /// </summary>
    private ProgrssBarType FCurrentProBarType = ProgrssBarType.MarqueeProgressBar;

    /// <summary>
    /// Panel size saved at the end of RefreshOptimizerPageScrollBar; RefreshOptimizerPageFlowStyle
    /// compares the current size with it to tell growth from shrinking.
    /// </summary>
    Size FOldPanelSize = new Size();

    private SEAutoOptimizeState FAutoOptimizeState = SEAutoOptimizeState.NotStarted;
    private SEOptimizeState FOptimizeState = SEOptimizeState.NotStarted;
    private SEIndexState FIndexState = SEIndexState.NotStarted;
    /// <summary>
    /// Backing store for BatchRunState, used only when no state-layout update is in progress;
    /// during such an update the value lives in the XML node.
    /// </summary>
    private SEBatchRunState FBatchRunState = SEBatchRunState.NotStarted;
    /// <summary>
    /// Backing store for ExecuteState, with the same live-versus-XML split as the batch run state.
    /// </summary>
    private SEExecuteState FExecuteState = SEExecuteState.NotStarted;

    /// <summary>
    /// Arrangement of the top bar buttons; CheckButtonDirection may flip it between LeftToRight and
    /// TopDown, and ShowRightSideButton and ButtonOneLine are derived from it.
    /// </summary>
    ButtonDirection FButtonDirection = ButtonDirection.LeftToRight;
    /// <summary>
    /// Reset to the current time only when a scenario with a different ID becomes
    /// CurrectlyExecutingSQL in live mode; stays MinValue until then.
    /// </summary>
    DateTime FExecutingStart = DateTime.MinValue;

    private Dictionary<ScenarioExplorerActionIcon, Image> FActionIconList = new Dictionary<ScenarioExplorerActionIcon, Image>();
    #region DisableExecutingBarStatus
    /// <summary>
    /// Aborted, aborted-before-start, exceeded-benchmark, error, end and result-mismatch statuses,
    /// for both plain and auto-optimized runs, each in an all-records and a first-record variant.
    /// </summary>
    private TLabScenarioStatus[] DisableExecutingBarStatus = new TLabScenarioStatus[] {TLabScenarioStatus.AutoOptExecAborted_AllRecords,
            TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords,
            TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords,
            TLabScenarioStatus.AutoOptExeError_AllRecords ,
            TLabScenarioStatus.AutoOptExecEnd_AllRecords,
            TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords,
            TLabScenarioStatus.ExecAborted_AllRecords,
            TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords ,
            TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords,
            TLabScenarioStatus.ExeError_AllRecords   ,
            TLabScenarioStatus.ExecEnd_AllRecords,
            TLabScenarioStatus.ExecutionResultMisMatch_AllRecords,
            TLabScenarioStatus.AutoOptExecAborted_FirstRecord,
            TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord,
            TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord,
            TLabScenarioStatus.AutoOptExeError_FirstRecord ,
            TLabScenarioStatus.AutoOptExecEnd_FirstRecord,
            TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord,
            TLabScenarioStatus.ExecAborted_FirstRecord,
            TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord,
            TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord,
            TLabScenarioStatus.ExeError_FirstRecord   ,
            TLabScenarioStatus.ExecEnd_FirstRecord,
            TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord
    };
    #endregion
    #region EnableExecutingBarStatus
    /// <summary>
    /// Waiting-to-start and start-run statuses for plain and auto-optimized runs, in all-records
    /// and first-record variants.
    /// </summary>
    private TLabScenarioStatus[] EnableExecutingBarStatus = new TLabScenarioStatus[] {   
            TLabScenarioStatus.AutoOptExecStartRunSQL_AllRecords ,
            TLabScenarioStatus.AutoOptExecWaitingToStart_AllRecords,
            TLabScenarioStatus.ExecStartRunSQL_AllRecords   ,
            TLabScenarioStatus.ExecWaitingToStart_AllRecords,
            TLabScenarioStatus.AutoOptExecStartRunSQL_FirstRecord ,
            TLabScenarioStatus.AutoOptExecWaitingToStart_FirstRecord,
            TLabScenarioStatus.ExecStartRunSQL_FirstRecord   ,
            TLabScenarioStatus.ExecWaitingToStart_FirstRecord

    };
    #endregion
    #region ExecutingExecutingBarStatus
    /// <summary>
    /// Pre-process, progress, start-run and post-process statuses; the StartRunSQL entries also
    /// appear in EnableExecutingBarStatus, so one status can match both lists.
    /// </summary>
    private TLabScenarioStatus[] ExecutingExecutingBarStatus = new TLabScenarioStatus[] {
            TLabScenarioStatus.AutoOptExecPostProcess_GetStat_AllRecords  ,
            TLabScenarioStatus.AutoOptExecPostProcess_Rollback_AllRecords ,
            TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_AllRecords ,
            TLabScenarioStatus.AutoOptExecProgress_AllRecords   ,
            TLabScenarioStatus.AutoOptExecStartRunSQL_AllRecords ,
            TLabScenarioStatus.ExecPostProcess_GetStat_AllRecords   ,
            TLabScenarioStatus.ExecPostProcess_Rollback_AllRecords  ,
            TLabScenarioStatus.ExecPreProcess_CheckStat_AllRecords  ,
            TLabScenarioStatus.ExecProgress_AllRecords   ,
            TLabScenarioStatus.ExecStartRunSQL_AllRecords ,
            TLabScenarioStatus.AutoOptExecPostProcess_GetStat_FirstRecord ,
            TLabScenarioStatus.AutoOptExecPostProcess_Rollback_FirstRecord,
            TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_FirstRecord,
            TLabScenarioStatus.AutoOptExecProgress_FirstRecord ,
            TLabScenarioStatus.AutoOptExecStartRunSQL_FirstRecord ,
            TLabScenarioStatus.ExecPostProcess_GetStat_FirstRecord  ,
            TLabScenarioStatus.ExecPostProcess_Rollback_FirstRecord ,
            TLabScenarioStatus.ExecPreProcess_CheckStat_FirstRecord ,
            TLabScenarioStatus.ExecProgress_FirstRecord ,
            TLabScenarioStatus.ExecStartRunSQL_FirstRecord 
    };
    #endregion
    #endregion.

    #region prperty

    /// <summary>
    /// Batch run state, stored either in FBatchRunState or in the XML state-layout node, depending
    /// on IsUpdatingStateLayout.
    /// </summary>
    [Browsable(false)]
    [DefaultValue(SEBatchRunState.NotStarted)]
    public SEBatchRunState BatchRunState
    {
      get
      {
        // During a layout update the node text is parsed back by enum member name; Enum.Parse
        // throws if the text is not a member of SEBatchRunState.
        if (IsUpdatingStateLayout)
        {
          return (SEBatchRunState)Enum.Parse(typeof(SEBatchRunState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_BatchRunState));
        }
        else
        {
          return FBatchRunState;
        }
      }
      set
      {
        // The old state comes from whichever store is active, so the change test below compares
        // like with like.
        SEBatchRunState X_oldState = FBatchRunState;
        if (IsUpdatingStateLayout)
        {
          X_oldState = (SEBatchRunState)Enum.Parse(typeof(SEBatchRunState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_BatchRunState));
        }

        if (X_oldState != value)
        {
          // JustComplete is ignored after Aborting, JustAborted or JustError, so an abort or error
          // outcome stays in place when a completion arrives afterwards.
          if (SEBatchRunState.JustComplete == value && (SEBatchRunState.Aborting == X_oldState || SEBatchRunState.JustAborted == X_oldState || SEBatchRunState.JustError == X_oldState))
          {
            return;
          }

          if (false == IsUpdatingStateLayout)
          {
            FBatchRunState = value;

            // Clearing the executing scenario with null only resets the field; the explorer
            // refresh that follows redraws everything.
            CurrectlyExecutingSQL = null;
            UpdateScenarioExplorer();
          }
          else
          {
            // Mirrors the live-mode clearing by writing the no-current-scenario marker, which the
            // CurrectlyExecutingSQL getter then reads as null.
            UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, C_NoCurrenScenarioValue.ToString());
            // Appending an empty string stores the enum member name, which is what the getter's
            // Enum.Parse expects.
            UpdateStateLayoutXMLByNode(C_XML_BatchRunState, (value + ""));
          }
        }
      }
    }

    /// <summary>
    /// Single-run execute state; it follows the same rules as BatchRunState but uses the
    /// ExecuteState field and XML node.
    /// </summary>
    [Browsable(false)]
    [DefaultValue(SEExecuteState.NotStarted)]
    public SEExecuteState ExecuteState
    {
      get
      {
        if (IsUpdatingStateLayout)
        {
          return (SEExecuteState)Enum.Parse(typeof(SEExecuteState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteState));
        }
        else
        {
          return FExecuteState;
        }
      }
      set
      {
        SEExecuteState X_oldState = FExecuteState;
        if (IsUpdatingStateLayout)
        {
          X_oldState = (SEExecuteState)Enum.Parse(typeof(SEExecuteState), GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteState));
        }
        if (X_oldState != value)
        {
          // As with batch runs, a late JustComplete cannot replace an Aborting, JustAborted or
          // JustError state.
          if (SEExecuteState.JustComplete == value && (SEExecuteState.Aborting == X_oldState || SEExecuteState.JustAborted == X_oldState || SEExecuteState.JustError == X_oldState))
          {
            return;
          }

          if (false == IsUpdatingStateLayout)
          {
            FExecuteState = value;

            CurrectlyExecutingSQL = null;
            UpdateScenarioExplorer();
          }
          else
          {
            UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, C_NoCurrenScenarioValue.ToString());
            UpdateStateLayoutXMLByNode(C_XML_ExecuteState, (value + ""));
          }
        }
      }
    }


    /// <summary>
    /// Scenario now running, held in FCurrectlyExecutingSQL live or rebuilt from XML nodes during a
    /// state-layout update.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Scenario CurrectlyExecutingSQL
    {
      get
      {
        if (IsUpdatingStateLayout)
        {
          Scenario X_Scenario = null;

          int X_ID;
          // A non-numeric ID node or the no-current marker yields null; otherwise the name, run
          // number and total are read back, and Int32.Parse throws on non-numeric counts.
          if (Int32.TryParse(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioID), out X_ID)
              && C_NoCurrenScenarioValue != X_ID)
          {
            X_Scenario = new Scenario(X_ID);
            X_Scenario.ScenarioName = GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioName);
            X_Scenario.RunNumber = Int32.Parse(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioRunCount));
            X_Scenario.TotalToRun = Int32.Parse(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioTotalRun));
          }
          return X_Scenario;
        }
        else
        {
          return FCurrectlyExecutingSQL;
        }
      }
      set
      {
        if (false == IsUpdatingStateLayout)
        {
          // Null only clears the field here; the left buttons and executing bar are not refreshed.
          if (null == value)
          {
            FCurrectlyExecutingSQL = value;
          }
          else
          {
            // Only a change of ScenarioID counts as a new scenario: moving from scenario 5 run 1
            // to scenario 5 run 2 keeps the old object and start time, and triggers no refresh.
            if (null == FCurrectlyExecutingSQL || FCurrectlyExecutingSQL.ScenarioID != value.ScenarioID)
            {
              FCurrectlyExecutingSQL = value;
              FExecutingStart = DateTime.Now;

              UpdateGridLeftButtonScreen();

              EnDisableExecutingBar();
            }
          }
        }
        else
        {
          if (null == value)
          {
            UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, C_NoCurrenScenarioValue.ToString());
          }
          else
          {
            // The stored ID is parsed with Int32.Parse here, unlike the getter's TryParse, so a
            // non-numeric node throws.
            int X_ID = Int32.Parse(GetNodeValue(FStateLayoutXML.DocumentElement, C_XML_ExecuteCurrentScenarioID));
            if (value.ScenarioID != X_ID)
            {
              // As in live mode, the nodes are rewritten only when the ID differs, so run counts
              // for the same scenario are not updated.
              UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioID, value.ScenarioID.ToString());
              UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioName, value.ScenarioName);
              UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioRunCount, value.RunNumber.ToString());
              UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioTotalRun, value.TotalToRun.ToString());

              // In XML mode the start time is kept as a DateTime tick count, in place of
              // FExecutingStart.
              UpdateStateLayoutXMLByNode(C_XML_ExecuteCurrentScenarioStartTime, DateTime.Now.Ticks.ToString());

            }// if (value.ScenarioID != X_ID) ...
          }// if (null == value) else ...
        }// if (false == IsUpdatingStateLayout) ...
      }
    }

    /// <summary>
    /// Session of the embedded grid; it can be null, which ScenarioCount allows for.
    /// </summary>
    protected TuningSession CurrentTuning
    {
      get { return ScenarioExplorerGrid.CurrentTuningSession; }
    }

    protected bool IsControlRefreshing
    {
      get { return FIsControlRefreshing; }
    }

    /// <summary>
    /// Number of scenarios in the current tuning session, or 0 when there is no session.
    /// </summary>
    protected int ScenarioCount
    {
      get 
      {
        int X_scCount = 0;
        if (null != CurrentTuning)
        {
          X_scCount = CurrentTuning.ScenarioList.Count;
        }
        
        return X_scCount; 
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DefaultValue(false)]
    public bool IsLoadingLab
    {
      get { return FIsLoadingLab; }
      // Only the change from true to false queues UpdateScenarioExplorer; BeginInvoke posts it to
      // the control's thread, so it runs after the current message and needs a created handle.
      set
      {
        if (value != FIsLoadingLab)
        {
          FIsLoadingLab = value;
          if (false == FIsLoadingLab)
          {
            BeginInvoke(new delegate_General(UpdateScenarioExplorer));
          }
        }
      }
    }

    [Browsable(true)]
    [Category("Page ScenarioExplorer")]
    [DefaultValue((string)null)]
    public Image ScenarioExplorerIcon
    {
      get
      {
        return picTopBarIcon.Image;
      }
      // The icon box is shown only while an image is set, so assigning null hides it.
      set
      {
        picTopBarIcon.Image = value;
        picTopBarIcon.Visible = null != value;
      }
    }


    [Browsable(false)]
    public Control ScenarioGridParent
    {
      get { return this.pageScenarioExplorer; }
    }

    [Browsable(false)]
    public ucScenarioExplorerGrid ScenarioExplorerGrid
    {
      get { return this.ucScenarioGrid; }
      set { this.ucScenarioGrid = value; }
    }


    [Browsable(true)]
    [DefaultValue("Picture Description")]
    [Category("Page ScenarioExplorer")]
    public string ScenarioExplorerDesc
    {
      get
      {
        return this.lblPicDesc.Text;
      }
      // The label is reloaded and repainted only when the text differs; its visibility follows the
      // resulting label text, so an empty description hides it.
      set
      {
        if (false == this.lblPicDesc.IsSameText(value))
        {
          this.lblPicDesc.LoadText(value);
          this.lblPicDesc.Refresh();
        }
        this.lblPicDesc.Visible = (false == string.IsNullOrEmpty(this.lblPicDesc.Text));
      }
    }


    [Category("Page ScenarioExplorer")]
    [Browsable(true)]
    [DefaultValue(typeof(ProgrssBarType), "MarqueeProgressBar")]
    public ProgrssBarType CurrentProBarType
    {
      get
      {
        return FCurrentProBarType;
      }
      // Hides the active bar, switches type and skin, then restores the old visibility on the
      // newly active bar; a visible marquee switched to ProgressBar leaves the determinate bar
      // visible at its minimum.
      set
      {
        if (FCurrentProBarType != value)
        {
          bool X_oldVisible = ProgressBarVisible;
          ProgressBarVisible = false;

          FCurrentProBarType = value;
          // Turning off the default look-and-feel lets the SkinName below apply to this bar alone;
          // only the newly active control is reskinned.
          CurrentProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;

          switch (FCurrentProBarType)
          {
            case ProgrssBarType.ProgressBar:
            case ProgrssBarType.MarqueeProgressBar:
              {
                // Both non-red types share this skin; only the red marquee uses the other one.
                CurrentProgressBar.Properties.LookAndFeel.SkinName = "Black";
              }
              break;
            case ProgrssBarType.MarqueeProgressBar_Red:
              {
                CurrentProgressBar.Properties.LookAndFeel.SkinName = "Lilian";
              }
              break;
          }

          ProgressBarVisible = X_oldVisible;
        }
      }
    }

    [Browsable(false)]
    [DefaultValue("")]
    public string ProgressBarDesc
    {
      // The determinate bar's text is kept in a separate label, while both marquee types use the
      // marquee control's own Text.
      get
      {
        string X_cc = string.Empty;

        switch (CurrentProBarType)
        {
          case ProgrssBarType.ProgressBar:
            {
              X_cc = this.lblBarDesc.Text;
            }
            break;
          case ProgrssBarType.MarqueeProgressBar:
          case ProgrssBarType.MarqueeProgressBar_Red:
            {
              X_cc = this.MarqueeProgressBar.Text;
            }
            break;
        }

        return X_cc;
      }
      set
      {
        switch (CurrentProBarType)
        {
          case ProgrssBarType.ProgressBar:
            {
              if (false == this.lblBarDesc.IsSameText(value))
              {
                this.lblBarDesc.LoadText(value);
              }
            }
            break;
          case ProgrssBarType.MarqueeProgressBar:
          case ProgrssBarType.MarqueeProgressBar_Red:
            {
              this.MarqueeProgressBar.Text = value;
            }
            break;
        }

        // The separate label is shown only for the determinate bar with non-empty text, so
        // switching to a marquee always hides it.
        if (false == string.IsNullOrEmpty(value) && ProgrssBarType.ProgressBar == CurrentProBarType)
        {
          this.lblBarDesc.Visible = true;
        }
        else
        {
          this.lblBarDesc.Visible = false;
        }
      }
    }

    [DefaultValue("")]
    [Browsable(false)]
    public string ProgressBarSubDesc
    {
      get
      {
        return this.lblBarSubDesc.Text;
      }
      // Reloads only on a text change; an empty result hides the sub-description label.
      set
      {
        if (false == this.lblBarSubDesc.IsSameText(value))
        {
          this.lblBarSubDesc.LoadText(value);
        }
        this.lblBarSubDesc.Visible = false == string.IsNullOrEmpty(this.lblBarSubDesc.Text);
      }
    }


    [Browsable(true)]
    [DefaultValue(false)]
    [Category("Page ScenarioExplorer")]
    public bool ProgressBarVisible
    {
      // Reports only the active bar's visibility; the inactive bar is ignored.
      get
      {
        bool X_value = false;
        X_value = this.CurrentProgressBar.Visible;
        return X_value;
      }
      set
      {
        // Hiding also resets the determinate bar to its minimum, whatever the current type, so its
        // next showing starts from the start.
        this.CurrentProgressBar.Visible = value;
        if (false == value)
        {
          this.ProgressBar.EditValue = this.ProgressBar.Properties.Minimum;
        }
      }
    }

    [DefaultValue(0)]
    [Browsable(false)]
    public int ProgressBarPercent
    {
      // Marquee types always report 0; the determinate value is read by turning EditValue into
      // text and parsing it.
      get
      {
        int X_value = 0;

        switch (CurrentProBarType)
        {
          case ProgrssBarType.ProgressBar:
            {
              X_value = Int32.Parse("" + this.ProgressBar.EditValue);
            }
            break;
          case ProgrssBarType.MarqueeProgressBar:
            break;
          case ProgrssBarType.MarqueeProgressBar_Red:
            break;
        }

        return X_value; 
      }
      // For marquee types the value is ignored and the animation is just restarted by clearing
      // Stopped.
      set
      {
        switch (CurrentProBarType)
        {
          case ProgrssBarType.ProgressBar:
            {
              this.ProgressBar.EditValue = value;
            }
            break;
          case ProgrssBarType.MarqueeProgressBar:
          case ProgrssBarType.MarqueeProgressBar_Red:
            {
              MarqueeProgressBar.Properties.Stopped = false;
            }
            break;
        }
      }
    }

    [Browsable(false)]
    public MarqueeProgressBarControl MarqueeProgressBar
    {
      get { return this.proMProgress; }
    }

    [Browsable(false)]
    public ProgressBarControl ProgressBar
    {
      get { return this.proProgress; }
    }

    /// <summary>
    /// Control chosen by CurrentProBarType; it stays null for a bar type not handled in the switch.
    /// </summary>
    [Browsable(false)]
    private ProgressBarBaseControl CurrentProgressBar
    {
      get
      {
        ProgressBarBaseControl X_currentControl = null;

        switch (CurrentProBarType)
        {
          case ProgrssBarType.ProgressBar:
            {
              X_currentControl = ProgressBar;
            }
            break;
          case ProgrssBarType.MarqueeProgressBar:
          case ProgrssBarType.MarqueeProgressBar_Red:
            {
              X_currentControl = MarqueeProgressBar;
            }
            break;
        }

        return X_currentControl;
      }
    }

    private ButtonDirection CurrentButtonDirection
    {
      get { return FButtonDirection; }
      // After storing the value, CheckButtonDirection may replace LeftToRight or TopDown with the
      // other, depending on the available width.
      set
      {
        FButtonDirection = value;
        CheckButtonDirection();
      }
    }

    /// <summary>
    /// True for every direction except Left, including TopDown and LeftToRight.
    /// </summary>
    private bool ShowRightSideButton
    {
      get
      {
        bool X_needShow = false;
        if (ButtonDirection.Left != CurrentButtonDirection)
        {
          X_needShow = true;
        }
        return X_needShow;
      }
    }

    /// <summary>
    /// True for every direction except TopDown.
    /// </summary>
    private bool ButtonOneLine
    {
      get
      {
        bool X_needOneLine = false;
        if (ButtonDirection.TopDown != CurrentButtonDirection)
        {
          X_needOneLine = true;
        }
        return X_needOneLine;
      }
    }
    #endregion.

    #region Construct
    /// <summary>
    /// Wires the grid's hyperlink and layout-change events, hides the grid's statistic bar and
    /// gives all the action hyperlinks the same 3-by-2 pixel margin.
    /// </summary>
    public ucScenarioExplorerMode()
    {
      InitializeComponent();

      //HOOK ON

      ScenarioExplorerGrid.OnUpdateHyperLink += new delegate_voidCustomShowAlternative(ScenarioExplorerGridOnUpdateHyperLink);
      ScenarioExplorerGrid.StatisticBarVisible = false;
      ScenarioExplorerGrid.OnShowLayoutChange += new delegate_GridShowLayout(ScenarioExplorerGrid_OnShowLayoutChange);

      Padding X_margin = new Padding(3, 2, 3, 2);

      hplDepthOptimize.Margin = X_margin;
      hplDepthIndex.Margin = X_margin;

      hplAutoOptimize_AllRecords.Margin = X_margin;
      hplAutoOptimize_FirstRecord.Margin = X_margin;

      hplOptimize.Margin = X_margin;
      hplIndexing.Margin = X_margin;

      hplUser.Margin = X_margin;

      hplBatchRun_AllRecords.Margin = X_margin;
      hplBatchRun_FirstRecord.Margin = X_margin;

      hyperDeploy.Margin = X_margin;
    }
    #endregion.

    #region util

    #region util.flow
    /// <summary>
    /// Uses the panel's own IsEachFlowToLine setting as the break flag.
    /// </summary>
    private void ResetFlowStyle(VSFlowLayoutPanel aFlow)
    {
      ResetFlowStyle(aFlow, aFlow.IsEachFlowToLine);
    }

    /// <summary>
    /// With true, each child gets a flow break and wrapping is on, so every child sits on its own
    /// line; with false, children flow on without breaks or wrapping.
    /// </summary>
    private void ResetFlowStyle(FlowLayoutPanel aFlow, bool aFlowBreak)
    {
      foreach (Control X_ctrl in aFlow.Controls)
      {
        aFlow.SetFlowBreak(X_ctrl, aFlowBreak);
      }

      aFlow.WrapContents = aFlowBreak;
    }
    #endregion.

    /// <summary>
    /// Makes the grid show all alternatives again and updates the matching display text.
    /// </summary>
    public void ResetShowAlternativeMode()
    {
      ScenarioExplorerGrid.JustShowFasterAlternative = ucScenarioExplorerGrid.CustomShowAlternative.All;
      UpdateShowAltervativeText();
    }

    /// <summary>
    /// The flag blocks re-entry and, in this file, is the only thing that lets
    /// RefreshOptimizerPageFlowStyle act, so layout work set off here can reflow the page.
    /// </summary>
    private void RefreshOptimizerPageScrollBar()
    {
      if (false == FIsOptimizerPageRefreshing)
      {
        FIsOptimizerPageRefreshing = true;

        // Shrinking and regrowing the layout control by one pixel forces it to recompute its
        // layout and scroll bars.
        lcOptimizer.Height -= 1;
        lcOptimizer.Height += 1;
        // Setting the top item's minimum and maximum heights to the same value fixes the top area
        // at its true height.
        lcItemTop.ControlMinSize = new Size(0, flpOptPageTop.TrueHeight);

        // The bottom item needs at least the width of its widest child and its true height less 3
        // pixels.
        lcItemBottom.ControlMinSize = new Size(flpOptPageBottom.MaxWidthInChild, flpOptPageBottom.TrueHeight - 3);

        lcItemTop.ControlMaxSize = new Size(0, lcItemTop.ControlMinSize.Height);

        // The saved size is the baseline against which the next flow-style check tells growth from
        // shrinking.
        FOldPanelSize = pnlOptimizer.Size;
        FIsOptimizerPageRefreshing = false;
      }
    }

    /// <summary>
    /// Does nothing unless a scroll bar refresh is in progress; it then decides whether both flow
    /// panels should put each child on its own line.
    /// </summary>
    public void RefreshOptimizerPageFlowStyle()
    {
      if (FIsOptimizerPageRefreshing)
      {
        bool X_hasChanged = false;
        Size X_sizeTop = flpOptPageTop.ChildrenMaxSize;
        Size X_sizeBottom = flpOptPageBottom.ChildrenMaxSize;

        VSFlowLayoutPanel X_fTop = flpOptPageTop;
        VSFlowLayoutPanel X_fButtom = flpOptPageBottom;

        int X_maxWidth = Math.Max(X_sizeTop.Width, X_sizeBottom.Width);
        // Candidate size is the widest child of either panel by the bottom panel's tallest child;
        // when the top panel is not wrapping, the heights of its children after the first are
        // added.
        Size X_newSize = new Size(X_maxWidth, X_sizeBottom.Height);

        if (false == X_fTop.WrapContents)
        {
          for (int i = 1; i < X_fTop.Controls.Count; i++)
          {
            X_newSize.Height += X_fTop.Controls[i].Height + X_fTop.Controls[i].Margin.Vertical;
          }
        }

        // Asks whether the bottom panel could place each child on its own line within the
        // candidate size.
        bool X_canFit = X_fButtom.CanEachFlowToLine(X_newSize);

        // Height changes take priority: for example, growing from 300 to 350 with a fit turns on
        // one-per-line, and shrinking without a fit turns it off.
        if (pnlOptimizer.Height != FOldPanelSize.Height)
        {
          if (pnlOptimizer.Height > FOldPanelSize.Height && true == X_canFit)
          {
            X_hasChanged = true;
          }
          else if (pnlOptimizer.Height < FOldPanelSize.Height && false == X_canFit)
          {
            X_hasChanged = true;
          }
        }
        else if (pnlOptimizer.Width != FOldPanelSize.Width)
        {
          if (pnlOptimizer.Width > FOldPanelSize.Width && false == X_canFit)
          {
            X_hasChanged = true;
          }
          else if (pnlOptimizer.Width < FOldPanelSize.Width)
          {
            if (true == X_canFit)
            {
              X_hasChanged = true;
            }
          }
        }

        if (X_hasChanged)
        {
          // Both panels always get the same flow setting, so the top and bottom stay in step.
          ResetFlowStyle(X_fTop, X_canFit);
          ResetFlowStyle(X_fButtom, X_canFit);
        }
      }
    }

    /// <summary>
    /// Extra height to allow for the grid's horizontal scroll bar: 16 pixels when it is visible,
    /// otherwise 0.
    /// </summary>
    private int GridScrollBarHeight
    {
      get
      {
        int X_height = 0;

        DevExpressGridControl X_gridControl = (ucScenarioGrid.ScenarioExplorerGridView.GridControl as DevExpressGridControl);
        if(true == X_gridControl.HorzScrollVisible(ucScenarioGrid.ScenarioExplorerGridView))
        {
          X_height = 16;
        }

        return X_height;
      }
    }

    /// <summary>
    /// Switches between LeftToRight and TopDown by comparing the width left in the top bar with the
    /// right panel's widest child; any other direction is left unchanged.
    /// </summary>
    private void CheckButtonDirection()
    {
      int X_reqWidth = 0;
      if (ButtonDirection.LeftToRight == FButtonDirection)
      {
        // Example: a 800 pixel top bar with 600 pixels required leaves 200; if the right panel's
        // widest child is 250, the buttons move to TopDown.
        X_reqWidth = flpTopLeft.Width + flpTopLeft.Margin.Horizontal +
                   slVertical.Width + slVertical.Margin.Horizontal +
                   btnRightFold.Width + btnRightFold.Margin.Horizontal;

        if (tlpTopBar.Width - X_reqWidth < flpTopRight.MaxWidthInChild)
        {
          FButtonDirection = ButtonDirection.TopDown;
        }
      }
      else if (ButtonDirection.TopDown == FButtonDirection)
      {
        // In TopDown the saved flow control width stands in for the left panel's current width;
        // the strict comparisons leave the mode unchanged when the values are equal.
        X_reqWidth = FFlowControlMaxSize.Width + flpTopLeft.Margin.Horizontal +
                     slVertical.Width + slVertical.Margin.Horizontal +
                     btnRightFold.Width + btnRightFold.Margin.Horizontal;

        if (tlpTopBar.Width - X_reqWidth > flpTopRight.MaxWidthInChild)
        {
          FButtonDirection = ButtonDirection.LeftToRight;
        }
      }
    }

    /// <summary>
    /// When the right side is shown, flow breaks put the left groups on separate lines and the
    /// right panel and right fold button appear; in Left direction these are reversed and the left
    /// fold button shows.
    /// </summary>
    private void RefreshButtonVisible()
    {
      flpTopLeft.SetFlowBreak(flpLeftSecond, ShowRightSideButton);

      flpLeftFirst.SetFlowBreak(flpPicture, ShowRightSideButton);
      flpLeftFirst.SetFlowBreak(flpProgressBar, ShowRightSideButton);

      flpLeftSecond.SetFlowBreak(flpCurrentFastest, ShowRightSideButton);
      flpLeftSecond.SetFlowBreak(flpExecuting, ShowRightSideButton);

      tlpTopRight.Visible = ShowRightSideButton;

      btnRightFold.Visible = ShowRightSideButton;
      btnLeftFold.Visible = !ShowRightSideButton;
    }
    #endregion
  }
}
