/*
 * Holds one tuning-lab scenario for a SQL Server statement: its SQL text, plans, classification,
 * index references, plan-guide deployment data, and two execution result sets, one for all records
 * and one for first record. Data moves both ways as XML. FillDatafromXML reads a Scenario
 * document, passing nested sections to private parsers and to TSQL. toXML writes a request whose
 * content depends on the UI action. Setters raise PropertyChanged for bound views, and the Status
 * setter also resets result data and rebuilds the display text. Assign merges only values that
 * differ from their unset markers, while Clone copies a fixed list of fields into a new instance.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;

using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Domain.Common;

using static ZenmeMex.SQLSvr.SQLLab.SQLLabCommon;
using ZenmeMex.SQLSvr.Business.Common;
namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Bindable model of a single scenario. Init sets every unset marker, and each constructor runs
    /// it first, so SQL, the index lists, the alert list and both result sets exist before any
    /// other code touches them.
    /// </summary>
    public class Scenario : INotifyPropertyChanged
    {
        /// <summary>
        /// Section names that toXML writes, through ToString, into the Section attribute so a load
        /// request can ask for only part of the scenario detail.
        /// </summary>
        private enum ScenarioSection
        {
            All, SQLText, Plan, PlanGuidesToDeploy
        }

        #region XML

        /// <summary>
        /// Element and attribute names for the scenario XML. Scenario, id, PlanCost and
        /// SQLClassification drive toXML and FillDatafromXML; most other names in those methods are
        /// written inline.
        /// </summary>
        private const string C_Scenario_Node = "Scenario";
        private const string C_SQL_Node = "Sql";
        private const string C_Explian_Node = "ExplainPlan";
        private const string C_SQLClassification_Node = "SQLClassification";

        private const string C_ScenarioId_Node = "id";
        private const string C_ID_Node = "id";


        private const string C_STATUS = "Status";
        private const string C_PlanCost = "PlanCost";
        private const string C_StatusType = "Type";
        private const string C_StatusSubType = "SubType";
        private const string C_ExecSQLTime = "ExecuteTimes";


        private const string C_GenerateType = "GenerateType";

        private const string C_ExecuteSQLStatus = "ExecuteSQLStatus";

        private const string C_ParsingUser = "ParsingUser";
        private const string C_ParsingDatabase = "ParsingDatabase";

        private const string C_OriginalSQL = "OriginalSQL";

        private const string C_ExecuteResult_Node = "ExecuteResult";

        private const string C_ExplainPlan = "ExplainPlan";
        private const string C_PreSelect = "PreSelect";

        private const string C_Alt = "Alt#";

        private const string C_ExecSQLOptions = "ExecSQLParameters";
        private const string C_ExecSQLTimes = "ExecSQLTimes";

        private const string C_RetrievalRowCount = "RetrievalRowCount";
        private const string C_AutoCancelExectuion = "AutoCancelExecution";
        private const string C_IsRetrivalRow = "IsRetrivalRow";

        private const string C_IsCompleteExecution = "IsCompleteExec";
        private const string C_IsCancelScenario = "IsCancelScenario";

        private const string C_IsShowCancelScena = "IsShowCancelScenario";
        private const string C_IsShwoCancelResult = "IsShowCancelResult";

        private const string C_IsShowDiffScenario = "IsShowDiffScenario";

        private const string C_IsRetrivCancelStats = "IsRetrivCancelStats";
        private const string C_CancelExecOverPercent = "CancelExecOverPercent";
        private const string C_CancelExecOverTime = "CancelExecOverTime";
        private const string C_CancelByUserTime = "CancelByUserTime";

        private const string C_CancelDelayTime = "CancelDelayTime";
        private const string C_MutiExecSQLTimes = "MutiExecSQLTimes";

        private const string C_CompileStats_Node = "CompileStats";
        private const string C_ExecutionStats_Node = "ExecutionStats";
        private const string C_IOStatus_Node = "IOStats";
        private const string C_PlanStats = "PlanStats";

        private const string C_CpuTime = "CpuTime";
        private const string C_ElapsedTime = "ElapsedTime";
        private const string C_TotalScanCount = "TotalScanCount";
        private const string C_TotalLogicalReads = "TotalLogicalReads";
        private const string C_TotalPhysicalReads = "TotalPhysicalReads";
        private const string C_TotalAHeadReads = "TotalAHeadReads";

        #endregion

        #region NotificationProperty
        /// <summary>
        /// Raised by the setters below and by the XML parsers, so a bound grid or panel can refresh
        /// the matching column.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name when a listener is attached and does nothing
        /// otherwise. The names passed in are the constants below, which do not always match a
        /// property name on this class.
        /// </summary>
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        /// <summary>
        /// Names passed to NotifyPropertyChanged and used by views to choose what to refresh.
        /// CONST_PORT_SCENARIO_STATUE_DISPLAYTEXT and CONST_PORP_EXECSQL_STATUS_DISPLAYTEXT share
        /// one string, so either raises the same notification.
        /// </summary>
        public const string CONST_PORP_SCENARIO_ID                                          = "ScenarioID";
        public const string CONST_PORP_ParameterType= "ParameterType";
        public const string CONST_PORP_SCENARIO_NAME                                        = "ScenarioName";
        public const string CONST_PORP_EXPLAIN                                              = "Explain";
        public const string CONST_PORP_TUNINGLAB_ID                                         = "TuningLabId";
        public const string CONST_PORP_SCENARIO_STATUS                                      = "Status";
        public const string CONST_PORT_SCENARIO_STATUE_DISPLAYTEXT                          = "StatusDisplayText";
        public const string CONST_PORP_PLAN_COST                                            = "PlanCost";
        public const string CONST_PORP_SELECTED                                             = "Select";
        public const string CONST_PORP_SCENARIO_TYPE                                        = "GeneratedType";
        public const string CONST_PORP_USERCOMMENT                                          = "UserComment";
        public const string CONST_PORP_REMARK                                               = "Remark";
        public const string CONST_PORP_EXECSQL_STATUS                                       = "ExecSQLStatus";
        public const string CONST_PORP_RESULT_COMPARE                                       = "ResultCompare";
        public const string CONST_PORP_ROWCOUNT                                             = "RowCount";
        public const string CONST_PORP_TOTAL_ELAPSED_TIME                                   = "TotalElapsedTime";
        public const string CONST_PORP_COMPILE_CPU_TIME                                     = "CompileCPUTime";
        public const string CONST_PORP_COMPILE_ELAPSED_TIME                                 = "CompileElapsedTime";
        public const string CONST_PORP_EXECUTION_CPU_TIME                                   = "ExecutionCPUTime";
        public const string CONST_PORP_EXECUTION_ELAPSED_TIME                               = "ExecutionElapsedTime";
        public const string CONST_PORP_SCANCOUNT                                            = "ScanCount";
        public const string CONST_PORP_LOGICAL_READS                                        = "LogicalReads";
        public const string CONST_PORP_PHYSICAL_READS                                       = "PhysicalReads";
        public const string CONST_PORP_AHEAD_READS                                          = "AheadReads";
        public const string CONST_PORP_ROWCOUNT_FIRSTRECORD                                 = "RowCount_FirstRecord";
        public const string CONST_PORP_TOTAL_ELAPSED_TIME_FIRSTRECORD                       = "TotalElapsedTime_FirstRecord";
        public const string CONST_PORP_COMPILE_CPU_TIME_FIRSTRECORD                         = "CompileCPUTime_FirstRecord";
        public const string CONST_PORP_COMPILE_ELAPSED_TIME_FIRSTRECORD                     = "CompileElapsedTime_FirstRecord";
        public const string CONST_PORP_EXECUTION_CPU_TIME_FIRSTRECORD                       = "ExecutionCPUTime_FirstRecord";
        public const string CONST_PORP_EXECUTION_ELAPSED_TIME_FIRSTRECORD                   = "ExecutionElapsedTime_FirstRecord";
        public const string CONST_PORP_SCANCOUNT_FIRSTRECORD                                = "ScanCount_FirstRecord";
        public const string CONST_PORP_LOGICAL_READS_FIRSTRECORD                            = "LogicalReads_FirstRecord";
        public const string CONST_PORP_PHYSICAL_READS_FIRSTRECORD                           = "PhysicalReads_FirstRecord";
        public const string CONST_PORP_AHEAD_READS_FIRSTRECORD                              = "AheadReads_FirstRecord";
        public const string CONST_PORP_SCENARIO_SQLTEXT                                     = "ScenarioSqlText";
        public const string CONST_PORP_EXECSQL_STATUS_DISPLAYTEXT                           = "StatusDisplayText";
        /// <summary>
        /// Attribute names on the Scenario element that FillDatafromXML reads into FRunNumber and
        /// FTotalToRun.
        /// </summary>
        public const string C_XMLTAG_RunNumber                                              = "RunNumber";
        public const string C_XMLTAG_TotalToRun                                             = "TotalToRun";
        public const string CONST_PORP_TESTED_AllRecords                                    = "TestedAllRecords";
        public const string CONST_PORP_TESTED_FirstRecord                                   = "TestedFirstRecord";
        public const string CONST_PORP_SCENARIO_SQLCLASSIFICATIONTYPE                       = "SQLClassificationType";
        public const string CONST_PORP_ISANSI92SQL                                          = "IsAnsi92SQL";


        /// <summary>
        /// Notification names raised when one of the two result sets is reloaded, reset or merged.
        /// </summary>
        public const string CONST_PORP_ExecSQLResults                                       = "ExecSQLResults_AllRecords";
        public const string CONST_PORP_ExecSQLResults_FirstRecord                           = "ExecSQLResults_FirstRecord";
        /// <summary>
        /// Values of the OptimizeFor attribute in ParseStatisticInfo, and element names handled by
        /// ParseAbortedInfo, that select the all-records or the first-record side.
        /// </summary>
        public const string C_AllRecords = "AllRecords";
        public const string C_FirstRecord = "FirstRecord";

        public const string CONST_PLANCOST_DECIMAL_LANGTH = "PlanCostDecimalLength";
        #endregion

        #region fields
        /// <summary>
        /// Init sets this to -1, which means no ID. Assign skips a source whose ID is -1, and
        /// Equals compares scenarios only by this value.
        /// </summary>
        private int FScenarioID;

        private string FScenarioName;
        /// <summary>
        /// Cache for ScenarioNameForNavigator in SQLTuning mode. It is filled on the first call and
        /// never reset by this class.
        /// </summary>
        private string FScenarioNameForNavigator;
        private bool FHasTempleatePlanGuide = false;
        private string FUserComment;
        private string FRemark;
        private string FDescDetail;
        private string FExplain;
        private string FTuningLabId;
        private string FVirtualExplainPlan; // only virtual plan
        private string FActualExplainPlan;
        private string FExecutionExplainPlan;
        /// <summary>
        /// Raw SQLClassification XML subtree. FillDatafromXML wraps it into FTSQLXML after the
        /// whole document has been read.
        /// </summary>
        private string FSQLClassification = string.Empty;
        private string FErrorDetails;
        /// <summary>
        /// Generated wrapper XML that was fed to SQL.FillDataFromXML. Assign and Clone compare and
        /// replay it so the target's TSQL gets the same classification data.
        /// </summary>
        private string FTSQLXML = string.Empty;
        private List<TIndexObject> FIndexObject;


        private string FStatusDisplayText = string.Empty;
        private List<string> FAlert;

        /// <summary>
        /// -1 means no plan cost is known. Assign copies a cost only when it is not -1.
        /// </summary>
        private double FPlanCost = -1;

        private bool FPreSelect = false;

        /// <summary>
        /// Run counters use -1 for not set. ClearExecutionTimes puts ExecutionTimes back to -1
        /// after a failed or aborted run.
        /// </summary>
        private int FRunNumber = -1;
        private int FTotalToRun = -1;

        private int FExecutionTimes = -1;

        private int FNumberOfRun;


        private bool FTestedAllRecords;
        private bool FTestedFirstRecord;
        private bool FIsBestAlternative = false;
        /// <summary>
        /// Becomes true once ParseStatisticInfo loads either result set from engine XML.
        /// </summary>
        private bool FHadExecuteResultFromXML;
        private TAnsi92Compatibility FANSI92Comp;



        /// <summary>
        /// Per-side abort and start timestamps. LabXML.DefaultDateTime stands for not set. The
        /// ExceedTime fields hold a duration packed into a DateTime, as ParseAbortedInfo shows.
        /// </summary>
        private DateTime FAbortedAt_AllRecords;
        private DateTime FStartedAt_AllRecords;
        private DateTime FExceedTime_AllRecords;

        private DateTime FAbortedAt_FirstRecord;
        private DateTime FStartedAt_FirstRecord;
        private DateTime FExceedTime_FirstRecord;

        private DateTime FStartExecution;
        private DateTime FEndExecution;

        private TLabSessionAndScenarioUIAction FLabScenarioUIAction;
        private TScenarioType FGeneratedType;
        private TuningSession FParentSession;
        private TLabScenarioStatus FStatus = TLabScenarioStatus.None;

        /// <summary>
        /// Outdated flags for each plan kind, read from the refreshPlan attributes in
        /// FillDatafromXML. Assign copies them when set or when the source has that plan text.
        /// </summary>
        private TPlanOutdateIndicator FIsActualPlanOutdated = TPlanOutdateIndicator.None;
        private TPlanOutdateIndicator FIsVirtualPlanOutdated = TPlanOutdateIndicator.None;
        private TPlanOutdateIndicator FIsExecutionPlanOutdated = TPlanOutdateIndicator.None;
        private bool FIsSQLModified = false;
        private TTablelistIndicator FTablelistIndicator = TTablelistIndicator.Normal;

        private DateTime FActualPlanLastTime = LabXML.DefaultDateTime;
        private DateTime FVirtualPlanLastTime = LabXML.DefaultDateTime;
        private DateTime FExecutionPlanLastTime = LabXML.DefaultDateTime;

        private List<TIndexReference> FIndexReferences = null;
        private string FSQLDispWithHint = string.Empty;

        private TParameterizationType FParameterType = TParameterizationType.NotAssigned;

        private TClassification FClassification;
        private TSQL FSQL;
        private string FObjectDLLScript = string.Empty;
        private string FDeployObjectSchma = string.Empty;
        private string FDeployObjectName = string.Empty;
        private string FDeployBrowserObjectScript = string.Empty;
        /// <summary>
        /// Two independent result sets, one per optimization target. Most statistic properties
        /// below simply read through to them, so they must not be null.
        /// </summary>
        private TExecSQLResults FExecSQLResults_AllRecords;
        private TExecSQLResults FExecSQLResults_FirstRecord;
        private TExecSqlOptions FExecSQLOptions;
        private TBatchRunMultipleOption FBatchRunMultipleOption;
        private TExceedTimeCriteria FExceedTimeCriteria;

        /// <summary>
        /// Content received from another module. null means absent: toXML writes each of these
        /// elements only when its field is not null.
        /// </summary>
        private string FOriginalObjNameFromOtherModule = null;
        private string FOriginalBatchScripFromOtherModule = null;
        private string FOriginalPGHintsFromOtherModule = null;

        private string FPlanGuideName = null;
        private string FPlanGuideDB = null;
        private bool? FPlanGuideUsed = null;
        private bool FHasTempPlanGuide = false;
        
        /// <summary>
        /// Created lazily by the DeployPlanGuides getter. toXML reads this field directly, so it
        /// must already exist for the deploy actions.
        /// </summary>
        private DeployPlanGuides FDeployPlanGuides = null;
        /// <summary>
        /// Per profile and database deployment results. It stays null until a
        /// PlanGuideDeployDetails element with at least one DeployPlanGuides child is parsed.
        /// </summary>
        private List<DeployPlanGuides> FDeployPlanGuideResult = null;
        private THintAltObject FHintAltObject = null;

        private bool? FPlanGuideNotUsed = null;
        private string FTemplateSQLStringRtf = null;

        public bool FIsSetValueDeployPage;

        #endregion        
 
        #region Methods
        /// <summary>
        /// Runs Init so every list, result set and the TSQL object exist before any other use.
        /// </summary>
        public Scenario()
        {
            Init();
        }

        /// <summary>
        /// Stores the ID straight in the field, so no ScenarioID notification is raised. No
        /// listener can be attached during construction anyway.
        /// </summary>
        public Scenario(int aID) : this()
        {
            FScenarioID = aID;
        }

        /// <summary>
        /// Init runs first through this(), which matters because FillDatafromXML writes into SQL
        /// and the lists that Init creates.
        /// </summary>
        public Scenario(string aXML) : this()
        {
            FillDatafromXML(aXML);
        }

        /// <summary>
        /// Uses the setters, so Status also resets results for error or aborted states and fills
        /// StatusDisplayText.
        /// </summary>
        public Scenario(int aID, TScenarioType aType, TLabScenarioStatus aStatus) : this()
        {
            ScenarioID = aID;
            GeneratedType = aType;
            Status = aStatus;
        }

        public TuningSession ParentSession
        {
            get { return FParentSession; }
            set { FParentSession = value; }
        }
        public string DeployObjectSchma
        {
            get
            {
                return FDeployObjectSchma;
            }
            set
            {
                FDeployObjectSchma = value;
            }
        }
        public string DeployBrowserObjectScript
        {
            get
            {
                return FDeployBrowserObjectScript;
            }
            set
            {
                FDeployBrowserObjectScript = value;
            }
        }
        public string DeployObjectName
        {
            get
            {
                return FDeployObjectName;
            }
            set
            {
                FDeployObjectName = value;
            }
        }
        public string SQLDispWithHint
        {
            get
            {
                return FSQLDispWithHint;
            }
            set
            {
                FSQLDispWithHint = value;
            }
        }
        public string ObjectDLLScript
        {
            get
            {
                return FObjectDLLScript;
            }
            set 
            {
                FObjectDLLScript = value;
            }
        }
        public string OriginalObjNameFromOtherModule
        {
            get { return FOriginalObjNameFromOtherModule; }
            set { FOriginalObjNameFromOtherModule = value; }
        }
        public string OriginalBatchScripFromOtherModule
        {
            get { return FOriginalBatchScripFromOtherModule; }
            set { FOriginalBatchScripFromOtherModule = value; }
        }
        public string OriginalPGHintsFromOtherModule
        {
            get { return FOriginalPGHintsFromOtherModule; }
            set { FOriginalPGHintsFromOtherModule = value; }
        }
        /// <summary>
        /// Stores the value without raising a notification, unlike most text setters here.
        /// </summary>
        public string TemplateSQLStringRtf
        {
            get { return FTemplateSQLStringRtf; }
            set { if (FTemplateSQLStringRtf != value)
                {
                    FTemplateSQLStringRtf = value;
                } }
        }
        /// <summary>
        /// Raises ParameterType only on a real change. FillDatafromXML sets it from the
        /// TemplateType attribute.
        /// </summary>
        public TParameterizationType ParameterType
        {
            get { return FParameterType; }
            set 
            {
                if (FParameterType != value)
                {
                    FParameterType = value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_ParameterType);
                }
            }
        }

        /// <summary>
        /// Notifies only when the value changes. FillDatafromXML writes the backing field directly
        /// and so does not notify.
        /// </summary>
        public  int ScenarioID
        {
            get
            {
                return FScenarioID;
            }

            set
            {
                if (FScenarioID != value)
                {
                    FScenarioID = value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_SCENARIO_ID);
                }
            }


        }
        /// <summary>
        /// Lazily creates an empty DeployPlanGuides on first read, so even a read changes
        /// FDeployPlanGuides from null to an object. Clone and HasTemplatePlanGuide rely on this
        /// getter.
        /// </summary>
        public DeployPlanGuides DeployPlanGuides
        {
            get
            {
                
                if (FDeployPlanGuides == null)
                {
                    FDeployPlanGuides = new DeployPlanGuides();
                }
                return FDeployPlanGuides;
            }
            set { FDeployPlanGuides = value; }
        }
        #region for hint alternative
        /// <summary>
        /// Returns the hint alternative, creating an empty one on the first call. The HintAltObject
        /// property below returns the field as it is and can return null.
        /// </summary>
        public THintAltObject GetHintAltObject()
        {
            if (FHintAltObject == null)
            {
                FHintAltObject = new THintAltObject();
            }
            return FHintAltObject;
        }
        /// <summary>
        /// Plain read of the field: null until GetHintAltObject, FillDatafromXML, Assign or Clone
        /// sets it.
        /// </summary>
        public THintAltObject HintAltObject
        {
            get { return FHintAltObject; }
        }
        public bool? PlanGuideNotUsed
        {
            get { return FPlanGuideNotUsed; }
            set { FPlanGuideNotUsed = value; }
        }
        /// <summary>
        /// True if any planned guide is of the Template type. Going through the DeployPlanGuides
        /// getter creates an empty object when none exists, and then the answer is false.
        /// </summary>
        public bool HasTemplatePlanGuide
        {
            get
            {
                for (int i = 0; i < DeployPlanGuides.DeployPlanGuideList.Count; i++)
                {
                    if (DeployPlanGuides.DeployPlanGuideList[i].Type == PlanGuideType.Template)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Read-only view of the parsed deployment results. It is null until
        /// GetDeployPlanGuideResult(string) has added an entry.
        /// </summary>
        public List<DeployPlanGuides> DeployPlanGuideResult
        {
            get { return FDeployPlanGuideResult; }
        }
        #endregion
        public string TuningLabId
        {
            get
            {
                return FTuningLabId;
            }

            set
            {
                if (FTuningLabId != value)
                {
                    FTuningLabId = value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_TUNINGLAB_ID);
                }
            }
        }


        public string Explain
        {
            get
            {
                return FExplain;
            }

            set
            {
                if (FExplain != value)
                {
                    FExplain = value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_EXPLAIN);
                }
            }
        }


        public string ScenarioName
        {
            get
            {
                return FScenarioName;
            }

            set
            {
                if (FScenarioName != value)
                {
                    FScenarioName = value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_SCENARIO_NAME);
                }
            }
        }

        public string UserComment
        {
            get
            {
                return FUserComment;
            }

            set
            {
                if (FUserComment != value)
                {
                    FUserComment = value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_USERCOMMENT);
                }
            }
        }

        public string Remark
        {
            get
            {
                return FRemark;
            }

            set
            {
                if (FRemark != value)
                {
                    FRemark = value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_REMARK);
                }
            }
        }

        /// <summary>
        /// Reads a PlanGuideDeployDetails subtree and appends one DeployPlanGuides per
        /// DeployPlanGuides element, each built from that element's XML. The list is created on the
        /// first match and is not cleared, so a second call adds more entries.
        /// </summary>
        private void GetDeployPlanGuideResult(string aXml)
        {
            XmlReader r = XmlReader.Create(new StringReader(aXml));
            if (TXMLOperator.gotoNode(r, "PlanGuideDeployDetails"))
            {
                do
                {
                    r.MoveToContent();
                    if (r.NodeType == XmlNodeType.Element && r.Name == "DeployPlanGuides")
                    {
                        if (FDeployPlanGuideResult == null)
                        {
                            FDeployPlanGuideResult = new List<DeployPlanGuides>();
                        }
                        DeployPlanGuides pg = new DeployPlanGuides(TXMLOperator.readNodeTreeString(r));
                        FDeployPlanGuideResult.Add(pg);
                    }
                }
                while (r.Read());
            }
        }

        /// <summary>
        /// Linear search for the first result whose ConnectionProfile and Database both equal the
        /// arguments. Returns null when there are no results or no match.
        /// </summary>
        public DeployPlanGuides GetDeployPlanGuideResult(string aProfile, string aDatabase)
        {
            if (FDeployPlanGuideResult == null)
            {
                return null;
            }
            foreach (DeployPlanGuides pg in FDeployPlanGuideResult)
            {
                if (pg.ConnectionProfile == aProfile && pg.Database == aDatabase)
                {
                    return pg;
                }
            }
            return null;
        }

        /// <summary>
        /// Status text shown to the user. The Status setter and the StartExecution and EndExecution
        /// setters write it, and it notifies only on a real change.
        /// </summary>
        public string StatusDisplayText
        {
            get
            {
                return FStatusDisplayText;
            }

            set
            {
                if (FStatusDisplayText != value)
                {
                    FStatusDisplayText = value;
                    NotifyPropertyChanged(CONST_PORT_SCENARIO_STATUE_DISPLAYTEXT);
                }
            }
        }
 
        /// <summary>
        /// Proxy for SQL.PlanXML. It reads null, and ignores writes, while SQL is null.
        /// </summary>
        public string ActualExplainPlan
        {
            get
            {
                if (SQL == null)
                {
                    return null;
                }
                else
                {
                        return SQL.PlanXML;
                }
            }
            set
            {
                if (SQL != null)
                {
                        SQL.PlanXML = value;
                }
            }
        }


        public List<TIndexObject>  IndexObjects
        {
            get
            {
                return FIndexObject;
            }

            set
            {
                FIndexObject = value;
            }
        }

    
        public List<TIndexReference> IndexReferences
        {
            get
            {
                return FIndexReferences;
            }

            set
            {
                FIndexReferences = value;
            }

        }
        /// <summary>
        /// Stored on the scenario itself, unlike the actual plan, which lives in SQL.PlanXML.
        /// </summary>
        public string VirtualExplainPlan 
        {
            get { return FVirtualExplainPlan; }
            set { FVirtualExplainPlan = value; }
        }
        public string ExecutionExplainPlan
        {
            get { return FExecutionExplainPlan; }
            set { FExecutionExplainPlan = value; }
        }

        public string SQLClassification
        {
            get { return FSQLClassification; }
            set { FSQLClassification = value; }
        }
        public string ErrorDetails
        {
            get { return FErrorDetails; }
            set { FErrorDetails = value; }
        }

        /// <summary>
        /// Alert texts. FillDatafromXML appends to this list, DiscardDetail clears it, and Assign
        /// replaces it only when the source has at least one alert.
        /// </summary>
        public List<string> Alert
        {
            get { return FAlert; }
            set { FAlert = value; }
        }

        public TExceedTimeCriteria ExceedTimeCriteria
        {
            get { return FExceedTimeCriteria; }
            set { FExceedTimeCriteria = value; }
        }

        /// <summary>
        /// Notifies PlanCost on change. FillDatafromXML writes the field directly, and -1 means no
        /// cost.
        /// </summary>
        public double PlanCost
        {
            get { return FPlanCost; }
            set
            {
                if (FPlanCost != value)
                {
                    FPlanCost = value;
                    NotifyPropertyChanged(CONST_PORP_PLAN_COST);
                }
            }
        }

        public bool IsSQLModified
        {
            get { return FIsSQLModified; }
            set { FIsSQLModified = value; }
        }

        public TTablelistIndicator TablelistIndicator
        {
            get { return FTablelistIndicator; }
            set { FTablelistIndicator = value; }
        }

        /// <summary>
        /// Set from the testedAllRecords attribute and cleared by
        /// ClearExecutionStatistics_AllRecods. Assign copies only a true value, so merging never
        /// clears it.
        /// </summary>
        public bool TestedAllRecords
        {
            get
            {
                return FTestedAllRecords;
            }

            set
            {
                
                if (FTestedAllRecords != value)
                {
                    FTestedAllRecords = value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_TESTED_AllRecords);
                }
            }
        }

        public bool TestedFirstRecord
        {
            get
            {
                return FTestedFirstRecord;
            }

            set
            {

                if (FTestedFirstRecord != value)
                {
                    FTestedFirstRecord = value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_TESTED_FirstRecord);
                }
            }
        }

        /// <summary>
        /// True only when all-records testing ran, the status is TSC_EXE_SUCCESS, and the elapsed
        /// time is not negative. A success status with an elapsed time of -1 still counts as no
        /// result.
        /// </summary>
        public bool ExecuteSuccess_AllRecords
        {
            get
            {
                return TestedAllRecords && ExecSQLResults_AllRecords.Status == TExecuteSQLStatus.TSC_EXE_SUCCESS &&  ExecSQLResults_AllRecords.ExecutionElapsedTime >= 0;
            }
        }

        /// <summary>
        /// First-record counterpart of ExecuteSuccess_AllRecords, with the same three conditions.
        /// </summary>
        public bool ExecuteSuccess_FirstRecord
        {
            get
            {
                return TestedFirstRecord && ExecSQLResults_FirstRecord.Status == TExecuteSQLStatus.TSC_EXE_SUCCESS && ExecSQLResults_FirstRecord.ExecutionElapsedTime >= 0;
            }
        }

        /// <summary>
        /// Stores the value without notifying. Assign and Clone pass the same object along.
        /// </summary>
        public TAnsi92Compatibility Ansi92Compatibility
        {
            get { return FANSI92Comp; }
            set
            {
                if (FANSI92Comp != value)
                {
                    FANSI92Comp = value;
                }
            }
        }
        public bool IsBestAlternative
        {
            get { return FIsBestAlternative; }
            set { FIsBestAlternative = value; }
        }

        /// <summary>
        /// Set by ParseStatisticInfo after a result set loads. Assign and Clone copy it as it is.
        /// </summary>
        public bool HadExecuteResultFromXML
        {
            get { return FHadExecuteResultFromXML; }
            set { FHadExecuteResultFromXML = value; }
        }

        /// <summary>
        /// On a change, the setter flips StatusDisplayText between "" and " ". The value always
        /// differs from what it was, so its setter always raises the display-text notification and
        /// views redraw elapsed or start information.
        /// </summary>
        public DateTime StartExecution
        {
            get { return FStartExecution; }
            set
            {
                if (FStartExecution != value)
                {
                    FStartExecution = value;

                    // to modify status
                    StatusDisplayText = StatusDisplayText == string.Empty ? " " : string.Empty;
                }
            }
        }

        /// <summary>
        /// Same display-text flip as StartExecution, so a view redraws when execution ends.
        /// </summary>
        public DateTime EndExecution
        {
            get { return FEndExecution; }
            set
            {
                if (FEndExecution != value)
                {
                    FEndExecution = value;

                    // to modify status
                    StatusDisplayText = StatusDisplayText == string.Empty ? " " : string.Empty;
                }
            }
        }

        public DateTime AbortedAt_AllRecords
        {
            get { return FAbortedAt_AllRecords; }
            set { FAbortedAt_AllRecords = value; }
        }

        public DateTime StartedAt_AllRecords
        {
            get { return FStartedAt_AllRecords; }
            set { FStartedAt_AllRecords = value; }
        }

        /// <summary>
        /// Holds the benchmark-exceeded duration as a DateTime built from TimeSpan ticks, not a
        /// point in time.
        /// </summary>
        public DateTime ExceedTime_AllRecords
        {
            get { return FExceedTime_AllRecords; }
            set { FExceedTime_AllRecords = value; }
        }

        public DateTime AbortedAt_FirstRecord
        {
            get { return FAbortedAt_FirstRecord; }
            set { FAbortedAt_FirstRecord = value; }
        }

        public DateTime StartedAt_FirstRecord
        {
            get { return FStartedAt_FirstRecord; }
            set { FStartedAt_FirstRecord = value; }
        }

        public DateTime ExceedTime_FirstRecord
        {
            get { return FExceedTime_FirstRecord; }
            set { FExceedTime_FirstRecord = value; }
        }

        /// <summary>
        /// Notifies GeneratedType on change. FillDatafromXML's type attribute writes the field
        /// directly, bypassing the notification.
        /// </summary>
        public TScenarioType GeneratedType
        {
            get
            {
                return FGeneratedType;
            }

            set
            {
                if (FGeneratedType != value)
                {
                    FGeneratedType = value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_SCENARIO_TYPE);
                }
            }
        }

        /// <summary>
        /// Groups the fine-grained status into Complete, Aborted, Error or Process for views.
        /// </summary>
        public TLabScenarioStatusCategory StatusCategory
        {
            get
            {
                switch (FStatus)
                {
                    // Finished states: plan retrieval, bind-variable detection, and normal or
                    // auto-optimize execution end on either side.
                    case TLabScenarioStatus.GetPlanDone:
                    case TLabScenarioStatus.DetectingBindVarsDone:
                    case TLabScenarioStatus.ExecEnd_AllRecords:
                    case TLabScenarioStatus.ExecEnd_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecEnd_AllRecords:
                    case TLabScenarioStatus.AutoOptExecEnd_FirstRecord:
                        return TLabScenarioStatusCategory.Complete;

                    // Aborted states for both sides and both run modes: by the user, before start,
                    // or for exceeding a benchmark.
                    case TLabScenarioStatus.ExecAborted_AllRecords:
                    case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                    case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.ExecAborted_FirstRecord:
                    case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                    case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                        return TLabScenarioStatusCategory.Aborted;


                    // Error states, including result mismatches and temp-table creation failure.
                    case TLabScenarioStatus.GetPlanError:
                    case TLabScenarioStatus.GetVirtualPlanError:
                    case TLabScenarioStatus.DetectingBindVarsError:
                    case TLabScenarioStatus.ExeError_AllRecords:
                    case TLabScenarioStatus.ExecutionResultMisMatch_AllRecords:
                    case TLabScenarioStatus.ExeError_FirstRecord:
                    case TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords:
                    case TLabScenarioStatus.AutoOptExeError_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord:
                    case TLabScenarioStatus.AutoOptExeError_FirstRecord:
                    case TLabScenarioStatus.CreatTempTableError:
                        return TLabScenarioStatusCategory.Error;

                    // In-flight states: waiting, getting a plan, detecting bind variables, and
                    // every running, pre- and post-processing, and aborting step.
                    case TLabScenarioStatus.WaitingForGetPlan:
                    case TLabScenarioStatus.GettingPlan:
                    case TLabScenarioStatus.DetectingBindVars:
                    case TLabScenarioStatus.ExecWaitingToStart_AllRecords:
                    case TLabScenarioStatus.ExecStartRunSQL_AllRecords:
                    case TLabScenarioStatus.ExecProgress_AllRecords:
                    case TLabScenarioStatus.ExecEndRunSQL_AllRecords:
                    case TLabScenarioStatus.ExecPreProcess_CheckStat_AllRecords:
                    case TLabScenarioStatus.ExecPostProcess_GetStat_AllRecords:
                    case TLabScenarioStatus.ExecPostProcess_Rollback_AllRecords:
                    case TLabScenarioStatus.ExecAborting_AllRecords:
                    case TLabScenarioStatus.ExecutingAbortingBeforeStarted_AllRecords:
                    case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.ExecWaitingToStart_FirstRecord:
                    case TLabScenarioStatus.ExecStartRunSQL_FirstRecord:
                    case TLabScenarioStatus.ExecProgress_FirstRecord:
                    case TLabScenarioStatus.ExecEndRunSQL_FirstRecord:
                    case TLabScenarioStatus.ExecPreProcess_CheckStat_FirstRecord:
                    case TLabScenarioStatus.ExecPostProcess_GetStat_FirstRecord:
                    case TLabScenarioStatus.ExecPostProcess_Rollback_FirstRecord:
                    case TLabScenarioStatus.ExecAborting_FirstRecord:
                    case TLabScenarioStatus.ExecutingAbortingBeforeStarted_FirstRecord:
                    case TLabScenarioStatus.ExecutionAbortingExceedBenchmark_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecWaitingToStart_AllRecords:
                    case TLabScenarioStatus.AutoOptExecStartRunSQL_AllRecords:
                    case TLabScenarioStatus.AutoOptExecProgress_AllRecords:
                    case TLabScenarioStatus.AutoOptExecEndRunSQL_AllRecords:
                    case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_AllRecords:
                    case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_AllRecords:
                    case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_AllRecords:
                    case TLabScenarioStatus.AutoOptExecAborting_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_AllRecords:
                    case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_AllRecords:
                    case TLabScenarioStatus.AutoOptExecWaitingToStart_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecStartRunSQL_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecProgress_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecEndRunSQL_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecPreProcess_CheckStat_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecPostProcess_GetStat_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecPostProcess_Rollback_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecAborting_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_FirstRecord:
                    case TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_FirstRecord:
                        return TLabScenarioStatusCategory.Process;
                }

                // Anything not listed, for example None or DetectingBindVarsAbort, falls here.
                return TLabScenarioStatusCategory.None;
            }
        }

        /// <summary>
        /// Setting a new status may wipe result data, so callers that also load results must set
        /// Status first. Assign and Clone follow that order. Setting the same value does nothing.
        /// </summary>
        public TLabScenarioStatus Status
        {
            get
            {
                return FStatus;
            }

            set
            {
                if (FStatus != value)
                {
                    FStatus = value;

                    // Plan or bind-variable failures reset both result sets. Execution failures or
                    // aborts reset only the side that ran. Every reset branch also puts
                    // ExecutionTimes back to -1.
                    switch (FStatus)
                    {
                        case TLabScenarioStatus.GetPlanError:
                        case TLabScenarioStatus.DetectingBindVarsError:
                        case TLabScenarioStatus.DetectingBindVarsAbort:
                        case TLabScenarioStatus.CreatTempTableError:
                            InitExecSQLResults();
                            ClearExecutionTimes();
                            break;
                        case TLabScenarioStatus.ExeError_AllRecords:
                        case TLabScenarioStatus.ExecAborted_AllRecords:
                        case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                        case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                        case TLabScenarioStatus.AutoOptExeError_AllRecords:
                        case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                        case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                        case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                            InitExecSQLResults_AllRecords();
                            ClearExecutionTimes();
                            break;
                        case TLabScenarioStatus.ExeError_FirstRecord:
                        case TLabScenarioStatus.ExecAborted_FirstRecord:
                        case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                        case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                        case TLabScenarioStatus.AutoOptExeError_FirstRecord:
                        case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                        case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                        case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                            InitExecSQLResults_FirstRecord();
                            ClearExecutionTimes();
                            break;
                    }
                    // The display text is rebuilt after the reset because
                    // GetDisplayTextByScenarioStatus reads the new Status, ErrorDetails,
                    // NumberOfRun and ExceedTimeCriteria.
                    StatusDisplayText = GetDisplayTextByScenarioStatus();
                    NotifyPropertyChanged(CONST_PORP_EXECSQL_STATUS);
                }
            }
        }

        public TSQL SQL
        {
            get
            {
                return FSQL;
            }

            set
            {
                FSQL = value;
            }
        }
        public TClassification Classification
        {
            get
            {
                return FClassification;
            }

            set
            {
                FClassification = value;
            }
        }
        /// <summary>
        /// Reads from SQL with no null check, so SQL must be set. Init always creates one.
        /// </summary>
        public TClassificationType SQLClassificationType
        {
            get
            {
                return this.SQL.ClassificationType;
            }
        }

        public TExecSQLResults ExecSQLResults_AllRecords
        {
            get
            {
                return FExecSQLResults_AllRecords;
            }
            set
            {
                FExecSQLResults_AllRecords = value;
            }
        }
        public TExecSQLResults ExecSQLResults_FirstRecord
        {
            get
            {
                return FExecSQLResults_FirstRecord;
            }
            set
            {
                FExecSQLResults_FirstRecord = value;
            }
        }
        public TExecSqlOptions ExecSQLOptions
        {
            get
            {
                return FExecSQLOptions;
            }

            set
            {
                FExecSQLOptions = value;
            }
        }

        public TBatchRunMultipleOption BatchRunMultipleOption
        {
            get
            {
                return FBatchRunMultipleOption;
            }

            set
            {
                FBatchRunMultipleOption = value;
            }
        }

        /// <summary>
        /// Integer view of the all-records status. Writing it casts the int back to
        /// TExecuteSQLStatus and notifies only on a change.
        /// </summary>
        public int ExecSQLStatus
        {
            get
            {
                return (int)FExecSQLResults_AllRecords.Status;
            }

            set
            {
                if ((int)FExecSQLResults_AllRecords.Status != value)
                {
                    FExecSQLResults_AllRecords.Status = (TExecuteSQLStatus)value;
                    NotifyPropertyChanged(Scenario.CONST_PORP_EXECSQL_STATUS);
                }
            }
        }
        /// <summary>
        /// True when either side has a usable result under the ExecuteSuccess rules.
        /// </summary>
        public bool HasExeResult
        {
            get
            {
                return this.ExecuteSuccess_AllRecords || this.ExecuteSuccess_FirstRecord;
            }
        }
        /// <summary>
        /// All-records comparison result cast to int for binding.
        /// </summary>
        public int ResultCompare
        {
            get
            {
                return (int)FExecSQLResults_AllRecords.ResultCompare;
            }
        }
        /// <summary>
        /// These all-records statistics read straight from FExecSQLResults_AllRecords, so their
        /// values change whenever that object is reloaded, reset or merged.
        /// </summary>
        public Double TotalElapsedTime
        {
            get
            {
                return FExecSQLResults_AllRecords.TotalElapsedTime;
            }
        }
        public Double CompileCPUTime
        {
            get
            {
                return FExecSQLResults_AllRecords.CompileCPUTime;
            }
        }
        public Double CompileElapsedTime
        {
            get
            {
                return FExecSQLResults_AllRecords.CompileElapsedTime;
            }
        }
        public Double ExecutionCPUTime
        {
            get
            {
                return FExecSQLResults_AllRecords.ExecutionCPUTime;
            }
        }
        public Double ExecutionElapsedTime
        {
            get
            {
                return FExecSQLResults_AllRecords.ExecutionElapsedTime;
            }
        }
        public long ScanCount
        {
            get
            {
                return FExecSQLResults_AllRecords.ScanCount;
            }
        }
        public long LogicalReads
        {
            get
            {
                return FExecSQLResults_AllRecords.LogicalReads;
            }
        }
        public long PhysicalReads
        {
            get
            {
                return FExecSQLResults_AllRecords.PhysicalReads;
            }
        }
        public long AheadReads
        {
            get
            {
                return FExecSQLResults_AllRecords.AheadReads;
            }
        }
        public long RowCount
        {
            get
            {
                return FExecSQLResults_AllRecords.RowCount;
            }
        }

        //First Record

        public Double TotalElapsedTime_FirstRecord
        {
            get
            {

                // The first-record statistics mirror the all-records ones above but read from
                // FExecSQLResults_FirstRecord.
                return FExecSQLResults_FirstRecord.TotalElapsedTime;
            }
        }
        public Double CompileCPUTime_FirstRecord
        {
            get
            {

                return FExecSQLResults_FirstRecord.CompileCPUTime;
            }
        }
        public Double CompileElapsedTime_FirstRecord
        {
            get
            {
                return FExecSQLResults_FirstRecord.CompileElapsedTime;
            }
        }
        public Double ExecutionCPUTime_FirstRecord
        {
            get
            {

                return FExecSQLResults_FirstRecord.ExecutionCPUTime;
            }
        }
        public Double ExecutionElapsedTime_FirstRecord
        {
            get
            {
                return FExecSQLResults_FirstRecord.ExecutionElapsedTime;
            }
        }
        public long ScanCount_FirstRecord
        {
            get
            {

                return FExecSQLResults_FirstRecord.ScanCount;
            }
        }
        public long LogicalReads_FirstRecord
        {
            get
            {

                return FExecSQLResults_FirstRecord.LogicalReads;
            }
        }
        public long PhysicalReads_FirstRecord
        {
            get
            {
                return FExecSQLResults_FirstRecord.PhysicalReads;
            }
        }
        public long AheadReads_FirstRecord
        {
            get
            {
                return FExecSQLResults_FirstRecord.AheadReads;
            }
        }
        public long RowCount_FirstRecord
        {
            get
            {
                return FExecSQLResults_FirstRecord.RowCount;
            }
        }






        /// <summary>
        /// RunNumber and TotalToRun come from Scenario attributes. -1 means not reported, and
        /// Assign skips -1.
        /// </summary>
        public int RunNumber
        {
            get { return FRunNumber; }
            set { FRunNumber = value; }
        }

        public int TotalToRun
        {
            get { return FTotalToRun; }
            set { FTotalToRun = value; }
        }

        /// <summary>
        /// Reset to -1 by ClearExecutionTimes whenever the Status setter handles an error or abort.
        /// </summary>
        public int ExecutionTimes
        {
            get { return FExecutionTimes; }
            set { FExecutionTimes = value; }
        }


        public int NumberOfRun
        {
            get
            {
                return FNumberOfRun;
            }

            set
            {
                FNumberOfRun = value;
            }
        }
        public TLabSessionAndScenarioUIAction LabScenarioUIAction
        {
            get { return FLabScenarioUIAction; }
            set { FLabScenarioUIAction = value; }
        }

        /// <summary>
        /// Plan outdated indicators and last plan times come from attributes on the ActualPlan,
        /// VirtualPlan and ExecutionPlan elements.
        /// </summary>
        public TPlanOutdateIndicator IsActualPlanOutdated
        {
            get { return FIsActualPlanOutdated; }
            set { FIsActualPlanOutdated = value; }
        }

        public TPlanOutdateIndicator IsVirtualPlanOutdated
        {
            get { return FIsVirtualPlanOutdated; }
            set { FIsVirtualPlanOutdated = value; }
        }

        public TPlanOutdateIndicator IsExecutionPlanOutdated
        {
            get { return FIsExecutionPlanOutdated; }
            set { FIsExecutionPlanOutdated = value; }
        }

        public DateTime ActualPlanLastTime
        {
            get { return FActualPlanLastTime; }
            set { FActualPlanLastTime = value; }
        }

        public DateTime VirtualPlanLastTime
        {
            get { return FVirtualPlanLastTime; }
            set { FVirtualPlanLastTime = value; }
        }

        public DateTime ExecutionPlanLastTime
        {
            get { return FExecutionPlanLastTime; }
            set { FExecutionPlanLastTime = value; }
        }

        /// <summary>
        /// Plan-guide usage details. Assign copies each one only when the source value is not null.
        /// </summary>
        public string PlanGuideName
        {
            get { return FPlanGuideName; }
            set { FPlanGuideName = value; }
        }

        public bool? PlanGuideUsed
        {
            get { return FPlanGuideUsed; }
            set { FPlanGuideUsed = value; }
        }

        public string PlanGuideDB
        {
            get { return FPlanGuideDB; }
            set { FPlanGuideDB = value; }
        }


        #region XML process
        /// <summary>
        /// Keeps the last XML passed to FillDatafromXML.
        /// </summary>
        private string FXMLFromEngine = string.Empty;

        /// <summary>
        /// Loads result sets from a RunTimes subtree. Starting at the first RunTime node, it checks
        /// the attributes of each following node; any OptimizeFor attribute picks the side to load.
        /// </summary>
        private void ParseStatisticInfo(string aXml)
        {
            XmlReader r = XmlReader.Create(new StringReader(aXml));
            if (TXMLOperator.gotoNode(r, "RunTime"))
            {
                do
                {
                    while (r.MoveToNextAttribute())
                    {
                        if (r.Name == "OptimizeFor")
                        {
                            // AllRecords loads the all-records set. The true-or-false argument
                            // says whether the scenario's UI action was LabReGetStatistics.
                            if (r.Value.Equals(C_AllRecords))
                            {
                                // MoveToContent returns the reader from the attribute to its
                                // element, so readNodeTreeString receives the whole element.
                                r.MoveToContent();
                                ExecSQLResults_AllRecords.LoadFromXML(TXMLOperator.readNodeTreeString(r),
                                    LabScenarioUIAction == TLabSessionAndScenarioUIAction.LabReGetStatistics);
                                NotifyPropertyChanged(CONST_PORP_ExecSQLResults);
                                HadExecuteResultFromXML = true;
                            }
                            else if (r.Value.Equals(C_FirstRecord))
                            {
                                r.MoveToContent();
                                ExecSQLResults_FirstRecord.LoadFromXML(TXMLOperator.readNodeTreeString(r),
                                    LabScenarioUIAction == TLabSessionAndScenarioUIAction.LabReGetStatistics);
                                NotifyPropertyChanged(CONST_PORP_ExecSQLResults_FirstRecord);
                                HadExecuteResultFromXML = true;
                            }
                            else
                            {
                                // An OptimizeFor value other than AllRecords or FirstRecord stops
                                // parsing with an exception, which propagates out of
                                // FillDatafromXML.
                                throw new Exception("Return Xml Is Error");
                            }
                        }
                    }
                } while (r.Read());
            } 
        }
        /// <summary>
        /// Rebuilds the index reference list from an Idx_Disp subtree. The list is cleared first,
        /// then one TIndexReference is added per IndexObj node.
        /// </summary>
        private void PareseIndexReferences(string aXml)
        {
            FIndexReferences.Clear();
            XmlReader r = XmlReader.Create(new StringReader(aXml));
            if (TXMLOperator.gotoNode(r, "Idx_Disp"))
            {
                do
                    {
                        r.MoveToContent();
                        if (r.Name.Equals("IndexObj"))
                        {
                            FIndexReferences.Add(new TIndexReference(r));
                        }
                    }
                    while (r.Read());
            }
        }

        /// <summary>
        /// Reads AbortedAt, StartedAt and ExceedTime from the AllRecords or FirstRecord subtree
        /// named by aFlag. Any other flag reads nothing but still raises the Remark notification.
        /// </summary>
        private void ParseAbortedInfo(string aXml, string aFlag)
        {
            XmlReader r = XmlReader.Create(new StringReader(aXml));
            if (aFlag.Equals(C_AllRecords))
            {
                if (TXMLOperator.gotoNode(r, C_AllRecords))
                {
                    do
                    {
                        r.MoveToContent();


                        if (r.Name.Equals("AbortedAt"))
                        {
                            AbortedAt_AllRecords = TXMLOperator.readNodeValueToDateTime(r);
                        }
                        else if (r.Name.Equals("StartedAt"))
                        {
                            StartedAt_AllRecords = TXMLOperator.readNodeValueToDateTime(r);
                        }
                        else if (r.Name.Equals("ExceedTime"))
                        {
                            // The criteria attribute is shared by both sides, so the side parsed
                            // last decides ExceedTimeCriteria.
                            ExceedTimeCriteria = LabXML.ParseTExceedTimeCriteria(r.GetAttribute("criteria"));
                            // The node value is a number converted to a TimeSpan, whose ticks
                            // become a DateTime. If the span is 90 seconds, Ticks is 900000000 and
                            // TimeOfDay reads 00:01:30.
                            TimeSpan abortTime = TSqlsvrCommon.ConvertToTimeSpan(Convert.ToInt64(TXMLOperator.readNodeValue(r)));

                            ExceedTime_AllRecords = new DateTime(abortTime.Ticks);
                        }
                    }
                    while (r.Read());
                }
            }
            else if (aFlag.Equals(C_FirstRecord))
            {
                if (TXMLOperator.gotoNode(r, C_FirstRecord))
                {
                    do
                    {
                        r.MoveToContent();


                        if (r.Name.Equals("AbortedAt"))
                        {
                            AbortedAt_FirstRecord = TXMLOperator.readNodeValueToDateTime(r);
                        }
                        else if (r.Name.Equals("StartedAt"))
                        {
                            StartedAt_FirstRecord = TXMLOperator.readNodeValueToDateTime(r);
                        }
                        else if (r.Name.Equals("ExceedTime"))
                        {
                            ExceedTimeCriteria = LabXML.ParseTExceedTimeCriteria(r.GetAttribute("criteria"));
                            TimeSpan abortTime = TSqlsvrCommon.ConvertToTimeSpan(Convert.ToInt64(TXMLOperator.readNodeValue(r)));
                            ExceedTime_FirstRecord = new DateTime(abortTime.Ticks);
                        }
                    }
                    while (r.Read());
                }
            }
            // Raised for either flag so views refresh their remark-related text.
            NotifyPropertyChanged(CONST_PORP_REMARK);
        }
        #endregion

        #region Discard
        /// <summary>
        /// Empties the original SQL text, index objects and alerts. Plans, results and index
        /// references stay.
        /// </summary>
        internal void DiscardDetail()
        {
            SetSQLText(string.Empty);
            DiscardIndexObj();

            FAlert.Clear();
        }


        /// <summary>
        /// Drops the hint alternative; GetHintAltObject will create a fresh empty one.
        /// </summary>
        internal void DiscardHintAltObject()
        {
            FHintAltObject = null;
        }

        internal void DiscardIndexObj()
        {
            IndexObjects.Clear();
        }
        /// <summary>
        /// Removes the deployment result for one profile and database. The first argument is
        /// compared with ConnectionProfile. Nothing happens when there is no match.
        /// </summary>
        internal void DiscardDeployPlanGuide(string aConnString, string aDatabase)
        {
            DeployPlanGuides pgResult = GetDeployPlanGuideResult(aConnString, aDatabase);
            if (pgResult != null)
            {
                FDeployPlanGuideResult.Remove(pgResult);
            }
        }
        #endregion

        #region Clear
        /// <summary>
        /// Resets both sides. The Status setter calls this for plan or bind-variable failures.
        /// </summary>
        internal void InitExecSQLResults()
        {
            InitExecSQLResults_AllRecords();
            InitExecSQLResults_FirstRecord();
        }

        /// <summary>
        /// Clears the side's timestamps to the not-set value, then resets the result object and
        /// notifies when it exists. Tested flags stay, unlike in ClearExecutionStatistics.
        /// </summary>
        internal void InitExecSQLResults_AllRecords()
        {
            ExceedTime_AllRecords = LabXML.DefaultDateTime;
            AbortedAt_AllRecords = LabXML.DefaultDateTime;
            StartedAt_AllRecords = LabXML.DefaultDateTime;
            if (FExecSQLResults_AllRecords != null)
            {
                ExecSQLResults_AllRecords.InitData();
                NotifyPropertyChanged(Scenario.CONST_PORP_ExecSQLResults);
            }
        }
        internal void InitExecSQLResults_FirstRecord()
        {
            ExceedTime_FirstRecord = LabXML.DefaultDateTime;
            AbortedAt_FirstRecord = LabXML.DefaultDateTime;
            StartedAt_FirstRecord = LabXML.DefaultDateTime;
            if (FExecSQLResults_FirstRecord != null)
            {
                FExecSQLResults_FirstRecord.InitData();
                NotifyPropertyChanged(Scenario.CONST_PORP_ExecSQLResults_FirstRecord);
            }
        }


        /// <summary>
        /// Full reset of both sides that also marks them untested, so ExecuteSuccess and
        /// HasExeResult turn false.
        /// </summary>
        internal void ClearExecutionStatistics()
        {
            ClearExecutionStatistics_AllRecods();
            ClearExecutionStatistics_FirstRecord();
        }

        internal void ClearExecutionStatistics_AllRecods()
        {
            InitExecSQLResults_AllRecords();

            TestedAllRecords = false;
        }

        internal void ClearExecutionStatistics_FirstRecord()
        {
            InitExecSQLResults_FirstRecord();

            TestedFirstRecord = false;
        }

        /// <summary>
        /// Puts ExecutionTimes back to the not-set value -1.
        /// </summary>
        internal void ClearExecutionTimes()
        {
            FExecutionTimes = -1;
        }
        #endregion

        /// <summary>
        /// Replaces SQL.OriginalSQL with a new TSQLText holding s. SQL must not be null.
        /// </summary>
        internal void SetSQLText(string s)
        {
            TSQLText st = new TSQLText();
            st.SQLText = s;
            SQL.OriginalSQL = st;
        }

        /// <summary>
        /// Same as SetSQLText but for the run version of the SQL.
        /// </summary>
        internal void SetSQLForRunText(string s)
        {
            TSQLText st  = new TSQLText();
            st.SQLText = s;
            SQL.SQLForRun = st;
        }

        /// <summary>
        /// Text made of only whitespace counts as none. OriginalSQL must exist whenever SQL does.
        /// </summary>
        internal bool HasSQLText()
        {
            if (SQL != null && SQL.OriginalSQL.SQLText != null)
            {
                return !string.IsNullOrEmpty(SQL.OriginalSQL.SQLText.Trim());
            }
            return false;
        }

        internal bool HasAlternativeSQLText()
        {
            if (SQL != null && SQL.AlternativeSQL.SQLText != null)
            {
                return !string.IsNullOrEmpty(SQL.AlternativeSQL.SQLText.Trim());
            }
            return false;
        }

        /// <summary>
        /// The actual plan lives in SQL.PlanXML, so no SQL means no plan.
        /// </summary>
        internal bool HasActualPlan()
        {
            return (SQL != null && !string.IsNullOrEmpty(SQL.PlanXML));
        }
        internal bool HasVirtualPlan()
        {
            return !string.IsNullOrEmpty(VirtualExplainPlan);
        }

        internal bool HasExecutionExplainPlan()
        {
            return !string.IsNullOrEmpty(this.ExecutionExplainPlan);
        }

        #region Operate generic property
        static Dictionary<string, PropertyInfo> FDictFieldNameToPropertyInfo = new Dictionary<string, PropertyInfo>();

        /// <summary>
        /// Looks up a public property by its exact name through reflection and returns its boxed
        /// value, or null when there is no such property. For example, "PlanCost" returns the
        /// double as an object.
        /// </summary>
        public object GetValueByFieldName(string aFieldName)
        {
            PropertyInfo pi = this.GetType().GetProperty(aFieldName);
            object result = null;
            if (pi != null)
            {
                result = pi.GetValue(this, null);
            }
            return result;
        }
        #endregion
        
        /// <summary>
        /// Writes a request document: a Scenario element with the id attribute and, depending on
        /// aCommand, extra attributes or child elements. Actions without a case send only the id.
        /// </summary>
        public string toXML(TSQLLabUIActions aCommand)
        {
            StringBuilder sb = new StringBuilder();

            using (XmlWriter writer = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();

                writer.WriteStartElement(C_Scenario_Node);

                LabXML.WriteAttributeStringIfExist(writer, C_ScenarioId_Node, this.FScenarioID);
                switch (aCommand)
                {

                    // Load actions ask for part of the detail through Section. The SQLText plus
                    // Plan action writes "SQLText,Plan", and the plan-guide variant writes
                    // "PlanGuidesToDeploy,SQLText,Plan".
                    case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText:
                        LabXML.WriteAttributeStringIfExist(writer, "Section", ScenarioSection.SQLText.ToString());
                        break;
                    case TSQLLabUIActions.LabLoadScenarioDetailOnlyPlan:
                        LabXML.WriteAttributeStringIfExist(writer, "Section", ScenarioSection.Plan.ToString());
                        break;
                    case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan:
                        LabXML.WriteAttributeStringIfExist(writer, "Section", string.Join(",", new string[]{  ScenarioSection.SQLText.ToString(), ScenarioSection.Plan.ToString()}));
                        break;
                    case TSQLLabUIActions.LabLoadScenarioDetailOnlySQLText_Plan_PlanGuide:
                        LabXML.WriteAttributeStringIfExist(writer, "Section", string.Join(",", new string[] { ScenarioSection.PlanGuidesToDeploy.ToString(), ScenarioSection.SQLText.ToString(), ScenarioSection.Plan.ToString() }));
                        break;
                    // Sends the current status as its string form.
                    case TSQLLabUIActions.LabChangeScenarioStatus:
                        writer.WriteAttributeString("status", LabXML.ToStringConversion(Status));
                        break;
                    // Sends both SQL texts, writing a single space instead of a null text.
                    // Comments, module content and the hint alternative are written only when set.
                    case TSQLLabUIActions.LabModifyScenario:
                        if (this.SQL.OriginalSQL.SQLText != null) 
                        { 
                            LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "SQL_Disp", this.SQL.OriginalSQL.SQLText); 
                        }
                        else
                        {
                            LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "SQL_Disp", " ");
                        }
                        if (this.SQL.SQLForRun.SQLText != null) 
                        { 
                            LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "SQL_Run", this.SQL.SQLForRun.SQLText); 
                        }
                        else
                        {
                            LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "SQL_Run", " "); 
                        }
                        if (this.UserComment != null) 
                        { 
                            LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "UserComments", this.UserComment); 
                        }
                        if (this.FOriginalBatchScripFromOtherModule != null) 
                        { 
                            LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "BatchScript", this.OriginalBatchScripFromOtherModule); 
                        }
                        if (this.FOriginalObjNameFromOtherModule != null) 
                        { 
                            LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "ObjectName", this.OriginalObjNameFromOtherModule); 
                        }
                        if (this.FOriginalPGHintsFromOtherModule != null) 
                        { 
                            LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "Hints", this.FOriginalPGHintsFromOtherModule); 
                        }
                        if (FHintAltObject != null)
                        {
                            FHintAltObject.ToXML(writer);

                        }
                            break;
                    case TSQLLabUIActions.LabReqDummyBindVar:
                        if (this.SQL.OriginalSQL.SQLText != null)
                        {
                            LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "SQL_Disp", this.SQL.OriginalSQL.SQLText);
                        }
                        else
                        {
                            LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "SQL_Disp", " ");
                        }
                        break;
                    // BatchRunMultipleOption is dereferenced here, so it must have been set: Init
                    // leaves it null. IncludeTrace is always "True".
                    case TSQLLabUIActions.LabBatchMultipleExeScenarioFirstRecord:
                    case TSQLLabUIActions.LabBatchMultipleExeScenarioAllRecords:
                        writer.WriteStartElement("BatchRunMultipleOption");
                        LabXML.WriteAttributeStringIfExist(writer, "NumberOfRun", BatchRunMultipleOption.NumberOfRun.ToString());
                        LabXML.WriteAttributeStringIfExist(writer, "IncludeTrace", "True");
                        writer.WriteEndElement();
                        break;
                    // Every index action sends the whole current reference list under Idx_Disp.
                    case TSQLLabUIActions.LabAddIndex: 
                    case TSQLLabUIActions.LabDeleteIndex:
                    case TSQLLabUIActions.LabUnlinkIndex:
                            writer.WriteStartElement("Idx_Disp");
                            foreach (TIndexReference oIR in this.FIndexReferences)
                        {
                            oIR.ToXML(writer);
                        }
                            writer.WriteEndElement();
                        break;

                    // Reads the field, not the lazy property, so DeployPlanGuides must have been
                    // created beforehand.
                    case TSQLLabUIActions.LabDeployPlanGuide:
                    case TSQLLabUIActions.LabGenDeployPlanGuideScripts:
                        this.FDeployPlanGuides.ToXML(writer);
                        break;
                    // Sends the schema and object name for the script request.
                    case TSQLLabUIActions.LabGetObjDLLScript:
                        LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "Schema", this.FDeployObjectSchma);
                        LabXML.WriteAsCDataWithHTMLEncodeInElement(writer, "ObjectName", this.FDeployObjectName);
                        break;
                    // These actions need no content beyond the id.
                    case TSQLLabUIActions.LabLoadDeployPlanGuideResult:
                        break;
                    case TSQLLabUIActions.LabGetTableIndexs:
                        break;
                    default:
                        break;
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Parses a Scenario document into this instance. The texts of SQL_Disp, SQL_Run and
        /// ActualPlan are held in locals and applied only after the classification wrapper has been
        /// fed to SQL, so those values land on top of whatever TSQL parsing set. Unknown elements
        /// are skipped. Lists such as alerts and index objects are appended to, not cleared first.
        /// </summary>
        public void FillDatafromXML(string aXML)
        {
            string s;
            string p = string.Empty;
            string sqlDisp = null;
            string q = null;
            // Kept in FXMLFromEngine for later reference.
            FXMLFromEngine = aXML;

            XmlReader r = XmlReader.Create(new StringReader(aXML));
            // Reading starts at the first Scenario element and continues over every node after it
            // until the end of the input.
            if (TXMLOperator.gotoNode(r, C_Scenario_Node))
            {
                do
                {
                    r.MoveToContent();
                    if (r.NodeType == XmlNodeType.Element)
                    {
                        if (r.Name.Equals(C_Scenario_Node))
                        {
                            // The Scenario element's attributes come before any child element, so
                            // Status and UI action are set before RunTimes is parsed.
                            while (r.MoveToNextAttribute())
                            {
                                if (r.Name == C_ScenarioId_Node)
                                {
                                    s = r.Value;
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        // int.TryParse writes 0 on failure, so a non-numeric id
                                        // gives ID 0. The ID is also copied to SQL.SQLID.
                                        int.TryParse(s, out FScenarioID);
                                        SQL.SQLID = FScenarioID;
                                    }
                                }


                                if (r.Name == "status")
                                {
                                    s = r.Value;
                                    // Goes through the setter, so an error or abort status resets
                                    // result data here, before any RunTimes child can load new
                                    // results.
                                    Status = LabXML.ToTLabScenarioStatus(s);
                                }
                                if (r.Name == "TemplateType")
                                {
                                    this.ParameterType = PGXML.StringToParameterizationType(r.Value);
                                }
                                if (r.Name == "testedAllRecords")
                                {
                                    s = r.Value;
                                    bool a;
                                    // VagueParseBool falls back to false for unreadable input,
                                    // judging by its last argument.
                                    LabXML.VagueParseBool(s, out a, false);
                                    TestedAllRecords = a;
                                }
                                if (r.Name == "testedFirstRecord")
                                {
                                    s = r.Value;
                                    bool a;
                                    LabXML.VagueParseBool(s, out a, false);
                                    TestedFirstRecord = a;
                                }

                                // Type and UI action are written straight to fields, without
                                // notifications. The UI action later decides how
                                // ParseStatisticInfo loads results.
                                if (r.Name == "type")
                                {
                                    FGeneratedType = LabXML.ToTScenarioType(r.Value);
                                }

                                if (r.Name == "UIaction")
                                {
                                    FLabScenarioUIAction = LabXML.ToTLabSessionAndScenarioUIAction(r.Value);
                                }

                                // RunNumber, TotalToRun and PlanGuideNotUsed share one else-if
                                // chain; an attribute can match only one of them.
                                if (r.Name.Equals(C_XMLTAG_RunNumber))
                                {
                                    s = r.Value;
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        int.TryParse(s, out FRunNumber);
                                    }
                                }
                                else if (r.Name.Equals(C_XMLTAG_TotalToRun))
                                {
                                    s = r.Value;
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        int.TryParse(s, out FTotalToRun);
                                    }
                                }

                                else if (r.Name.Equals("PlanGuideNotUsed"))
                                {
                                    bool a;
                                    LabXML.VagueParseBool(r.Value, out a, false);
                                    FPlanGuideNotUsed = a;
                                }
                            }
                        }
                        else if (r.Name.Equals("Name"))
                        {
                            ScenarioName = TXMLOperator.readNodeValue(r);
                        }
                        
                        else if (r.Name.Equals("DeployBrowserObjectScript"))
                        {
                            this.FDeployBrowserObjectScript = TXMLOperator.readNodeValue(r);
                        }
                        else if (r.Name.Equals(C_PlanCost))
                        {
                            s = TXMLOperator.readNodeValue(r);
                            if (!string.IsNullOrEmpty(s))
                            {
                                // Without a PlanCost element, FPlanCost keeps its prior value, -1
                                // after Init.
                                FPlanCost = TCommon.TryParseDoubleWithConversion(s);
                            }
                        }
                        else if (r.Name.Equals("ExecutionTimes"))
                        {
                            s = TXMLOperator.readNodeValue(r);
                            if (!string.IsNullOrEmpty(s))
                            {
                                FExecutionTimes = TCommon.TryParseIntWithConversion(s);
                            }
                        }
                        else if (r.Name.Equals("RunTimes"))
                        {
                            // Hands the whole RunTimes subtree to ParseStatisticInfo, which fills
                            // the matching result set.
                            ParseStatisticInfo(TXMLOperator.readNodeTreeString(r));
                        }
                        else if (r.Name.Equals("SQL_Disp"))
                        {
                            #region modified  tablelist_indicator
                            // The modified and tablelist_indicator attributes are read before the
                            // element text.
                            while (r.MoveToNextAttribute())
                            {
                                if (r.Name == "modified")
                                {
                                    bool a;
                                    LabXML.VagueParseBool(r.Value, out a, false);
                                    IsSQLModified = a;
                                }
                                if (r.Name == "tablelist_indicator")
                                {
                                    this.TablelistIndicator = LabXML.ParseTablelistIndicator(r.Value);
                                }
                            }
                            #endregion    
                            // Held in a local and applied through SetSQLText at the end.
                            sqlDisp = TXMLOperator.readNodeValue(r);
                        }
                        else if (r.Name.Equals("SQL_DispWithHint"))
                        {
                            SQLDispWithHint = TXMLOperator.readNodeValue(r);
                        }
                        else if (r.Name.Equals("SQL_Run"))
                        {
                            q = TXMLOperator.readNodeValue(r);
                        }
                        else if (r.Name.Equals("BatchScript"))
                        {
                            FOriginalBatchScripFromOtherModule = TXMLOperator.readNodeValue(r);
                        }
                        else if (r.Name.Equals("Hints"))
                        {
                            FOriginalPGHintsFromOtherModule = TXMLOperator.readNodeValue(r);
                        }
                        else if (r.Name.Equals("ObjectName"))
                        {
                            FOriginalObjNameFromOtherModule = TXMLOperator.readNodeValue(r);
                        }
                            else if (r.Name.Equals("IndexObj"))
                            {
                                // Each TIndexObject reads from its own subtree reader, so it
                                // cannot move past its element.
                                XmlReader rIO = r.ReadSubtree();
                                rIO.MoveToContent();
                                IndexObjects.Add(new TIndexObject(rIO));
                            }
                            else if (r.Name.Equals("Alert"))
                            {
                                // Appends; repeated parses of a scenario accumulate alerts unless
                                // DiscardDetail or Init cleared them.
                                FAlert.Add(TXMLOperator.readNodeValue(r));
                            }
                        else if (r.Name.Equals("UserComments"))
                        {
                            UserComment = TXMLOperator.readNodeValue(r);
                        }
                        else if (r.Name.Equals(C_SQLClassification_Node))
                        {
                            // Kept as raw XML and turned into the TSQL wrapper after the loop.
                            FSQLClassification = TXMLOperator.readNodeTreeString(r);
                        }
                        else if (r.Name.Equals("ANSI92Compatibility"))
                        {
                            FANSI92Comp = new TAnsi92Compatibility(TXMLOperator.readNodeTreeString(r));
                        }
                        else if (r.Name.Equals("ActualPlan"))
                        {
                            // Actual plan attributes set the outdated flag and last time. The XML
                            // itself is held in p for later.
                            while (r.MoveToNextAttribute())
                            {
                                if (r.Name == "refreshPlan")
                                {
                                    IsActualPlanOutdated = LabXML.ParsePlanOutdateIndicator(r.Value);
                                }
                                if (r.Name == "lastPlanTime")
                                {
                                    ActualPlanLastTime = TCommon.StrToDateTimeWithConversion(r.Value);
                                }
                            }
                            p = TXMLOperator.readNodeTreeString(r);
                        }
                        else if (r.Name.Equals("VirtualPlan"))
                        {


                            while (r.MoveToNextAttribute())
                            {
                                if (r.Name == "refreshPlan")
                                {
                                    IsVirtualPlanOutdated = LabXML.ParsePlanOutdateIndicator(r.Value);
                                }
                                if (r.Name == "lastPlanTime")
                                {
                                    VirtualPlanLastTime = TCommon.StrToDateTimeWithConversion(r.Value);
                                }
                            }
                        // Virtual and execution plans go straight into their fields, unlike the
                        // actual plan.
                        FVirtualExplainPlan = TXMLOperator.readNodeTreeString(r);
                    }
                    else if (r.Name.Equals("ExecutionPlan"))
                    {


                        while (r.MoveToNextAttribute())
                            {
                                if (r.Name == "refreshPlan")
                                {
                                    IsExecutionPlanOutdated = LabXML.ParsePlanOutdateIndicator(r.Value);
                                }
                                if (r.Name == "lastPlanTime")
                                {
                                    ExecutionPlanLastTime = TCommon.StrToDateTimeWithConversion(r.Value);
                                }
                            }
                        FExecutionExplainPlan = TXMLOperator.readNodeTreeString(r);
                    }
                            else if (r.Name.Equals("ErrorDetails"))
                        {
                            ErrorDetails = TXMLOperator.readNodeValue(r);
                        }
                        else if (r.Name.Equals(C_AllRecords))
                        {
                            // Abort details per side, parsed from the subtree.
                            ParseAbortedInfo(TXMLOperator.readNodeTreeString(r), C_AllRecords);
                        }
                        else if (r.Name.Equals(C_FirstRecord))
                        {
                            ParseAbortedInfo(TXMLOperator.readNodeTreeString(r), C_FirstRecord);
                        }
                        else if (r.Name.Equals("NumberOfRun"))
                        {
                            s = TXMLOperator.readNodeValue(r);
                            if (!string.IsNullOrEmpty(s))
                            {
                                int.TryParse(s, out FNumberOfRun);
                            }
                        }
                        else if (r.Name.Equals("BatchRunMultipleOption"))
                        {
                            XmlReader rIO = r.ReadSubtree();
                            rIO.MoveToContent();

                            // The option is rebuilt from the element's outer XML.
                            this.BatchRunMultipleOption = new TBatchRunMultipleOption(rIO.ReadOuterXml());
                        }
                        else if (r.Name.Equals("Idx_Disp"))
                        {
                            // Rebuilds FIndexReferences from scratch.
                            this.PareseIndexReferences(TXMLOperator.readNodeTreeString(r));
                        }
                        else if (r.Name.Equals("DeployPlanGuides"))
                        {
                            // Using the lazy getter ensures an object exists to fill.
                            this.DeployPlanGuides.FillDataFromXML(TXMLOperator.readNodeTreeString(r));
                        }
                        else if (r.Name.Equals("PlanGuideDeployDetails"))
                        {
                            // Appends deployment results; earlier entries stay.
                            this.GetDeployPlanGuideResult(TXMLOperator.readNodeTreeString(r));
                        }
                        else if (r.Name.Equals("HintAltObject"))
                        {
                            // Replaces any existing hint alternative.
                            this.FHintAltObject = new THintAltObject(TXMLOperator.readNodeTreeString(r));
                        }
                    }
                }
                while (r.Read());
            }
            // Reads the root attribute of the classification XML named by C_Classification.Type;
            // classType stays empty when there is no classification.
            string classType = string.Empty;

            if (!string.IsNullOrEmpty(FSQLClassification))
            {
                using (StringReader sr2 = new StringReader(FSQLClassification))
                {
                    using (XmlReader r2 = XmlReader.Create(sr2))
                    {
                        r2.MoveToContent();
                        classType = r2.GetAttribute(C_Classification.Type);
                    }
                }
            }


            // Wraps the raw classification in an SQL element with ID, Class, SQLRunCost and
            // HasConversion="false". With ID 5 and no PlanCost element, SQLRunCost is "-1". This
            // runs after the loop, so the order of PlanCost and SQLClassification in the input
            // does not matter.
            if (!string.IsNullOrEmpty(FSQLClassification))
            {
                StringBuilder fsb = new StringBuilder();
                using (XmlWriter writer = XmlWriter.Create(fsb, TXMLOperator.InterWriteSettings))
                {
                    writer.WriteStartDocument();

                    writer.WriteStartElement("SQL");
                    writer.WriteAttributeString("ID", FScenarioID.ToString());
                    writer.WriteAttributeString("Class", classType.ToString());
                    writer.WriteAttributeString("SQLRunCost", FPlanCost.ToString());
                    writer.WriteAttributeString("HasConversion", "false");
                    // WriteRaw inserts the stored XML without escaping, so it must be well-formed.
                    writer.WriteRaw(FSQLClassification);
                    writer.WriteEndElement();

                    writer.WriteEndDocument();
                    writer.Close();
                }
                FTSQLXML = fsb.ToString();
                this.SQL.FillDataFromXML(FTSQLXML);
            }
            // Deferred texts are applied last, so they replace whatever SQL.FillDataFromXML put
            // into OriginalSQL or SQLForRun.
            if (sqlDisp != null)
            {
                SetSQLText(sqlDisp);
            }
            if (q != null)
            {
                SetSQLForRunText(q);
            }
            // An empty ActualPlan leaves the existing plan XML untouched.
            if (!string.IsNullOrEmpty(p))
            {
                SQL.PlanXML = p;
            }
        }

        /// <summary>
        /// Runs Init again, restoring every unset marker and replacing SQL, the lists and both
        /// result sets with new objects.
        /// </summary>
        public void Clear()
        {
            Init();
        }

        /// <summary>
        /// Merges another scenario into this one, copying a value only when the source has it set:
        /// ID not -1, non-empty strings, non-zero enums, dates other than DefaultDateTime, and
        /// non-null objects. Self-assignment returns at once. Setters are used, so changes raise
        /// notifications.
        /// </summary>
        public void Assign(Scenario aScenario)
        {
            if (object.ReferenceEquals(this, aScenario))
            {
                return;
            }

            if (aScenario.ScenarioID != -1)
            {
                ScenarioID = aScenario.ScenarioID;
            }
            if (!string.IsNullOrEmpty(aScenario.ScenarioName))
            {
                ScenarioName = aScenario.ScenarioName;
            }
            // 0 is the value Init gives GeneratedType, which counts as not set.
            if (aScenario.GeneratedType != 0)
            {
                this.GeneratedType = aScenario.GeneratedType;
            }
            if (!string.IsNullOrEmpty(aScenario.ErrorDetails))
            {
                ErrorDetails = aScenario.ErrorDetails;
            }


            if (!string.IsNullOrEmpty(aScenario.Explain))
            {
                Explain = aScenario.Explain;
            }
            if (!string.IsNullOrEmpty(aScenario.ActualExplainPlan))
            {
                ActualExplainPlan = aScenario.ActualExplainPlan;
            }
            if (!string.IsNullOrEmpty(aScenario.VirtualExplainPlan))
            {
                VirtualExplainPlan = aScenario.VirtualExplainPlan;
            }
            if (!string.IsNullOrEmpty(aScenario.ExecutionExplainPlan))
            {
                ExecutionExplainPlan = aScenario.ExecutionExplainPlan;
            }
            if (!string.IsNullOrEmpty(aScenario.FDescDetail))
            {
                FDescDetail = aScenario.FDescDetail;
            }


            if (!string.IsNullOrEmpty(aScenario.Remark))
            {
                Remark = aScenario.Remark;
            }
            if (aScenario.UserComment != null)
            {
                UserComment = aScenario.UserComment;
            }

            // Alerts are replaced only when the source has some; an empty source list keeps the
            // current ones.
            if (aScenario.FAlert != null && aScenario.FAlert.Count > 0)
            {
                this.FAlert.Clear();
                foreach (string s in aScenario.FAlert)
                {
                    FAlert.Add(s);
                }
            }



            if (!string.IsNullOrEmpty(aScenario.FSQLClassification))
            {
                this.FSQLClassification = aScenario.FSQLClassification;
            }


            if (aScenario.AbortedAt_AllRecords != LabXML.DefaultDateTime)
            {
                AbortedAt_AllRecords = aScenario.AbortedAt_AllRecords;
            }
            if (aScenario.StartedAt_AllRecords != LabXML.DefaultDateTime)
            {
                StartedAt_AllRecords = aScenario.StartedAt_AllRecords;
            }
            if (aScenario.ExceedTime_AllRecords != LabXML.DefaultDateTime)
            {
                ExceedTime_AllRecords = aScenario.ExceedTime_AllRecords;
            }

            if (aScenario.AbortedAt_FirstRecord != LabXML.DefaultDateTime)
            {
                AbortedAt_FirstRecord = aScenario.AbortedAt_FirstRecord;
            }
            if (aScenario.StartedAt_FirstRecord != LabXML.DefaultDateTime)
            {
                StartedAt_FirstRecord = aScenario.StartedAt_FirstRecord;
            }
            if (aScenario.ExceedTime_FirstRecord != LabXML.DefaultDateTime)
            {
                ExceedTime_FirstRecord = aScenario.ExceedTime_FirstRecord;
            }

            if (aScenario.StartExecution != LabXML.DefaultDateTime)
            {
                StartExecution = aScenario.StartExecution;
            }
            if (aScenario.EndExecution != LabXML.DefaultDateTime)
            {
                EndExecution = aScenario.EndExecution;
            }
            // These two are copied unconditionally, so a source's false overrides a true here.
            this.IsBestAlternative = aScenario.IsBestAlternative;
            HadExecuteResultFromXML = aScenario.HadExecuteResultFromXML;

            // Status is merged before the result sets, so resets done by the Status setter cannot
            // erase the results copied just below.
            if (aScenario.Status != 0)
            {
                Status = aScenario.Status;
            }

            if (aScenario.PlanCost != -1)
            {
                PlanCost = aScenario.PlanCost;
            }
            if (aScenario.LabScenarioUIAction != 0)
            {
                FLabScenarioUIAction = aScenario.LabScenarioUIAction;
            }

            if (aScenario.RunNumber != -1)
            {
                RunNumber = aScenario.RunNumber;
            }
            if (aScenario.TotalToRun != -1)
            {
                TotalToRun = aScenario.TotalToRun;
            }
            if (aScenario.ExecutionTimes != -1)
            {
                ExecutionTimes = aScenario.ExecutionTimes;
            }

            if (aScenario.NumberOfRun != -1)
            {
                NumberOfRun = aScenario.NumberOfRun;
            }
            // Only true is copied, so Assign can set a tested flag but never clear one.
            if (aScenario.TestedAllRecords == true)
            {
                TestedAllRecords = aScenario.TestedAllRecords;
            }
            if (aScenario.TestedFirstRecord == true)
            {
                TestedFirstRecord = aScenario.TestedFirstRecord;
            }
            if (aScenario.Ansi92Compatibility != null)
            {
                this.Ansi92Compatibility = aScenario.Ansi92Compatibility;
            }
            if (aScenario.ParentSession != null)
            {
                this.ParentSession = aScenario.ParentSession;
            }


            if (aScenario.BatchRunMultipleOption != null)
            {
                this.BatchRunMultipleOption = aScenario.BatchRunMultipleOption;
            }

            if (!object.ReferenceEquals(aScenario.Classification, null))
            { this.Classification = aScenario.Classification; }

            if (aScenario.ExecSQLOptions != null)
            {
                this.ExecSQLOptions = aScenario.ExecSQLOptions;
            }


            // Assign on the existing result object updates it in place, and the notification fires
            // only when the two sets differ by Equals.
            if (aScenario.ExecSQLResults_AllRecords != null && !ExecSQLResults_AllRecords.Equals(aScenario.ExecSQLResults_AllRecords))
            {
                ExecSQLResults_AllRecords.Assign(aScenario.ExecSQLResults_AllRecords);
                NotifyPropertyChanged(Scenario.CONST_PORP_ExecSQLResults);
            }
            if (aScenario.ExecSQLResults_FirstRecord != null && !ExecSQLResults_FirstRecord.Equals(aScenario.ExecSQLResults_FirstRecord))
            {
                ExecSQLResults_FirstRecord.Assign(aScenario.ExecSQLResults_FirstRecord);
                NotifyPropertyChanged(Scenario.CONST_PORP_ExecSQLResults_FirstRecord);
            }

            if (aScenario.SQL != null)
            {
                // The TSQL wrapper is replayed only when it differs. A classification-type
                // notification follows so views refresh that column.
                if (!string.IsNullOrEmpty(aScenario.FTSQLXML) && this.FTSQLXML != aScenario.FTSQLXML)
                {
                    this.FTSQLXML = aScenario.FTSQLXML;
                    this.SQL.FillDataFromXML(aScenario.FTSQLXML);
                    NotifyPropertyChanged(CONST_PORP_SCENARIO_SQLCLASSIFICATIONTYPE);
                }
                if (!string.IsNullOrEmpty(aScenario.SQL.OriginalSQL.SQLText))
                {
                    SetSQLText(aScenario.SQL.OriginalSQL.SQLText);
                }
                if (!string.IsNullOrEmpty(aScenario.SQL.SQLForRun.SQLText))
                {
                    SetSQLForRunText(aScenario.SQL.SQLForRun.SQLText);
                }
            }

            // Merges source index objects by name, schema and database, updating matches and
            // adding the rest.
            foreach (TIndexObject o in aScenario.IndexObjects)
            {
                Assign(o);
            }

            if (aScenario.ExceedTimeCriteria != TExceedTimeCriteria.None)
            {
                this.ExceedTimeCriteria = aScenario.ExceedTimeCriteria;
            }
            if (aScenario.ExceedTime_AllRecords != LabXML.DefaultDateTime)
            {
                ExceedTime_AllRecords = aScenario.ExceedTime_AllRecords;
            }
            if (aScenario.ExceedTime_FirstRecord != LabXML.DefaultDateTime)
            {
                ExceedTime_FirstRecord = aScenario.ExceedTime_FirstRecord;
            }

            // A None indicator is still copied when the source has that plan's text.
            if (aScenario.IsActualPlanOutdated != TPlanOutdateIndicator.None || !string.IsNullOrEmpty(aScenario.ActualExplainPlan))
            {
                this.IsActualPlanOutdated = aScenario.IsActualPlanOutdated;
            }
            if (aScenario.IsVirtualPlanOutdated != TPlanOutdateIndicator.None || !string.IsNullOrEmpty(aScenario.VirtualExplainPlan))
            {
                this.IsVirtualPlanOutdated = aScenario.IsVirtualPlanOutdated;
            }
            if (aScenario.IsExecutionPlanOutdated != TPlanOutdateIndicator.None || !string.IsNullOrEmpty(aScenario.ExecutionExplainPlan))
            {
                this.IsExecutionPlanOutdated = aScenario.IsExecutionPlanOutdated;
            }
            if (aScenario.ActualPlanLastTime != LabXML.DefaultDateTime)
            {
                this.ActualPlanLastTime = aScenario.ActualPlanLastTime;
            }
            if (aScenario.VirtualPlanLastTime != LabXML.DefaultDateTime)
            {
                this.VirtualPlanLastTime = aScenario.VirtualPlanLastTime;
            }
            if (aScenario.ExecutionPlanLastTime != LabXML.DefaultDateTime)
            {
                this.ExecutionPlanLastTime = aScenario.ExecutionPlanLastTime;
            }

            if (aScenario.PlanGuideDB != null)
            {
                PlanGuideDB = aScenario.PlanGuideDB;
            }
            if (aScenario.PlanGuideName != null)
            {
                PlanGuideName = aScenario.PlanGuideName;
            }
            if (aScenario.PlanGuideUsed != null)
            {
                PlanGuideUsed = aScenario.PlanGuideUsed;
            }

            if (aScenario.FPlanGuideNotUsed != null)
            {
                FPlanGuideNotUsed = aScenario.FPlanGuideNotUsed;
            }
            // Hint, deployment and module fields take the source's objects, so both scenarios then
            // refer to the same instances.
            if (aScenario.FHintAltObject != null)
            {
                FHintAltObject = aScenario.FHintAltObject;
            }
            if (aScenario.FDeployPlanGuides != null)
            {
                this.FDeployPlanGuides = aScenario.FDeployPlanGuides;
            }
            if (aScenario.FDeployPlanGuideResult != null)
            {
                this.FDeployPlanGuideResult = aScenario.FDeployPlanGuideResult;
            }

            if (aScenario.FSQLDispWithHint != null)
            {
                this.FSQLDispWithHint = aScenario.FSQLDispWithHint;
            }
            if (aScenario.FOriginalBatchScripFromOtherModule != null)
            {
                this.FOriginalBatchScripFromOtherModule = aScenario.OriginalBatchScripFromOtherModule;
            }
            if (aScenario.FOriginalPGHintsFromOtherModule != null)
            {
                this.FOriginalPGHintsFromOtherModule = aScenario.OriginalPGHintsFromOtherModule;
            }
            if (aScenario.OriginalObjNameFromOtherModule != null)
            {
                this.FOriginalObjNameFromOtherModule = aScenario.OriginalObjNameFromOtherModule;
            }
            // Normal is the Init value and so is not copied.
            if (aScenario.TablelistIndicator != TTablelistIndicator.Normal)
            {
                FTablelistIndicator = aScenario.TablelistIndicator;
            }
        }

        /// <summary>
        /// Finds an index with the same name, table schema and database. A match is updated through
        /// its own Assign; otherwise the given object is added to the list.
        /// </summary>
        public void Assign(TIndexObject aIndexObject)
        {
            TIndexObject o = this.FindIndex(aIndexObject.Name, aIndexObject.TableObject.Schema, aIndexObject.TableObject.Database);
            if (o != null)
            {
                o.Assign(aIndexObject);
            }
            else
            {
                IndexObjects.Add(aIndexObject);
            }
        }

        /// <summary>
        /// Matches on ID. An existing reference gets only the new FileGroup; an unknown ID is
        /// added.
        /// </summary>
        public void AssignIndex(TIndexReference aIR)
        {
            TIndexReference oIR = this.FindIndex(aIR.ID);
            if (oIR != null)
            {
                oIR.FileGroup = aIR.FileGroup;
            }
            else
            {
                IndexReferences.Add(aIR);
            }
        }
        /// <summary>
        /// Removes each reference whose ID is found; IDs with no match are skipped.
        /// </summary>
        public void RemoveIndex(IEnumerable<TIndexReference> aIRs)
        {
            foreach (TIndexReference oIR in aIRs)
            {
                TIndexReference oIR1 = this.FindIndex(oIR.ID);
                if (oIR1 != null)
                {
                    this.IndexReferences.Remove(oIR1);
                }
            }
        }
        /// <summary>
        /// Assign plus the plan texts it leaves out: actual plan XML and virtual plan when
        /// non-empty. IsSQLModified is copied even when false.
        /// </summary>
        public void AssignWithDetail(Scenario aScenario)
        {
            if (object.ReferenceEquals(this, aScenario))
            {
                return;
            }

            Assign(aScenario);
            if (aScenario.SQL != null)
            {
                if (!string.IsNullOrEmpty(aScenario.SQL.PlanXML))
                {
                    this.SQL.PlanXML = aScenario.SQL.PlanXML;
                }
            }
            if (!string.IsNullOrEmpty(aScenario.FVirtualExplainPlan))
            {
                this.FVirtualExplainPlan = aScenario.FVirtualExplainPlan;
            }

            this.IsSQLModified = aScenario.IsSQLModified;
        }

        /// <summary>
        /// Linear search by name, table schema and database; returns null when nothing matches.
        /// </summary>
        private TIndexObject FindIndex(string name, string schema, string aDatabase)
        {
            foreach (TIndexObject o in IndexObjects)
            {
                if (o.Name == name && o.TableObject.Schema == schema && o.TableObject.Database == aDatabase)
                {
                    return o;
                }
            }
            return null;
        }
        /// <summary>
        /// Linear search by ID over IndexReferences; returns null when nothing matches.
        /// </summary>
        public TIndexReference FindIndex(int i)
        {
            foreach (TIndexReference o in IndexReferences)
            {
                if (o.ID == i)
                {
                    return o;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new Scenario and copies a fixed list of fields. Lists are new and filled with
        /// the source's elements, while many object fields such as DeployPlanGuides, the hint
        /// alternative and the batch option are passed by reference.
        /// </summary>
        public Scenario Clone()
        {
            Scenario aScenario = new Scenario();
            aScenario.ScenarioID = ScenarioID;
            aScenario.ScenarioName = ScenarioName;

            aScenario.GeneratedType = GeneratedType;
            aScenario.FSQLClassification = FSQLClassification;
            aScenario.FLabScenarioUIAction = this.FLabScenarioUIAction;
            // Status is set before the results are copied, so any reset from the Status setter
            // happens before the copies below are assigned.
            aScenario.Status = Status;

            aScenario.StartExecution = StartExecution;
            aScenario.EndExecution = EndExecution;
            aScenario.IsBestAlternative = this.IsBestAlternative;
            aScenario.IsSQLModified = this.IsSQLModified;
            // Reading the lazy getter creates an empty DeployPlanGuides on the source if it had
            // none, and the clone then shares it.
            aScenario.DeployPlanGuides = this.DeployPlanGuides;

            if (SQL != null)
            {
                    // The wrapper XML is replayed into the clone's own TSQL, then plan and texts
                    // are set on top.
                    if (!string.IsNullOrEmpty(this.FTSQLXML))
                    {
                        aScenario.FTSQLXML = this.FTSQLXML;
                        aScenario.SQL.FillDataFromXML(FTSQLXML);
                    }
                if (!string.IsNullOrEmpty(SQL.PlanXML))
                {
                    aScenario.SQL.PlanXML = SQL.PlanXML;
                }

                    if (!string.IsNullOrEmpty(SQL.SQLForRun.SQLText))
                    {
                        aScenario.SetSQLForRunText(SQL.SQLForRun.SQLText);
                    }
                    if (!string.IsNullOrEmpty(SQL.OriginalSQL.SQLText))
                    {
                        aScenario.SetSQLText(SQL.OriginalSQL.SQLText);
                    }
                }
                if (!string.IsNullOrEmpty(this.FVirtualExplainPlan))
                {
                    aScenario.VirtualExplainPlan = this.FVirtualExplainPlan;
                }
            
            // The clone's lists come from Init, so these loops add to fresh lists instead of
            // sharing the source lists.
            foreach (string s in FAlert)
            {
                aScenario.FAlert.Add(s);
            }
            foreach (TIndexObject o in IndexObjects)
            {
                aScenario.IndexObjects.Add(o);
            }
            foreach (TIndexReference o in FIndexReferences)
            {
                aScenario.FIndexReferences.Add(o);
            }

            aScenario.HadExecuteResultFromXML = this.HadExecuteResultFromXML;
            
            // Each result set is given as its ShallowCopy, not the source's own field value.
            aScenario.ExecSQLResults_AllRecords = this.ExecSQLResults_AllRecords.ShallowCopy();
            
            aScenario.ExecSQLResults_FirstRecord = this.ExecSQLResults_FirstRecord.ShallowCopy();

            aScenario.FDescDetail = FDescDetail;

            aScenario.ErrorDetails = ErrorDetails;

            aScenario.AbortedAt_AllRecords = AbortedAt_AllRecords;
            aScenario.StartedAt_AllRecords = StartedAt_AllRecords;
            aScenario.ExceedTime_AllRecords = ExceedTime_AllRecords;
            aScenario.AbortedAt_FirstRecord = AbortedAt_FirstRecord;
            aScenario.StartedAt_FirstRecord = StartedAt_FirstRecord;
            aScenario.ExceedTime_FirstRecord = ExceedTime_FirstRecord;

            aScenario.NumberOfRun = NumberOfRun;

            aScenario.ParentSession = ParentSession;

            aScenario.BatchRunMultipleOption = BatchRunMultipleOption;

            aScenario.RunNumber = RunNumber;
            aScenario.TotalToRun = TotalToRun;

            aScenario.TestedAllRecords = TestedAllRecords;
            aScenario.TestedFirstRecord = TestedFirstRecord;

            aScenario.Ansi92Compatibility = Ansi92Compatibility;

            aScenario.ExecutionTimes = ExecutionTimes;
            aScenario.UserComment = UserComment;
            aScenario.IsActualPlanOutdated = IsActualPlanOutdated;
            aScenario.IsVirtualPlanOutdated = IsVirtualPlanOutdated;
            aScenario.IsExecutionPlanOutdated = IsExecutionPlanOutdated;
            aScenario.ActualPlanLastTime = ActualPlanLastTime;
            aScenario.VirtualPlanLastTime = VirtualPlanLastTime;
            aScenario.ExecutionPlanLastTime = ExecutionPlanLastTime;

            aScenario.FPlanGuideNotUsed = FPlanGuideNotUsed;
            aScenario.FHintAltObject = FHintAltObject;
            aScenario.SQLDispWithHint = FSQLDispWithHint;
            aScenario.OriginalObjNameFromOtherModule = FOriginalObjNameFromOtherModule;
            aScenario.FOriginalBatchScripFromOtherModule = FOriginalBatchScripFromOtherModule;
            aScenario.FOriginalPGHintsFromOtherModule = FOriginalPGHintsFromOtherModule;
            aScenario.FDeployObjectSchma = this.FDeployObjectSchma;
            aScenario.FDeployObjectName = this.FDeployObjectName;
            aScenario.FDeployBrowserObjectScript = this.FDeployBrowserObjectScript;
            
            return aScenario;
        }

        /// <summary>
        /// Compare mode returns the raw name, and modes not handled return an empty string.
        /// SQLTuning mode builds a label from GeneratedType once, then reuses the cache.
        /// </summary>
        public string ScenarioNameForNavigator(LabMode mode)
        {
            switch (mode)
            {
                case LabMode.Compare:
                    return this.FScenarioName;
                case LabMode.SQLTuning:
                    // The cache stays as first computed, so a later rename or type change does not
                    // alter it. Types not listed leave it null, and null is returned.
                    if (FScenarioNameForNavigator == null)
                    {
                        switch (GeneratedType)
                        {
                            case TScenarioType.OriginalSQL:
                                FScenarioNameForNavigator = "Original SQL";
                                break;
                            case TScenarioType.ManualRewrite:
                                // For a ManualRewrite scenario named Alt#1, this gives "Original
                                // SQL using Alt#1".
                                FScenarioNameForNavigator = "Original SQL using " + this.FScenarioName;
                                break;
                            case TScenarioType.AutoGenerated:
                                FScenarioNameForNavigator = this.FScenarioName;
                                break;
                        }
                    }
                    return FScenarioNameForNavigator;
            }
            return string.Empty;
        }

        #region Operator
        /// <summary>
        /// Two scenarios are equal when their ScenarioIDs match, whatever their other contents. Any
        /// non-Scenario argument, null included, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj is Scenario)
            {
                Scenario s = obj as Scenario;

                if (s != null)
                {
                    if (s.ScenarioID == this.ScenarioID)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
        #endregion

        /// <summary>
        /// Shows the scenario name wherever the object is turned into text.
        /// </summary>
        public override string ToString()
        {
            return this.ScenarioName;
        }

        /// <summary>
        /// Raises the name notification without changing the name, so views can redraw it.
        /// </summary>
        public void ForceRefreshScenarioNameForUI()
        {
            NotifyPropertyChanged(CONST_PORP_SCENARIO_NAME);
        }



        /// <summary>
        /// Empties the run SQL. Skipped when there is no SQL object.
        /// </summary>
        public void DiscardSQLRunText()
        {
            if (this.SQL != null)
            {
                SetSQLForRunText("");
            }
        }

        /// <summary>
        /// Lazy filter; scenarios are checked only as the result is enumerated, so changes to the
        /// source before then are seen.
        /// </summary>
        internal static IEnumerable<Scenario> FilterByType(
        IEnumerable<Scenario> aScenarios, TScenarioType aType)
        {
            foreach (Scenario s in aScenarios)
            {
                if (s.GeneratedType == aType)
                {
                    yield return s;
                }
            }

        }
        #region New 

        /// <summary>
        /// Puts every field back to its unset marker and creates new SQL, lists and result sets.
        /// Constructors and Clear share this code. FScenarioNameForNavigator is not touched.
        /// </summary>
        private void Init()
        {
            FScenarioID = -1;
            FScenarioName = string.Empty;
            FStatusDisplayText = string.Empty;
            FUserComment = null;
            // SQL is created before anything that reads it, such as FillDatafromXML or the
            // ActualExplainPlan proxy.
            SQL = new TSQL();
            FIndexObject = new List<TIndexObject>();
            FExecSQLResults_AllRecords = new TExecSQLResults();
            FExecSQLResults_FirstRecord = new TExecSQLResults();
            FGeneratedType = 0;
            FPlanCost = -1;
            FPreSelect = false;
            FTestedAllRecords = false;
            FTestedFirstRecord = false;
            FANSI92Comp = null;
            FDescDetail = string.Empty;
            FVirtualExplainPlan = string.Empty;
            FSQLClassification = string.Empty;

            FExecSQLOptions = new TExecSqlOptions();
            FLabScenarioUIAction = 0;
            // Through the setter: on a fresh object nothing changes, but after Clear a non-None
            // status becomes None and the display text is cleared.
            Status = TLabScenarioStatus.None;
            IndexReferences = new List<TIndexReference>();
            // Through the setters, which flip StatusDisplayText when the stored time differs.
            StartExecution = LabXML.DefaultDateTime;
            EndExecution = LabXML.DefaultDateTime;
            this.IsBestAlternative = false;

            // Alerts start as an empty list with no reserved capacity.
            FAlert = new List<string>(0);
            FHadExecuteResultFromXML = false;

            FTSQLXML = string.Empty;
            ErrorDetails = string.Empty;
            AbortedAt_AllRecords = LabXML.DefaultDateTime;
            StartedAt_AllRecords = LabXML.DefaultDateTime;
            ExceedTime_AllRecords = LabXML.DefaultDateTime;
            AbortedAt_FirstRecord = LabXML.DefaultDateTime;
            StartedAt_FirstRecord = LabXML.DefaultDateTime;
            ExceedTime_FirstRecord = LabXML.DefaultDateTime;

            NumberOfRun = -1;
            ParentSession = null;
            BatchRunMultipleOption = null;
            FRunNumber = -1;
            FTotalToRun = -1;
            FExecutionTimes = -1;
            FIsActualPlanOutdated = TPlanOutdateIndicator.None;
            FIsVirtualPlanOutdated = TPlanOutdateIndicator.None;
            FIsExecutionPlanOutdated = TPlanOutdateIndicator.None;
            FIsSQLModified = false;
            FTablelistIndicator = TTablelistIndicator.Normal;
            FActualPlanLastTime = LabXML.DefaultDateTime;
            FVirtualPlanLastTime = LabXML.DefaultDateTime;
            FExecutionPlanLastTime = LabXML.DefaultDateTime;

            // Deployment and hint data go back to null; the DeployPlanGuides getter and
            // GetHintAltObject recreate them on demand.
            this.FDeployPlanGuides = null;
            this.FHintAltObject = null;
            FPlanGuideNotUsed = null;
            FDeployPlanGuideResult = null;

            FOriginalBatchScripFromOtherModule = null;
            FOriginalObjNameFromOtherModule = null;
            FOriginalPGHintsFromOtherModule = null;
        }


        /// <summary>
        /// Builds the status text from Status, with localized text from TLabStatus_LangTran. The
        /// click-to-view-details suffix is added only where a detail exists to show.
        /// </summary>
        public string GetDisplayTextByScenarioStatus()
        {
            string DispString = string.Empty;
            switch (this.Status)
            {
                case TLabScenarioStatus.ExecStartRunSQL_AllRecords:
                case TLabScenarioStatus.ExecProgress_AllRecords:
                case TLabScenarioStatus.ExecStartRunSQL_FirstRecord:
                case TLabScenarioStatus.ExecProgress_FirstRecord:
                case TLabScenarioStatus.AutoOptExecStartRunSQL_AllRecords:
                case TLabScenarioStatus.AutoOptExecProgress_AllRecords:
                case TLabScenarioStatus.AutoOptExecStartRunSQL_FirstRecord:
                case TLabScenarioStatus.AutoOptExecProgress_FirstRecord:
                    // Running states show "Executing" only after StartExecution has been set;
                    // otherwise the text stays empty.
                    if (StartExecution != LabXML.DefaultDateTime)
                    {
                        DispString = "Executing";
                    }
                    break;
                // These states show no text at all.
                case TLabScenarioStatus.DetectingBindVarsAbort:
                case TLabScenarioStatus.ExecEndRunSQL_AllRecords:
                case TLabScenarioStatus.ExecEndRunSQL_FirstRecord:
                case TLabScenarioStatus.AutoOptExecEndRunSQL_AllRecords:
                case TLabScenarioStatus.AutoOptExecEndRunSQL_FirstRecord:
                    DispString = string.Empty;
                    break;
                case TLabScenarioStatus.ExecutionResultMisMatch_AllRecords:
                case TLabScenarioStatus.ExecutionResultMisMatch_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionResultMisMatch_FirstRecord:
                    // A mismatch always offers details.
                    DispString = TLabStatus_LangTran.Text(this.Status) + " " + rcString.TLabCommonMessage_ClickToViewDetails;
                    break;
                case TLabScenarioStatus.GetPlanError:
                case TLabScenarioStatus.GetVirtualPlanError:
                case TLabScenarioStatus.DetectingBindVarsError:
                case TLabScenarioStatus.ExeError_AllRecords:
                case TLabScenarioStatus.ExeError_FirstRecord:
                case TLabScenarioStatus.AutoOptExeError_AllRecords:
                case TLabScenarioStatus.AutoOptExeError_FirstRecord:
                case TLabScenarioStatus.CreatTempTableError:
                    // Any ErrorDetails other than the empty string, null included, adds the
                    // details suffix; an empty string gives the bare status text.
                    if (this.ErrorDetails != string.Empty)
                    {
                        DispString = TLabStatus_LangTran.Text(this.Status) + " " + rcString.TLabCommonMessage_ClickToViewDetails;
                    }
                    else
                    {
                        DispString = TLabStatus_LangTran.Text(this.Status);
                    }
                    break;
                // Aborted-before-start states always add the details suffix.
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords:
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords:
                    DateTime abortAt = this.AbortedAt_AllRecords;
                    DispString = TLabStatus_LangTran.Text(this.Status) + " " + rcString.TLabCommonMessage_ClickToViewDetails;
                    break;
                case TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord:
                    abortAt = this.AbortedAt_FirstRecord;
                    DispString = TLabStatus_LangTran.Text(this.Status) + " " + rcString.TLabCommonMessage_ClickToViewDetails;
                    break;
                case TLabScenarioStatus.ExecAborted_AllRecords:
                case TLabScenarioStatus.AutoOptExecAborted_AllRecords:
                    DateTime abortTime = this.AbortedAt_AllRecords;
                    DateTime startTime = this.StartedAt_AllRecords;

                    DispString = string.Format("{0} {1}", TLabStatus_LangTran.Text(this.Status), rcString.TLabCommonMessage_ClickToViewDetails);
                    break;
                case TLabScenarioStatus.ExecAborted_FirstRecord:
                case TLabScenarioStatus.AutoOptExecAborted_FirstRecord:
                    abortTime = this.AbortedAt_FirstRecord;
                    startTime = this.StartedAt_FirstRecord;
                    DispString = string.Format("{0} {1}", TLabStatus_LangTran.Text(this.Status), rcString.TLabCommonMessage_ClickToViewDetails);
                    break;
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords:
                case TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord:
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords:
                case TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord:
                    // The details suffix is added only when an exceed criterion was recorded by
                    // ParseAbortedInfo or Assign.
                    if (this.ExceedTimeCriteria != TExceedTimeCriteria.None)
                    {
                        DispString = TLabStatus_LangTran.Text(this.Status) + " " + rcString.TLabCommonMessage_ClickToViewDetails;
                    }
                    else
                    {
                        DispString = TLabStatus_LangTran.Text(this.Status);
                    }
                    break;
                case TLabScenarioStatus.ExecEnd_AllRecords:
                case TLabScenarioStatus.ExecEnd_FirstRecord:
                case TLabScenarioStatus.AutoOptExecEnd_AllRecords:
                case TLabScenarioStatus.AutoOptExecEnd_FirstRecord:
                    // A finished run adds details only when NumberOfRun is positive; the Init
                    // value -1 gives the bare text.
                    if (NumberOfRun > 0)
                    {
                        DispString = TLabStatus_LangTran.Text(this.Status) + " " + rcString.TLabCommonMessage_ClickToViewDetails;
                    }
                    else
                    {
                        DispString = TLabStatus_LangTran.Text(this.Status);
                    }
                    break;
                case TLabScenarioStatus.None:
                    DispString = string.Empty;
                    break;
                // Every other status shows its localized text unchanged.
                default:
                    DispString = TLabStatus_LangTran.Text(this.Status);
                    break;


            }
            return DispString;
        }
        #endregion

    }
}
