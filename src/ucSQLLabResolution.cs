/*
 * Shows a resolution report for the focused tuning session inside a print control. ShowReport
 * first checks the concurrency tracker to see whether the session is still loading. If it isn't,
 * ShowReport clones the session and optionally asks the main UI, through
 * FExecuteInUIToUserControl, for fresh original and best scenarios. It then either renders the
 * report at once or begins a scenario-list fetch. Updates from that fetch collect in
 * FReportSessionOnlyContainScenarioList, and its completion callback renders the report. The
 * Return_ callbacks ignore sessions whose SessionID differs, and IsSelected decides whether a
 * change rebuilds the report now.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Preferences;
using ZenmeMex.Common.Business.Concurrent;


using ZenmeMex.SQLSvr.Common;


using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab
{
	/// <summary>
	/// Summary description for ucSQLLabResolution.
	/// </summary>
	public class ucSQLLabResolution : AsyncOnSizeChangedBaseXtraUserControl
	{
		#region Control Vars

        /// <summary>
        /// Used as a synchronous command channel: ShowReport casts its return value to
        /// TuningSession and reads its ScenarioList.
        /// </summary>
        public event TGeneralProcInUI FExecuteInUIToUserControl;
        /// <summary>
        /// Passed to SQLLabCommon.Concurrent with a per-session key to query, begin or finish
        /// tracked work.
        /// </summary>
        public event TConcurrentManipulation FConcurrentManipulation;

		/// <summary>
		/// Set by ChangeFocusedSession; the Load handler reads its ScenarioList, so it must be
		/// assigned before the control loads.
		/// </summary>
		private TuningSession FCurrentSession;
        /// <summary>
        /// The clone the report renders; the scenario-list completion compares its SessionID rather
        /// than the focused session's.
        /// </summary>
        private TuningSession FCurrentReportSession;
        /// <summary>
        /// Accumulator created by ShowReport only when it starts a scenario-list fetch, filled by
        /// the update callback and set back to null when the fetch completes.
        /// </summary>
        private TuningSession FReportSessionOnlyContainScenarioList;
		
		private ucSQLLabMainMidUI FSQLLabMainMidUIRef;
		private bool FIsSelected;

        private System.ComponentModel.IContainer components;
        private ucTuningPrintControl ucPrintControl;
        private System.Windows.Forms.HelpProvider hlpSQLReport;

		#endregion
		#region Properties

		public ucSQLLabMainMidUI SQLLabMainMidUIRef
		{
			get { return FSQLLabMainMidUIRef; }
			set { FSQLLabMainMidUIRef = value; }
		}

		public bool IsSelected
		{
			get { return FIsSelected; }
			set { FIsSelected = value; }
		}

		#endregion

		public ucSQLLabResolution()
		{

			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();

		}

        private void Clear()
        {
            frmResolutionReport aReport = ucPrintControl.Report  as frmResolutionReport  ;
            if (aReport != null)
            {
                aReport.ClearAll();
            }
        }

		/// <summary>
		/// Offers a refresh only while the control is visible and the CheckProgressBar lookup for
		/// the focused session returns NotSearched; the user confirms through a Yes/No prompt.
		/// </summary>
		private void CheckAndShowReport()
		{
            if (IsSelected)
            {
                ConcurrentSearchingRtn aConcurrentSearched = SQLLabCommon.Concurrent(FConcurrentManipulation, SQLLabCommon.ToKey(FCurrentSession),
                    TLabProcessing.CheckProgressBar, null, ConcurrentAction.Wait);

                if (aConcurrentSearched == ConcurrentSearchingRtn.NotSearched)
                {
                    if (ZenmeMex.MessageBox.ShowMessage.Information(rcString.ResolutionReport_RefreshReport,
                       MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ShowReport();
                    }
                }
            }
		}

        /// <summary>
        /// Shrinking and restoring the height forces a resize pass on the print control with no net
        /// size change.
        /// </summary>
        internal void ResizeDockingWindows()
        {
            ucPrintControl.Height -= 1;
            ucPrintControl.Height += 1;
        }

		/// <summary>
		/// A hidden control only records the new session; its report is rebuilt when ShowReport is
		/// next called.
		/// </summary>
		internal void ChangeFocusedSession(TuningSession aNewSession)
		{
			FCurrentSession = aNewSession;
			if (FCurrentSession != null && IsSelected)
			{
                ShowReport();
			}
		}
        
        /// <summary>
        /// Intentionally empty; nothing is released here.
        /// </summary>
        internal void CleanUpBeforeModuleClose()
		{
		}

        /// <summary>
        /// Invoke runs CheckAndShowReport on the control's UI thread, since the callback may arrive
        /// from elsewhere.
        /// </summary>
        internal void Return_ActionComplete(object aTuneSession)
        {
            TuningSession aTune = aTuneSession as TuningSession;
            if (aTune != null && FCurrentSession != null)
            {
                if (aTune.SessionID == FCurrentSession.SessionID)
                {
                    this.Invoke(new delegate_GeneralProc(CheckAndShowReport ));
                }
            }
        }

		internal void Return_LoadLabComplete(object aTuneSession)
		{
            if (IsSelected)
            {
                TuningSession aTune = aTuneSession as TuningSession;
                if (aTune != null && FCurrentSession != null)
                {
                    if (aTune.SessionID == FCurrentSession.SessionID)
                    {
                        this.Invoke(new delegate_GeneralProc(ShowReport));
                    }
                }
            }
		}

        /// <summary>
        /// Merges the incoming data into the focused session object instead of replacing the
        /// reference, so the ListChanged handler attached at load stays attached.
        /// </summary>
        internal void Return_LoadLabContect(object aTuneSession)
        {
            if (IsSelected)
            {
                TuningSession aTune = aTuneSession as TuningSession;
                if (aTune != null && FCurrentSession != null)
                {
                    // Loading updates that arrive while no session is focused are ignored.
                    if (aTune.SessionID == FCurrentSession.SessionID)
                    {
                        FCurrentSession.UpdateTunSession(aTune);
                    }
                }
            }
        }


        /// <summary>
        /// The Finish call runs before the session match, so the tracked fetch is closed even when
        /// the completion belongs to another session.
        /// </summary>
        internal void Return_GetScenarioListSQLAndPlan_Complete(object aTuneSession)
        {
            TuningSession aCurrentSession = aTuneSession as TuningSession;
            ConcurrentSearchingRtn aConcurrentSearched = SQLLabCommon.Concurrent(FConcurrentManipulation, SQLLabCommon.ToKey(aCurrentSession),
                TLabProcessing.GetScenarioListSQLAndPlan, null, ConcurrentAction.Finish);

            if (aCurrentSession != null && aCurrentSession.SessionID == FCurrentReportSession.SessionID)
            {
                ShowReport(FCurrentReportSession, FReportSessionOnlyContainScenarioList.ScenarioList);
                FReportSessionOnlyContainScenarioList = null;
            }
        }
        /// <summary>
        /// Appends each partial batch of scenarios; this relies on ShowReport having created the
        /// accumulator before the fetch began.
        /// </summary>
        internal void Return_GetScenarioListSQLAndPlan_Update(object aTuneSession)
        {
            TuningSession aCurrentSession = aTuneSession as TuningSession;
            if (aCurrentSession != null && FCurrentSession != null)
            {
                if (FCurrentSession.SessionID == aCurrentSession.SessionID)
                {
                    FReportSessionOnlyContainScenarioList.AddScenario(aCurrentSession.ScenarioList);
                }
            }
        }

		public void ShowReport()
		{
            // A LoadLab entry found for the session means loading is still in progress.
            ConcurrentSearchingRtn aConcurrentSearched = SQLLabCommon.Concurrent(FConcurrentManipulation, SQLLabCommon.ToKey(FCurrentSession),
                TLabProcessing.LoadLab, null, ConcurrentAction.Wait);

            // While loading, or with no scenarios yet, a placeholder message replaces any old
            // report.
            if (aConcurrentSearched == ConcurrentSearchingRtn.InConcurrent || FCurrentSession.ScenarioList.Count == 0)
            {
                ucPrintControl.WaitToGenerateReport(rcString.ResolutionReport_LoadingLabSession);
                ucPrintControl.Report = null;
            }
            else
            {
                ucPrintControl.WaitToGenerateReport();

                // Two clones are made: FCurrentReportSession holds what the report shows, while
                // aCloneSession is the request payload that is cleared and refilled below.
                FCurrentReportSession = (TuningSession)FCurrentSession.CloneWithoutJobs();

                TuningSession aCloneSession =  (TuningSession)FCurrentSession.CloneWithoutJobs();
                TuningSession aRtnSession = null;

                // With this option on, the original scenario is sent through the main UI and only
                // the first returned scenario is applied; with it off, the stored scenario is used
                // unchanged.
                if (TParaSQLab.Instance.ResolutionReportOriSQL.Value)
                {
                    aCloneSession.AddScenario(FCurrentSession.OriginalScenario.Clone());
                    TCommandWithCallerID aCommandWithCallerID = new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetScenario,
                      TSQLLabMidUIs.SQLLabMain);
                    aRtnSession = (TuningSession)FExecuteInUIToUserControl(aCommandWithCallerID, aCloneSession);
                    if (aRtnSession.ScenarioList.Count > 0)
                    {
                        FCurrentReportSession.UpdateScenario(aRtnSession.ScenarioList[0]);
                    }
                }
                else
                {
                    FCurrentReportSession.UpdateScenario(FCurrentSession.OriginalScenario);
                }

                if (FCurrentSession.BestScenario != null)
                {
                    if (TParaSQLab.Instance.ResolutionReportBestSQL.Value)
                    {
                        // Clearing first leaves the best scenario as the only one in the request,
                        // rather than one added after the original.
                        aCloneSession.ClearAllScenario();
                        aCloneSession.AddScenario(FCurrentSession.BestScenario.Clone());
                        TCommandWithCallerID aCommandWithCallerID = new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetScenario,
                          TSQLLabMidUIs.SQLLabMain);
                        aRtnSession = (TuningSession)FExecuteInUIToUserControl(aCommandWithCallerID, aCloneSession);
                        if (aRtnSession.ScenarioList.Count > 0)
                        {
                            FCurrentReportSession.UpdateScenario(aRtnSession.ScenarioList[0]);
                        }
                    }
                    else
                    {
                        FCurrentReportSession.UpdateScenario(FCurrentSession.BestScenario);
                    }
                }

 
                // Begin registers the fetch under the clone's key; a new request goes out only on
                // NotSearched, otherwise the running fetch's completion renders the report.
                if (TParaSQLab.Instance.ResolutionReportScenarioList.Value)
                {
                    aConcurrentSearched =  SQLLabCommon.Concurrent(FConcurrentManipulation, SQLLabCommon.ToKey(aCloneSession),
                    TLabProcessing.GetScenarioListSQLAndPlan, null, ConcurrentAction.Begin);
                    if (aConcurrentSearched == ConcurrentSearchingRtn.NotSearched)
                    {
                        // The accumulator must exist before the command is sent, because update
                        // callbacks append to it.
                        FReportSessionOnlyContainScenarioList = new TuningSession();
                        TCommandWithCallerID aCommandWithCallerID = new TCommandWithCallerID(TSQLLabMidUIActions.Lab_GetScenarioListSQLAndPlan,
                          TSQLLabMidUIs.SQLLabMain);
                        FExecuteInUIToUserControl(aCommandWithCallerID, aCloneSession);
                    }
                }
                else
                {
                    ShowReport(FCurrentReportSession, null);
                }
                
            }
		}

        /// <summary>
        /// The scenario list is passed as given; it is null when the scenario-list option is off.
        /// </summary>
        public void ShowReport(TuningSession aTune, BindingListWithOnRemove<Scenario> aScenarioList)
        {
            ucPrintControl.Report = new frmResolutionReport(aTune, aScenarioList);
        }

		/// <summary>
		/// Links the print control to the SQL help file and the resolution-report topic.
		/// </summary>
		public void initHelp()
		{
            this.hlpSQLReport.HelpNamespace = TSqlsvrCommon.GetSqlHelpFile();
            THelpFile.AssignHelpTopic(this.hlpSQLReport, this.ucPrintControl, HelpTopics.SQLLab_Resolution_Report);
		}

		/// <summary>
		/// Opens the print control in report-design mode by default, then subscribes to preference
		/// changes and to the focused session's scenario list.
		/// </summary>
		private void ucSQLLabResolution_Load(object sender, System.EventArgs e)
		{
            //Ignore if design mode.
            if (DesignMode)
                return;

            // enter the designer mode to the print control by default
            //
            ucPrintControl.PrintBarManager.PrintControl.ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.DesignReport);

            ucPrintControl.OnRegChange += new ucTuningPrintControl . delegate_ResolutionReportRegChange (ucPrintControl_OnRegChange );
            FCurrentSession.ScenarioList.ListChanged += new ListChangedEventHandler(ScenarioList_ListChanged);

			initHelp();
		}

        /// <summary>
        /// Any change to the scenario list refreshes the main UI's status bar for this control.
        /// </summary>
        private void ScenarioList_ListChanged(object sender, ListChangedEventArgs e)
        {
            FSQLLabMainMidUIRef.RefreshStatusBar(this);
        }

        /// <summary>
        /// A change in the report options in the print control rebuilds the whole report.
        /// </summary>
        private void ucPrintControl_OnRegChange(object sender, EventArgs e)
        {
            ShowReport();
        }

        /// <summary>
        /// Disposes the designer container before the base class cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: the print control fills the whole control, and Load is wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucPrintControl = new ucTuningPrintControl();
            this.hlpSQLReport = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // ucPrintControl
            // 
            this.ucPrintControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPrintControl.Location = new System.Drawing.Point(0, 0);
            this.ucPrintControl.Name = "ucPrintControl";
            this.ucPrintControl.Size = new System.Drawing.Size(623, 453);
            this.ucPrintControl.TabIndex = 0;
            // 
            // ucSQLLabResolution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucPrintControl);
            this.Name = "ucSQLLabResolution";
            this.Size = new System.Drawing.Size(623, 453);
            this.Load += new System.EventHandler(this.ucSQLLabResolution_Load);
            this.ResumeLayout(false);
        }

    }
}
