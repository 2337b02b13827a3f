/*
 * Static helpers for the SQL lab screens. They turn index-status and plan-outdate flag enums into
 * display text, build the warning-panel XML shown above a plan, and push a scenario's plans and
 * outdate state into a ucExplainPlan control. They also map UI actions to command-name strings and
 * build the string keys passed to the concurrency manager. Flag values are decoded by walking
 * every enum value and testing whether all its bits are present, with message text read from
 * DescriptionAttribute by reflection and cached in static dictionaries shared by every caller in
 * the process. All concurrency checks go through one Concurrent overload that builds search
 * objects from keys and calls TConcurrentManipulation.Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using System.Reflection;
using ZenmeMex.Common;
using ZenmeMex.Common.Business.Concurrent;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;

namespace ZenmeMex.SQLSvr.SQLLab {
    public class SQLLabCommon {
        /// <summary>
        /// Cached Type of DescriptionAttribute, passed to GetCustomAttributes by both
        /// GetTIndexStatusMsg and GetTPlanOutdateIndicatorMsg when they look up a flag's message
        /// text.
        /// </summary>
        static System.Type TypeDescriptionAttribute = typeof(DescriptionAttribute);
        #region Index Related Utility Function
        private const string C_Idx1_Create = "CREATE";
        private const string C_Idx2_Index = "INDEX";
        private const string C_Idx3_On = "ON";
        private const string C_Comma = ",";
        private const string C_Space = " ";
        private const string C_OpenQuote = "(";
        private const string C_CloseQuote = ")";
        private const string C_UNIQUE = "UNIQUE";
        private const string C_CLUSTERED = "CLUSTERED";
        private const string C_NONCLUSTERED = "NONCLUSTERED";
        private const string C_DOT = ".";
        private const string C_EQUAL = "=";
        private const string C_DESC = "DESC";
        private const string C_Semicolon = ";";
        private const string C_SORT_IN_TEMPDB = "SORT_IN_TEMPDB";
        private const string C_WITH = "WITH";
        private const string C_INCLUDE = "INCLUDE";
        private const string C_WHERE = "WHERE";
        private const string C_OFF = "OFF";
        /// <summary>
        /// Concatenates the ready-made IndexScripts text of each index object in enumeration order.
        /// A null sequence and an empty sequence both return an empty string.
        /// </summary>
        public static string ConstructIndexCreationScript(IEnumerable<TIndexObject> aIdxObjs, bool aNoNewLine, bool aFormatted) {
            StringBuilder lRtn = new StringBuilder();
            if (aIdxObjs != null)
                foreach (TIndexObject o in aIdxObjs) {
                    // After each script "\r\n" is written and then AppendLine adds another line
                    // break, so consecutive scripts are separated by one empty line.
                    lRtn.Append(o.IndexScripts);
                    lRtn.Append("\r\n");
                    lRtn.AppendLine();
                }
            return lRtn.ToString();
        }
        #endregion

        public static string EscapeUnicodeInRtf(string s, bool aTrailSpace) {
            string lcTrailSpace = "";
            if (aTrailSpace) {
                lcTrailSpace = " ";
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in s) {
                if (c <= 127)
                    sb.Append(c);
                else
                    sb.Append("\\u" + Convert.ToUInt32(c) + "?" + lcTrailSpace);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Panel template: {0} takes the icon name, {1} the message, {2} the link text and {3} a
        /// trailing text. Each text sits in its own CDATA section followed by a space.
        /// </summary>
        const string C_WarningMessageXML = "<WarningPanel msg_icon=\"{0}\"><Text><![CDATA[{1} ]]></Text><Text><![CDATA[{2} ]]></Text><Text><![CDATA[{3} ]]></Text></WarningPanel>";
        //msg,msglink,postfix
        //0:Information
        //1:Warning

        //Error_NoSQLText_Content
        public static string GetErrorNoSQLTextContent(LabMode mode) {
            // Baseline mode gets its own wording. Regular and any other mode value fall through to
            // the general text.
            switch (mode) {
                case LabMode.Baseline:
                    return rcString.Error_NoSQLText_Content_Baseline;
                case LabMode.Regular:
                default:
                    return rcString.Error_NoSQLText_Content;
            }
        }


        #region TIndexStatus Related Functions
        /// <summary>
        /// ORs the target bits into source. For example NoTable set onto NoColumn yields a value
        /// carrying both flags, which Is then reports for each of them.
        /// </summary>
        public static TIndexStatus Set(TIndexStatus source, TIndexStatus target) {
            return source | target;
        }
        /// <summary>
        /// Clears exactly the target bits and keeps the rest. Unsetting a flag that is not set
        /// returns source unchanged.
        /// </summary>
        public static TIndexStatus Unset(TIndexStatus source, TIndexStatus target) {
            return source & ~target;
        }

        /// <summary>
        /// Backing field for the lazily built member list below; it stays null until
        /// ListTIndexStatus is first read.
        /// </summary>
        static List<TIndexStatus> FListTIndexStatus = null;
        /// <summary>
        /// Every TIndexStatus value in the ascending order Enum.GetValues returns, built once on
        /// first read and reused afterwards. Both message functions walk this list, so it fixes the
        /// order of their output.
        /// </summary>
        static List<TIndexStatus> ListTIndexStatus {
            get {
                if (FListTIndexStatus == null) {
                    FListTIndexStatus = new List<TIndexStatus>((TIndexStatus[])Enum.GetValues(TypeTIndexStatus));
                    // Remove then Add moves ActualError from its value-ordered place to the end,
                    // so its message is always reported after all the others.
                    FListTIndexStatus.Remove(TIndexStatus.ActualError);
                    FListTIndexStatus.Add(TIndexStatus.ActualError);
                }
                return FListTIndexStatus;
            }
        }
        static System.Type TypeTIndexStatus = typeof(TIndexStatus);
        /// <summary>
        /// Cache from status to its DescriptionAttribute text. A member with no attribute is stored
        /// as null, so reflection runs only once per member.
        /// </summary>
        static Dictionary<TIndexStatus, string> DictTIndexStatusMsg = new Dictionary<TIndexStatus, string>();
        /// <summary>
        /// Reads the Description of the enum field named by status.ToString(). The status must be a
        /// single declared member: a combined value such as two ORed flags has a comma-separated
        /// ToString, GetField then returns null and the next line throws. Callers only pass members
        /// taken from ListTIndexStatus.
        /// </summary>
        static string GetTIndexStatusMsg(TIndexStatus status) {
            if (!DictTIndexStatusMsg.ContainsKey(status)) {
                var field = TypeTIndexStatus.GetField(status.ToString());
                var attributes = (DescriptionAttribute[])field.GetCustomAttributes(TypeDescriptionAttribute, false);
                DictTIndexStatusMsg[status] = attributes.Length > 0
                  ? attributes[0].Description
                  : null;
            }
            return DictTIndexStatusMsg[status];
        }
        /// <summary>
        /// Yields one RTF resource string per member whose bits are all present in aStatus, in
        /// ListTIndexStatus order with ActualError last. Members outside the switch fall to
        /// default, get empty text and are skipped. The sequence is lazy, so nothing runs until the
        /// caller enumerates it.
        /// </summary>
        public static IEnumerable<string> TIndexStatusToRTFString(TIndexStatus aStatus) {
            foreach (var status in ListTIndexStatus) {
                // A member counts as present only when all of its bits are set. A member whose
                // value is zero would pass this test for every input.
                if ((aStatus & status) == status) {
                    string tempStatusMsg = string.Empty;
                    switch (status) {
                        case TIndexStatus.NoTable:
                            tempStatusMsg = rsUserIndex.RTFIndexStatus_NoTable;
                            break;
                        case TIndexStatus.NoColumn:
                            tempStatusMsg = rsUserIndex.RTFIndexStatus_NoColumn;
                            break;
                        case TIndexStatus.SameObjectName:
                            tempStatusMsg = rsUserIndex.RTFIndexStatus_SameObjectName;
                            break;
                        case TIndexStatus.SameColumnOrder:
                            tempStatusMsg = rsUserIndex.RTFIndexStatus_SameColumnOrder;
                            break;
                        case TIndexStatus.ActualError:
                            tempStatusMsg = rsUserIndex.RTFIndexStatus_ActualError;
                            break;
                        case TIndexStatus.SameColumn:
                            tempStatusMsg = rsUserIndex.RTFIndexStatus_SameColumn;
                            break;
                        case TIndexStatus.VersionConflict:
                            tempStatusMsg = rsUserIndex.RTFIndexStatus_VersionConflict;
                            break;
                        default:
                            tempStatusMsg = string.Empty;
                            break;
                    }
                    if (!string.IsNullOrEmpty(tempStatusMsg)) {
                        yield return tempStatusMsg;
                    }
                }
            }
        }
        /// <summary>
        /// Same walk as TIndexStatusToRTFString, but the text comes from each member's
        /// DescriptionAttribute through the cache. Members with no description or an empty one
        /// produce nothing. For example NoTable|SameColumn yields those two descriptions in
        /// ListTIndexStatus order.
        /// </summary>
        public static IEnumerable<string> TIndexStatusToMessage(TIndexStatus aStatus) {
            foreach (var status in ListTIndexStatus) {
                if ((aStatus & status) == status) {
                    var msg = GetTIndexStatusMsg(status);
                    if (!string.IsNullOrEmpty(msg)) {
                        yield return msg;
                    }
                }
            }
        }

        /// <summary>
        /// Picks one severity for a combined status, tested in fixed precedence. ActualError gives
        /// Error. Otherwise any of SameColumnOrder, SameColumn, SameObjectName or VersionConflict
        /// gives Info. Otherwise NoColumn or NoTable gives Warn, and anything else gives OK. So
        /// NoTable|SameColumn is reported as Info, because the Info test runs before the Warn test.
        /// </summary>
        public static TIndexStatusType IndexStatusType(TIndexStatus IndexStatus) {
            if (Is(IndexStatus, TIndexStatus.ActualError))
                return TIndexStatusType.StatusTypeError;
            else if (Is(IndexStatus, TIndexStatus.SameColumnOrder) || Is(IndexStatus, TIndexStatus.SameColumn) || Is(IndexStatus, TIndexStatus.SameObjectName) || Is(IndexStatus, TIndexStatus.VersionConflict))
                return TIndexStatusType.StatusTypeInfo;
            else if (Is(IndexStatus, TIndexStatus.NoColumn) || Is(IndexStatus, TIndexStatus.NoTable))
                return TIndexStatusType.StatusTypeWarn;
            else
                return TIndexStatusType.StatusTypeOK;
        }
        /// <summary>
        /// True when every bit of target is set in source. A zero target is contained in any
        /// source.
        /// </summary>
        public static bool Is(TIndexStatus source, TIndexStatus target) {
            return (source & target) == target;
        }
        #endregion

        #region XML Descibe Detail Parser
        public static List<TTableObject> DescDetailToTables(string aXML) {
            return null;
        }
        #endregion

        /// <summary>
        /// Builds the warning-panel XML for the plan tab of scenario id. The session is
        /// dereferenced at once, so it must be non-null. The method reads the outdate flags that
        /// match shownPlanType and then does one of three things: explains what was modified,
        /// reports plan-guide state for the original SQL, or, when the flags carry plan-difference
        /// bits, names which plans differ. It returns an empty string when both message and link
        /// end up blank.
        /// </summary>
        public static string GetPlanWarningPanelXML(TuningSession session, int id, TPlanType shownPlanType) {
            StringBuilder lMsgSB = new StringBuilder("");
            string lLinkMsg = null;
            TPlanOutdateIndicator lOutdated = TPlanOutdateIndicator.None;
            // A missing scenario is handled by the final else branch; every other branch reads
            // lScenario.
            Scenario lScenario = session.GetScenarioById(id);

            // The icon starts as Information; only the plan-guide branches below raise it to
            // Warning.
            string lQExplainWarningMessageIcon = QExplainWarningMessageIcon.Information.ToString();
            // Once the plan is known to be outdated, {0} is filled with the matching plan's
            // last-run time.
            string lpostFix = "(Show plan at: {0})";
            if (lScenario != null) {
                // ActualPlan and CurrentPlan both read the actual-plan flags. Any other plan type
                // leaves lOutdated at None, which takes the first branch below.
                switch (shownPlanType) {
                    case TPlanType.ActualPlan:
                    case TPlanType.CurrentPlan:
                        lOutdated = lScenario.IsActualPlanOutdated;
                        break;
                    case TPlanType.ExecutionPlan:
                        lOutdated = lScenario.IsExecutionPlanOutdated;
                        break;
                    case TPlanType.VirtualPlan:
                        lOutdated = lScenario.IsVirtualPlanOutdated;
                        break;
                }
                //0 or ConnectionMod or IndexMod or SQLMod or TempTableMod
                if (TPlanFlagHelper.Include(lOutdated, TPlanOutdateIndicator.ConnModified)
                  || TPlanFlagHelper.Include(lOutdated, TPlanOutdateIndicator.IndexModified)
                  || TPlanFlagHelper.Include(lOutdated, TPlanOutdateIndicator.SQLModified)
                  || TPlanFlagHelper.Include(lOutdated, TPlanOutdateIndicator.TempTableModified)
                  || TPlanFlagHelper.Include(lOutdated, TPlanOutdateIndicator.Deployed)
                  || TPlanOutdateIndicator.None == lOutdated) {

                    // Only an outdated plan gets an update link. The link names the plan type
                    // shown, and ActualPlan, CurrentPlan and unknown types are all labelled
                    // Estimated Plan.
                    if (TPlanOutdateIndicator.None != lOutdated) {
                        switch (shownPlanType) {
                            case TPlanType.VirtualPlan:
                                lLinkMsg = "Click here to update the Virtual Plan.";
                                lOutdated = lScenario.IsVirtualPlanOutdated;
                                lpostFix = string.Format(lpostFix, lScenario.VirtualPlanLastTime.ToString());
                                break;
                            case TPlanType.ExecutionPlan:
                                lLinkMsg = "Click here to update the Actual Plan.";
                                lOutdated = lScenario.IsExecutionPlanOutdated;
                                lpostFix = string.Format(lpostFix, lScenario.ExecutionPlanLastTime.ToString());
                                break;
                            case TPlanType.ActualPlan:
                            case TPlanType.CurrentPlan:
                            default:
                                lLinkMsg = "Click here to update the Estimated Plan.";
                                lOutdated = lScenario.IsActualPlanOutdated;
                                lpostFix = string.Format(lpostFix, lScenario.ActualPlanLastTime.ToString());
                                break;
                        }
                    }

                    // A Deployed flag overrides every other reason and gives a single fixed
                    // sentence.
                    if (TPlanFlagHelper.Include(lOutdated, TPlanOutdateIndicator.Deployed))
                        lMsgSB.Append("A plan has been previously deployed for this SQL.");
                    else {
                        // Collects the description texts of all flags set in lOutdated, in enum
                        // value order. The loop joins them as an English list: three texts A, B
                        // and C become "A, B and C have been modified.", while a single text A
                        // becomes "A has been modified.".
                        List<string> msgs = new List<string>(TPlanOutdateIndicatorToMessage(lOutdated));
                        if (msgs.Count > 0) {
                            for (int i = 0; i < msgs.Count; i++) {
                                // Every item but the first is preceded by ", ", except the last,
                                // which gets " and ".
                                if (i != 0)
                                    lMsgSB.Append(i != msgs.Count - 1 ? ", " : " and ");
                                // In Baseline mode a non-original scenario's SQL change is
                                // described as a change to its hints. The text is recognised by
                                // comparing it with the SQLModified description, and the prefix is
                                // capitalised only when it starts the sentence.
                                if (session.Mode == LabMode.Baseline && !TuningSession.IsOrignialScenario(id) && msgs[i] == GetTPlanOutdateIndicatorMsg(TPlanOutdateIndicator.SQLModified)) {
                                    if (i == 0) lMsgSB.Append("The hints in ");
                                    else lMsgSB.Append("the hints in ");
                                }
                                lMsgSB.Append(msgs[i]);
                            }
                            // The plural verb is used when more than one reason was joined.
                            lMsgSB.Append(msgs.Count > 1 ? " have" : " has");
                            lMsgSB.Append(" been modified.");
                        } else if (TuningSession.IsOrignialScenario(id) && session.PlanGuideInUsed != null && session.PlanGuideInUsed.DeployPlanGuideList.Count > 0) {
                            // Reached when no flag produced text, the scenario is the original one
                            // and the session has at least one deployed plan guide. The panel then
                            // warns that the plan comes from a plan guide, with Regular mode
                            // adding longer advice.
                            lQExplainWarningMessageIcon = QExplainWarningMessageIcon.Warning.ToString();
                            switch (session.Mode) {
                                case LabMode.Baseline:
                                    lMsgSB.Append("The plan of original SQL is based on a plan guide or a template plan guide.");
                                    break;
                                case LabMode.Regular:
                                    lMsgSB.Append("The plan of original SQL is based on a plan guide or a template plan guide. If you want to optimize this SQL using another plan, use the Plan Control session. Note: SQL plan guide is not effective in the SQL Rewrite session. Only the run time of your SQL is measured if you execute SQL in this session.");
                                    break;
                            }
                            // Joins the deployed plan-guide names with ", ". For example, guides
                            // PG1 and PG2 give "(PG1, PG2)" in the link text.
                            StringBuilder lPGNames = new StringBuilder();
                            for (int i = 0; i < session.PlanGuideInUsed.DeployPlanGuideList.Count; i++) {
                                lPGNames.Append(session.PlanGuideInUsed.DeployPlanGuideList[i].Name);
                                if (i != session.PlanGuideInUsed.DeployPlanGuideList.Count - 1)
                                    lPGNames.Append(", ");
                            }
                            lLinkMsg = "Click here to view more details about the plan guide(s) (" + lPGNames.ToString() + ") in the Manage Plan Guides module.";
                        } else if (lScenario.PlanGuideNotUsed != null && lScenario.PlanGuideNotUsed == true) {
                            // Reached for a scenario whose nullable PlanGuideNotUsed is true. Only
                            // Baseline mode adds text and clears the link; other modes just raise
                            // the icon.
                            lQExplainWarningMessageIcon = QExplainWarningMessageIcon.Warning.ToString();
                            switch (session.Mode) {
                                case LabMode.Baseline:
                                    lMsgSB.Append("The hint(s) specifying in the plan guide cannot be used by the original SQL statement. Please review it.");
                                    lLinkMsg = "";
                                    break;
                            }
                        } else {
                            // Nothing to report here, so the link and trailing text are cleared.
                            // With an empty message as well, the final check returns an empty
                            // string.
                            lLinkMsg = "";
                            lpostFix = string.Empty;
                        }
                    }
                } else if (TPlanFlagHelper.HasPlanDifference(lOutdated)) {
                    // Reached when none of the modification flags is set and the value is not
                    // None, but it carries plan-difference bits. The shown plan is named and
                    // compared with the other plans that differ.
                    string lMsgSection = "";
                    switch (shownPlanType) {
                        case TPlanType.VirtualPlan:
                            lMsgSection = "Virtual Plan";
                            break;
                        case TPlanType.ExecutionPlan:
                            lMsgSection = "Actual Plan";
                            break;
                        case TPlanType.ActualPlan:
                        case TPlanType.CurrentPlan:
                        default:
                            lMsgSection = "Estimated Plan";
                            break;
                    }
                    string lPDandMsg = "";
                    List<TPlanOutdateIndicator> lPDInd = new List<TPlanOutdateIndicator>();
                    // The differing plans are listed in fixed order (Estimated, Actual, Virtual)
                    // and joined by " and ". For example, viewing the Virtual Plan with
                    // DiffExplain and DiffActual set gives "Virtual Plan is different from the
                    // Estimated Plan and Actual Plan. ".
                    if (TPlanFlagHelper.Include(lOutdated, TPlanOutdateIndicator.DiffExplain))
                        lPDInd.Add(TPlanOutdateIndicator.DiffExplain);
                    if (TPlanFlagHelper.Include(lOutdated, TPlanOutdateIndicator.DiffActual))
                        lPDInd.Add(TPlanOutdateIndicator.DiffActual);
                    if (TPlanFlagHelper.Include(lOutdated, TPlanOutdateIndicator.DiffVirtual))
                        lPDInd.Add(TPlanOutdateIndicator.DiffVirtual);
                    for (int i = 0; i < lPDInd.Count; i++) {
                        if (i > 0)
                            lPDandMsg += " and ";
                        switch (lPDInd[i]) {
                            case TPlanOutdateIndicator.DiffExplain:
                                lPDandMsg += "Estimated Plan";
                                break;
                            case TPlanOutdateIndicator.DiffActual:
                                lPDandMsg += "Actual Plan";
                                break;
                            case TPlanOutdateIndicator.DiffVirtual:
                                lPDandMsg += "Virtual Plan";
                                break;
                        }
                    }
                    // The sentence keeps its trailing space inside the message text.
                    lMsgSB.Append(string.Format("{0} is different from the {1}. ", lMsgSection, lPDandMsg));
                    lLinkMsg = "";
                }
            } else {
                // Even with no scenario, the panel is still rendered and prompts the user to pick
                // one.
                lMsgSB.Append("No scenario selected.");
                lLinkMsg = "Select a scenario to display.";
                lpostFix = string.Empty;
            }
            var lMsgStr = lMsgSB.ToString();
            // A panel is produced when either the message or the link has visible text. The fourth
            // template slot is filled with an empty string.
            if (!string.IsNullOrWhiteSpace(lMsgStr) || !string.IsNullOrWhiteSpace(lLinkMsg))
                return string.Format(C_WarningMessageXML, lQExplainWarningMessageIcon, lMsgStr, lLinkMsg, "");
            else
                return string.Empty;
        }


        /// <summary>
        /// Backing field for the member list below; it stays null until first read.
        /// </summary>
        static List<TPlanOutdateIndicator> FListTPlanOutdateIndicator = null;
        /// <summary>
        /// Every TPlanOutdateIndicator value in the ascending order Enum.GetValues returns. Unlike
        /// ListTIndexStatus, no member is moved.
        /// </summary>
        static List<TPlanOutdateIndicator> ListTPlanOutdateIndicator {
            get {
                if (FListTPlanOutdateIndicator == null) {
                    FListTPlanOutdateIndicator = new List<TPlanOutdateIndicator>((TPlanOutdateIndicator[])Enum.GetValues(TypeTPlanOutdateIndicator));
                }
                return FListTPlanOutdateIndicator;
            }
        }
        static System.Type TypeTPlanOutdateIndicator = typeof(TPlanOutdateIndicator);
        /// <summary>
        /// Description cache per indicator member, with null stored for members that have no
        /// DescriptionAttribute.
        /// </summary>
        static Dictionary<TPlanOutdateIndicator, string> DictTPlanOutdateIndicatorMsg = new Dictionary<TPlanOutdateIndicator, string>();
        /// <summary>
        /// Same reflection lookup as GetTIndexStatusMsg, so status must be a single declared
        /// member. GetPlanWarningPanelXML also calls it with SQLModified to recognise that flag's
        /// text among the joined messages.
        /// </summary>
        static string GetTPlanOutdateIndicatorMsg(TPlanOutdateIndicator status) {
            if (!DictTPlanOutdateIndicatorMsg.ContainsKey(status)) {
                var field = TypeTPlanOutdateIndicator.GetField(status.ToString());
                var attributes = (DescriptionAttribute[])field.GetCustomAttributes(TypeDescriptionAttribute, false);
                DictTPlanOutdateIndicatorMsg[status] = attributes.Length > 0
                  ? attributes[0].Description
                  : null;
            }
            return DictTPlanOutdateIndicatorMsg[status];
        }
        /// <summary>
        /// Yields the description of each member whose bits are all set in aStatus, skipping
        /// members with no text. A member whose value is zero passes that test for any input, so it
        /// would be yielded whenever it has a description.
        /// </summary>
        public static IEnumerable<string> TPlanOutdateIndicatorToMessage(TPlanOutdateIndicator aStatus) {
            foreach (var status in ListTPlanOutdateIndicator) {
                if ((aStatus & status) == status) {
                    var msg = GetTPlanOutdateIndicatorMsg(status);
                    if (!string.IsNullOrEmpty(msg)) {
                        yield return msg;
                    }
                }
            }
        }

        /// <summary>
        /// A plan is outdated unless its flags are zero or exactly NoModified. For example,
        /// NoModified alone gives false, while NoModified combined with SQLModified gives true,
        /// because the value then differs from NoModified.
        /// </summary>
        public static bool IsOutdated(TPlanOutdateIndicator poi) {
            return !((uint)poi == 0 || poi == TPlanOutdateIndicator.NoModified);
        }

        #region LabForm UI Control Change Function
        /// <summary>
        /// Pushes one scenario's plans and outdate state into the plan control and picks the tab to
        /// show. The steps run in order: decide whether the plan-guide warning applies, set
        /// virtual-tab visibility, copy each available plan XML while noting which ones changed,
        /// and work out each plan's outdated flag. It then sets secondary warnings, switches tab,
        /// sets warnings and outdated flags again, and refreshes the update popups. aScenario and
        /// aPlan must be non-null.
        /// </summary>
        public static void PopulatePlan(Scenario aScenario, ucExplainPlan aPlan, bool? aShowTab, bool aShowIndexTab, bool aDuringProcess, bool aEmptySQLText, bool HasPlanGuidePlan, bool aReload) {
            bool lPlanGuideNotUsed = false;
            // For the original scenario the caller's HasPlanGuidePlan decides. For other scenarios
            // the nullable PlanGuideNotUsed must be true.
            if (TuningSession.IsOrignialScenario(aScenario))
                lPlanGuideNotUsed = HasPlanGuidePlan;
            else if (aScenario.PlanGuideNotUsed != null && aScenario.PlanGuideNotUsed == true)
                lPlanGuideNotUsed = true;

            // aShowTab is recomputed here. It becomes true only when the virtual-plan tab has just
            // switched from hidden to visible, and that later forces the virtual plan into view.
            bool oldShowVirtualTab = aPlan.VirtualPlanTabVisible;
            aPlan.VirtualPlanTabVisible = aShowIndexTab;
            aShowTab = aPlan.VirtualPlanTabVisible && oldShowVirtualTab != aPlan.VirtualPlanTabVisible;

            // A failed plan fetch blanks the stored actual-plan XML. If the actual plan is the one
            // on screen, the control is also cleared and its tab page refreshed.
            if (aScenario.Status == TLabScenarioStatus.GetPlanError) {
                aPlan.ActualPlanXml = "";
                if (aPlan.CurrentPlanType == TPlanType.ActualPlan) {
                    aPlan.Clear();
                    aPlan.UpdateTabpage();
                }
            }

            // Each of these flags records whether the control should switch to that plan's tab
            // below.
            bool lActPlanChanged = false, lVirPlanChanged = false, lExecPlanChanged = false;
            if (aScenario.Status != TLabScenarioStatus.GetPlanError) {
                if (aScenario.HasActualPlan()) {
                    // A plan counts as changed when the control had none yet or its XML differs
                    // from the scenario's. The scenario's XML is then stored either way.
                    lActPlanChanged = string.IsNullOrEmpty(aPlan.ActualPlanXml) || aPlan.ActualPlanXml != aScenario.ActualExplainPlan;
                    aPlan.ActualPlanXml = aScenario.ActualExplainPlan;
                }
                if (aScenario.HasVirtualPlan()) {
                    lVirPlanChanged = string.IsNullOrEmpty(aPlan.VirtualPlanXml) || aPlan.VirtualPlanXml != aScenario.VirtualExplainPlan;
                    aPlan.VirtualPlanXml = aScenario.VirtualExplainPlan;
                }
                if (aScenario.HasExecutionExplainPlan()) {
                    lExecPlanChanged = string.IsNullOrEmpty(aPlan.ActExecutionPlanXml) || aPlan.ActExecutionPlanXml != aScenario.ExecutionExplainPlan;
                    aPlan.ActExecutionPlanXml = aScenario.ExecutionExplainPlan;
                }
            }
            aPlan.IsEmptySQLText = aEmptySQLText;
            bool lActplanOutdated;
            bool lVirplanOutdated;
            bool lExecplanOutdated;
            // While a process is running, a plan stays outdated only if the control already shows
            // it as outdated and the scenario's flags agree. Otherwise the scenario's flags alone
            // decide.
            if (aDuringProcess) {
                lActplanOutdated = aPlan.ActualPlanOutdated ? IsOutdated(aScenario.IsActualPlanOutdated) : false;
                lVirplanOutdated = aPlan.VirtualPlanOutdated ? IsOutdated(aScenario.IsVirtualPlanOutdated) : false;
                lExecplanOutdated = aPlan.ActExecutionPlanOutdated ? IsOutdated(aScenario.IsExecutionPlanOutdated) : false;
            } else {
                lActplanOutdated = IsOutdated(aScenario.IsActualPlanOutdated);
                lVirplanOutdated = IsOutdated(aScenario.IsVirtualPlanOutdated);
                lExecplanOutdated = IsOutdated(aScenario.IsExecutionPlanOutdated);
            }
            // lPlanGuideNotUsed is false inside this branch, so the second argument is false. The
            // third is true when the actual-plan flags hold only plan-difference bits.
            if (!lPlanGuideNotUsed) {
                aPlan.SetSecondaryPlanWarning(TPlanType.ActualPlan, lPlanGuideNotUsed, TPlanFlagHelper.OnlyHasPlanDifference(aScenario.IsActualPlanOutdated));
            }
            if (aScenario.HasExecutionExplainPlan() && !lPlanGuideNotUsed)
                aPlan.SetSecondaryPlanWarning(TPlanType.ExecutionPlan, lPlanGuideNotUsed, TPlanFlagHelper.OnlyHasPlanDifference(aScenario.IsExecutionPlanOutdated));
            // The virtual plan never gets the plan-guide warning; both of its calls pass false as
            // the second argument.
            if (aScenario.HasVirtualPlan())
                aPlan.SetSecondaryPlanWarning(TPlanType.VirtualPlan, false, TPlanFlagHelper.OnlyHasPlanDifference(aScenario.IsVirtualPlanOutdated));

            // Before the tab switch, outdated flags on the control are only cleared, never set.
            // The true values are written after ShowPlan below.
            if (aScenario.HasActualPlan() && !lActplanOutdated)
                aPlan.ActualPlanOutdated = lActplanOutdated;
            if (aScenario.HasExecutionExplainPlan() && !lExecplanOutdated)
                aPlan.ActExecutionPlanOutdated = lExecplanOutdated;
            if (aScenario.HasVirtualPlan() && !lVirplanOutdated)
                aPlan.VirtualPlanOutdated = lVirplanOutdated;
            if (aScenario.HasActualPlan() && !lActplanOutdated)
                aPlan.ActualPlanOutdated = lActplanOutdated;
            if (aScenario.HasVirtualPlan() && !lVirplanOutdated)
                aPlan.VirtualPlanOutdated = lVirplanOutdated;
            if (aScenario.HasExecutionExplainPlan() && !lExecplanOutdated)
                aPlan.ActExecutionPlanOutdated = lExecplanOutdated;

            // Tab choice, where the first match wins. Virtual is shown when its tab just appeared,
            // or when it alone changed and is visible. Next comes the execution plan if it
            // changed, then the actual plan if it changed. Otherwise the current tab page is
            // refreshed, unless the plan is still being fetched or the fetch failed. ShowPlan
            // receives !aReload as its second argument.
            if (aShowTab == true || (lVirPlanChanged && aPlan.VirtualPlanTabVisible && !lActPlanChanged && !lExecPlanChanged))
                aPlan.ShowPlan(TPlanType.VirtualPlan, !aReload);
            else if (lExecPlanChanged)
                aPlan.ShowPlan(TPlanType.ExecutionPlan, !aReload);
            else if (lActPlanChanged)
                aPlan.ShowPlan(TPlanType.ActualPlan, !aReload);
            else if (aScenario.Status != TLabScenarioStatus.GettingPlan &&
                aScenario.Status != TLabScenarioStatus.GetPlanError)
                aPlan.UpdateTabpage();

            // it is better to set it again here
            aPlan.SetSecondaryPlanWarning(TPlanType.ActualPlan, lPlanGuideNotUsed, TPlanFlagHelper.OnlyHasPlanDifference(aScenario.IsActualPlanOutdated));
            // Unlike the first pass, the execution-plan warning is set whenever that plan exists,
            // including when the plan-guide warning applies.
            if (aScenario.HasExecutionExplainPlan())
                aPlan.SetSecondaryPlanWarning(TPlanType.ExecutionPlan, lPlanGuideNotUsed, TPlanFlagHelper.OnlyHasPlanDifference(aScenario.IsExecutionPlanOutdated));
            if (aScenario.HasVirtualPlan())
                aPlan.SetSecondaryPlanWarning(TPlanType.VirtualPlan, false, TPlanFlagHelper.OnlyHasPlanDifference(aScenario.IsVirtualPlanOutdated));

            // The first term can only be true when the second is, so the value written equals
            // IsOutdated of the scenario's own flags.
            if (aScenario.HasActualPlan())
                aPlan.ActualPlanOutdated = lActplanOutdated || IsOutdated(aScenario.IsActualPlanOutdated);
            if (aScenario.HasVirtualPlan())
                aPlan.VirtualPlanOutdated = lVirplanOutdated || IsOutdated(aScenario.IsVirtualPlanOutdated);
            if (aScenario.HasExecutionExplainPlan())
                aPlan.ActExecutionPlanOutdated = lExecplanOutdated || IsOutdated(aScenario.IsExecutionPlanOutdated);
            // Popups are refreshed last, from the scenario's flags rather than from the values
            // computed above.
            PlanShowUpdatePopup(aPlan, aScenario);
        }
        /// <summary>
        /// Each plan's update popup is offered unless its outdate flags consist only of
        /// plan-difference bits, so a pure difference does not prompt for an update.
        /// </summary>
        public static void PlanShowUpdatePopup(ucExplainPlan aPlan, Scenario aScenario) {
            aPlan.IsShowActualPlanUpdatePopup = !TPlanFlagHelper.OnlyHasPlanDifference(aScenario.IsActualPlanOutdated);
            aPlan.IsShowActExecutionPlanUpdatePopup = !TPlanFlagHelper.OnlyHasPlanDifference(aScenario.IsExecutionPlanOutdated);
            aPlan.IsShowVirtualPlanUpdatePopup = !TPlanFlagHelper.OnlyHasPlanDifference(aScenario.IsVirtualPlanOutdated);
        }
        #endregion

        /// <summary>
        /// Maps a UI action to the command-name string it is filed under. Several actions share one
        /// name: all scenario-deletion variants map to "LabDeleteScenario", and both restart
        /// variants share "LabReuseLab" with LabReuseLab itself. Any action not listed returns an
        /// empty string.
        /// </summary>
        public static string ToCommandName(TSQLLabUIActions aTLabUIActions) {
            switch (aTLabUIActions) {
                case TSQLLabUIActions.LabCreateNewLab:
                    return "LabCreateNewLab";
                case TSQLLabUIActions.LabSetConnection:
                    return "LabSetConnection";
                case TSQLLabUIActions.LabModifyScenario:
                    return "LabModifyScenario";
                case TSQLLabUIActions.LabGetScenarioPlan:
                case TSQLLabUIActions.LabGetScenarioPlanThenCreateUserAlt:
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenRunResult:
                case TSQLLabUIActions.LabGetScenarioPlanThenGetRunSQLTextThenTestForScalability:
                    return "LabGetScenarioPlan";
                case TSQLLabUIActions.LabGetScenarioVirtualPlan:
                    return "LabGetScenarioVirtualPlan";
                case TSQLLabUIActions.LabLoadScenarioDetail:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlyPlan:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan:
                case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan_PlanGuide:
                    return "LabLoadScenarioDetail";
                case TSQLLabUIActions.LabLoadLab:
                    return "LabLoadLab";
                case TSQLLabUIActions.LabOptimizing:
                case TSQLLabUIActions.LabOptimizeAndIndexOptimizeStage:
                    return "LabOptimizing";
                case TSQLLabUIActions.LabGetListOfLab:
                    return "LabGetListOfLab";
                case TSQLLabUIActions.LabModifyBindVarList:
                    return "LabBindVarMod";
                case TSQLLabUIActions.LabSetDefaultBindVar:
                    return "LabSetDefaultBindVar";
                case TSQLLabUIActions.LabChangeScenarioStatus:
                    return "LabChangeScenarioStatus";
                case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                    return "LabExecutScenarios";
                case TSQLLabUIActions.LabSaveScenarios:
                case TSQLLabUIActions.LabSaveLab:
                    return "LabSaveScenarios";
                case TSQLLabUIActions.LabCloseLab:
                    return "LabCloseLab";
                case TSQLLabUIActions.LabDeleteLab:
                    return "LabDeleteLab";
                case TSQLLabUIActions.LabModifyLab:
                    return "LabModifyLab";
                case TSQLLabUIActions.LabAutoOptimizeAbortOneOfTheExecution:
                    return "LabAbortOptimizeExecution";
                case TSQLLabUIActions.LabAutoOptimizeFirstRecord:
                case TSQLLabUIActions.LabAutoOptimizeAllRecords:
                    return "LabAutoOptimize";
                case TSQLLabUIActions.LabGaussianExeOrderFirstRecord:
                case TSQLLabUIActions.LabGaussianExeOrderAllRecords:
                    return "LabGaussianExeOrder";
                case TSQLLabUIActions.LabBatchExeScenarioFirstRecord:
                case TSQLLabUIActions.LabBatchExeScenarioAllRecords:
                    return "LabBatchExeScenario";
                case TSQLLabUIActions.LabOptimizeAndIndexIndexStage:
                case TSQLLabUIActions.LabIndexAdvice:
                    return "LabIndexAdvice";
                case TSQLLabUIActions.LabRequestTableSpace:
                    return "LabRequestTableSpace";
                case TSQLLabUIActions.LabModifyTableSpace:
                    return "LabModifyTableSpace";
                case TSQLLabUIActions.LabBatchMultipleExeScenarioFirstRecord:
                case TSQLLabUIActions.LabBatchMultipleExeScenarioAllRecords:
                    return "LabBatchMultipleExeScenario";
                case TSQLLabUIActions.LabCreateUserDefinedAlternative:
                    return "LabCreateUserDefinedAlternative";
                case TSQLLabUIActions.LabNewIndex:
                    return "LabNewIndex";
                case TSQLLabUIActions.LabAddIndex:
                    return "LabAddIndex";
                case TSQLLabUIActions.LabModifyIndex:
                    return "LabModifyIndex";
                case TSQLLabUIActions.LabGenerateIndexScripts:
                    return "LabGenerateIndexScripts";
                case TSQLLabUIActions.LabModifyIndexStatus:
                    return "LabModifyIndexStatus";
                case TSQLLabUIActions.LabDeleteIndex:
                    return "LabDeleteIndex";
                case TSQLLabUIActions.LabUnlinkIndex:
                    return "LabUnlinkIndex";
                case TSQLLabUIActions.LabRefreshDescDetail:
                    return "LabRefreshDescDetail";
                case TSQLLabUIActions.LabDeleteScenario:
                case TSQLLabUIActions.LabOptimizeAndIndexDeleteScenarios:
                case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosFirstRecord:
                case TSQLLabUIActions.LabAutoOptimizeDeleteScenariosAllRecords:
                case TSQLLabUIActions.LabOptimizeDeleteScenarios:
                case TSQLLabUIActions.LabIndexDeleteScenarios:
                case TSQLLabUIActions.LabPlanGuideDeleteScenarios:
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosFirstRecord:
                case TSQLLabUIActions.LabAutoPlanGuideDeleteScenariosAllRecords:
                    return "LabDeleteScenario";
                case TSQLLabUIActions.LabFillMissingPlan:
                    return "LabFillMissingPlan";
                case TSQLLabUIActions.LabRestartLabKeepOriginal:
                case TSQLLabUIActions.LabRestartLabClearOriginal:
                    return "LabReuseLab";
                case TSQLLabUIActions.LabFormat:
                    return "LabFormat";
                case TSQLLabUIActions.LabGetListOfScenarios:
                    return "LabListOfScenarios";
                case TSQLLabUIActions.LabRefreshAllPlan:
                    return "LabRefreshAllPlan";
                case TSQLLabUIActions.LabReuseLab:
                    return "LabReuseLab";
                case TSQLLabUIActions.LabModifyFileGroup:
                    return "LabModifyTablespace";
                // Every file-group request chained with a later step shares the name
                // "LabRequestTablespace".
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteFirstRecord:
                case TSQLLabUIActions.LabRequestFileGroupAndThenExecuteAllRecords:
                case TSQLLabUIActions.LabRequestFileGroupAndThenRefreshAllPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenFillMissingPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunFirstRecord:
                case TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunAllRecords:
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetPlan:
                case TSQLLabUIActions.LabRequestFileGroupAndThenGetVirtualPlan:
                    return "LabRequestTablespace";
                // Every bind-variable fetch chained with a later step shares the name
                // "LabBindVarReq".
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoOptimizeAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenRunResult:
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenBatchRunAutoAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndTestForScalability:
                case TSQLLabUIActions.LabGetBindVarListAndThenGetPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenGetVirtualPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenFillMissingPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenRefreshAllPlan:
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenExecuteAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenRewrite:
                case TSQLLabUIActions.LabGetBindVarListAndThenGenerateVirtualIndex:
                case TSQLLabUIActions.LabGetBindVarListAndThenOptimizeAndIndexOptimizeStage:
                case TSQLLabUIActions.LabGetBindVarListAndThenGenPlanGuide:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideAllRecords:
                case TSQLLabUIActions.LabGetBindVarListAndThenAutoPlanGuideFirstRecord:
                case TSQLLabUIActions.LabGetBindVarListAndThenCreateUserAlt:
                    return "LabBindVarReq";
                case TSQLLabUIActions.LabGetRunSQLTestThenRunResult:
                case TSQLLabUIActions.LabGetRunSQLTestThenTestForScalability:
                    return "LabBindVarReqWithExeSQL";
                case TSQLLabUIActions.LabGetIDOfScenariosWithoutActualPlan:
                    return "LabGetIDOfScenariosWithoutActualPlan";
                case TSQLLabUIActions.LabLoadTempTables:
                    return "LabLoadTempTables";
                case TSQLLabUIActions.LabModifyTempTables:
                    return "LabModifyTempTables";
                case TSQLLabUIActions.LabTempTableBindVarReq:
                    return "LabTempTableBindVarReq";
                case TSQLLabUIActions.LabRebarDataIntegration:
                    return "LabRebarDataIntegration";
                case TSQLLabUIActions.LabCheckValidScenario:
                    return "LabCheckValidScenario";
                case TSQLLabUIActions.LabGetConnectionHandle:
                    return "LabGetConnectionHandle";
                case TSQLLabUIActions.LabGenPlanGuide:
                    return "LabGenBaseline";
                case TSQLLabUIActions.LabAutoPlanGuideAllRecords:
                case TSQLLabUIActions.LabAutoPlanGuideFirstRecord:
                    return "LabAutoGenBaseline";
                case TSQLLabUIActions.LabDeployPlanGuide:
                    return "LabDeployBaseline";
                case TSQLLabUIActions.LabGenDeployPlanGuideScripts:
                    return "LabGenDeployScripts";
                case TSQLLabUIActions.LabLoadDeployPlanGuideResult:
                    return "LabGetDeployDetail";
                case TSQLLabUIActions.LabGetTableIndexs:
                    return "LabGetScenariolIndexs";
                case TSQLLabUIActions.LabGetObjDLLScript:
                    return "PGGetPlanGuideObjDLLScript";
                case TSQLLabUIActions.LabLoadDeployPlanGuideInfo:
                    return "LoadDeployPlanGuideInfo";
                case TSQLLabUIActions.LabGetBatchRunCriteria:
                    return "LabGetBatchRunCriteria";
                case TSQLLabUIActions.LabGetDefaultBatchRunCriteria:
                    return "LabGetDefaultBatchRunCriteria";
                case TSQLLabUIActions.LabModifyBatchRunCriteria:
                    return "LabModifyBatchRunCriteria";
                case TSQLLabUIActions.LabScan:
                    return "LabScan";
                case TSQLLabUIActions.LabReqDummyBindVar:
                    return "LabReqDummyBindVar";
                case TSQLLabUIActions.LabResetOriginalScenario:
                    return "LabResetOriginalScenario";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Session-level key: a one-element list holding the SessionID, or an empty list for a null
        /// session.
        /// </summary>
        public static List<string> ToKey(TuningSession aTS) {
            List<string> lKey = new List<string>(0);
            if (aTS != null)
                lKey.Add(aTS.SessionID);
            return lKey;
        }
        /// <summary>
        /// Dereferences aScen, so it must be non-null; the int overload does the work.
        /// </summary>
        public static List<string> ToKey(TuningSession aTS, Scenario aScen) {
            return ToKey(aTS, aScen.ScenarioID);
        }
        /// <summary>
        /// Scenario-level key holding SessionID and the id as text. For example, session "S1" and
        /// id 3 give ["S1", "3"]. A null session or an id below zero gives an empty list.
        /// </summary>
        public static List<string> ToKey(TuningSession aTS, int aScenID) {
            List<string> lKey = new List<string>(0);
            if (aTS != null && aScenID > -1) {
                lKey.Add(aTS.SessionID);
                lKey.Add(aScenID.ToString());
            }
            return lKey;
        }
        /// <summary>
        /// One key per scenario, in input order. A null session or null list gives an empty outer
        /// list, and a scenario with a negative id contributes an empty inner key.
        /// </summary>
        public static List<List<string>> ToKey(TuningSession aTS, IEnumerable<Scenario> aScenList) {
            List<List<string>> rtnKeys = new List<List<string>>(0);
            if (aTS != null && aScenList != null)
                foreach (var s in aScenList) {
                    rtnKeys.Add(ToKey(aTS, s));
                }
            return rtnKeys;
        }
        /// <summary>
        /// Same as the scenario-list overload but takes the ids directly, with the same empty-key
        /// rules.
        /// </summary>
        public static List<List<string>> ToKey(TuningSession aTS, IEnumerable<int> aScenIDList) {
            List<List<string>> rtnKeys = new List<List<string>>(0);
            if (aTS != null && aScenIDList != null)
                foreach (var sID in aScenIDList) {
                    rtnKeys.Add(ToKey(aTS, sID));
                }
            return rtnKeys;
        }

        /// <summary>
        /// Wraps the single key in a one-element list and forwards it.
        /// </summary>
        public static ConcurrentSearchingRtn Concurrent(TConcurrentManipulation aCM, List<string> aKey, object aAction, object aStatus, ConcurrentAction aConcurrentAction) {
            return Concurrent(aCM, new List<List<string>>() { aKey }, aAction, aStatus, aConcurrentAction);
        }
        /// <summary>
        /// For callers that do not need the per-key search results; the list passed by ref is
        /// dropped afterwards.
        /// </summary>
        public static ConcurrentSearchingRtn Concurrent(TConcurrentManipulation aCM, List<List<string>> aKeys, object aAction, object aStatus, ConcurrentAction aConcurrentAction) {
            List<TConcurrentSearchingObj> lSO = new List<TConcurrentSearchingObj>(0);
            return Concurrent(aCM, aKeys, aAction, aStatus, aConcurrentAction, ref lSO);
        }
        /// <summary>
        /// Builds one TConcurrentSearchingObj per key, all sharing the same action, status and
        /// ConcurrentAction, and hands the list to aCM.Invoke by ref. aSearchingObjList ends up
        /// holding whatever the last Invoke left in it, and the method returns that Invoke's
        /// result.
        /// </summary>
        public static ConcurrentSearchingRtn Concurrent(TConcurrentManipulation aCM, List<List<string>> aKeys, object aAction, object aStatus, ConcurrentAction aConcurrentAction, ref List<TConcurrentSearchingObj> aSearchingObjList) {
            ConcurrentSearchingRtn rtn = ConcurrentSearchingRtn.NotFound;
            do {
                // The list is rebuilt on every pass, so each repeat starts from fresh search
                // objects.
                aSearchingObjList = new List<TConcurrentSearchingObj>(0);
                foreach (var lKs in aKeys) {
                    aSearchingObjList.Add(new TConcurrentSearchingObj(new TConcurrentObj(lKs, aAction, aStatus), aConcurrentAction));
                }
                // With Both_Adding_and_DeleteAtSearching_AndOther, the whole request repeats for
                // as long as the first search object reports HitConcurrentRule or NotAdding. Only
                // that first element is consulted, and every other ConcurrentAction runs exactly
                // once.
                rtn = aCM.Invoke(ref aSearchingObjList);
            } while (aSearchingObjList.Count > 0 && (aConcurrentAction == ConcurrentAction.Both_Adding_and_DeleteAtSearching_AndOther) &&
                (aSearchingObjList[0].HitConcurrentRuleRtn == ConcurrentSearchingRtn.HitConcurrentRule || aSearchingObjList[0].HitConcurrentRuleRtn == ConcurrentSearchingRtn.NotAdding));
            return rtn;
        }
        /// <summary>
        /// Looks up this scenario's key under CheckScenarioAbortable using
        /// ConcurrentAction.DeleteAsterisk_Exclusive. Any result other than NotFound counts as
        /// abortable.
        /// </summary>
        public static bool CanAbortScenarioAccordingToConcurrent(TConcurrentManipulation aCM, TuningSession ts, Scenario s) {
            return ConcurrentSearchingRtn.NotFound != Concurrent(aCM, SQLLabCommon.ToKey(ts, s),
                TLabProcessing.CheckScenarioAbortable, null, ConcurrentAction.DeleteAsterisk_Exclusive);
        }
        /// <summary>
        /// The three overloads differ only in key scope: scenario id, scenario object, or whole
        /// session. Each asks under CheckAlreadyAborting and treats anything but NotFound as
        /// already aborting. A negative id or a null session produces an empty key list, as ToKey
        /// shows.
        /// </summary>
        public static bool AlreadyAbortingAccordingToConcurrent(TConcurrentManipulation aCM, TuningSession ts, int ScenarioID, ConcurrentAction conAction) {
            return ConcurrentSearchingRtn.NotFound != Concurrent(aCM
                , SQLLabCommon.ToKey(ts, ScenarioID)
                , TLabProcessing.CheckAlreadyAborting
                , null
                , conAction);
        }
        public static bool AlreadyAbortingAccordingToConcurrent(TConcurrentManipulation aCM, TuningSession ts, Scenario s, ConcurrentAction conAction) {
            return ConcurrentSearchingRtn.NotFound != Concurrent(aCM
                , SQLLabCommon.ToKey(ts, s)
                , TLabProcessing.CheckAlreadyAborting
                , null
                , conAction);
        }
        /// <summary>
        /// Uses the session-only key from the one-argument ToKey instead of a per-scenario key.
        /// </summary>
        public static bool AlreadyAbortingAccordingToConcurrent(TConcurrentManipulation aCM, TuningSession ts, ConcurrentAction conAction) {
            return ConcurrentSearchingRtn.NotFound != Concurrent(aCM
                  , SQLLabCommon.ToKey(ts)
                  , TLabProcessing.CheckAlreadyAborting
                  , null
                  , conAction);
        }

        /// <summary>
        /// Adds aValue to the count for aKey, creating the entry when it is missing. For example,
        /// {a:2} with (a, 3) becomes {a:5}, and (b, 1) then adds b:1. The sum is plain int
        /// arithmetic, which wraps on overflow in an unchecked context.
        /// </summary>
        public static void CountWithDictionary<T>(ref Dictionary<T, int> aDict, T aKey, int aValue) {
            if (aDict.ContainsKey(aKey))
                aDict[aKey] = aDict[aKey] + aValue;
            else
                aDict[aKey] = aValue;
        }

        /// <summary>
        /// Returns a new dictionary that sums both inputs key by key and leaves the inputs
        /// untouched. For example, {x:1, y:2} and {x:4} give {x:5, y:2}.
        /// </summary>
        public static Dictionary<T, int> MergeDictionary<T>(ref Dictionary<T, int> aDict, ref Dictionary<T, int> bDict) {
            Dictionary<T, int> rtnDict = new Dictionary<T,int>(0);
            foreach(var item in aDict)
            {
                CountWithDictionary<T>(ref rtnDict, item.Key, item.Value);
            }
            foreach(var item in bDict)
            {
                CountWithDictionary<T>(ref rtnDict, item.Key, item.Value);
            }
            return rtnDict;
        }
        /// <summary>
        /// Picks the counts for the wanted status values out of aSourceCountStatus. Keys are
        /// compared as boxed objects, so a wanted value matches only a source key of the same type
        /// and value. Wanted values missing from the source are left out rather than stored as
        /// zero. A value listed twice is counted twice: source {A:3} with wanted [A, A] gives
        /// {A:6}. A null wanted array returns the source dictionary itself, not a copy.
        /// </summary>
        public static Dictionary<object, int> CountWantedStatus<T>(ref Dictionary<object, int> aSourceCountStatus, T[] aWantedStatus)
        {
            if (aWantedStatus != null)
            {
                var rtn = new Dictionary<object, int>(0);
                foreach (var i in aWantedStatus)
                {
                    var key = (object)i;
                    if (aSourceCountStatus.ContainsKey(key)) {
                      CountWithDictionary<object>(ref rtn, key, aSourceCountStatus[key]);
                    }
                }
                return rtn;
            }
            else
                return aSourceCountStatus;
        }

        /// <summary>
        /// True when aCommand is a T, or is a TCommandWithCallerID whose ActionCommand is a T. Only
        /// one level of wrapping is looked through.
        /// </summary>
        public static bool IsActually<T>(object aCommand) {
            if (aCommand is T) return true;
            if (aCommand is TCommandWithCallerID) {
                var tempCommand = (TCommandWithCallerID)aCommand;
                return tempCommand.ActionCommand is T;
            }
            return false;
        }
        /// <summary>
        /// Unwraps a TCommandWithCallerID to its ActionCommand, and otherwise casts the argument
        /// itself. A value that is not a T throws InvalidCastException, so IsActually&lt;T&gt; is
        /// the matching test to run first.
        /// </summary>
        public static T GetTheCommandPartOf<T>(object aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID) {
            if (aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID is TCommandWithCallerID) {
                var tempCommand = (TCommandWithCallerID)aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID;
                return (T)tempCommand.ActionCommand;
            }
            return (T)aCommandThatIsEitherAnEnumOrAnEnumInsideTCommandWithCallerID;
        }

        /// <summary>
        /// Joins the key parts with no separator, so ["S1", "3"] becomes "S13".
        /// </summary>
        public static string KeyToString(List<string> aKey) {
            string rtn = "";
            foreach (string element in aKey) { rtn += element; }
            return rtn;
        }
        /// <summary>
        /// Gives the same text as KeyToString(ToKey(ts, s)) for a non-negative scenario id, since
        /// that key holds SessionID followed by the id as text. Both arguments must be non-null.
        /// </summary>
        public static string KeyToString(TuningSession ts, Scenario s) {
            return ts.SessionID + s.ScenarioID;
        }

        /// <summary>
        /// Plan guides are only checked for a Baseline-mode session with a non-empty connection
        /// profile. Every other case, including a null session, returns true. Inside the check,
        /// SQL2000 servers and Express editions are reported as unsupported and everything else as
        /// supported. Unless aSuppresssVersionError is set, an unsupported result shows an error
        /// box whose text depends on the edition and version.
        /// </summary>
        public static bool SupportPlanGuide(TuningSession aCurrentSession, bool aSuppresssVersionError) {
            bool lSupported = false;
            if (aCurrentSession != null && aCurrentSession.Mode == LabMode.Baseline && aCurrentSession.ConnectionProfile != string.Empty) {
                // Server version and edition are read through a TuningLabDBAccessHelper built from
                // the session's connection profile.
                TDBAccessHelper lHelper = new TuningLabDBAccessHelper(aCurrentSession.ConnectionProfile);
                bool lIsExpress = false;
                if (ConnectionProfile.MatchVersionCategory(lHelper.SQLSvrVersion, new DBVersionCategories[] { DBVersionCategories.SQL2000 }))
                    lSupported = false;
                else if (lHelper.SQLSvrEditions == DBEditions.Express) {
                    lSupported = false;
                    lIsExpress = true;
                } else
                    lSupported = true;
                if (!aSuppresssVersionError && !lSupported) {
                    string lMsg = string.Empty;
                    if (lIsExpress)
                        lMsg = rcString.PlanGuide_NoSupport_SQLExpress;
                    else if (ConnectionProfile.MatchVersionCategory(lHelper.SQLSvrVersion, new DBVersionCategories[] { DBVersionCategories.SQLAzure }))
                        lMsg = rcString.PlanGuide_NoSupport_SQLAzure;
                    else
                        lMsg = rcString.PlanGuide_NoSupport;
                    ZenmeMex.MessageBox.ShowMessage.Error(lMsg, rcString.PlanGuide_NoSupport_Head, MessageBoxButtons.OK);
                }
            } else
                lSupported = true;
            return lSupported;
        }

        public static byte[] TransparentGifInByteArray = new byte[] { 71, 73, 70, 56, 57, 97, 1, 0, 1, 0, 128, 0, 0, 255, 255, 255, 0, 0, 0, 33, 249, 4, 1, 0, 0, 0, 0, 44, 0, 0, 0, 0, 1, 0, 1, 0, 0, 2, 2, 68, 1, 0, 59 };

        /// <summary>
        /// Maps a scenario status to its display text from rcString. The AllRecords and FirstRecord
        /// variants of each status share one text, as do the two plan-error statuses and the two
        /// plan-fetching statuses. Any status not listed returns an empty string.
        /// </summary>
        public static class TLabStatus_LangTran {
            public static string Text(TLabScenarioStatus aLS) {
                string lText = string.Empty;
                switch (aLS) {
                    case TLabScenarioStatus.GetPlanError:
                    case TLabScenarioStatus.GetVirtualPlanError:
                        lText = rcString.TLabStatus_GetPlanError;
                        break;
                    case TLabScenarioStatus.WaitingForGetPlan:
                    case TLabScenarioStatus.GettingPlan:
                        lText = rcString.TLabStatus_GettingPlan;
                        break;
                    case TLabScenarioStatus.DetectingBindVars:
                        lText = rcString.TLabStatus_DetectingBindVar;
                        break;
                    case TLabScenarioStatus.DetectingBindVarsError:
                        lText = rcString.TLabStatus_DetectingBindVarsError;
                        break;
                    case TLabScenarioStatus.CreatTempTableError:
                        lText = rcString.TLabStatus_CreatTempTableError;
                        break;
                    case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_AllRecords:
                    case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExecPostProcess_GetStat;
                        break;
                    case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_AllRecords:
                    case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExecPostProcess_Rollback;
                        break;
                    case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_AllRecords:
                    case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExecPreProcess_CheckStat;
                        break;
                    case TLabScenarioStatus.AutoOptExeError_AllRecords:
                    case TLabScenarioStatus.AutoOptExeError_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExeError;
                        break;
                    case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                    case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExecAborted;
                        break;
                    case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExecutingAbortedBeforeStarted;
                        break;
                    case TLabScenarioStatus.AutoOptExecAborting_AllRecords:
                    case TLabScenarioStatus.AutoOptExecAborting_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExecAborting;
                        break;
                    case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExecutingAbortingBeforeStarted;
                        break;
                    case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExecutionAbortedExceedBenchmark;
                        break;
                    case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExecutionAbortingExceedBenchmark;
                        break;
                    case TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord:
                        lText = rcString.TLabStatus_AutoOptExecutionResultMisMatch;
                        break;
                    case TLabScenarioStatus.ExecPostProcess_GetStat_AllRecords:
                    case TLabScenarioStatus.ExecPostProcess_GetStat_FirstRecord:
                        lText = rcString.TLabStatus_ExecPostProcess_GetStat;
                        break;
                    case TLabScenarioStatus.ExecPostProcess_Rollback_AllRecords:
                    case TLabScenarioStatus.ExecPostProcess_Rollback_FirstRecord:
                        lText = rcString.TLabStatus_ExecPostProcess_Rollback;
                        break;
                    case TLabScenarioStatus.ExecPreProcess_CheckStat_AllRecords:
                    case TLabScenarioStatus.ExecPreProcess_CheckStat_FirstRecord:
                        lText = rcString.TLabStatus_ExecPreProcess_CheckStat;
                        break;
                    case TLabScenarioStatus.ExecAborted_AllRecords:
                    case TLabScenarioStatus.ExecAborted_FirstRecord:
                        lText = rcString.TLabStatus_ExecAborted;
                        break;
                    case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                    case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                        lText = rcString.TLabStatus_ExecutingAbortedBeforeStarted;
                        break;
                    case TLabScenarioStatus.ExecAborting_AllRecords:
                    case TLabScenarioStatus.ExecAborting_FirstRecord:
                        lText = rcString.TLabStatus_ExecAborting;
                        break;
                    case TLabScenarioStatus.ExecutingAbortingBeforeStarted_AllRecords:
                    case TLabScenarioStatus.ExecutingAbortingBeforeStarted_FirstRecord:
                        lText = rcString.TLabStatus_ExecutingAbortingBeforeStarted;
                        break;
                    case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                        lText = rcString.TLabStatus_ExecutionAbortedExceedBenchmark;
                        break;
                    case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_FirstRecord:
                        lText = rcString.TLabStatus_ExecutionAbortingExceedBenchmark;
                        break;
                    case TLabScenarioStatus.ExeError_AllRecords:
                    case TLabScenarioStatus.ExeError_FirstRecord:
                        lText = rcString.TLabStatus_ExeError;
                        break;
                    case TLabScenarioStatus.ExecutionResultMisMatch_AllRecords:
                    case TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord:
                        lText = rcString.TLabStatus_ExecutionResultMisMatch;
                        break;
                }
                return lText;
            }
        }
    }
}
