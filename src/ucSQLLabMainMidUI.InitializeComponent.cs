/*
 * Declares part of a partial WinForms user control whose top strip holds a session tab control and
 * whose main area stacks a description control and a session tab header in one fill panel. It
 * defines delegate types, the TAction request kinds, a scenario scope enum, a format string for
 * bind variable comments and empty usage-statistic methods. Dispose releases the designer's
 * component container. In the designer layout, pnlTop is docked Top at 27 pixels and pnlSQLLabMain
 * fills the rest, so the 590-pixel control splits into 27 + 563.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using ZenmeMex.Common;
using ZenmeMex.SQLWorkload;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
	public partial class ucSQLLabMainMidUI : ZenmeMex.Common.AsyncOnSizeChangedBaseUserControlMidLvl, ucSQLLabBaseUI.ISQLLabStatusBarShowable
	{
        /// <summary>
        /// Delegate type for a method that takes no arguments and returns a DialogResult, so such a
        /// method can be held and called through a delegate.
        /// </summary>
        private delegate System.Windows.Forms.DialogResult BMF_Form();
        /// <summary>
        /// Same DialogResult return as BMF_Form, but the matching method also takes a TuningSession
        /// and a SQL text string.
        /// </summary>
        private delegate System.Windows.Forms.DialogResult BV_Form(TuningSession aLabSession, string aSQLText);
        /// <summary>
        /// Like BV_Form, but the second argument is a TAction instead of SQL text.
        /// </summary>
        private delegate System.Windows.Forms.DialogResult BV_IG_Form(TuningSession aLabSession, TAction aAction);

		/// <summary>
		/// Kinds of request the lab can make, backed by int. Only None is given an explicit value,
		/// so every later member takes the previous value plus one: ModifyLab is 1, ModifyScenario
		/// is 2, and so on. Inserting or reordering a member shifts the number of every member
		/// after it, so any code that stores or compares these numbers would see different values.
		/// </summary>
		public enum TAction : int
		{
			/// <summary>
			/// Zero value, which is also the default of an uninitialised TAction field.
			/// </summary>
			None = 0,
			ModifyLab,
			ModifyScenario,
			SaveLabSession,
			GetScenarioList,
			GetScenario,
			GetScenarioSQLText,
			GetScenarioListSQLAndPlan,
			GetPlan,
			GetVirtualPlan,
            GetVirtualPlanForIndex,
            PreGetPlan,
            PreGetVirtualPlan,
			GetBindVarListAndThenGetPlan,
			GetBindVarListAndThenGetVirtualPlan,
			RefreshAllPlan,
			FillMissingPlan,
			GetBindVarListAndThenFillMissingPlan,
			GetBindVarListAndThenRefreshAllPlan,
			ModifyBindVarAndThenGenerateVirtualIndex,
			ModifyBindVarAndThenRewrite,
			ModifyBindVarAndThenOptimizeAndIndexOptimizeStage,
			GetBindVarListThenGenerateVirtualIndex,
			GetBindVarListAndThenRewrite,
			GetBindVarListThenOptimizeAndIndexIndexStage,
			GetBindVarListAndThenGenPlanGuide,
			GetBindVarListAndThenAutoPlanGuideAllRecords,
			GetBindVarListAndThenAutoPlanGuideFirstRecord,
			GetBindVarListAndThenCreateUserDefineAlt,
			Optimize,
			DeleteScenario,
			GetBindVarListAndThenExecuteFirstRecord,
			GetBindVarListAndThenExecuteAllRecords,
			GetBindVarListAndThenRunResult,
			ModifyBindVarAndFillMissingPlan,
			ModifyBindVarAndRefreshPlan,
			ModifyBindVarAndGetPlan,
			ModifyBindVarAndGetVirtualPlan,
			ModifyBindVarAndExecuteFirstRecord,
			ModifyBindVarAndExecuteAllRecords,
			ModifyBindVarAndRunResult,
			ModifyBindVarAndTestForScalability,
			ModifyBindVarAndGetRunSQLTextThenRunResult,
			ModifyBindVarAndGetRunSQLTextThenTestForScalability,
			GetBindVarListAndThenBatchRunAutoFirstRecord,
			GetBindVarListAndThenBatchRunAutoAllRecords,
			ModifyBindVarAndThenBatchRunAutoFirstRecord,
			ModifyBindVarAndThenBatchRunAutoAllRecords,
			ModifyBindVarAndThenGenPlanGuide,
			ModifyBindVarAndThenAutoPlanGuideAllRecords,
			ModifyBindVarAndThenAutoPlanGuideFirstRecord,
			ModifyBindVarAndThenCreateUserAlt,
			AbortRequest,
			CloseLabSession,
			DeleteLabSession,
			GetBindVarListAndThenAutoOptimizeFirstRecord,
			GetBindVarListAndThenAutoOptimizeAllRecords,
			ModifyBindVarAndAutoOptimizeFirstRecord,
			ModifyBindVarAndAutoOptimizeAllRecords,
			AbortOneOfTheExecuteOfAutoOptimizeRequest,
			GenerateVirtualIndex,
			CreateUserDefined,
			RestartLabKeepOriginal,
			RestartLabClearOriginal,
            PreExecuteFirstRecord,
            PreBatchRunFirstRecord,
            PreAutoOptimizeFirstRecord,
            PreExecuteAllRecords,
            PreBatchRunAllRecords,
            PreAutoOptimizeAllRecords,
            PreRunResult,
            PreRefreshAllPlan,
            PreFillMissingPlan,
            GetSessionParameter,
            SetSessionParameter,
            FormatSQL,
            OptimizeAndIndexOptimizeStage,
            OptimizeAndIndexIndexStage,
            OptimizeAndIndexDeleteScenarios,
            PreOptimizeAndIndexOptimizeStage,
            AutoOptimzeDeleteScenariosFirstRecord,
            AutoOptimzeDeleteScenariosAllRecords,
            OptimizeDeleteScenarios,
            PlanGuideDeleteScenarios,
            AutoPlanGuideDeleteScenariosAllRecords,
            AutoPlanGuideDeleteScenariosFirstRecord,
            IndexDelecteScenarios,
            SaveIndexToPVT,
            PreTestForScalability,
            TestForScalability,
            GetBindVarListAndTestForScalability,
            LabImportLabFromOptQ,
            SetBestAltForOptQ,
            LoadTempTables,
            ModifyTempTables,
            PreModifyTempTables,
            GetBindVarListAndThenModifyTempTables,
            ModifyBindVarAndThenModifyTempTables,
            SetConnection,
            SQLScan,
            ReqDummyBindVar,
            ModifyBindVarList,
            ResetOriginalScenario,
            ModifyIndex,
            ModifyIndexStatus,
            NewIndex,
            AddIndex,
            DeleteIndex,
            UnlinkIndex,
            RefreshDescDetail,
            IsDeployPageShow,
            SendSQLTextToManagePlan,
            LabLoadScenarioDetail,
            LabDeployPlanGuide,
            LabLoadDeployPlanGuideResult,
            SendToDeployTab,
            LabGenDeployPlanGuideScripts,
            LabGetTableIndexList,
            Lab_GetObjectDLLScript,
            Lab_LoadDeployPlanGuideInfo,
            GetPlanAndAutoOptimizeFirstRecord,
            GetPlanAndAutoOptimizeAllRecords,
            GetPlanAndThenRewrite,
            GetPlanAndThenGenerateVirtualIndex,
            GetPlanAndThenBatchRunAutoFirstRecord,
            GetPlanAndThenBatchRunAutoAllRecords,
            GetPlanAndExecuteFirstRecord,
            GetPlanAndExecuteAllRecords,
            GetPlanAndThenAutoPlanGuideAllRecords,
            GetPlanAndThenAutoPlanGuideFirstRecord,
            GetPlanAndThenGenPlanGuide,
            ModifyBindVarAndGetPlanAndThenCreateUserAlt,
            ModifyBindVarAndGetPlanAndGetRunSQLTextThenRunResult,
            ModifyBindVarAndGetPlanAndGetRunSQLTextThenTestForScalability,
            GetBatchRunCriteria,
            GetDefaultBatchRunCriteria,
            ModifyBatchRunCriteria
		};

        /// <summary>
        /// Scope of scenarios, with every value fixed explicitly, so reordering the members does
        /// not change their numbers.
        /// </summary>
        private enum TScenarioScope : int
        {
            /// <summary>
            /// Default value of an uninitialised TScenarioScope field.
            /// </summary>
            None = 0,
            AllHighlighted = 1, 
            All = 2, 
            AllSelected = 3
        }

		private static string FBindvarsComment = "/* {0}({1}) is {2} */ \r\n";
		
		//for use with update the UI
        private delegate void UpdateScanrioStartEndExecutionHandler(Scenario aScenrio, DateTime aValue);
        /// <summary>
        /// The matching method takes a caption, a list of SQL strings, a list of BindVariables and
        /// two separate TuningSession arguments, and returns nothing.
        /// </summary>
        private delegate void del_Run_Result_Form(string frmCaption, List<string> sqls, TuningSession aTunSession, List<BindVariables> Bindvars, TuningSession aTunSession2);
        /// <summary>
        /// The matching method takes an action and a session in that order and returns nothing.
        /// </summary>
        private delegate void delegate_GeneralProcSendTuneWithAction_NoRtn(TAction aAction, TuningSession aLabSession);

		/// <summary>
		/// Usage-statistic method whose body is empty, so a call to it has no effect. The methods
		/// that follow in this group are empty in the same way.
		/// </summary>
		private void Collect_UsageStatistics_Custom_SQLRewrite_Number_of_SQL_Alternatives_Generated()
		{
		}

		private void Collect_UsageStatistics_Custom_SQLRewrite_Percentage_of_Best_Alternative_Improvement()
		{
		}
		
		private void Collect_UsageStatistics_Custom_SQLRewrite_SQL_Classification()
		{
		}
		
		private void Collect_UsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_Best_Alternative_Selection_Criteria()
		{
		}
		
		private void Collect_UsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_Execution_Method()
		{
		}
		
		private void Collect_UsageStatistics_Custom_SQLRewrite_Batch_Run_Custom_SQL_Termination_Criteria()
		{
		}
		
		private void Collect_UsageStatistics_Custom_SQLRewrite_Batch_Run_Intelligence_Level()
		{
		}
		
		private void Collect_UsageStatistics_Custom_SQLRewrite_Custom_Index_Generation_Quota()
		{
		}
		
		private void Collect_UsageStatistics_Custom_SQLRewrite_Custom_Index_Set_Generation_Quota()
		{
		}
		
		private void Collect_UsageStatistics_Custom_SQLRewrite_Index_Generation_Intelligence_Type()
		{
		}
		
		private void Collect_UsageStatistics_Custom_SQLRewrite_Number_of_Index_Alternatives_Generated()
		{
		}
		
		private void Collect_UsageStatistics_Custom_SQLRewrite_Index_Intelligence_Level()
		{
		}

        /// <summary>
        /// Standard dispose pattern. When disposing is true, the container filled by
        /// InitializeComponent is disposed as well. When it is false, the container is left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null until InitializeComponent creates it, so this check skips the
            // container when the control is disposed before the designer code has run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called whatever the value of disposing, so the base control's resources are released
            // on both the Dispose and finalizer paths.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLLabMainMidUI));
            this.pnlSQLLabMain = new DevExpress.XtraEditors.PanelControl();
            this.ucSQLLabDescription = new ZenmeMex.SQLSvr.SQLLab.ucSQLLabDesc();
            this.tabSessionHeader = new ZenmeMex.Common.TabComponent.ucSessionTabControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.ucSQLLabSessionTabMidUI1 = new ZenmeMex.SQLSvr.SQLLab.ucSQLLabSessionTabMidUI();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQLLabMain)).BeginInit();
            this.pnlSQLLabMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSQLLabMain
            // 
            this.pnlSQLLabMain.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(223)))), ((int)(((byte)(242)))));
            this.pnlSQLLabMain.Appearance.Options.UseBackColor = true;
            this.pnlSQLLabMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSQLLabMain.Controls.Add(this.ucSQLLabDescription);
            this.pnlSQLLabMain.Controls.Add(this.tabSessionHeader);
            this.pnlSQLLabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSQLLabMain.Location = new System.Drawing.Point(0, 27);
            this.pnlSQLLabMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSQLLabMain.Name = "pnlSQLLabMain";
            this.pnlSQLLabMain.Size = new System.Drawing.Size(795, 563);
            this.pnlSQLLabMain.TabIndex = 1;
            // 
            // ucSQLLabDescription
            // 
            this.ucSQLLabDescription.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(223)))), ((int)(((byte)(242)))));
            this.ucSQLLabDescription.Appearance.ForeColor = System.Drawing.Color.Black;
            this.ucSQLLabDescription.Appearance.Options.UseBackColor = true;
            this.ucSQLLabDescription.Appearance.Options.UseForeColor = true;
            this.ucSQLLabDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSQLLabDescription.Location = new System.Drawing.Point(0, 0);
            this.ucSQLLabDescription.Name = "ucSQLLabDescription";
            this.ucSQLLabDescription.Size = new System.Drawing.Size(795, 563);
            this.ucSQLLabDescription.TabIndex = 2;
            // 
            // tabSessionHeader
            // 
            this.tabSessionHeader.AlterHeaderHeight = 3;
            this.tabSessionHeader.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tabSessionHeader.Appearance.Options.UseBackColor = true;
            this.tabSessionHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSessionHeader.Location = new System.Drawing.Point(0, 0);
            this.tabSessionHeader.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tabSessionHeader.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabSessionHeader.Name = "tabSessionHeader";
            this.tabSessionHeader.SelectedPage = null;
            this.tabSessionHeader.Size = new System.Drawing.Size(795, 563);
            this.tabSessionHeader.TabIndex = 0;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "qso_comparison_blue.png");
            this.imageCollection1.Images.SetKeyName(1, "qso_compare_blue.png");
            this.imageCollection1.Images.SetKeyName(2, "qso_Report16_blue.png");
            this.imageCollection1.Images.SetKeyName(3, "qso_DeployPlan_blue.png");
            this.imageCollection1.Images.SetKeyName(4, "qso_connect_db.png");
            this.imageCollection1.Images.SetKeyName(5, "qso_IntelligenceLevel_Index.png");
            this.imageCollection1.Images.SetKeyName(6, "qso_IntelligenceLevel_Optimize.png");
            // 
            // pnlTop
            // 
            this.pnlTop.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(223)))), ((int)(((byte)(242)))));
            this.pnlTop.Appearance.Options.UseBackColor = true;
            this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlTop.Controls.Add(this.ucSQLLabSessionTabMidUI1);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(795, 27);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.TabStop = true;
            // 
            // ucSQLLabSessionTabMidUI1
            // 
            this.ucSQLLabSessionTabMidUI1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(163)))), ((int)(((byte)(218)))));
            this.ucSQLLabSessionTabMidUI1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucSQLLabSessionTabMidUI1.Appearance.Options.UseBackColor = true;
            this.ucSQLLabSessionTabMidUI1.Appearance.Options.UseFont = true;
            this.ucSQLLabSessionTabMidUI1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSQLLabSessionTabMidUI1.Location = new System.Drawing.Point(0, 0);
            this.ucSQLLabSessionTabMidUI1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.ucSQLLabSessionTabMidUI1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ucSQLLabSessionTabMidUI1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSQLLabSessionTabMidUI1.Name = "ucSQLLabSessionTabMidUI1";
            this.ucSQLLabSessionTabMidUI1.Size = new System.Drawing.Size(795, 26);
            this.ucSQLLabSessionTabMidUI1.TabIndex = 0;
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.AppearancesBar.Bar.BackColor = System.Drawing.Color.Transparent;
            this.barAndDockingController1.AppearancesBar.Bar.BorderColor = System.Drawing.Color.Transparent;
            this.barAndDockingController1.AppearancesBar.Bar.Options.UseBackColor = true;
            this.barAndDockingController1.AppearancesBar.Bar.Options.UseBorderColor = true;
            this.barAndDockingController1.LookAndFeel.SkinName = "SO_SessionBar";
            this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // ucSQLLabMainMidUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSQLLabMain);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucSQLLabMainMidUI";
            this.Size = new System.Drawing.Size(795, 590);
            this.Load += new System.EventHandler(this.ucSQLLabMainMidUI_Load);
            this.SizeChanged += new System.EventHandler(this.ucSQLLabMainMidUI_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQLLabMain)).EndInit();
            this.pnlSQLLabMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
