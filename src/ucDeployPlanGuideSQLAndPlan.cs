using System;
using ActiproSoftware.SyntaxEditor;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common.CommonCtrls;
using ZenmeMex.Preferences;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.MessageBox;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// ucDeployPlanGuideSQLAndPlan
    /// </summary>
    public partial class ucDeployPlanGuideSQLAndPlan : BaseXtraUserControl
    {
        /// <summary>
        /// C_DeployDockManageLayout
        /// </summary>
        private const string C_DeployDockManageLayout = "Deploy_DockManageLayout.xml";

        /// <summary>
        /// TActionObject
        /// </summary>
        public delegate object TActionObject(ucLabDeloyPlanGuide.TAction aAction, object o);
        /// <summary>
        /// OnAction
        /// </summary>
        public event TActionObject OnAction;
        private TuningSession FCurrentSession;
        private Scenario FcurrrentScenario;
        /// <summary>
        /// Initializes a new instance of the <see cref="ucDeployPlanGuideSQLAndPlan"/> class.
        /// </summary>
        public ucDeployPlanGuideSQLAndPlan()
        {
            this.InitializeComponent();

            // Popup wiring and the help handler are skipped in the designer, where the editors'
            // runtime menus are not wanted.
            if (!this.DesignMode)
            {
                sqlOrgScript.AttachCommonPopup(true);
                // Puts the format toggle at the top of the original SQL editor's context menu; the
                // equivalent SQL editor gets only the common popup.
                sqlOrgScript.AddRightClickMenuItemOnTop(btnFormatted, true);
                sqlEqulSQL.AttachCommonPopup(true);
                ucPlan.ShowSSPlanHelp += new Action(this.ShowExplainPlanHelp);
            }
        }
        #region Property
        /// <summary>
        /// Gets the plan.
        /// </summary>
        /// <value>The plan.</value>
        public ucExplainPlanSS Plan
        {
            get
            {
                return ucPlan;
            }
        }

        public SQLTextEditorCtrl OriginalSQLTextEditor
        {
            get
            {
                return sqlOrgScript;
            }
        }

        public TuningSession CurrentSession
        {
            set { FCurrentSession = value; }
        }
        public Scenario CurrrentScenario
        {
            set { FcurrrentScenario = value; }
        }
        /// <summary>
        /// Gets the equalvent SQL text editor.
        /// </summary>
        /// <value>The equalvent SQL text editor.</value>
        public SQLTextEditorCtrl EqualventSQLTextEditor
        {
            get { return sqlEqulSQL; }
        }

        /// <summary>
        /// Sets the tool win equalvent SQL text.
        /// </summary>
        /// <value>The tool win equalvent SQL text.</value>
        public string ToolWinEqualventSQLText
        {
            set
            {
                toolWinEqualSQL.Text = value;
            }
        }
        /// <summary>
        /// Sets the pop up format caption.
        /// </summary>
        /// <value>The pop up format caption.</value>
        public string PopUpFormatCaption
        {
            set
            {
                btnFormatted.Caption = value;
            }
        }
        /// <summary>
        /// Sets the tool win execution plan text.
        /// </summary>
        /// <value>The tool win execution plan text.</value>
        public string ToolWinExecutionPlanText
        {
            set
            {
                toolWidExePlan.Text = value;
            }
        }
        #endregion
        /// <summary>
        /// Updates the popup.
        /// </summary>
        /// <param name="aSession">A session.</param>
        public void UpdatePopup(TuningSession aSession)
        {
            // Without a session the caption, bar and enabled state keep their previous values.
            if (aSession == null)
            {
                return;
            }
            // None and GetUnFormattedSQL both mean the editor shows the original text, so the menu
            // offers formatting and the warning bar stays hidden; the two formatted actions do the
            // reverse.
            switch (aSession.UIFormatAction)
            {
                case FormatAction.None:
                case FormatAction.GetUnFormattedSQL:
                    this.btnFormatted.Caption = "Show Formatted SQL";
                    this.pnlOptionsWarning.Visible = false;
                    break;
                case FormatAction.GetFormattedSQL:
                case FormatAction.DoFormat:
                    this.btnFormatted.Caption = "Show Original Format";
                    this.pnlOptionsWarning.Visible = true;
                    break;
            }
            // The warning text is rebuilt only while the bar is shown; its link raises
            // LinkClicked, which asks the host for the unformatted SQL.
            if (this.pnlOptionsWarning.Visible == true)
            {
                this.rchOptionsWarningMsg.RtfFormatWithLink(rcString.FormattedOrgSQL_RTF_OnlyOriginalSQL, new RichEditLink("here", "Unformatted_Link"));
            }
            // With no original SQL there is nothing to toggle, so the menu item is disabled
            // whatever the format action is.
            this.btnFormatted.Enabled = !string.IsNullOrEmpty(this.sqlOrgScript.SQLText);
        }
        /// <summary>
        /// Updates the SQL text.
        /// </summary>
        /// <param name="aScen">A scen.</param>
        public void UpdateSQLText(Scenario aScen)
        {
            // A null scenario leaves the editors and the plan warning unchanged.
            if (aScen != null)
            {
                this.OriginalSQLTextEditor.SQLText = aScen.SQL.OriginalSQL.SQLText;
                // Runs after the original text is set so the difference highlighting against the
                // equivalent SQL uses the new text.
                SQLHighlightUtils.HighlightSQLDiffInOneSide(this.OriginalSQLTextEditor.syeSQLText, this.EqualventSQLTextEditor.syeSQLText, false, true);
                // The missing-index warning is allowed only for scenarios generated as index
                // scenarios, and cleared for every other type.
                if (aScen.GeneratedType == TScenarioType.ST_Index)
                {
                    this.Plan.AllowShowMissingIndexWarning = true;
                }
                else
                {
                    this.Plan.AllowShowMissingIndexWarning = false;
                }
            }
        }
        /// <summary>
        /// Handles the LinkClicked event of the rchOptionsWarningMsg control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkClickedEventArgs"/> instance containing the event data.</param>
        private void rchOptionsWarningMsg_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            if (OnAction != null)
            {
                // Passes the scenario last set through CurrrentScenario, which is null until the
                // host assigns it.
                OnAction(ucLabDeloyPlanGuide.TAction.LabShowUnformattedSQL, FcurrrentScenario);
            }
        }

        /// <summary>
        /// Loads the layout.
        /// </summary>
        public void LoadLayout(TLabSaveLoadLayoutScope aScope)
        {
            var rm = ZenmeMex.SQLSvr.SQLLab.rcLayouts.ResourceManager;

            this.SuspendLayout();

            // Every tool window and each of its direct children is suspended before the saved
            // layout is applied, so the dock manager rearranges them without a repaint or relayout
            // per step.
            for (var i = 0; i < dockManager1.ToolWindows.Count; i++)
            {
                dockManager1.ToolWindows[i].SuspendPainting();
                dockManager1.ToolWindows[i].SuspendLayout();
                for (var j = 0; j < dockManager1.ToolWindows[i].Controls.Count; j++)
                    dockManager1.ToolWindows[i].Controls[j].SuspendLayout();
            }

            // The layout file name is shared with SaveLayout and ResetDefaultLayout; the resource
            // manager is passed for LoadDockManager to use with it.
            SaveLoadLayout.LoadDockManager(rm, dockManager1, C_DeployDockManageLayout);

            // Resumes in reverse order of suspension, children before their window, so each window
            // lays out once with its final contents.
            for (var i = dockManager1.ToolWindows.Count - 1; i >= 0; i--)
            {
                for (var j = dockManager1.ToolWindows[i].Controls.Count - 1; j >= 0; j--)
                    dockManager1.ToolWindows[i].Controls[j].ResumeLayout();

                // Activating the window that the loaded layout marks active brings its tab to the
                // front.
                if (dockManager1.ToolWindows[i].Active)
                    dockManager1.ToolWindows[i].Activate();
                dockManager1.ToolWindows[i].ResumeLayout();
                dockManager1.ToolWindows[i].ResumePainting();
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Saves the layout.
        /// </summary>
        public void SaveLayout(TLabSaveLoadLayoutScope aScope)
        {
            SaveLoadLayout.SaveDockManager(dockManager1, C_DeployDockManageLayout);
        }

        /// <summary>
        /// Resets the default layout.
        /// </summary>
        public static void ResetDefaultLayout()
        {
            // Static so a layout reset can run without an instance; it removes the same file that
            // SaveLayout writes.
            SaveLoadLayout.DeleteLayout(C_DeployDockManageLayout);
        }

        /// <summary>
        /// Handles the ItemClick event of the btnFormatted control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraBars.ItemClickEventArgs"/> instance containing the event data.</param>
        private void btnFormatted_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button's caption is its only state: UpdatePopup sets it from the session's
            // format action, so these literals must match the ones written there or clicking does
            // nothing.
            if (this.btnFormatted.Caption == "Show Formatted SQL")
            {
                if (OnAction != null)
                {
                    OnAction(ucLabDeloyPlanGuide.TAction.LabShowFormattedSQL, FcurrrentScenario);
                }
            }
            else if (this.btnFormatted.Caption == "Show Original Format")
            {
                if (OnAction != null)
                {
                    OnAction(ucLabDeloyPlanGuide.TAction.LabShowUnformattedSQL, FcurrrentScenario);
                }
            }
        }

        private void rchOptionsWarningMsg_SizeChanged(object sender, EventArgs e)
        {
            // The rich edit grows and shrinks with its text, so the panel follows its height to
            // keep the whole message visible.
            this.pnlOptionsWarning.Height = this.rchOptionsWarningMsg.Height;
        }
        #region Show SS Help
        /// <summary>
        /// Shows the explain plan help.
        /// </summary>
        private void ShowExplainPlanHelp()
        {
            TSqlsvrCommon.ShowSqlHelpTopic(this.Plan, 1111);
        }
        #endregion

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                // A TargetInvocationException from disposing child components is swallowed so
                // base.Dispose still runs.
                try
                {
                    this.components.Dispose();
                }
                catch (System.Reflection.TargetInvocationException) { }
            }
            base.Dispose(disposing);
        }
    }
}
