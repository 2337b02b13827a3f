using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraGrid.Views.Grid;
using ZenmeMex.MessageBox;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Helpers shared by the SQL Server screens: engine error replies, time and percent formatting,
    /// the help file, grid row scopes and layout names.
    /// </summary>
    public static class TSqlsvrCommon
    {
        #region Layout names
        /// <summary>
        /// The module part of a saved layout's name (module + sub module + grid file name).
        /// </summary>
        public enum Layouts
        {
            None,
            Lab,
            SQLLab,
            ucGridForTempTableForJob
        }

        /// <summary>
        /// The sub module part of a saved layout's name.
        /// </summary>
        public enum TLayoutsSubName
        {
            None,
            Lab,
            SQLLab_SQLDETAILS,
            SQLLab_TempTableManager_Analysis,
            SQLLab_TempTableManager_BatchRun,
            ucTempTableEx,
            /// <summary>The SQL Details schema pane: it saves under SQLLab_SQLDETAILS, the reset names it so.</summary>
            SchemaInfoSQLDetails = SQLLab_SQLDETAILS
        }
        #endregion

        #region Action scope
        /// <summary>
        /// Which rows or scenarios an action works on. The scopes are integer constants so that they
        /// can be used as case labels; a TActionScope converts to and from int.
        /// ProcessScope holds the scopes of the actions that are not about grid rows.
        /// </summary>
        public struct TActionScope
        {
            public const int All = 0;
            public const int AllRows = 1;
            public const int AllValidRecord = 2;
            /// <summary>Every row of the grid, as All: the batch run of "all alternatives" sends All.</summary>
            public const int AllGenerated = All;
            public const int AllAuto = 4;
            public const int AllRewrite = 5;
            public const int AllRewriteAndIndex = 6;
            public const int AllScenarioExceptOriginal = 7;
            public const int Selected = 8;
            public const int SelectedScenarios = 9;
            public const int SelectedList = 10;
            public const int SelectedPlusOriginal = 11;
            public const int Selected2ofSQlText = 12;
            public const int V_Selected = 13;
            /// <summary>The grid's (multi-)selected rows, as Selected: the buttons for "the selected alternatives" send this.</summary>
            public const int FocusedRow = Selected;
            public const int Focused = 15;
            public const int Current = 16;
            public const int Cursor = 17;
            public const int Original = 18;
            public const int Others = 19;
            public const int Custom = 20;
            public const int OnAll = 21;
            public const int OnOne = 22;

            /// <summary>
            /// Scopes of actions that do not work on grid rows.
            /// </summary>
            public static class ProcessScope
            {
                /// <summary>The action works on the lab's data (indexes, formatting).</summary>
                public const int BL = 100;
                /// <summary>The action works on all jobs of the lab.</summary>
                public const int FullJobs = 101;
                /// <summary>The action works on the original SQL editor.</summary>
                public const int OriginalSQLTextEditor = 102;
            }

            private readonly int FValue;

            public TActionScope(int aValue)
            {
                FValue = aValue;
            }

            public static implicit operator int(TActionScope aScope)
            {
                return aScope.FValue;
            }

            public static implicit operator TActionScope(int aValue)
            {
                return new TActionScope(aValue);
            }

            public override bool Equals(object obj)
            {
                return (obj is TActionScope && ((TActionScope)obj).FValue == FValue)
                    || (obj is int && (int)obj == FValue);
            }

            public override int GetHashCode()
            {
                return FValue;
            }

            public override string ToString()
            {
                foreach (System.Reflection.FieldInfo f in typeof(TActionScope).GetFields())
                {
                    if (f.IsLiteral && (int)f.GetValue(null) == FValue)
                        return f.Name;
                }
                foreach (System.Reflection.FieldInfo f in typeof(ProcessScope).GetFields())
                {
                    if (f.IsLiteral && (int)f.GetValue(null) == FValue)
                        return f.Name;
                }
                return FValue.ToString();
            }
        }
        #endregion

        #region Engine errors
        /// <summary>
        /// An engine reply is an error when it holds an element named Error. Returns an exception
        /// whose message is that element's text (HTML-decoded), or null when the reply is no error
        /// or is not XML.
        /// </summary>
        public static Exception IsErrorMessage(string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
            {
                return null;
            }
            try
            {
                XmlDocument lDoc = new XmlDocument();
                lDoc.LoadXml(aXML);
                XmlNodeList lErrors = lDoc.GetElementsByTagName("Error");
                if (lErrors.Count == 0)
                {
                    return null;
                }
                XmlElement lError = (XmlElement)lErrors[0];
                string lText = lError.InnerText;
                if (string.IsNullOrEmpty(lText))
                {
                    lText = lError.GetAttribute("Message");
                }
                lText = WebUtility.HtmlDecode(lText ?? string.Empty).Trim();
                if (lText.Length == 0)
                {
                    lText = "The engine reported an error.";
                }
                return new Exception(lText);
            }
            catch (XmlException)
            {
                return null;
            }
        }
        #endregion

        #region Time and percent
        /// <summary>
        /// The engine reports durations as whole milliseconds. A negative value gives a negative
        /// span, which the formatters show as blank.
        /// </summary>
        public static TimeSpan ConvertToTimeSpan(long aMilliseconds)
        {
            return TimeSpan.FromTicks(aMilliseconds * TimeSpan.TicksPerMillisecond);
        }

        /// <summary>
        /// "hh:mm:ss.fff"; hours go past 24 instead of adding days. A negative span gives "".
        /// </summary>
        public static string ConvertToFormateDateTimeStr(TimeSpan aValue)
        {
            if (aValue < TimeSpan.Zero)
            {
                return string.Empty;
            }
            return string.Format("{0:00}:{1:00}:{2:00}.{3:000}", (long)aValue.TotalHours, aValue.Minutes, aValue.Seconds, aValue.Milliseconds);
        }

        /// <summary>
        /// A duration given in milliseconds.
        /// </summary>
        public static string ConvertToFormateDateTimeStr(long aMilliseconds)
        {
            return ConvertToFormateDateTimeStr(ConvertToTimeSpan(aMilliseconds));
        }

        /// <summary>
        /// aValue divided by aBase; 0 when aBase is 0.
        /// </summary>
        public static decimal GetPercent(decimal aValue, decimal aBase)
        {
            if (aBase == 0)
            {
                return 0;
            }
            return aValue / aBase;
        }

        /// <summary>
        /// As GetPercent; aPercentText gets the ratio as a percentage text such as "75.00%".
        /// </summary>
        public static decimal GetPercent(decimal aValue, decimal aBase, ref string aPercentText)
        {
            decimal lRatio = GetPercent(aValue, aBase);
            aPercentText = Decimal.Round(lRatio * 100, 2, MidpointRounding.AwayFromZero).ToString("0.00") + "%";
            return lRatio;
        }
        #endregion

        #region Help
        /// <summary>
        /// Name of the help file looked for beside the program.
        /// </summary>
        public const string C_HelpFileName = "SQLLab.chm";

        /// <summary>
        /// The full path of the help file beside the program, or "" when there is none (a help
        /// provider with an empty namespace shows nothing).
        /// </summary>
        public static string GetSqlHelpFile()
        {
            string lPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, C_HelpFileName);
            return File.Exists(lPath) ? lPath : string.Empty;
        }

        /// <summary>
        /// Opens the help file at a topic id. Does nothing when there is no help file.
        /// </summary>
        public static void ShowSqlHelpTopic(Control aParent, int aTopicID)
        {
            string lFile = GetSqlHelpFile();
            if (lFile.Length == 0)
            {
                return;
            }
            Help.ShowHelp(aParent, lFile, HelpNavigator.TopicId, aTopicID.ToString());
        }
        #endregion

        #region Grid rows
        /// <summary>
        /// The rows of aView that aScope names, as T. Selection scopes give the selected rows,
        /// focus scopes the focused row (or aGetCurrent's answer when no row is focused), every
        /// other scope all rows. Rows that are not T are skipped.
        /// </summary>
        public static IEnumerable<T> GetRows<T>(GridView aView, TActionScope aScope, Func<T> aGetCurrent) where T : class
        {
            if (aView == null)
            {
                yield break;
            }
            switch ((int)aScope)
            {
                case TActionScope.Selected:
                case TActionScope.SelectedScenarios:
                case TActionScope.SelectedList:
                case TActionScope.V_Selected:
                case TActionScope.Selected2ofSQlText:
                    {
                        int[] lHandles = aView.GetSelectedRows();
                        if (lHandles != null)
                        {
                            foreach (int h in lHandles)
                            {
                                T lRow = aView.GetRow(h) as T;
                                if (lRow != null)
                                    yield return lRow;
                            }
                        }
                        break;
                    }
                case TActionScope.Focused:
                case TActionScope.Current:
                case TActionScope.OnOne:
                    {
                        T lRow = aView.GetRow(aView.FocusedRowHandle) as T;
                        if (lRow == null && aGetCurrent != null)
                            lRow = aGetCurrent();
                        if (lRow != null)
                            yield return lRow;
                        break;
                    }
                default:
                    {
                        for (int i = 0; i < aView.RowCount; i++)
                        {
                            T lRow = aView.GetRow(i) as T;
                            if (lRow != null)
                                yield return lRow;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// For actions that work on one row only: shows aMessage ("select one ... only") as a
        /// warning and answers true, so the caller stops, unless exactly one row of aView is
        /// selected; answers false when the action can go on.
        /// </summary>
        public static bool WarningSingleOnly(GridView aView, string aMessage)
        {
            int[] lHandles = aView == null ? null : aView.GetSelectedRows();
            if (lHandles == null || lHandles.Length != 1)
            {
                ShowMessage.Warning(aMessage, MessageBoxButtons.OK);
                return true;
            }
            return false;
        }
        #endregion

        #region Keyboard
        public static bool IsCtrl()
        {
            return (Control.ModifierKeys & Keys.Control) == Keys.Control;
        }

        public static bool IsShift()
        {
            return (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
        }
        #endregion

        #region Server rights
        /// <summary>
        /// Whether the login of a connection may clear the buffer cache (sysadmin). Asked through
        /// the engine's connection handle; true when no connected handle is known for the profile,
        /// so the engine itself reports a failure.
        /// </summary>
        public static bool CheckFlushBufferCache(string aConnectionProfile)
        {
            int lHandle = ZenmeMex.SQLSvr.ConnectionPoolWrapper.TConnectionManager.GetConnHandle(aConnectionProfile);
            if (lHandle < 0)
            {
                return true;
            }
            try
            {
                string lValue = ZenmeMex.SQLSvr.Business.Common.TuningLabDBAccessHelper.GetScalar(lHandle, "IsSysAdmin", new string[0]);
                return lValue == null || lValue == "1" || lValue.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return true;
            }
        }
        #endregion
    }
}
