/*
 * Holds the public settings and shared state of a scenario grid control built on a DevExpress
 * banded grid view. These include which data fields feed the comparison columns, whether the
 * all-records and first-record bands show, whether the comment column is editable, and which
 * tuning session is bound. Assigning CurrentTuningSession is the main entry point. It moves list
 * event handlers to the new session's scenario list, shows or hides the parameter column for the
 * session's mode, and rebinds the grid through Invoke. Cell-format helpers then turn scenario
 * values into display text, and a status map gives the text for each scenario's action state.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.Preferences;
using ZenmeMex.Common.Business;


using ZenmeMex.SQLSvr.Domain.Common;
namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region Fields

        readonly int IndexSimple = 4;
        readonly int IndexComplex = 5;
        readonly int IndexProblematic = 6;
        readonly int IndexInvalid = 7;

        readonly int OptGoalAll = 17;
        readonly int OptGoalFirst = 18;

        /// <summary>
        /// Configured once in the constructor for single-line, vertically centred text that is cut
        /// with an ellipsis character when it is wider than the cell.
        /// </summary>
        StringFormat CustomDrawCellDrawStringFormat = new StringFormat();

        /// <summary>
        /// Written by the StatisticDisplayStyle setter; the getter of that property does not read
        /// this field but works its result out from the graph buttons.
        /// </summary>
        private TStatisticDisplayStyle FStatisticDisplayStyle = TStatisticDisplayStyle.TextInGraphs;
        private long FilterValueForElapsed = -1;
        private string FilterStringForElapsed = String.Empty;
        private string FCurrentCompareValue = String.Empty;
        private TElapsedTimeFilterMode FCurrentElapsedTimeFilterMode = TElapsedTimeFilterMode.None;

        /// <summary>
        /// Both bands start out shown; ShowFirstRecord, ShowAllRecords and the
        /// ScenarioGridBarLayout setter change these flags, and each then refreshes the band
        /// buttons.
        /// </summary>
        private bool FShowFirstRecord = true;
        private bool FShowAllRecords = true;

        #endregion

        #region Properties

        /// <summary>
        /// This is for showing Compared With Info
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        public bool HasOtherScenario
        {
            set
            {
                FHasOtherScenario = value;
            }
            get
            {
                return FHasOtherScenario;
            }
        }

         [Browsable(false),
         System.ComponentModel.DefaultValue(""),
DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
              public string ComparisonBarField
        {
            // The caption is built from lbcComparisonList.Text, so SelectedValue must be set
            // first; that makes the list's text the label for the new field, and the column's
            // field name is assigned last.
            set
            {
                FGridMouseDownHitInfo = null;
                lbcComparisonList.SelectedValue = value;
                // rcString.cComparisonBar is a format string whose placeholder receives the
                // selected list text.
                grdColComparisonBar.Caption = string.Format(rcString.cComparisonBar,
                    lbcComparisonList.Text);
                grdColComparisonBar.FieldName = value;
            }
            get
            {
                return grdColComparisonBar.FieldName;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false),
        System.ComponentModel.DefaultValue("")]
              public string ComparisonBar2Field
        {
            // Works like ComparisonBarField but for the second bar column; both setters share
            // lbcComparisonList, so setting either one moves the list's selection.
            set
            {
                FGridMouseDownHitInfo = null;
                lbcComparisonList.SelectedValue = value;
                grdColComparisonBar2.Caption = string.Format(rcString.cComparisonBar2, lbcComparisonList.Text);
                grdColComparisonBar2.FieldName = value;
            }
            get
            {
                return grdColComparisonBar2.FieldName;
            }

        }

        [Browsable(false)]
        public BandedGridColumn ParameterTypeColumn
        {
            get
            {
                return grdColParameter;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false),
          System.ComponentModel.DefaultValue("")]
              public string ComparisonColumnField
        {
            // Unlike the two bar columns, this caption is the plain list text, and after the field
            // name changes the optimization goal is set to match that field.
            set
            {
                FGridMouseDownHitInfo = null;
                lbcComparisonList.SelectedValue = value;
                grdColComparisonColumn.Caption = lbcComparisonList.Text;
                grdColComparisonColumn.FieldName = value;

                // Called after FieldName is assigned, so the goal and the column's field are in
                // step when the setter returns.
                SetOptimizationGoalbyFieldName(value);
            }
            get
            {
                return grdColComparisonColumn.FieldName;
            }
        }

        [System.ComponentModel.Browsable(false)]
                [System.ComponentModel.DefaultValue(ucScenarioExplorerGrid.TGridStyle.Default)]
              public TGridStyle GridStyle
        {
            get
            {
                return FGridStyle;
            }
            // Only the Double style locks the user comment column; assigning any other style,
            // including Default, makes it editable again.
            set
            {
                FGridStyle = value;
                switch (value)
                {
                    case TGridStyle.Double:
                    grdColUserComments.OptionsColumn.ReadOnly = true;
                    break;

                    default:
                    grdColUserComments.OptionsColumn.ReadOnly = false;
                    break;
                }
            }
        }

              [System.ComponentModel.Category("Quest.Bar")]
                [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Browsable(true)]
          public bool StatisticBarVisible
          {
              // Reads and writes barStatistic.Visible directly, so no separate field can drift out
              // of step with the bar.
              get
              {
                  return barStatistic.Visible;
              }
              set
              {
                  barStatistic.Visible = value;
              }
          }

              /// <summary>
              /// Read-only here; the constructor sets both comparison scenario IDs to -1, which
              /// matches the DefaultValue attribute on each.
              /// </summary>
              [Browsable(false),
System.ComponentModel.DefaultValue(-1)]
              public int GridComparSourceScenarioID
              {
                  get
                  {
                      return FGridComparSourceScenarioID;
                  }
              }

              [Browsable(false),
System.ComponentModel.DefaultValue(-1)]
              public int GridComparWithScenarioID
              {
                  get
                  {
                      return FGridComparWithScenarioID;
                  }
              }


        /// <summary>
        /// The getter checks the buttons in a fixed order, graph-all first, then
        /// best-SQL-criterion, and falls back to Text; so if both of the first two are checked,
        /// TextBeforeGraphs wins. The null checks let it answer before the buttons are created.
        /// </summary>
        private TStatisticDisplayStyle StatisticDisplayStyle
        {
            get
            {
                if (bthGraphAll != null &&
                    bthGraphAll.Checked)
                {
                    return TStatisticDisplayStyle.TextBeforeGraphs;
                }
                else
                {
                    if (btnGraphOnlyBestSQLCriterial != null &&
                        btnGraphOnlyBestSQLCriterial.Checked)
                    {
                        return TStatisticDisplayStyle.OnlyBestSQLCriterial;
                    }
                    else
                    {
                        // The btnGraphNone case and the fallback both yield Text, so an unchecked
                        // set of buttons and an explicit "none" choice display the same way.
                        if (btnGraphNone != null &&
                            btnGraphNone.Checked)
                        {
                            return TStatisticDisplayStyle.Text;
                        }
                        else
                        {
                            return TStatisticDisplayStyle.Text;
                        }
                    }
                }
            }
            set
            {
                FStatisticDisplayStyle = value;
            }
        }

        public ucScenarioExplorerGrid.TPopupMenuStyle PopupMenuStyle
        {
            get
            {
                return FPopupStyle;
            }
            set
            {
                FPopupStyle = value;
            }
        }



        public DevExpress.XtraGrid.Columns.GridColumn ColScenarioName
        {
            get
            {
                return grdColScenarioName;
            }
        }

        /// <summary>
        /// Assigning null is ignored and the current session stays bound. On a real assignment the
        /// old scenario list loses its remove handler only when the new session brings a different
        /// list object, and the grid is rebound only for the first session or a new list. Example:
        /// first assignment gives newSameConnection false, so the grid binds; a second session
        /// sharing the same list gives true and false, so no rebind happens.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(null)]
        public TuningSession CurrentTuningSession
        {
            get
            {
                return FCurrentLab;
            }
            set
            {
                if (value != null)
                {
                    // True whenever a session was already bound before this assignment.
                    bool newSameConnection = (FCurrentLab != null);
                    // Compares list references, not contents, so a session carrying an equal but
                    // separate list still counts as changed.
                    bool newlistchanged = (newSameConnection &&
                        !object.ReferenceEquals(value.ScenarioList, FCurrentLab.ScenarioList));
                    if (newSameConnection)
                    {
                        if (newlistchanged)
                        {
                            FCurrentLab.ScenarioList.OnAfterRemove -= ScenarioList_OnAfterRemove;
                        }
                    }

                    FCurrentLab = value;
                    // Control.Invoke runs UpdateGridColumn on the control's thread and waits for
                    // it to finish, so the parameter column matches the new mode before the data
                    // is bound below.
                    Invoke(new delegate_UpdateGridColumn(UpdateGridColumn), FCurrentLab.Mode);
                    FCurrentLab.OnSecenarioListChange += FCurrentLabOnSecenarioListChange;

                    if (!newSameConnection || newlistchanged)
                    {
                        // Removing a handler that is not attached does nothing in C#, so removing
                        // before adding ensures the list ends with one remove handler from this
                        // control.
                        FCurrentLab.ScenarioList.OnAfterRemove -= ScenarioList_OnAfterRemove;

                        // Rebinding also goes through Invoke so the grid's data source is changed
                        // on the control's thread.
                        this.Invoke(new delegate_GeneralProc(SetDataSourceforGrid));

                        FCurrentLab.ScenarioList.OnAfterRemove += ScenarioList_OnAfterRemove;
                    }
                }
            }
        }

        /// <summary>
        /// The parameter column exists in the view only in PlanAlternativesTuning mode; the other
        /// two listed modes remove it. The Contains checks make repeated calls with the same mode
        /// harmless, and a mode not listed leaves the columns as they are.
        /// </summary>
        void UpdateGridColumn(LabMode labMode)
        {
            switch (labMode)
            {
                case LabMode.MixedScenarios:
                    if (grdViewScenarioExplorer.Columns.Contains(grdColParameter))
                    {
                        grdViewScenarioExplorer.Columns.Remove(grdColParameter);
                    }
                    break;
                case LabMode.TuningSession:
                    if (grdViewScenarioExplorer.Columns.Contains(grdColParameter))
                    {
                        grdViewScenarioExplorer.Columns.Remove(grdColParameter);
                    }
                    break;
                case LabMode.PlanAlternativesTuning:
                    if (!grdViewScenarioExplorer.Columns.Contains(grdColParameter))
                    {
                        grdViewScenarioExplorer.Columns.Add(grdColParameter);
                    }
                    break;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        [System.ComponentModel.DefaultValue(false)]
        public CustomShowAlternative JustShowFasterAlternative
        {
            get
            {
                return FJustShowFasterAlternative;
            }
            // Does nothing when the value is unchanged. Otherwise the view refreshes its data
            // first, so the navigator then receives the scenarios that are showable under the new
            // setting.
            set
            {
                if (FJustShowFasterAlternative != value)
                {
                    FJustShowFasterAlternative = value;
                    grdViewScenarioExplorer.RefreshData();
                    if (OnRefillScenarios != null)
                    {
                        // The navigator gets a new List built from GetNavigatorShowableScenarios.
                        // The show-first-scenario event is raised only when a refill subscriber
                        // exists.
                        OnRefillScenarios.Invoke(new List<Scenario>(GetNavigatorShowableScenarios()));
                        if (OnNavigatorShowFirstScenario != null)
                        {
                            OnNavigatorShowFirstScenario.Invoke();
                        }
                    }
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(false)]
        public TExeOptimizationGoal CurrentLabOptimizationGoal
        {
            // Reads through FCurrentLab without a null check, so a tuning session must be assigned
            // before this property is read.
            get
            {
                return FCurrentLab.OptimizationGoal;
            }
        }

        /// <summary>
        /// shows or hides All Records Column Band
        /// </summary>
              [Browsable(false),
          System.ComponentModel.DefaultValue(null)]
              public bool ShowAllRecords
              {
                  get
                  {
                      return FShowAllRecords;
                  }
                  // Stores the flag and then updates the button state; it does not change
                  // grdBandAllRecords.Visible directly here.
                  set
                  {
                      FShowAllRecords = value;
                      UpdateShowAllorFirstRecordBtnStatus();
                  }
              }

        /// <summary>
        /// shows or hides First Record Column Band
        /// </summary>
        [Browsable(false),
          System.ComponentModel.DefaultValue(null)]
              public bool ShowFirstRecord
              {
                  get
                  {
                      return FShowFirstRecord;
                  }
                  // Same pattern as ShowAllRecords, for the first-record band.
                  set
                  {
                      FShowFirstRecord = value;
                      UpdateShowAllorFirstRecordBtnStatus();
                  }
              }

        /// <summary>
        /// the layout of the scenario grid statistic bar
        /// </summary>
        [Browsable(false),
          System.ComponentModel.DefaultValue(null)]
        public string ScenarioGridBarLayout
        {
            // Builds a small XML document with one root element and two children holding the band
            // visibility, read from the bands themselves rather than from the flags. bool.ToString
            // writes "True" or "False", which Convert.ToBoolean in the setter reads back. Example:
            // with only the first-record band hidden, the output holds True for all records and
            // False for the first record.
            get
            {
                XmlElement Node = null;
                var xmldoc = new XmlDocument();
                xmldoc.AppendChild(xmldoc.CreateElement(C_XML_ScenarioGridStatisticBar));

                // all records column
                Node = xmldoc.CreateElement(C_XML_ShwoAllRecords);
                Node.InnerText = grdBandAllRecords.Visible.ToString();
                xmldoc.DocumentElement.AppendChild(Node);

                // first records column
                Node = xmldoc.CreateElement(C_XML_ShowFirstRecord);
                Node.InnerText = grdBandFirstRecord.Visible.ToString();
                xmldoc.DocumentElement.AppendChild(Node);

                return xmldoc.OuterXml;
            }
            set
            {
                string XmlLayoutText = string.Empty;

                // A null or empty layout leaves both flags and the buttons unchanged.
                if (!string.IsNullOrEmpty(value))
                {
                    XmlLayoutText = value;
                    var xmldoc = new XmlDocument();
                    // With no XmlResolver, LoadXml does not fetch external resources named in the
                    // text; malformed text makes LoadXml throw.
                    xmldoc.XmlResolver = null;
                    xmldoc.LoadXml(XmlLayoutText);

                    // all records column 
                    FShowAllRecords = Convert.ToBoolean(GetNodeValue(xmldoc.DocumentElement, C_XML_ShwoAllRecords));
                    
                    // first records column
                    FShowFirstRecord = Convert.ToBoolean(GetNodeValue(xmldoc.DocumentElement, C_XML_ShowFirstRecord));

                    // The flags are written straight to the fields, bypassing the property
                    // setters, so the button state is updated once here after both values are
                    // loaded.
                    UpdateShowAllorFirstRecordBtnStatus();
                }
            }
        }


        #endregion

        #region Constructor
        /// <summary>
        /// The default row, hidden-selection, selected and focused back colours are captured after
        /// InitializeComponent, so they hold the appearance set up there.
        /// </summary>
        public ucScenarioExplorerGrid()
        {
            InitializeComponent();

            this.COLOR_DEFAULT_ROW_BACKCOLOR = this.grdViewScenarioExplorer.Appearance.Row.BackColor;
            this.COLOR_DEFAULT_HIDESELECTIONROW_BACKCOLOR =
                this.grdViewScenarioExplorer.Appearance.HideSelectionRow.BackColor;

            this.COLOR_DEFAULT_SELECTEDROW_BACKCOLOR = this.grdViewScenarioExplorer.Appearance.SelectedRow.BackColor;
            this.COLOR_DEFAULT_FOCUSEDROW_BACKCOLOR = this.grdViewScenarioExplorer.Appearance.FocusedRow.BackColor;

            // Neither comparison scenario is set yet; -1 is also the value the properties declare
            // as default.
            FGridComparSourceScenarioID = -1;
            FGridComparWithScenarioID = -1;

            // 
            // used for extend cell display with ellipsis
            // 
            this.CustomDrawCellDrawStringFormat.LineAlignment = StringAlignment.Center;
            this.CustomDrawCellDrawStringFormat.FormatFlags = StringFormatFlags.NoWrap;
            this.CustomDrawCellDrawStringFormat.Trimming = StringTrimming.EllipsisCharacter; //for brief display, use EllipsisCharacter

            // Hooks comment edits and data controller list changes; these handlers live outside
            // this file.
            repositoryItemMemoExEdit_Comment.Modified += repositoryItemMemoExEdit_Comment_Modified;
            this.ScenarioExplorerGridView.OnAfterDataControllerListChanged += this.ScenarioList_ListChanged;

            #region Update the button status
            RefreshFreeRowButton();
            #endregion

        CustomFontUtil.Subscribe(CustomFontUserType.LabExplorerGrid, grdViewScenarioExplorer);

        }

        /// <summary>
        /// Binds each column to a Scenario field name. The first-record band uses the same names
        /// with a _FirstRecord suffix, which matches the suffix cases that GetNumberStr formats.
        /// </summary>
        private void InitGridFieldName()
        {
            grdColScenarioName.FieldName = "ScenarioName";
            grdColStatus.FieldName = "StatusDisplayText";
            grdColUserComments.FieldName = "UserComment";
            grdColPlanCost.FieldName = "PlanCost";
            grdColRemark.FieldName = "ExecutionTimes";
            grdColParameter.FieldName = "ParameterType";

            //All Records
            grdColCompileCPUTime.FieldName = "CompileCPUTime";
            grdColCompileElapsedTime.FieldName = "CompileElapsedTime";
            grdColLogicalReads.FieldName = "LogicalReads";
            grdColPhysicalReads.FieldName = "PhysicalReads";
            grdColReadAheadReads.FieldName = "AheadReads";
            grdColScans.FieldName = "ScanCount";
            grdColTotalElapsedTime.FieldName = "TotalElapsedTime";
            grdColExecutionElapsedTime.FieldName = "ExecutionElapsedTime";
            grdColExecutionCPUTime.FieldName = "ExecutionCPUTime";
            grdColRecordCount.FieldName = "RowCount";

            // First
            grdColCompileCPUTime_First.FieldName = "CompileCPUTime_FirstRecord";
            grdColCompileElapsedTime_First.FieldName = "CompileElapsedTime_FirstRecord";
            grdColLogicalReads_First.FieldName = "LogicalReads_FirstRecord";
            grdColPhysicalReads_First.FieldName = "PhysicalReads_FirstRecord";
            grdColReadAheadReads_First.FieldName = "AheadReads_FirstRecord";
            grdColScans_First.FieldName = "ScanCount_FirstRecord";
            grdColTotalElapsedTime_First.FieldName = "TotalElapsedTime_FirstRecord";
            grdColExecutionElapsedTime_First.FieldName = "ExecutionElapsedTime_FirstRecord";
            grdColExecutionCPUTime_First.FieldName = "ExecutionCPUTime_FirstRecord";
        }
        #endregion
        #region Custom Grid Format
        /// <summary>
        /// An empty cell keeps its existing DisplayText. Otherwise the formatted string replaces
        /// it, and that string can itself be empty, which blanks the cell.
        /// </summary>
        private void DrawFormateNumberStr(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e,
            Scenario aSce)
        {
            if (String.IsNullOrEmpty(Convert.ToString(e.CellValue)))
            {
                return;
            }

            string Value = GetFormateNumberStr(e, aSce);
            e.DisplayText = Value;
        }

        /// <summary>
        /// Blanks the cell for plan, bind-variable and temp-table errors, for empty cells and for
        /// non-numeric values. The number is read from the scenario by the column's field name, not
        /// from e.CellValue. Except for plan cost and row count, it shows only when the scenario's
        /// run succeeded for the optimization goal tied to that field. Example: LogicalReads 12345
        /// on a successful run becomes "12,345" under an en-US culture.
        /// </summary>
        private string GetFormateNumberStr(DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e,
            Scenario aSce)
        {
            if (aSce.Status == TLabScenarioStatus.GetPlanError ||
                aSce.Status == TLabScenarioStatus.DetectingBindVarsError||
                aSce.Status == TLabScenarioStatus.CreatTempTableError)
            {
                return String.Empty;
            }

            if (String.IsNullOrEmpty(Convert.ToString(e.CellValue)))
            {
                return String.Empty;
            }
            string ValueStr = "";
            double Value;
            object Cellvalue = aSce.GetValueByFieldName(e.Column.FieldName);
            if (double.TryParse(Convert.ToString(Cellvalue), out Value))
            {
                if (e.Column != grdColPlanCost &&
                    e.Column != grdColRecordCount)
                {
                    // The goal comes from the column's field name, so all-records and first-record
                    // columns are checked against their own run.
                    if (FCurrentLab.CheckScenarioExecuteSuccess(aSce.ScenarioID,
                        GetOptimizationGoalbyFieldName(e.Column.FieldName)) == false)
                    {
                        return "";//return if this is empty
                    }

                }

                ValueStr = GetNumberStr(Value, e.Column.FieldName);
            }
            return ValueStr;
        }

        /// <summary>
        /// Negative values give an empty string. Read and scan counters, and any other field
        /// reaching the default case, use N0, which adds group separators and rounds away decimals:
        /// 1234.6 becomes "1,235" under en-US. Plan cost uses a fixed number of decimals equal to
        /// the largest PlanCostDecimalLength across the session, so all costs line up: with a
        /// maximum of 3, 1.5 becomes "1.500".
        /// </summary>
        private string GetNumberStr(object aCellValue, string aColumnFieldName)
        {
            string ValueStr = "";
            double Value;
            if (double.TryParse(Convert.ToString(aCellValue), out Value))
            {
                if (Value >= 0)
                {
                    ValueStr = aCellValue.ToString();
                    switch (aColumnFieldName)
                    {
                        case "ScanCount":
                        case "LogicalReads":
                        case "PhysicalReads":
                        case "AheadReads":
                        case "ScanCount_FirstRecord":
                        case "LogicalReads_FirstRecord":
                        case "PhysicalReads_FirstRecord":
                        case "AheadReads_FirstRecord":
                            ValueStr = Value.ToString("N0");
                            break;
                        case "PlanCost":
                            object mxPlanCostDesimalLength = FCurrentLab.GetMaxByScenarioFieldName("PlanCostDecimalLength");
                            if (mxPlanCostDesimalLength != null)
                            {
                                // If the session returns null for the maximum, ValueStr keeps the
                                // raw ToString text of the value.
                                ValueStr = Value.ToString("F" + mxPlanCostDesimalLength.ToString());
                            }
                            break;
                        default:
                            ValueStr = Value.ToString("N0");
                            break;
                    }
                }
            }
            return ValueStr;
        }

        private string DrawAbortedTimeStr(Scenario aSce)
        {
            return String.Empty;
        }

        /// <summary>
        /// The remark column shows the execution count, formatted by FormatStrByRunTime.
        /// </summary>
        private string DrawRemarkColumnStr(Scenario aSce, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            return FormatStrByRunTime(aSce.ExecutionTimes);
        }

        /// <summary>
        /// Raises OnUpdateHyperLink only for a session in PlanAlternativesTuning mode that has
        /// parameterization alternatives. It passes the current JustShowFasterAlternative choice,
        /// so subscribers can refresh the link text.
        /// </summary>
        private void FCurrentLabOnSecenarioListChange()
        {
            if (CurrentTuningSession != null)
            {
                if (CurrentTuningSession.Mode == LabMode.PlanAlternativesTuning)
                {
                    if (this.HasPameterizationAlt)
                    {
                        if (this.OnUpdateHyperLink != null)
                        {
                            OnUpdateHyperLink.Invoke(this.JustShowFasterAlternative);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a positive count is shown; zero or a negative count shows an empty cell.
        /// </summary>
        private string FormatStrByRunTime(int aRunTime)
        {
            if (aRunTime > 0)
            {
                return aRunTime.ToString();
            }
            else
            {
                return String.Empty;
            }

        }

        /// <summary>
        /// The value is read first but formatted through LabXML only when the scenario's run
        /// succeeded for the goal tied to this field; otherwise the cell shows an empty string.
        /// </summary>
        private string DrawFormateDateTimeStr(Scenario aSce, string aFieldName)
        {

            Object value = aSce.GetValueByFieldName(aFieldName);
            TExeOptimizationGoal aGoal = GetOptimizationGoalbyFieldName(aFieldName);

            bool ShoudDisplayValues = FCurrentLab.CheckScenarioExecuteSuccess(aSce.ScenarioID, aGoal);
            string Value = String.Empty;
            if (!ShoudDisplayValues)
            {
                Value = String.Empty;
            }
            else
            {
                Value = LabXML.GetFormateDateTimeStr(value);
            }

            return Value;
        }

        #endregion
        #region Image and status display common
        /// <summary>
        /// Maps a scenario status to the resource text for its action state. Every waiting,
        /// running, pre-process and post-process step, for both record modes and both the normal
        /// and AutoOpt runs, counts as working. Any status not listed gives an empty string.
        /// </summary>
        private string GetStatusImageString(TLabScenarioStatus aStatus)
        {
            switch (aStatus)
            {
                case TLabScenarioStatus.WaitingForGetPlan:
                case TLabScenarioStatus.GettingPlan:
                case TLabScenarioStatus.DetectingBindVars:

                case TLabScenarioStatus.ExecWaitingToStart_AllRecords:
                case TLabScenarioStatus.ExecStartRunSQL_AllRecords:
                case TLabScenarioStatus.ExecProgress_AllRecords:
                case TLabScenarioStatus.ExecEndRunSQL_AllRecords:
                case TLabScenarioStatus.ExecPreProcess_CheckStat_AllRecords:
                case TLabScenarioStatus.ExecPostProcess_GetStat_AllRecords:
                case TLabScenarioStatus.ExecPostProcess_Rollback_AllRecords:

                case TLabScenarioStatus.ExecWaitingToStart_FirstRecord:
                case TLabScenarioStatus.ExecStartRunSQL_FirstRecord:
                case TLabScenarioStatus.ExecProgress_FirstRecord:
                case TLabScenarioStatus.ExecEndRunSQL_FirstRecord:
                case TLabScenarioStatus.ExecPreProcess_CheckStat_FirstRecord:
                case TLabScenarioStatus.ExecPostProcess_GetStat_FirstRecord:
                case TLabScenarioStatus.ExecPostProcess_Rollback_FirstRecord:

                case TLabScenarioStatus.AutoOptExecWaitingToStart_AllRecords:
                case TLabScenarioStatus.AutoOptExecStartRunSQL_AllRecords:
                case TLabScenarioStatus.AutoOptExecProgress_AllRecords:
                case TLabScenarioStatus.AutoOptExecEndRunSQL_AllRecords:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_AllRecords:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_AllRecords:
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_AllRecords:

                case TLabScenarioStatus.AutoOptExecWaitingToStart_FirstRecord:
                case TLabScenarioStatus.AutoOptExecStartRunSQL_FirstRecord:
                case TLabScenarioStatus.AutoOptExecProgress_FirstRecord:
                case TLabScenarioStatus.AutoOptExecEndRunSQL_FirstRecord:
                case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_FirstRecord:
                case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_FirstRecord:
                case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_FirstRecord:
                    return rcString.Alternative_ActionWorking;
                // Plan retrieval finishing counts as complete, the same as the end of an
                // execution.
                case TLabScenarioStatus.GetPlanDone:
                case TLabScenarioStatus.ExecEnd_AllRecords:
                case TLabScenarioStatus.ExecEnd_FirstRecord:
                case TLabScenarioStatus.AutoOptExecEnd_AllRecords:
                case TLabScenarioStatus.AutoOptExecEnd_FirstRecord:
                    return rcString.Alternative_ActionComplete;
                case TLabScenarioStatus.ExecAborted_AllRecords:
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                case TLabScenarioStatus.ExecAborted_FirstRecord:
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                    return rcString.Alternative_ActionAbort;
                // Runs stopped because they exceeded the benchmark are reported as terminated,
                // apart from the plain aborted group above.
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                    return rcString.Alternative_ActionTerminated;
                // Statuses still in the middle of aborting, including those aborting for exceeding
                // the benchmark, share one text.
                case TLabScenarioStatus.ExecAborting_AllRecords:
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted_AllRecords:
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_AllRecords:
                case TLabScenarioStatus.ExecAborting_FirstRecord:
                case TLabScenarioStatus.ExecutingAbortingBeforeStarted_FirstRecord:
                case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecAborting_AllRecords:
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_AllRecords:
                case TLabScenarioStatus.AutoOptExecAborting_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_FirstRecord:
                    return rcString.Alternative_ActionAborting;
                case TLabScenarioStatus.ExecutionResultMisMatch_AllRecords:
                case TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord:
                    return rcString.Alternative_ActionNotMatch;
                // This error group includes the three statuses that GetFormateNumberStr blanks,
                // plus GetVirtualPlanError and the execution errors.
                case TLabScenarioStatus.GetPlanError:
                case TLabScenarioStatus.GetVirtualPlanError:
                case TLabScenarioStatus.DetectingBindVarsError:
                case TLabScenarioStatus.ExeError_AllRecords:
                case TLabScenarioStatus.ExeError_FirstRecord:
                case TLabScenarioStatus.AutoOptExeError_AllRecords:
                case TLabScenarioStatus.AutoOptExeError_FirstRecord:
                case TLabScenarioStatus.CreatTempTableError:
                    return rcString.Alternative_ActionError;
                default:
                    return String.Empty;
            }
        }
        #endregion
    }
}
