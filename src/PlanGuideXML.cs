/*
 * Maps a plan-guide and hint model to and from its XML and display text forms. PGXML holds the XML
 * element and attribute names, a table of hint keywords indexed by THintType, and two-way
 * converters between enums and their stored strings. It also has helpers that group a hint space's
 * hints by HintPosMark and render INDEX or FORCESEEK hints as bracketed lists. Hints is one hint
 * node: its constructors chain down to the parameterless one, set the type and name together, then
 * choose UI editor kinds through ConvertEditorByHints. HintToString and StringToHintType translate
 * through PGXML.HintTypeStringList, which ToXML, FillDataFromXML and ToString all depend on, so
 * its order must match THintType's numeric values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using ZenmeMex.Common;
using System.ComponentModel;

using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Static holder of names and converters with no state of its own, so its members can be called
    /// in any order.
    /// </summary>
    public static class PGXML
    {
        /// <summary>
        /// The XML code in this file compares element and attribute names as exact, case-sensitive
        /// text, so renaming one of these stops XML saved under the old name from being recognised.
        /// </summary>
        public const String C_HINTALTOBJ = "HintAltObject";

        public const String C_QUERY_HINTS = "QueryHints";

        public const String C_TABLE_HINTS_LIST = "TableHintsList";

        public const String C_TABLE_HINTS = "TableHints";

        /// <summary>
        /// Same text as C_INDEX_HINT, so both names refer to the same element name.
        /// </summary>
        public const String C_INDEX_HINTS = "IndexHints";

        public const String C_REFERENCEDCOLUMNS = "ReferencedColumns";

        public const String C_REFERENCEDCOLUMN = "ReferencedColumn";

        /// <summary>
        /// ToXML writes the hint keyword under this attribute and FillDataFromXML reads it back;
        /// C_PG_NAME holds the same text.
        /// </summary>
        public const String C_NAME = "Name";

        public const String C_HINTS = "Hints";

        /// <summary>
        /// ToXML writes one element with this name per hint, and FillDataFromXML looks for elements
        /// with this name.
        /// </summary>
        public const String C_HINT = "Hint";

        public const String C_HINT_KEY = "HintKey";

        public const String C_HINT_TYPE_MARK = "HintTypeMark";

        public const String C_HINT_POSITION = "HintPosition";

        /// <summary>
        /// Carries HintPosMark as decimal text; on reading, text that fails to parse becomes 0.
        /// </summary>
        public const String C_HINT_MARK = "HintPosMark";

        public const String C_TABLE_DATABASE = "Database";

        public const String C_TABLE_OWNER = "Schema";

        public const String C_TABLE_NAME = "TableName";

        public const String C_TABLE_ALIAS = "TableAlias";

        public const String C_TABLE_SEGMENT_SIZE = "SegmentSize";

        public const String C_TABLE_TABLE_ALIAS_TYPE = "TableAliasType";

        public const String C_TABLE_INTERNAL_ALIAS = "InternalAlias";

        public const String C_ORG_SQL = "OrignalSQL";

        public const String C_ORG_SQL_DISP = "OrignalSQL_Disp";

        public const String C_ORG_SQL_NoHints = "OrignalSQLNoHints";

        public const String C_STMT_SQL = "STMTSQL";

        public const String C_STMT_SQL_DISP = "STMTSQL_Disp";

        public const String C_BINDVARS = "BindVaribles";

        public const String C_HINTALTOBJ_ORG_ALIAS = "OrgAlias";

        public const String C_HINTALTOBJ_New_ALIAS = "NewAlias";

        public const String C_HINTALTOBJ_PLAN_XML = "PlanXML";

        public const String C_PARA_List = "ParaHintsList";

        public const String C_PARA_HINTS = "ParaHints";

        public const String C_PARA_ID = "ID";

        public const String C_PARA_VALUE = "Value";

        public const String C_PARA_DATATYPE = "ValueDataType";

        public const String C_PARA_COLUME = "ColumnName";

        public const String C_PARA_COL_DATATYPE = "ColumnDataType";

        public const String C_PARA_MAX_VALUE = "MaxValue";

        public const String C_PARA_MIN_VALUE = "MinValue";

        public const String C_PARA_AVG_VALUE = "AvgValue";

        public const String C_INDEX_HINT = "IndexHints";

        public const String C_INDEX_LIST = "IndexHintsList";

        public const String C_SELECTED = "Selected";

        public const String C_UIVISIBLE = "UIVisible";

        /// <summary>
        /// ConvertEditorByHints gives this value to OPTIMIZE FOR UNKNOWN hints; ToString leaves it
        /// out of the hint text unless HintsKey is also set.
        /// </summary>
        public const String C_UNKNOWN = "UNKNOWN";

        public const String C_NULL = "NULL";

        /// <summary>
        /// The Hints(THintType) constructor also gives this name to OPTIMIZE FOR UNKNOWN hints, so
        /// both kinds show the same name while HintType still tells them apart.
        /// </summary>
        public const String C_HINT_OPTIMIZE_FOR = "OPTIMIZE FOR";

        public const String C_HINTALTOBJ_PARAMETERIZABLE = "Parameterizable";

        public const String C_HINTALTOBJ_UserDefineAction = "UserDefinedAction";

        public const String C_HINTALTOBJ_TEMPLATE_TYPE = "TemplateType";

        public const String C_HINTALTOBJ_DEPLOY_TYPE = "DeployType";

        public const String C_HINTALTOBJ_SQL_TYPE = "StatementType";

        /// <summary>
        /// Same text as the htOptimizeForUnKnown entry in HintTypeStringList.
        /// </summary>
        public const String C_HINT_OPTIMIZE_FOR_UNKNOWN = "OPTIMIZE FOR UNKNOWN";

        /// <summary>
        /// Marker stored in HintsValue for INDEX(0); ToString prints it as "INDEX (0)", and
        /// HintsGroupHintsIndex leaves such hints out of its index groups.
        /// </summary>
        public const String CONST_INDEX_0 = "__QST__INDEX__0__";

        /// <summary>
        /// Marker for INDEX(1), handled the same way as CONST_INDEX_0 and printed as "INDEX (1)".
        /// </summary>
        public const String CONST_INDEX_1 = "__QST__INDEX__1__";

        public const String CONST_OPTIMIZE_FOR_UNKNOWN = "__QST__OPTIMIZE__FOR__UNKNOWN__";

        public const String CONST_OPTIMIZE_FOR_NULL = "__QST__OPTIMIZE__FOR__NULL__";

        /// <summary>
        /// Hint keywords indexed by the integer value of THintType: HintToString reads entry
        /// (int)type, and StringToHintType returns the first matching position, so inserting or
        /// reordering an entry shifts every later hint. "OPTIMIZE FOR" and "OPTIMIZE FOR UNKNOWN"
        /// are separate entries, so a lookup by text finds the exact one.
        /// </summary>
        public static readonly string[] HintTypeStringList = {
                                                                "",//  htNull
                                                                "HASH GROUP",//  htHashGroup
                                                                "ORDER GROUP",//  htOrderGroup
                                                                "CONCAT UNION",//  htConcatUnion
                                                                "HASH UNION",//  htHashUnion
                                                                "MERGE UNION",//  htMergeUnion
                                                                "LOOP JOIN",//  htLoopJoin
                                                                "MERGE JOIN",//  htMergeJoin
                                                                "HASH JOIN",//  htHashJoin
                                                                "FAST",//  htFastNumRow
                                                                "FORCE ORDER",//  htForceOrder
                                                                "MAXDOP",//  htMAXDOP
                                                                "OPTIMIZE FOR",// htOptimizeFor
                                                                "OPTIMIZE FOR UNKNOWN",//htOptimizeForUnKnown
                                                                "RECOMPILE",//  htReCompile
                                                                "ROBUST PLAN",//  htRobustPlan
                                                                "KEEP PLAN",//  htKeepPlan
                                                                "KEEPFIXED PLAN",//  htKeepFixedPlan
                                                                "EXPAND VIEWS",//  htExpandViews
                                                                "MAXRECURSION",//  htMaxRecursion
                                                                "NOEXPAND",//  htNoExpand
                                                                "INDEX",//  htIndex
                                                                "FASTFIRSTROW",//  htFastFirstRow
                                                                "FORCESEEK",//  htForceSeek
                                                                "HOLDLOCK",//  htHoldLock
                                                                "NOLOCK",//  htNoLock
                                                                "NOWAIT",//  htNoWait
                                                                "PAGLOCK",//  htPagLock
                                                                "READCOMMITTED",//  htReadCommitted
                                                                "READCOMMITTEDLOCK",//  htReadCommittedLock
                                                                "READPAST",//  htReadPast
                                                                "READUNCOMMITTED",//  htReadUnCommitted
                                                                "REPEATABLEREAD",//  htRepeatableRead
                                                                "ROWLOCK",//  htRowLock
                                                                "SERIALIZABLE",//  htSerializable
                                                                "TABLOCK",//  htTabLock
                                                                "TABLOCKX",//  htTableLokX
                                                                "UPDLOCK",//  htUpdLock
                                                                "XLOCK",//  htXLock
                                                                "KEEPIDENTITY",// htKeepIdentity,
                                                                "KEEPDEFAULTS",//  htKeppDefaults,
                                                                "IGNORE_CONSTRAINTS",//  htIgnoreConstraints,
                                                                "IGNORE_TRIGGERS",//  htIgnoreTriggers,
                                                                "FORCESCAN",//  htForceScan,
                                                                "SPATIAL_WINDOW_MAX_CELLS",//  htSpatialWindowMaxCells,
                                                                "IGNORE_NONCLUSTERED_COLUMNSTORE_INDEX"//  htIgnoreNonclusteredCloumnStoreIndex
                                                                };

        /// <summary>
        /// SQL Server character type names; the N forms are the Unicode types.
        /// </summary>
        public const string CONST_DATATYPE_CHAR = "CHAR";

        public const string CONST_DATATYPE_NCHAR = "NCHAR";

        public const String CONST_DATATYPE_VARCHAR = "VARCHAR";

        public const String CONST_DATATYPE_NVARCHAR = "NVARCHAR";

        #region Plan Guide

        public const string C_PG_PLANGUIDE = "PlanGuide";

        public const string C_PG_ID = "ID";

        public const string C_PG_NAME = "Name";

        public const string C_PG_CREATE_DATE = "CreateDate";

        public const string C_PG_MODIFY_DATE = "ModifyDate";

        public const string C_PG_ENABLED = "Enabled";

        public const string C_PG_QUERYTEXT = "QueryText";

        public const string C_PG_TYPE = "Type";

        public const string C_PG_SCOPE_OBJECT = "ScopeObject";

        public const string C_PG_SCOPE_OBJECT_ID = "ScopeObjectID";

        public const string C_PG_SCOPE_BATCH = "ScopeOrBatch";

        public const string C_PG_PARAMETERS = "Paramters";

        public const string C_PG_HINTS = "Hints";

        public const string C_PG_XML_PLAN = "XMLPlan";

        public const string C_PG_VALID_TYPE = "ValidType";

        public const string C_PG_VALID_MESSAGE = "ValidMessage";


        public const string C_PG_SchemaName = "SchemaName";

        public const string C_PG_DataBaseObjectName = "ObjectName";

        public const string C_PG_DeployUISelectIndex = "SelectIndex";

        public const string C_PG_TEMPLATE_TYPE = "TemplateType";//Tuned Template

        public const string C_PG_DEPLOY_TYPE = "DeployType";//Tuned Template

        /// <summary>
        /// Attribute for the deploy status; it holds one of the private status strings below, which
        /// outside code reaches only through StringToEDeployState and EDeployStateToString.
        /// </summary>
        public const string C_PG_DEPLOY_STATUS = "Status";

        //Deploy & Val Plan Guide Start ------------------
        //Const for Deploy Status, Deployed, NOT Deployed
        private const string C_PG_STATUS_DEFAULT = "Null";

        private const string C_PG_STATUS_DEPLOY_NOPLAN = "NoPlan";

        private const string C_PG_STATUS_DEPLOY_PLAN_ERROR = "PlanError";

        private const string C_PG_STATUS_DEPLOY_PLAN_NOSQLHandle = "NoSQLHandle";

        private const string C_PG_STATUS_DEPLOY_PLAN_NEVERDEPLOYED = "NeverDeployed";

        private const string C_PG_STATUS_DEPLOY_ERROR = "DeployError";

        private const string C_PG_STATUS_DEPLOY_NOT_EXIST = "DeployedNotExist";

        private const string C_PG_STATUS_DEPLOY_STILL_EXIST = "DeployedStillExist";

        private const string C_PG_STATUS_DEPLOY_SOME_EXIST = "DeployedSomeExist";

        //Const For display after Deployed
        private const string C_PG_TA_NIL = "taNil";

        /// <summary>
        /// The private ta strings, taNil included, are the stored form of TableAliasType and go
        /// through StringToTableAliasType and TableAliasTypeToString.
        /// </summary>
        private const string C_PG_TA_DATABASE = "taDatabase";

        private const string C_PG_TA_SCHEMA = "taSchema";

        private const string C_PG_TA_NAME = "taName";

        private const string C_PG_TA_ALIAS = "taAlias";

        /// <summary>
        /// Public display texts, separate from the private True, False and None strings that store
        /// TPlanGuideValidType.
        /// </summary>
        public const string C_PG_DISP_VALID = "Valid";

        public const string C_PG_DISP_INVALID = "Invalid";

        /// <summary>
        /// Stored forms of TPlanGuideValidType, reached only through TPlanGuideValidTypeToString
        /// and StringToPlanGuideValidType.
        /// </summary>
        private const string C_PG_VALID_NONE = "None";

        private const string C_PG_VALID_TRUE = "True";

        private const string C_PG_VALID_FALSE = "False";

        public const string C_PG_DEPLOY = "DeployPlanGuides";

        public const string C_PG_DEPLOY_SCRIPT = "Script";

        public const string C_PG_DEPLOYED = "Deployed";

        public const string C_PG_DEPLOY_USED = "PlanGuideUsed";

        public const string C_PG_DEPLOY_MESSAGE = "ErrorMessage";

        public const string C_PG_DEPLOY_CONN = "ConnectionProfile";

        public const string C_PG_DEPLOY_DATABASE = "Database";

        public const string C_PG_DEPLOY_XML_PLAN = "DeployXMLPlan";

        public const string C_PG_DEPLOY_DATETIME = "DeployDateTime";
        //Deploy & Val Plan Guide End ------------------

        #endregion Plan Guide

        public static string ParameterizationTypeToString(TParameterizationType aParameterizationType)
        {
            // Only Simple and Forced have text; NotAssigned and any other value give an empty
            // string, which StringToParameterizationType maps back to NotAssigned, so a round trip
            // keeps the value.
            switch (aParameterizationType)
            {
                case TParameterizationType.Simple:
                    return "Simple";
                case TParameterizationType.Forced:
                    return "Forced";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Matches exact, case-sensitive text; "simple" or a null string fall through to
        /// NotAssigned.
        /// </summary>
        public static TParameterizationType StringToParameterizationType(string aParameterizationTypeStr)
        {
            switch (aParameterizationTypeStr)
            {
                case "Simple":
                    return TParameterizationType.Simple;
                case "Forced":
                    return TParameterizationType.Forced;
                default:
                    return TParameterizationType.NotAssigned;
            }
        }

        /// <summary>
        /// Matches text the same way; any text other than "Original" or "Parameterized", null
        /// included, gives NotAssigned.
        /// </summary>
        public static TActionUserDefinedPlan StringToUserDefinePlanAction(string aUserDefinePlanActionStr)
        {
            switch (aUserDefinePlanActionStr)
            {
                case "Original":
                    return TActionUserDefinedPlan.Original;
                case "Parameterized":
                    return TActionUserDefinedPlan.Parameterized;
                default:
                    return TActionUserDefinedPlan.NotAssigned;
            }
        }

        /// <summary>
        /// Joins the columns, each passed through TDBAccessHelper.BracketString, with ", " between
        /// them: COL1 and COL2 give the bracketed COL1, then ", ", then the bracketed COL2. An
        /// empty list gives an empty string.
        /// </summary>
        public static string BrackColumn(List<String> aColumnList)
        {
            StringBuilder sb = new StringBuilder();

            foreach (string s in aColumnList)
            {
                // The separator is added only once the builder already holds text, so the output
                // has no leading comma.
                if (!string.IsNullOrEmpty(sb.ToString()))
                {
                    sb.Append(", ");
                }
                sb.Append(TDBAccessHelper.BracketString(s));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Inverse of EDeployStateToString: each status string maps to its EDeployState, and both
        /// "Null" and any unknown or null string map to Default.
        /// </summary>
        public static EDeployState StringToEDeployState(String strState)
        {
            switch (strState)
            {
                case PGXML.C_PG_STATUS_DEPLOY_ERROR:
                    return EDeployState.DeployedError;
                case PGXML.C_PG_STATUS_DEPLOY_NOPLAN:
                    return EDeployState.NoPlan;

                case PGXML.C_PG_STATUS_DEPLOY_NOT_EXIST:
                    return EDeployState.DeployedNotExist;

                case PGXML.C_PG_STATUS_DEPLOY_PLAN_ERROR:
                    return EDeployState.PlanError;

                case PGXML.C_PG_STATUS_DEPLOY_PLAN_NEVERDEPLOYED:
                    return EDeployState.NeverDeployed;

                case PGXML.C_PG_STATUS_DEPLOY_PLAN_NOSQLHandle:
                    return EDeployState.NoSQLHandle;

                case PGXML.C_PG_STATUS_DEPLOY_SOME_EXIST:
                    return EDeployState.DeployedSomeExist ;

                case PGXML.C_PG_STATUS_DEPLOY_STILL_EXIST:
                    return EDeployState.DeployedStillExist;

                case PGXML.C_PG_STATUS_DEFAULT:
                default:
                    return EDeployState.Default;
            }
        }

        /// <summary>
        /// Builds a comma-joined list of bracketed index names from each hint's HintsValue. At the
        /// same time it fills a new SelectIndexList with one HintsIndex per hint, holding the
        /// unbracketed name with Selected set, in the same order as the string. Values IX_A and
        /// IX_B give the bracketed IX_A, ", ", the bracketed IX_B, and two selected entries; an
        /// empty input gives an empty string and an empty list.
        /// </summary>
        public static string GetIndexStringValue(List<Hints> aTableHints, out BindingList<HintsIndex> SelectIndexList)
        {
            StringBuilder sb = new StringBuilder();

            SelectIndexList = new BindingList<HintsIndex>();
            HintsIndex o;

            foreach (Hints hints in aTableHints)
            {
                o = new HintsIndex();
                if (!string.IsNullOrEmpty(sb.ToString()))
                {
                    sb.Append(", ");
                }
                sb.Append(TDBAccessHelper.BracketString(hints.HintsValue));

                o.IndexName = hints.HintsValue;
                o.Selected = true;
                SelectIndexList.Add(o);

            }

            return sb.ToString();
        }

        /// <summary>
        /// Treats the hints as one FORCESEEK group: the first hint's HintsKey names the index, and
        /// every hint's HintsValue adds one column. The out values hold the raw index name and raw
        /// column names; the returned text uses the bracketed forms.
        /// </summary>
        public static string GetForceSeekStringValue(List<Hints> aTableHints, out string aSelectIndex, out List<string> aSelectColumn)
        {
            StringBuilder sb = new StringBuilder(1024);
            StringBuilder SelectColumnStr = new StringBuilder(1024);
            aSelectIndex = string.Empty;
            aSelectColumn = new List<string>();

            /*
             Example, 
            seek predicate count is 2. 
                hint forceseek( [T1].[IX_KEY] (COL1, COL2) )
            SeekPredicate count is 3. 
                hint forceseek( [T1].[IX_KEY] (COL1, COL2, COL3) )
             */
            bool FirstTimeGetIndexColumn = false;
            foreach (Hints hints in aTableHints)
            {
                // Only the first hint supplies the index key and keys on later hints are ignored,
                // so the hints passed in should share one index, as a group from
                // HintsGroupHintsForceSeek does.
                if (!FirstTimeGetIndexColumn)
                {
                    //The [T1].[IX_KEY] 
                    sb.Append(TDBAccessHelper.BracketString(hints.HintsKey));
                    //The '('
                    sb.Append("(");
                    aSelectIndex = hints.HintsKey;
                    FirstTimeGetIndexColumn = true;
                }

                //The COL1, COL2, COL3
                if (!string.IsNullOrEmpty(SelectColumnStr.ToString()))
                {
                    SelectColumnStr.Append(", ");
                }
                SelectColumnStr.Append(TDBAccessHelper.BracketString(hints.HintsValue));
                aSelectColumn.Add(hints.HintsValue);
            }

            // Columns are collected in their own builder and appended after the "(", so the
            // separator check sees only column text. For key [T1].[IX_KEY] and values COL1 and
            // COL2, the result is the bracketed key, "(", the bracketed COL1, ", ", then the
            // bracketed COL2. With no hints, the result is empty and aSelectIndex stays empty.
            sb.Append(SelectColumnStr.ToString());

            return sb.ToString();
        }



        /// <summary>
        /// Groups a table hint space's INDEX hints by HintPosMark, keeping HintList order within
        /// each group. Hints A at mark 0, B at mark 1 and C at mark 0 give {0: [A, C], 1: [B]}. The
        /// lists hold the same Hints instances as HintList, so changing a grouped hint changes the
        /// hint space too.
        /// </summary>
        public static Dictionary<Int32, List<Hints>> HintsGroupHintsIndex(TTableHintSpace aBase)
        {
            Dictionary<Int32, List<Hints>> HintsIndexDict = new Dictionary<Int32, List<Hints>>();
            for (int i = 0; i < aBase.HintList.Count; i++)
            {
                //Skip INDEX(0), INDEX(1) converted Hint
                if (aBase.HintList[i].HintTypeAndConvertHintsName == THintType.htIndex && aBase.HintList[i].HintsValue != PGXML.CONST_INDEX_0
                    && aBase.HintList[i].HintsValue != PGXML.CONST_INDEX_1)   
                {
                    // The first hint at a mark creates its list, and later hints at that mark are
                    // appended to it.
                    if (HintsIndexDict.ContainsKey(aBase.HintList[i].HintPosMark))
                    {
                        List<Hints> tempHintList = HintsIndexDict[aBase.HintList[i].HintPosMark];
                        tempHintList.Add(aBase.HintList[i]);
                    }
                    else
                    {
                        List<Hints> tempHintList = new List<Hints>();
                        tempHintList.Add(aBase.HintList[i]);
                        HintsIndexDict.Add(aBase.HintList[i].HintPosMark, tempHintList);
                    }
                }
            }

            return HintsIndexDict;

        }

        /// <summary>
        /// Groups FORCESEEK hints the same way, leaving out a bare FORCESEEK whose HintsValue is
        /// empty, so each group has columns to pass to GetForceSeekStringValue.
        /// </summary>
        public static Dictionary<Int32, List<Hints>> HintsGroupHintsForceSeek(TTableHintSpace aBase)
        {
            Dictionary<Int32, List<Hints>> HintsIndexDict = new Dictionary<Int32, List<Hints>>();
            for (int i = 0; i < aBase.HintList.Count; i++)
            {
                if (aBase.HintList[i].HintTypeAndConvertHintsName == THintType.htForceSeek && !string.IsNullOrEmpty(aBase.HintList[i].HintsValue))
                {
                    if (HintsIndexDict.ContainsKey(aBase.HintList[i].HintPosMark))
                    {
                        List<Hints> tempHintList = HintsIndexDict[aBase.HintList[i].HintPosMark];
                        tempHintList.Add(aBase.HintList[i]);
                    }
                    else
                    {
                        List<Hints> tempHintList = new List<Hints>();
                        tempHintList.Add(aBase.HintList[i]);
                        HintsIndexDict.Add(aBase.HintList[i].HintPosMark, tempHintList);
                    }
                }
            }

            return HintsIndexDict;

        }

        /// <summary>
        /// Groups a query hint space's OPTIMIZE FOR hints by HintPosMark. Only htOptimizeFor hints
        /// match, so OPTIMIZE FOR UNKNOWN hints stay out even when their HintsName reads "OPTIMIZE
        /// FOR".
        /// </summary>
        public static Dictionary<Int32, List<Hints>> HintGroupVariable(TQueryHintSpace aQrySpace)
        {
            Dictionary<Int32, List<Hints>> HintsIndexDict = new Dictionary<Int32, List<Hints>>();
            for (int i = 0; i < aQrySpace.HintList.Count; i++)
            {
                if (aQrySpace.HintList[i].HintTypeAndConvertHintsName == THintType.htOptimizeFor )
                {
                    if (HintsIndexDict.ContainsKey(aQrySpace.HintList[i].HintPosMark))
                    {
                        List<Hints> tempHintList = HintsIndexDict[aQrySpace.HintList[i].HintPosMark];
                        tempHintList.Add(aQrySpace.HintList[i]);
                    }
                    else
                    {
                        List<Hints> tempHintList = new List<Hints>();
                        tempHintList.Add(aQrySpace.HintList[i]);
                        HintsIndexDict.Add(aQrySpace.HintList[i].HintPosMark, tempHintList);
                    }
                }
            }

            return HintsIndexDict;

        }

        /// <summary>
        /// Inverse of StringToEDeployState; Default and any value not listed give "Null", which
        /// reads back as Default.
        /// </summary>
        public static String EDeployStateToString(EDeployState aState)
        {
            switch (aState)
            {
                case EDeployState.NoPlan:
                    return C_PG_STATUS_DEPLOY_NOPLAN;
                case EDeployState.PlanError:
                    return C_PG_STATUS_DEPLOY_PLAN_ERROR;
                case EDeployState.NoSQLHandle:
                    return C_PG_STATUS_DEPLOY_PLAN_NOSQLHandle;
                case EDeployState.NeverDeployed:
                    return C_PG_STATUS_DEPLOY_PLAN_NEVERDEPLOYED;
                case EDeployState.DeployedError:
                    return C_PG_STATUS_DEPLOY_ERROR;
                case EDeployState.DeployedNotExist:
                    return C_PG_STATUS_DEPLOY_NOT_EXIST;
                case EDeployState.DeployedSomeExist:
                    return C_PG_STATUS_DEPLOY_SOME_EXIST;
                case EDeployState.DeployedStillExist:
                    return C_PG_STATUS_DEPLOY_STILL_EXIST;
                default:
                    return C_PG_STATUS_DEFAULT;
            }
        }

        /// <summary>
        /// Unknown or null text falls back to taNil, the same result as "taNil" itself.
        /// </summary>
        public static TableAliasType StringToTableAliasType(string aValue)
        {
            switch (aValue)
            {
                case PGXML.C_PG_TA_NIL:
                    return TableAliasType.taNil;

                case PGXML.C_PG_TA_DATABASE:
                    return TableAliasType.taDatabase;

                case PGXML.C_PG_TA_SCHEMA:
                    return TableAliasType.taSchema;

                case PGXML.C_PG_TA_NAME:
                    return TableAliasType.taName;

                case PGXML.C_PG_TA_ALIAS:
                    return TableAliasType.taAlias;

                default:
                    return TableAliasType.taNil;
            }
        }

        /// <summary>
        /// Round-trips with StringToTableAliasType; any value outside the five named members is
        /// written as taNil.
        /// </summary>
        public static String TableAliasTypeToString(TableAliasType aType)
        {
            switch (aType)
            {
                case TableAliasType.taNil:
                    return PGXML.C_PG_TA_NIL;

                case TableAliasType.taDatabase:
                    return PGXML.C_PG_TA_DATABASE;

                case TableAliasType.taSchema:
                    return PGXML.C_PG_TA_SCHEMA;

                case TableAliasType.taName:
                    return PGXML.C_PG_TA_NAME;

                case TableAliasType.taAlias:
                    return PGXML.C_PG_TA_ALIAS;

                default:
                    return PGXML.C_PG_TA_NIL;
            }
        }

        /// <summary>
        /// None and any value not listed are written as "None".
        /// </summary>
        public static String TPlanGuideValidTypeToString(TPlanGuideValidType aPGValidType)
        {
            switch (aPGValidType)
            {
                case TPlanGuideValidType.True:
                    return PGXML.C_PG_VALID_TRUE;

                case TPlanGuideValidType.False:
                    return PGXML.C_PG_VALID_FALSE;

                case TPlanGuideValidType.None:
                default:
                    return PGXML.C_PG_VALID_NONE;

            }
        }

        /// <summary>
        /// Matches exact, case-sensitive text, so "true" or a null string read as None, not True.
        /// </summary>
        public static TPlanGuideValidType StringToPlanGuideValidType(String aType)
        {
            switch (aType)
            {
                case PGXML.C_PG_VALID_TRUE:
                    return TPlanGuideValidType.True;
                case PGXML.C_PG_VALID_FALSE:
                    return TPlanGuideValidType.False;
                case PGXML.C_PG_VALID_NONE:
                default:
                    return TPlanGuideValidType.None;
            }
        }
    }

    public partial class Hints : DataNode<HintsType, Hints>
    {
        public const String C_HINTSNAME = "HintsName";

        public const String C_HINTSVALUE = "HintsValue";

        public const String C_HINTVALUEEDITTYPE = "HintValueEditType";

        /// <summary>
        /// Base state that every other constructor chains to: htNull, empty name, key and value,
        /// HintPosMark -1, no editors, and empty selection lists that Clone adds to. FSelectColumn
        /// and FSelectIndexForSeek stay null unless the four-argument constructor fills them.
        /// </summary>
        public Hints()
        {
            FHintType = THintType.htNull;
            FHintsName = string.Empty;
            FHintsValue = string.Empty;
            FHintsKey = string.Empty;

            FHintPosMark = -1;

            FHintValueEditType = HintsEditType.None;
            FHintNameEditType = HintsEditType.None;
            FIndexType = THintIndexType.None;

            FSelectIndex = new BindingList<HintsIndex>();
            FSelectVariable = new BindingList<HintsVariable>();

        }

        /// <summary>
        /// Sets the type and its keyword name, then chooses editors. OPTIMIZE FOR UNKNOWN is named
        /// "OPTIMIZE FOR" instead of its own table entry, and ConvertEditorByHints then sets its
        /// value to UNKNOWN. Because this runs before any value-taking constructor assigns
        /// HintsValue, an empty INDEX or OPTIMIZE FOR value first gets the click-to-add
        /// placeholder, which a given value then overwrites.
        /// </summary>
        public Hints(THintType aHintType)
            : this()
        {
            FHintType = aHintType;
            if (aHintType == THintType.htOptimizeForUnKnown)
            {
                FHintsName = PGXML.C_HINT_OPTIMIZE_FOR;
            }
            else
            {
                FHintsName = HintToString(aHintType);
            }
            //Convert Hint
            ConvertEditorByHints(this);
        }

        /// <summary>
        /// Chains through Hints(THintType), so the value assigned here replaces whatever
        /// ConvertEditorByHints put in HintsValue, including the UNKNOWN text of an OPTIMIZE FOR
        /// UNKNOWN hint.
        /// </summary>
        public Hints(THintType aHintType, String aHintValue)
            : this(aHintType)
        {
            FHintsValue = aHintValue;
        }

        /// <summary>
        /// The key is set last, after the type, name and value; for FORCESEEK it holds the table
        /// and index name, as in the XML example below.
        /// </summary>
        public Hints(THintType aHintType, String aHintKey, String aHintValue)
            : this(aHintType, aHintValue)
        {
            FHintsKey = aHintKey;
        }

        /// <summary>
        /// Constructor for a hint with a position mark. For a FORCESEEK with a value, it also keeps
        /// the key as the selected index and splits the value on CRLF into FSelectColumn, so "COL1"
        /// and "COL2" on separate lines give two columns.
        /// </summary>
        public Hints(THintType aHintType, Int32 aHintPosMark, String aHintKey, String aHintValue)
            : this(aHintType, aHintKey, aHintValue)
        {
            FHintPosMark = aHintPosMark;
            //Special Treatment for Force Seek, for display
            if (aHintType == THintType.htForceSeek && !string.IsNullOrEmpty(aHintValue))
            {
                FSelectIndexForSeek = aHintKey;
                FSelectColumn = GetForceSeekSelectColumn(aHintValue);
            }
        }

        /// <summary>
        /// The HintTypeAndConvertHintsName and HintsName setters keep this in step with FHintsName;
        /// the HintType setter does not.
        /// </summary>
        private THintType FHintType;

        private String FHintsName;

        private String FHintsKey;

        private String FHintsValue;

        /// <summary>
        /// Neither ToXML nor FillDataFromXML handles this value; Clone copies it.
        /// </summary>
        private String FHintsVaribleValue;

        private BindingList<HintsIndex> FSelectIndex;

        private BindingList<HintsVariable> FSelectVariable;

        /// <summary>
        /// Set only by the four-argument constructor for a FORCESEEK with a value; null otherwise.
        /// </summary>
        public List<String> FSelectColumn;

        /// <summary>
        /// Holds the FORCESEEK index key under the same condition as FSelectColumn.
        /// </summary>
        public String FSelectIndexForSeek;

        /// <summary>
        /// The HintsGroup methods use this as their dictionary key, so hints with equal marks land
        /// in one group.
        /// </summary>
        private Int32 FHintPosMark;

        private THintIndexType FIndexType;

        private HintsEditType FHintValueEditType;

        private HintsEditType FHintNameEditType;

        /// <summary>
        /// Builds a hint from one serialized Hint element. Anything the reader doesn't set keeps
        /// its value from Hints(); editor kinds stay None because ConvertEditorByHints is not
        /// called on this path.
        /// </summary>
        public Hints(String aXml)
            : this()
        {
            FillDataFromXML(aXml);
        }

        /// <summary>
        /// Setting the type also rewrites HintsName from the keyword table, so a hint switched to
        /// OPTIMIZE FOR UNKNOWN here is named "OPTIMIZE FOR UNKNOWN", not the "OPTIMIZE FOR" the
        /// constructor gives. Setting the same type again leaves the existing name untouched.
        /// </summary>
        public THintType HintTypeAndConvertHintsName
        {
            get { return FHintType; }
            set
            {
                if (FHintType != value)
                {
                    FHintType = value;
                    FHintsName = HintToString(FHintType);
                }
            }
        }

        public BindingList<HintsIndex> SelectIndex
        {
            get { return FSelectIndex; }
            set { FSelectIndex = value; }
        }

        public BindingList<HintsVariable> SelectVariable
        {
            get { return FSelectVariable; }
            set { FSelectVariable = value; }
        }

        /// <summary>
        /// Changes only the type; HintsName keeps its old text, so the two can disagree until one
        /// of the converting setters runs.
        /// </summary>
        public THintType HintType
        {
            get { return FHintType; }
            set
            {
                if (FHintType != value)
                {
                    FHintType = value;
                }
            }
        }

        public HintsEditType HintNameEditType
        {
            get { return FHintNameEditType; }
            set { FHintNameEditType = value; }
        }

        public HintsEditType HintValueEditType
        {
            get { return FHintValueEditType; }
            set { FHintValueEditType = value; }
        }

        public THintIndexType IndexType
        {
            get { return FIndexType; }
            set { FIndexType = value; }
        }

        public String HintsVaribleValue
        {
            get { return FHintsVaribleValue; }
            set { FHintsVaribleValue = value; }
        }

        /// <summary>
        /// A new name sets the type by exact lookup in the keyword table. A name not in the table
        /// sets htNull, and "OPTIMIZE FOR" sets htOptimizeFor even on a hint that was OPTIMIZE FOR
        /// UNKNOWN.
        /// </summary>
        public String HintsName
        {
            get { return FHintsName; }
            set
            {
                if (FHintsName != value)
                {
                    FHintsName = value;
                    FHintType = StringToHintType(FHintsName);
                }
            }
        }

        public String HintsKey
        {
            get { return FHintsKey; }
            set { FHintsKey = value; }
        }

        public String HintsValue
        {
            get { return FHintsValue; }
            set { FHintsValue = value; }
        }

        public Int32 HintPosMark
        {
            get { return FHintPosMark; }
            set { FHintPosMark = value; }
        }

        /// <summary>
        /// Copies the type, name, key, value, variable value, mark, index type and editor kinds
        /// directly. The copy gets its own selection lists, created by Hints() and filled with each
        /// item's Clone result.
        /// </summary>
        public Hints Clone()
        {
            Hints copy = new Hints();
            copy.FHintType = FHintType;
            copy.FHintsName = FHintsName;
            copy.FHintsKey = FHintsKey;
            copy.FHintsValue = FHintsValue;
            copy.FHintsVaribleValue = FHintsVaribleValue;
            copy.FHintPosMark = FHintPosMark;
            copy.FIndexType = FIndexType;
            copy.FHintValueEditType = FHintValueEditType;
            copy.FHintNameEditType = FHintNameEditType;

            foreach (HintsIndex index in SelectIndex)
            {
                copy.SelectIndex.Add(index.Clone());
            }
            foreach (HintsVariable variable in SelectVariable)
            {
                copy.SelectVariable.Add(variable.Clone());
            }
            return copy;
        }

        /// <summary>
        /// Supplies TBaseHintSpace as the collection type that the DataNode base creates for this
        /// node.
        /// </summary>
        protected override DataNodes<HintsType, Hints> CreateNodesObject()
        {
            return new TBaseHintSpace();
        }

        /// <summary>
        /// Compares by identity: two hints with the same content are still unequal, so List
        /// operations such as Remove or IndexOf find only the exact instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Object.ReferenceEquals(this, obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public partial class Hints
    {
        #region Converter Related

        /// <summary>
        /// Sets editor kinds on the hint passed in, which need not be this instance. The name
        /// always gets a hyperlink editor. FAST, MAXDOP, MAXRECURSION and SPATIAL_WINDOW_MAX_CELLS
        /// get a spin editor. INDEX and OPTIMIZE FOR get a hyperlink and a placeholder when empty.
        /// OPTIMIZE FOR UNKNOWN gets no editor and the fixed value UNKNOWN, as do other types not
        /// listed, without a fixed value.
        /// </summary>
        public void ConvertEditorByHints(Hints aHints)
        {
            aHints.HintNameEditType = HintsEditType.HyperLink;
            // Switches on the getter only, so the hint's name is not rewritten here.
            switch (aHints.HintTypeAndConvertHintsName)
            {
                case THintType.htFastNumRow:
                case THintType.htMAXDOP:
                case THintType.htMaxRecursion:
                case THintType.htSpatialWindowMaxCells:
                    aHints.HintValueEditType = HintsEditType.SpinEdit;
                    aHints.HintsValue = aHints.HintsValue;
                    break;
                case THintType.htIndex:
                    aHints.HintValueEditType = HintsEditType.HyperLink;
                    if (string.IsNullOrEmpty(aHints.HintsValue))
                    {
                        // The placeholder becomes the hint's value, so ToString shows it in place
                        // of an index name until it is replaced.
                        aHints.HintsValue = rcString.C_ClickAddIndex;
                    }
                    break;
                case THintType.htOptimizeFor:
                    aHints.HintValueEditType = HintsEditType.HyperLink;
                    if (string.IsNullOrEmpty(aHints.HintsValue))
                    {
                        aHints.HintsValue = rcString.C_ClickAddVariable;
                    }
                    break;
                case THintType.htOptimizeForUnKnown:
                    aHints.HintValueEditType = HintsEditType.None;
                    aHints.HintsValue = PGXML.C_UNKNOWN;
                    break;
                // A bare FORCESEEK with no value gets no value editor; one that already has
                // columns gets a hyperlink for editing them.
                case THintType.htForceSeek:
                    if (string.IsNullOrEmpty(aHints.HintsValue))
                    {
                        aHints.HintValueEditType = HintsEditType.None;
                        aHints.HintsValue = aHints.HintsValue;

                    }
                    else
                    {
                        aHints.HintValueEditType = HintsEditType.HyperLink;
                        aHints.HintsValue = aHints.HintsValue;

                    }


                    break;
                default:
                    aHints.HintValueEditType = HintsEditType.None;
                    aHints.HintsValue = aHints.HintsValue;

                    break;
            }
        }
        #endregion Converter Related
    }

    public partial class Hints
    {
        #region Convert Method

        /// <summary>
        /// Indexes the table directly, so a type value outside the table's range throws
        /// IndexOutOfRangeException instead of returning a default.
        /// </summary>
        public static String HintToString(THintType aHintType)
        {
            return PGXML.HintTypeStringList[(int)aHintType];
        }

        /// <summary>
        /// Linear search with exact, case-sensitive comparison: "MAXDOP" gives htMAXDOP, while
        /// "maxdop" or null give htNull because no entry matches.
        /// </summary>
        public static THintType StringToHintType(String strType)
        {
            for (int i = 0; i < PGXML.HintTypeStringList.Length; ++i)
            {
                if (PGXML.HintTypeStringList[i] == strType)
                    return (THintType)i;
            }
            return THintType.htNull;
        }

        #endregion

        #region XML
        /*
        The Hint Node: Here is one example
        <Hint Name="FORCESEEK" HintPosMark="0" HintKey="[T1].[IX_KEY]">
            <![CDATA[(COL1, COL2)]]>
        </Hint>
        */
        public virtual void ToXML(XmlWriter aWriter)
        {
            // The keyword is written from the type, not from HintsName, so an OPTIMIZE FOR UNKNOWN
            // hint named "OPTIMIZE FOR" is stored as "OPTIMIZE FOR UNKNOWN" and reads back with
            // the right type. The value is written as CDATA after TXMLOperator.HtmlEncode.
            aWriter.WriteStartElement(PGXML.C_HINT);
            aWriter.WriteAttributeString(PGXML.C_NAME, HintToString(FHintType));

            // HintPosMark is written as decimal text so that FillDataFromXML can parse it back.
            aWriter.WriteAttributeString(PGXML.C_HINT_MARK, FHintPosMark.ToString());
            aWriter.WriteAttributeString(PGXML.C_HINT_KEY, FHintsKey);
            aWriter.WriteCData(TXMLOperator.HtmlEncode(FHintsValue));
            aWriter.WriteEndElement();
        }

        protected virtual void FillDataFromXML(String aXml)
        {
            // The using blocks dispose both readers when the method ends, even if parsing throws.
            using (StringReader srdr = new StringReader(aXml))
            {
                using (XmlReader myReader = XmlReader.Create(srdr))
                {
                    // This reads elements named Hint, as ToXML writes them.
                    // Only the Name and HintPosMark attributes are read here.
                    if (TXMLOperator.gotoNode(myReader, PGXML.C_HINT))
                    {
                        // Runs until the reader reaches the end of the input. Each Hint element
                        // overwrites the fields, so if aXml holds several Hint elements, the last
                        // one wins.
                        do
                        {
                            myReader.MoveToContent();
                            if (myReader.NodeType == XmlNodeType.Element
                                && myReader.Name == PGXML.C_HINT)
                            {
                                // The attributes are read first, as reading the node value moves the
                                // reader past the element.
                                while (myReader.MoveToNextAttribute())
                                {
                                    if (myReader.Name == PGXML.C_NAME)
                                    {
                                        FHintsName = myReader.Value;
                                        // The type is worked out again from the stored keyword, so
                                        // "OPTIMIZE FOR UNKNOWN" restores htOptimizeForUnKnown,
                                        // with that full text as the name.
                                        FHintType = StringToHintType(FHintsName);

                                    }
                                    else if (myReader.Name == PGXML.C_HINT_MARK)
                                    {
                                        // If the text is not a valid integer, TryParse leaves 0 in
                                        // the mark, replacing the -1 default.
                                        Int32.TryParse(myReader.Value, out FHintPosMark);
                                    }
                                }
                                FHintsValue = TXMLOperator.readNodeValue(myReader);
                            }
                        } while (myReader.Read());
                    }
                }
            }
        }

        /// <summary>
        /// Splits a FORCESEEK value into one column per line, splitting only on CRLF and dropping
        /// empty entries: "COL1", a blank line and "COL2" give two columns, while lines separated
        /// by a bare LF stay one entry.
        /// </summary>
        private List<String> GetForceSeekSelectColumn(String p)
        {
            List<String> SelectColumnList = new List<string>();

            String[] RawString = p.Split(new String[1] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            for (Int32 i = 0; i < RawString.Length; i++)
            {
                SelectColumnList.Add(RawString[i]);
            }

            return SelectColumnList;
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // When both key and value are set, the result is the keyword followed by the value in
            // parentheses, such as "FORCESEEK (X)" for value X; the key itself is not printed.
            if (!string.IsNullOrEmpty(FHintsKey) && !string.IsNullOrEmpty(HintsValue))
            {
                sb.Append(HintToString(FHintType));
                sb.Append(" (");
                sb.Append(HintsValue);
                sb.Append(")");
            }
            else if (!string.IsNullOrEmpty(FHintsValue))
            {
                // INDEX markers print as their number: CONST_INDEX_0 gives "INDEX (0)", while a
                // named index IX_A gives "INDEX (IX_A)".
                if (FHintType == THintType.htIndex)
                {
                    sb.Append(HintToString(FHintType));
                    sb.Append(" (");
                    if (FHintsValue == PGXML.CONST_INDEX_0)
                    {
                        sb.Append("0");
                    }
                    else if (FHintsValue == PGXML.CONST_INDEX_1)
                    {
                        sb.Append("1");
                    }
                    else
                    {
                        sb.Append(FHintsValue);
                    }
                    sb.Append(")");
                }
                else if (FHintType == THintType.htOptimizeForUnKnown)
                {
                    // The UNKNOWN value is left out, because the keyword already includes it.
                    sb.Append(HintToString(FHintType));
                }
                else if (FHintType == THintType.htSpatialWindowMaxCells)
                {
                    // This hint is printed in the form NAME=value, such as
                    // "SPATIAL_WINDOW_MAX_CELLS=8"; other hints with values use a space, such as
                    // "MAXDOP 4".
                    sb.Append(HintToString(FHintType));
                    sb.Append("=");
                    sb.Append(FHintsValue);
                }
                else
                {
                    sb.Append(HintToString(FHintType));
                    sb.Append(" ");
                    sb.Append(FHintsValue);
                }
            }
            else
            {
                // With no value, only the keyword is printed, such as "RECOMPILE".
                sb.Append(HintToString(FHintType));
            }
            return sb.ToString();
        }

        #endregion
    }
}
