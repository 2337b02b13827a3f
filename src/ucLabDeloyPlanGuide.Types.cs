/*
 * Declares the nested enumerations and one static lookup table for part of the partial user
 * control class; the shown code declares these but does not use them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.SQLWorkload;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Resources;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.MessageBox;

namespace ZenmeMex.SQLSvr.SQLLab {
    public partial class ucLabDeloyPlanGuide : AsyncOnSizeChangedBaseXtraUserControl {

        #region enum declaration

        public enum ECompareState {
            Default,
            OriSelected,
            AltNotTested,
            AltTested
        }
        /// <summary>
        /// Simple through Original take 0 to 9 in order, but Default is set to -1, so an unassigned
        /// EPlanImage field holds Simple (0), not Default.
        /// </summary>
        public enum EPlanImage {
            Simple,
            Complex,
            Problematic,
            Invalid,
            Alternative,
            UserDefined,
            Parameterized,
            Trophy,
            TrophyParameterized,
            Original,
            Default = -1
        }

        /// <summary>
        /// None comes first, so it is 0 and the value an unassigned TAction field holds.
        /// </summary>
        public enum TAction {
            None, LabLoadScenarioDetailFromEngine, SetSQLAndPlan, IsShown, LabDeployPlanGuide,HasPlan, LabLoadDeployResultFromEngine, 
            LabSendSQLTextToManagePlan,LabSendPGNameToManagePlan, LabGetOriginalPlan, LabGetPlan
            , LabExecuteAllRecords , LabExecuteFirstRecord
            , LabReBuildDeployPlanGuideScript
            , LabShowXMLPlan
            , GetObjectDLLScript
            , UIRebuildDeployPlanGuideScript
            , LoadDeployPlanGuideInfo
            , LabShowUnformattedSQL, LabShowFormattedSQL
        }
        #endregion

        #region class public static

        /// <summary>
        /// Being static, this one dictionary is shared by every instance of the control in the
        /// process, and its string keys use the default ordinal, case-sensitive comparison.
        /// </summary>
        private static Dictionary<string, bool> OKConnection = new Dictionary<string, bool>();

        #endregion class public static

    }
}
