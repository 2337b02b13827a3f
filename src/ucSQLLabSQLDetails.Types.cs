/*
 * Declares nested types and one static field for the partial ucSQLLabSQLDetails user control: a
 * public enum of operations, a private enum of UI member names, and a set of delegate signatures.
 * The declarations carry no behaviour of their own; they only fix the names, values and signatures
 * the rest of the class works with.
 */
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraCharts;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.MessageBox;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using BusinessCommon = ZenmeMex.SQLSvr.Business.Common;
using Common = ZenmeMex.SQLSvr.Common;
namespace ZenmeMex.SQLSvr.SQLLab
{
	public partial class ucSQLLabSQLDetails : AsyncOnSizeChangedBaseXtraUserControl
	{
		/// <summary>
		/// Being static readonly, this single Layouts value is shared by every instance of the
		/// control and is fixed to SQLLab when the type is initialised.
		/// </summary>
		private static readonly ZenmeMex.SQLSvr.Common.TSqlsvrCommon.Layouts FCurrentModule = ZenmeMex.SQLSvr.Common.TSqlsvrCommon.Layouts.SQLLab;
		/// <summary>
		/// NotAssign comes first, so it has value 0 and is the default of any unassigned TAction
		/// field. Values follow declaration order, so inserting a member renumbers every later one
		/// wherever a TAction is stored or compared as an integer.
		/// </summary>
		public enum TAction
		{
			NotAssign,
			GetPlan,
			GetVirtualPlan,
			GetVirtualPlan_FromComparer,
			RefreshAllPlan,
			FillMissingPlan,
			Rewrite,
			AutoOptimize_AllRecords,
			Execute_AllRecords,
			Execute_AllRecords_FromComparer,
			BatchRun_AllRecords,
			BatchRunMultiple_AllRecords,
			AutoOptimize_FirstRecord,
			Execute_FirstRecord,
			Execute_FirstRecords_FromComparer,
			BatchRun_FirstRecord,
			BatchRunMultiple_FirstRecord,
			RewriteAndIndex,
			GenerateVirtualIndex,
			CreateUserDefined,
			ModifyIndex,
			ModifyIndexStatus,
			NewIndex,
			AddIndex,
			DeleteIndex,
			UnlinkIndex,
			RefreshDescDetail,
			TestForBMF,
			TestSelectedForBMF,
			TestAllForBMF,
			DeleteScenario,
			AutoPlanGuide_AllRecords,
			AutoPlanGuide_FirstRecord,
			GenPlanGuide,
			ModifyUserPlanGuide,
			GetScenarioList,
			GetTableIndexList,
			GetScenario,
			RunResult,
			SetBindVar,
			RestartLabKeepOriginal,
			RestartLabClearOriginal,
			FormatSQL,
			ScanSQL,
			ReqDummyBindVar,
			AbortBatchRunAuto,
			AbortAutoOptimize,
			AbortRequest,
			AbortRewrite,
			AbortIndex,
			AbortRewriteAndIndex,
			LoadTempTables,
			ModifyTempTables,
			DropAllTempTables,
			ModifyTempTablesBindVars,
			SendToDeployTab
		}
		/// <summary>
		/// Private, so visible only inside this class; its 17 members take the values 0
		/// (SelectedIndex) to 16 (labStatisticText).
		/// </summary>
		private enum UIMember
		{
			SelectedIndex,
			SQLText,
			ExecSqlOption,
			CursorSetting,
			ComparisonBarField,
			ComparisonBar2Field,
			ComparisonColumnField,
			TextInputType,
			TextInputString,
			StateLayout,
			ScenarioGridBarLayout,
			SelectNodeID,
			IsValidConnecton,
			SavedList,
			StatisticStruct,
			RtfStatisticText,
			labStatisticText
		}
		/// <summary>
		/// Public delegates here can be named by code outside the class, while the private ones
		/// below can only be used inside it.
		/// </summary>
		public delegate void delegate_ClearOriginal();
		private delegate void delegate_GeneralProc();
		public delegate void delegate_GeneralProcWithPara(bool IsWorking);
		private delegate void delegate_RefreshFocusRow(int aScenarioID);
		private delegate void delegate_ScneaioUpdate(Scenario aScenario);
		public delegate void delegate_UpdateItem(TuningSession aItem);
	}
}
