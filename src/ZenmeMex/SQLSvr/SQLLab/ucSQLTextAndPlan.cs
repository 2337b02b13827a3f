/*
 * Puts a SQL editor and an explain-plan view side by side or one above the other in a
 * SplitContainer, and passes the plan's events on with this control as sender. A splitter position
 * set by a caller is kept in FRequestedSplit until the container is big enough to take it.
 * ApplySplitPosition retries it whenever SplitPosition is set, the orientation changes or the
 * container is resized, and clears it once applied. FSettingSplit marks the moves that
 * ApplySplitPosition makes itself, so SplitPositionChangeHandler is not raised for them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Common.CommonCtrls;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// One side of the scenario comparison: the scenario's SQL (TextEditor, with its scenario
    /// navigator) and its plan (Plan), split side by side or one above the other. The plan's
    /// events are passed on under the same names, so the comparison page can handle both sides
    /// alike.
    /// </summary>
    public class ucSQLTextAndPlan : XtraUserControl
    {
        #region Types
        public enum TPanelVisibility
        {
            Both,
            SQLTextOnly,
            PlanOnly
        }

        public delegate void voidOnSelectedPageChanging();
        public delegate void voidOnSelectedPageChanged();
        #endregion

        #region Events
        public event EventHandler OnGetPlan;
        public event EventHandler OnGetVirtualPlan;
        public event EventHandler OnExecute;
        public event EventHandler OnExecuteFirstRecord;
        public event ucExplainPlan.stringTPlanType OnProvideWarningPanelXML;
        public event ucExplainPlan.voidTWarningPanelType OnClickWarningPanel;
        public event voidOnSelectedPageChanging OnSelectedPageChanging;
        public event voidOnSelectedPageChanged OnSelectedPageChanged;
        /// <summary>
        /// Raised when the user moves the splitter.
        /// </summary>
        public event EventHandler SplitPositionChangeHandler;
        internal event delegate_GeneralProc OnShowPlanHelp;
        #endregion

        #region Fields
        private ucSQLLabTextEditor FTextEditor;
        private ucExplainPlanSS FPlan;
        private SplitContainer splMain;
        private TPanelVisibility FPanelVisibility = TPanelVisibility.Both;
        /// <summary>
        /// True only while ApplySplitPosition assigns SplitterDistance; splMain_SplitterMoved
        /// checks it to hold back its own notification.
        /// </summary>
        private bool FSettingSplit;
        /// <summary>
        /// -1 means nothing is pending; any value of 0 or more is a requested size in pixels that
        /// has not been applied yet.
        /// </summary>
        private int FRequestedSplit = -1;
        #endregion

        public ucSQLTextAndPlan()
        {
            InitializeComponent();
        }

        #region Properties
        public ucSQLLabTextEditor TextEditor
        {
            get { return FTextEditor; }
        }

        public ucExplainPlanSS Plan
        {
            get { return FPlan; }
        }

        /// <summary>
        /// The scenario picker above the SQL.
        /// </summary>
        public ImageComboBoxEdit ICBESQLNavigator
        {
            get { return FTextEditor.SQLNavigator; }
        }

        public bool PanelNavigatorVisible
        {
            get { return FTextEditor.SQLNavigatorVisible; }
            set { FTextEditor.SQLNavigatorVisible = value; }
        }

        /// <summary>
        /// The size of the SQL part in pixels.
        /// </summary>
        public int SplitPosition
        {
            // While a request is pending it is returned as set, so a value set before the first
            // layout reads back unchanged and not as the designer's 171.
            get { return FRequestedSplit >= 0 ? FRequestedSplit : splMain.SplitterDistance; }
            set
            {
                FRequestedSplit = value;
                ApplySplitPosition();
            }
        }

        /// <summary>
        /// True puts the SQL above the plan, false beside it.
        /// </summary>
        public bool SplitComtailnerHorizontal
        {
            get { return splMain.Orientation == Orientation.Horizontal; }
            set
            {
                splMain.Orientation = value ? Orientation.Horizontal : Orientation.Vertical;
                // The available length changes from width to height, so a request that did not fit
                // before may fit now.
                ApplySplitPosition();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Puts the splitter where it was asked to be once the control is big enough for it; a
        /// position set before the first layout is kept until then.
        /// </summary>
        private void ApplySplitPosition()
        {
            // Nothing was requested, or the last request was already applied.
            if (FRequestedSplit < 0)
            {
                return;
            }
            // Vertical puts the panels side by side, so the splitter runs across the width;
            // Horizontal stacks them, so it runs across the height.
            int lSize = splMain.Orientation == Orientation.Vertical ? splMain.Width : splMain.Height;
            // This is the largest distance that still leaves the plan its minimum size. For
            // example, with a width of 480, Panel2MinSize 25 and SplitterWidth 4, lMax is 451.
            int lMax = lSize - splMain.Panel2MinSize - splMain.SplitterWidth;
            // Too small a container, or a request that does not fit, leaves the request pending
            // for the next SizeChanged. With lMax at 451, a request of 500 waits and a request of
            // 300 goes through.
            if (lMax <= splMain.Panel1MinSize || FRequestedSplit > lMax)
            {
                return;
            }
            FSettingSplit = true;
            try
            {
                // Values below Panel1MinSize are raised to it; a request of 10 with a minimum of
                // 25 becomes 25.
                splMain.SplitterDistance = Math.Max(splMain.Panel1MinSize, FRequestedSplit);
                // This runs only after the assignment succeeds, so if it throws, the request stays
                // pending and is tried again on the next resize.
                FRequestedSplit = -1;
            }
            catch (ArgumentException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                // Reset even when the assignment throws, so later moves by the user are still
                // reported.
                FSettingSplit = false;
            }
        }

        /// <summary>
        /// Both collapses neither panel, PlanOnly collapses the SQL panel and SQLTextOnly collapses
        /// the plan panel.
        /// </summary>
        public void SetPanelVisibility(TPanelVisibility aVisibility)
        {
            FPanelVisibility = aVisibility;
            splMain.Panel1Collapsed = aVisibility == TPanelVisibility.PlanOnly;
            splMain.Panel2Collapsed = aVisibility == TPanelVisibility.SQLTextOnly;
        }

        /// <summary>
        /// Swaps between SQL beside the plan and SQL above the plan.
        /// </summary>
        public void Rotate()
        {
            // Goes through the property so that a pending split request is retried for the new
            // orientation.
            SplitComtailnerHorizontal = !SplitComtailnerHorizontal;
        }

        public void SetSQLTextSelectScneraioBackColor(Color aColor)
        {
            FTextEditor.SQLNavigator.BackColor = aColor;
        }

        /// <summary>
        /// Shows the scenario with this ID in the SQL part.
        /// </summary>
        public void FocusSelectedScenario(int aScenarioID)
        {
            int lIndex = FTextEditor.GetSelecteIndexByScenarioID(aScenarioID);
            // An index outside the navigator's items leaves the current selection as it is.
            if (lIndex >= 0 && lIndex < FTextEditor.SQLNavigator.Properties.Items.Count)
            {
                FTextEditor.SQLNavigator.SelectedIndex = lIndex;
            }
        }

        /// <summary>
        /// Empties the SQL and the plan.
        /// </summary>
        public void Clear()
        {
            FTextEditor.SQLText = string.Empty;
            FTextEditor.ClearDetail();
            FPlan.Clear();
        }

        /// <summary>
        /// Keeps the plan's empty-SQL message in step with the SQL part.
        /// </summary>
        public void CheckSameWithSQLTextEditor()
        {
            // A SQL text that is null, empty or only whitespace counts as empty.
            FPlan.IsEmptySQLText = string.IsNullOrEmpty((FTextEditor.SQLText ?? string.Empty).Trim());
            FPlan.RefreshPlanPanel();
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Each relay below raises this control's event only if it has a subscriber, and where a
        /// sender is passed it is this control, not the plan, so handlers can tell which side of
        /// the comparison raised it.
        /// </summary>
        private void Plan_OnGetPlan(object sender, EventArgs e)
        {
            if (OnGetPlan != null)
            {
                OnGetPlan(this, e);
            }
        }

        private void Plan_OnGetVirtualPlan(object sender, EventArgs e)
        {
            if (OnGetVirtualPlan != null)
            {
                OnGetVirtualPlan(this, e);
            }
        }

        private void Plan_OnExecute(object sender, EventArgs e)
        {
            if (OnExecute != null)
            {
                OnExecute(this, e);
            }
        }

        private void Plan_OnExecuteFirstRecord(object sender, EventArgs e)
        {
            if (OnExecuteFirstRecord != null)
            {
                OnExecuteFirstRecord(this, e);
            }
        }

        /// <summary>
        /// With no subscriber the plan receives an empty string rather than null.
        /// </summary>
        private string Plan_OnProvideWarningPanelXML(TPlanType aPlanType)
        {
            return OnProvideWarningPanelXML != null ? OnProvideWarningPanelXML(aPlanType) : string.Empty;
        }

        private void Plan_OnClickWarningPanel(TWarningPanelType aWarningType)
        {
            if (OnClickWarningPanel != null)
            {
                OnClickWarningPanel(aWarningType);
            }
        }

        /// <summary>
        /// The plan's EventArgs are dropped because these two delegates take no arguments.
        /// </summary>
        private void Plan_SelectedPageChanging(object sender, EventArgs e)
        {
            if (OnSelectedPageChanging != null)
            {
                OnSelectedPageChanging();
            }
        }

        private void Plan_SelectedPageChanged(object sender, EventArgs e)
        {
            if (OnSelectedPageChanged != null)
            {
                OnSelectedPageChanged();
            }
        }

        private void Plan_ShowSSPlanHelp()
        {
            if (OnShowPlanHelp != null)
            {
                OnShowPlanHelp();
            }
        }

        /// <summary>
        /// Resizing may make room for a request that did not fit before.
        /// </summary>
        private void splMain_SizeChanged(object sender, EventArgs e)
        {
            ApplySplitPosition();
        }

        /// <summary>
        /// Moves made by ApplySplitPosition are filtered out; all other moves are reported with
        /// this control as sender.
        /// </summary>
        private void splMain_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (!FSettingSplit && SplitPositionChangeHandler != null)
            {
                SplitPositionChangeHandler(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// The SQL editor goes in Panel1, the fixed panel, and the plan in Panel2; every plan event
        /// is wired to its relay handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.splMain = new SplitContainer();
            this.FTextEditor = new ucSQLLabTextEditor();
            this.FPlan = new ucExplainPlanSS();
            this.SuspendLayout();
            // 
            // FTextEditor
            // 
            this.FTextEditor.Dock = DockStyle.Fill;
            this.FTextEditor.Name = "TextEditor";
            // 
            // FPlan
            // 
            this.FPlan.Dock = DockStyle.Fill;
            this.FPlan.Name = "Plan";
            this.FPlan.OnGetPlan += new EventHandler(this.Plan_OnGetPlan);
            this.FPlan.OnGetVirtualPlan += new EventHandler(this.Plan_OnGetVirtualPlan);
            this.FPlan.OnExecute += new EventHandler(this.Plan_OnExecute);
            this.FPlan.OnExecuteFirstRecord += new EventHandler(this.Plan_OnExecuteFirstRecord);
            this.FPlan.OnProvideWarningPanelXML += new ucExplainPlan.stringTPlanType(this.Plan_OnProvideWarningPanelXML);
            this.FPlan.OnClickWarningPanel += new ucExplainPlan.voidTWarningPanelType(this.Plan_OnClickWarningPanel);
            this.FPlan.SelectedPageChanging += new EventHandler(this.Plan_SelectedPageChanging);
            this.FPlan.SelectedPageChanged += new EventHandler(this.Plan_SelectedPageChanged);
            this.FPlan.ShowSSPlanHelp += new Action(this.Plan_ShowSSPlanHelp);
            // 
            // splMain
            // 
            this.splMain.Dock = DockStyle.Fill;
            // the SQL part keeps its size in pixels (SplitPosition) as the pane is resized or turned
            this.splMain.FixedPanel = FixedPanel.Panel1;
            this.splMain.Name = "splMain";
            this.splMain.Orientation = Orientation.Vertical;
            this.splMain.Panel1.Controls.Add(this.FTextEditor);
            this.splMain.Panel2.Controls.Add(this.FPlan);
            this.splMain.Size = new Size(480, 420);
            this.splMain.SplitterDistance = 171;
            this.splMain.SplitterMoved += new SplitterEventHandler(this.splMain_SplitterMoved);
            this.splMain.SizeChanged += new EventHandler(this.splMain_SizeChanged);
            // 
            // ucSQLTextAndPlan
            // 
            this.Controls.Add(this.splMain);
            this.Name = "ucSQLTextAndPlan";
            this.Size = new Size(480, 420);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
