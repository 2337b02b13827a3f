/*
 * Declares the delegate signatures, enums and two shared colors used by the rest of the partial
 * ucScenarioExplorerGrid control; this part holds declarations only and runs no logic.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;

using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.MessageBox;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;

using ActiproSoftware.SyntaxEditor;
using ZenmeMex.SQLSvr.SQLLab;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucScenarioExplorerGrid : BaseXtraUserControl
    {
        #region delegates

        public delegate void delegate_SelectedRowChange(int aScenariosID);
        public delegate void delegate_SelectedScenarioChanged(Scenario aScenario);
        public delegate void delegate_OptimizationGoalChanged(TuningSession aTune);
        public delegate void delegate_ReturnVoid_aTuningSession(TuningSession aTune);
        public delegate void delegate_ReturnVoid_NoArgument();
        public delegate void delegate_SelectStatusChanged(Object aItem);
        public delegate void delegate_SetFocuseRowChange(GridView aView, int aRowInd);
        public delegate void delegate_UpdateGridColumn(LabMode aMode);
        public delegate void delegate_void_ListScenario(List<Scenario> listOfScenario);
        public delegate void delegate_void_void();

        #endregion

        #region Enums

        /// <summary>
        /// The explicit values 0 and 1 keep each style's number fixed even if members are
        /// reordered.
        /// </summary>
        public enum TGridStyle
        {
            Default = 0,
            Double = 1
        }
        public enum TPopupMenuStyle
        {
            SQLDetails = 0,
            ScenarioComparison = 1
        }

        /// <summary>
        /// This is the place where all the icons are defined with their indexes in the icon list
        /// </summary>
        public enum TStatusIconIndex : int
        {
            // single row per scenario
            Complete = 1,
            /// <summary>
            /// The three groups below reuse the same numbers 1 to 5, so Error, Error_FirstRecord
            /// and Error_AllRecords are equal values, and a switch or ToString on a value cannot
            /// tell which group it came from.
            /// </summary>
            Error = 2,
            Working = 3,
            Aborting = 4,
            Aborted = 5,

            // return first record
            Complete_FirstRecord = 1,
            /// <summary>
            /// Each _FirstRecord member equals its single-row counterpart, e.g. Working_FirstRecord
            /// == Working == 3, so both point at the same icon slot.
            /// </summary>
            Error_FirstRecord = 2,
            Working_FirstRecord = 3,
            Aborting_FirstRecord = 4,
            Aborted_FirstRecord = 5,

            // return all records
            Complete_AllRecords = 1,
            /// <summary>
            /// Likewise each _AllRecords member repeats 1 to 5, e.g. Aborted_AllRecords ==
            /// Aborted_FirstRecord == Aborted == 5.
            /// </summary>
            Error_AllRecords = 2,
            Working_AllRecords = 3,
            Aborting_AllRecords = 4,
            Aborted_AllRecords = 5,

            /// <summary>
            /// Blank is the only value outside 1 to 5, so it never collides with a status icon.
            /// </summary>
            Blank = 6
        }

        #endregion

        #region Members

        private enum UIMember
        {
            ScenarioSelected
        }
        #endregion

        public enum CustomShowAlternative
        {
            /// <summary>
            /// Members get implicit values 0 to 3 in declaration order.
            /// </summary>
            All, FasterAlt, Pameterater, NonPameterater
        }

        public enum TElapsedTimeFilterMode
        {
            /// <summary>
            /// Implicit values run 0 to 11 in declaration order, so None is 11 and inserting or
            /// reordering members changes every later number.
            /// </summary>
            Blank, NotBlank, NotEqual, Equal, Greater, GreaterOrEqual, CustomEqual, Less, LessOrEqual, Like, NotLike, None
        }

        /// <summary>
        /// FromArgb with three arguments gives a fully opaque color; static readonly makes one
        /// shared value for every instance of the control.
        /// </summary>
        internal static readonly System.Drawing.Color Color_AllRecords = System.Drawing.Color.FromArgb(220, 200, 255);
        internal static readonly System.Drawing.Color Color_FirstRecord = System.Drawing.Color.FromArgb(200, 230, 255);

    }
}
