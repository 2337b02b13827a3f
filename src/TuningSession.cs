using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.SQLWorkload;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// As an IGroup, GroupID and GroupName read and write the same fields as SessionID and Name,
    /// but they do not raise PropertyChanged. Equals compares sessions by SessionID alone, so two
    /// separate instances with the same ID count as equal.
    /// </summary>
    public class TuningSession : ZenmeMex.SQLSvr.Common.IGroup
    {
        /// <summary>
        /// Appended to each execution-result property name when the first-record results of a
        /// scenario change. This keeps first-record maxima under keys distinct from the all-records
        /// ones, for example ExecutionElapsedTime and ExecutionElapsedTime_FirstRecord.
        /// </summary>
        private const string C_Suffix_FirstRecord = "_FirstRecord";
        
        //implement obersever pattern for SQL lab session member collection summary change
        public event delegate_General OnSecenarioListChange;

        //implement observer pattern of chnage notification test for selective binding
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only the setters of LabSessionStatus, Name, SessionID, ModifyDT and ConnectionProfile
        /// call this, each passing its constant from the region below. Fields written directly, as
        /// FillfromXML and the merge methods often do, change silently.
        /// </summary>
        private void NotifyPropertyChanged(String name)
        {
            // With no subscriber the event field is null, and invoking it would throw a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }

        #region Peroperty Name Defintation
        /// <summary>
        /// These strings are the property names handed to PropertyChanged listeners. C_Connection
        /// is also the XML element name that toXML writes and FillfromXML reads for the connection
        /// profile, so changing it changes the exchanged format.
        /// </summary>
        public const string C_SessionStatus = "LabSessionStatus";
        public const string C_SessionName = "Name";
        public const string C_Connection = "ConnectionProfile";
        public const string C_LastModifiedDate = "ModifyDT";
        public const string C_SessionID = "SessionID";
        #endregion

        /// <summary>
        /// Static, so it is shared by every session in the process; getCurrID hands out successive
        /// negative numbers from it.
        /// </summary>
        protected static int FCurrSessionID;
        private string FName;
        private string FSessionID;
        private string FFromSQLText;
        private string FFromTempScript;
        private string FParsingSchema;
        private string FPasingDatabase;
        private string FConnectionProfile;
        private string FDatabaseName;
        private string FMessage;
        private string FDescription;
        private string FWithReturnHandle;
        private DateTime FLastModifiedDate;
        private int FAltChecked;
        private int FUniquePlan;
        private int FSamePlan;
        private int FSQLGenerated;
        private int FTestedAllRecords;
        private int FTestedFirstRecord;
        /// <summary>
        /// -1 means no user choice; the public setter ignores -1, so once a real ID is stored it
        /// can only be replaced by another ID, and Init resets it.
        /// </summary>
        private int FUserDefinedBestAltID;
        private double FImprovment;
        /// <summary>
        /// -1 stands for an unknown value; UpdateTunSessionHeader copies an incoming value only
        /// when it is not -1, and the same holds for the four counters below.
        /// </summary>
        private int FProgressPercentage;
        /// <summary>
        /// DataTypes and FileGroups are appended to, one entry per DataType or FileGroup element,
        /// each time FillfromXML runs.
        /// </summary>
        private List<string> FDataTypes;
        private List<string> FFileGroups;
        
        /// <summary>
        /// Null until a Cursors element is read or InitCursorList creates it; toXML,
        /// CopyExceptScenarios and RemoveScenario check for null before use.
        /// </summary>
        private TCursorList FCursorList;
        /// <summary>
        /// Null until a Binds element is read or InitBindVariableList creates it; the Discard
        /// methods and the temp-table script methods all check it first.
        /// </summary>
        private BindVariableList FBindVariableList;
        private List<BindVariables> FLastModifyVarialbeList;
        /// <summary>
        /// Init creates this manager and toXML and CopyExceptScenarios read its Count without a
        /// null check, so it is expected to be non-null.
        /// </summary>
        private TSQLRelatedDBObjManger FSQLRelatedDBObjsforSchemaInfo;
        /// <summary>
        /// Null means no temp tables have been parsed; ParseTempTables and the merge code create
        /// the list on demand, and Restart sets it back to null.
        /// </summary>
        private List<TTempTable> FTempTableList;
        /// <summary>
        /// Created empty by Init; nothing else in this class reads or fills it beyond the property
        /// pair.
        /// </summary>
        private List<BindVariables> FScannerSendBindVariables;
        

        private String FModuleID;
        private ZenmeMex.Common.Business.TBaseCommon.ProductModule FFromProductModule;
        //
        private Queue<TLabNextAction> FNextActions;//to record whether has to Step into further operation, number 0: first record,; 1: all records; 2 next acion is get solving plan; 3: next is schema objects;5: index advising; 6: gen scripts; 7: to do both

        //To triggering Managging Plan guid
        private string FManagePlanGuideDataBaseSchema;
        private string FManagePlanGuideObjecName;
        private string FManagePlanGuideDataBaseObjectName;
        private string FManagePlanGuideScopeBatch;
        private string FManagePlanGuideHint;



        /// <summary>
        /// Init clears this flag; UpdateTunSessionHeader sets it when the incoming session has it
        /// and never clears it.
        /// </summary>
        private bool FHasAutoTuned;
        /// <summary>
        /// FillfromXML resets this to false at the start of every parse; CopyExceptScenarios and
        /// UpdateTunSessionHeader copy it from the other session.
        /// </summary>
        private bool FClearOriginalScenario;
        /// <summary>
        /// When true, toXML leaves out the Scenarios element for most commands; the
        /// RequestFileGroupAndThen commands, LabCheckValidScenario and LabLoadDeployPlanGuideResult
        /// still write it.
        /// </summary>
        private bool FOmitScenarioInXML;
        //When Adding Scenarios or Indexes -> avoid for recording three times which will decrease the performance.
        private bool FIsBatchListChange;
        /// <summary>
        /// Raw XML fragment that toXML places inside a DefaultBindVars element for the
        /// LabSetDefaultBindVar command.
        /// </summary>
        private string FDefaultBindVarsXML;

        //On Lab Level
        private TLabSessionStatus FLabSessionStatus;

        private TTuneStatusType FStatus;
        private TTuneStatusSubType FStatusSubType;
        private TLabSessionAndScenarioUIAction FLabSessionUIAction;
        
        /// <summary>
        /// Null means no handle has been received; -1 means not connected, which FillfromXML stores
        /// when the ConnHandle attribute is empty.
        /// </summary>
        private int? FConnHandle;
        /// <summary>
        /// Created by Init with its ListChanged event wired to FScenarioList_ListChanged. Each Init
        /// call, including the one in DiscardDetail, replaces the list with a new one.
        /// </summary>
        private BindingListWithOnRemove<Scenario> FScenarioList;
        /// <summary>
        /// Set through AddScenario. Once it exists, later original scenarios are copied into this
        /// same object via Assign, so references to it held elsewhere stay valid.
        /// </summary>
        private Scenario FOriginalScenario;
        /// <summary>
        /// Cache behind the BestScenario property; RemoveScenario and ClearAllScenario null it when
        /// its scenario leaves the list.
        /// </summary>
        private Scenario FBestScenario;
        /// <summary>
        /// None after Init; OptimizationGoalType, GetTestedByGoal and the scenario filters built on
        /// them throw until a real goal is set, because GetOptimizationGoalType rejects None.
        /// </summary>
        private TExeOptimizationGoal FOptimizationGoal;
        //DB helper
        private TuningLabDBAccessHelper FDBAccessHelper;
        private TUserData FUserData;
        private TOptimizationDetail FOptimizationDetail;
        private TPlanGuideDetail FPlanGuideDetail;
        private TIndexRecomDetail FIndexRecomDetail;

        //Special for CG progress bar
        private TProgressType FProgressType;
        private TLabProgressStage FStage;
        private TActionOptimizeFor FOptimizeFor;
        private TSessionUIData FSessionUIData;
        private LabMode FMode;
        /// <summary>
        /// Pool of index objects for the whole session; scenarios are linked to them by ID through
        /// each object's scenario references rather than by holding the objects.
        /// </summary>
        private List<TIndexObject> FAvailableIndex;
        private TLabCreateUserDefinedArgument FCreateUserDefinedArgument;
        private TLabUserDefinedArgumentIndex FUserDefinedArgumentIndex;
        public bool FUIModifySQLText;
        //Deploy PlanGuide
        public DeployPlanGuides FPlanGuideInUsed;

        /// <summary>
        /// These three nullable flags use null for "not received"; FillfromXML sets them from
        /// attributes and UpdateTunSessionHeader copies only non-null values.
        /// </summary>
        private bool? FParameterizable = null;
        private bool? FPlanGuideDeployConnChanged = null;
        private bool? FOrgIsFromDBObjOrInBatch = null;

        private FormatAction FUIFormatAction;

       
        private String FSendBatchObjectScript;
        private string FSendSchema;
        private string FSendObject;
        /// <summary>
        /// None means the SQL did not come with a send origin; toXML writes SendSQLFromType only
        /// when it differs from None.
        /// </summary>
        private SendSQLFrom FOrgFromType =  SendSQLFrom.None;
        private string FSendTrriggerOriginalSQLText;
        /// <summary>
        /// Init does not reset this field, so it survives DiscardDetail; FillfromXML stores the
        /// whole BatchRunCriteria element here as XML text.
        /// </summary>
        private string FBatchRunCriteriaXML;
        /// <summary>
        /// FillfromXML creates a fresh collection on a ScannedSQLs element, and later ScannedSQL
        /// elements are added to it.
        /// </summary>
        private ScannedSQLs FScannedSQLs;

        #region debug
        /// <summary>
        /// Receives the complete XML handed to FillfromXML on each call.
        /// </summary>
        private string FXMLFromEngine = String.Empty;
        #endregion

        //Record the data which has recorded the max number
        private Dictionary<string, object> FMaxOfEachScenarioField = new Dictionary<string, object>();
        /// <summary>
        /// Static caches shared by all sessions; the two PropertyInfo arrays are filled on first
        /// use, and FValueTypeAndComparable memoizes HasToStoreMax per type.
        /// </summary>
        private static PropertyInfo[] FAllPropertiesOfScenario = null;
        private static PropertyInfo[] FAllPropertiesOfExecSQLResult = null;
        private static Dictionary<Type, bool> FValueTypeAndComparable = new Dictionary<Type, bool>();
        /// <summary>
        /// Maps each optimization goal to a pair of the best scenario ID and its fig date, filled
        /// by ParseBestAlts and the merge code; a missing key reads as ID -1 through
        /// BestAltBaseInfo.
        /// </summary>
        private Dictionary<TExeOptimizationGoal, KeyValuePair<int, DateTime>> FBestAltIDByOptGoal = new Dictionary<TExeOptimizationGoal, KeyValuePair<int, DateTime>>();

        /// <summary>
        /// Reflection is done once; the names returned drive both the full recompute and the
        /// per-item update of scenario maxima.
        /// </summary>
        private static PropertyInfo[] AllPropertiesOfScenario
        {
            get
            {
                if (FAllPropertiesOfScenario == null)
                {
                    FAllPropertiesOfScenario = typeof(Scenario).GetProperties();
                }
                return TuningSession.FAllPropertiesOfScenario; 
            }
        }

        public List<BindVariables> LastModifyVarialbeList
        {
            get { return FLastModifyVarialbeList; }
            set { FLastModifyVarialbeList = value; }
        }
        public String SendBatchObjectScript
        {
            get { return FSendBatchObjectScript; }
            set { FSendBatchObjectScript = value; }
        }

        public SendSQLFrom OrgFromType
        {
            get { return FOrgFromType; }
            set { FOrgFromType = value; }
        }
        public string SendTrriggerOriginalSQLText
        {
            get { return FSendTrriggerOriginalSQLText; }
            set { FSendTrriggerOriginalSQLText = value; }
        }

        public string SendSchema
        {
            get { return FSendSchema; }
            set { FSendSchema = value; }
        }

        public string SendObject
        {
            get { return FSendObject; }
            set { FSendObject = value; }
        }


        //Triggering PlanGuide
        public string ManagePlanGuideDataBaseSchema
        {
            get { return FManagePlanGuideDataBaseSchema; }
            set { FManagePlanGuideDataBaseSchema = value; }
        }

        public string ManagePlanGuideDataBaseObjectName
        {
            get { return FManagePlanGuideDataBaseObjectName; }
            set { FManagePlanGuideDataBaseObjectName = value; }
        }

        public string ManagePlanGuideObjecName
        {
            get { return FManagePlanGuideObjecName; }
            set { FManagePlanGuideObjecName = value; }
        }

        public string ManagePlanGuideScopeBatch
        {
            get { return FManagePlanGuideScopeBatch; }
            set { FManagePlanGuideScopeBatch = value; }
        }

        public string ManagePlanGuideHint
        {
            get { return FManagePlanGuideHint; }
            set { FManagePlanGuideHint = value; }
        }


        /// <summary>
        /// The TExecSQLResults property names are used twice: as they stand for all-records results
        /// and with C_Suffix_FirstRecord added for first-record results.
        /// </summary>
        private static PropertyInfo[] AllPropertiesOfExecSQLResult_All
        {
            get
            {
                if (FAllPropertiesOfExecSQLResult == null)
                {
                    FAllPropertiesOfExecSQLResult = typeof(TExecSQLResults).GetProperties();
                }
                return TuningSession.FAllPropertiesOfExecSQLResult; 
            }
        }
        
        public List<BindVariables> ScannerSendBindVariables
        {
            get { return FScannerSendBindVariables; }
            set { FScannerSendBindVariables = value; }
        }

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes; FillfromXML, Restart and
        /// the copy methods write FLabSessionStatus directly and so raise nothing.
        /// </summary>
        public TLabSessionStatus LabSessionStatus
        {
            get { return FLabSessionStatus; }
            set
            {
                if(FLabSessionStatus != value)
                {
                    FLabSessionStatus = value;
                    NotifyPropertyChanged(C_SessionStatus);
                }
            }
        }

        public String WithReturnHandle
        {
            get { return FWithReturnHandle; }
            set { FWithReturnHandle = value; }
        }

        public String FromSQLText
        {
            get { return FFromSQLText; }
            set { FFromSQLText = value; }
        }

        public String FromTempScript
        {
            get { return FFromTempScript; }
            set { FFromTempScript = value; }
        }

        #region IGroup
        /// <summary>
        /// Notifies only on a real change; GroupName writes the same field with no notification.
        /// </summary>
        public string Name
        {
            get { return FName; }
            set
            {
                if(FName!=value)
                {
                    FName = value;
                    NotifyPropertyChanged(C_SessionName);
                }
            }
        }
        /// <summary>
        /// Shares FSessionID with SessionID; this setter skips the change notification that
        /// SessionID raises.
        /// </summary>
        public string GroupID
        {
            get { return FSessionID; }
            set{FSessionID = value;}
        }
        #endregion

        /// <summary>
        /// Keep UIs Data for serialization between Sessions and scenarios
        /// </summary>
        public TSessionUIData SessionUIData
        {
            get { return FSessionUIData; }
            set { FSessionUIData = value; }
        }
        #region Session Data
        /// <summary>
        /// Id string Tuning00xxx, where xxx is a session id starting with 000 in common banch.
        /// Because of this, all current session have SessionID > 0, 
        /// and the session detected but not assigned an ID get a number dropping down from -1
        /// </summary>
        public string SessionID
        {
            get { return FSessionID; }
            set
            {
                if(FSessionID != value)
                {
                    FSessionID = value;
                    NotifyPropertyChanged(C_SessionID);
                }
            }
        }
        /// <summary>
        /// Index objects that are available to app.
        /// All the object that are created and referenced or dropped by any scenario are saved here.
        /// </summary>
        public List<TIndexObject> AvailableIndex
        {
            get { return FAvailableIndex; }
            set { FAvailableIndex = value; }
        }
        /// <summary>
        /// Data base schema (user, ownner) in which the sql statement must be parsed
        /// </summary>
        public string ParsingSchema
        {
            get { return FParsingSchema; }
            set { FParsingSchema = value; }
        }
        public string ParsingDatabase
        {
            get { return FPasingDatabase; }
            set { FPasingDatabase = value; }
        }
        /// <summary>
        /// Progress or status message
        /// </summary>
        public string Message
        {
            get { return FMessage; }
            set { FMessage = value; }
        }
        public string ModuleID
        {
            get { return FModuleID; }
            set { FModuleID = value; }
        }
        public ZenmeMex.Common.Business.TBaseCommon.ProductModule FromProductModule
        {
            get { return FFromProductModule; }
            set { FFromProductModule = value; }
        }
        public Queue<TLabNextAction> NextActions
        {
            get { return FNextActions; }
            set { FNextActions = value; }
        }
        /// <summary>
        /// Connection profille 
        /// </summary>
        public string ConnectionProfile
        {
            // Null or empty values are ignored, so the profile cannot be cleared through this
            // property. Because FConnectionProfile is assigned first, the DBAccessHelper getter
            // sees a non-empty profile and creates the helper if needed; an existing helper gets
            // the new ProfileString. The notification is raised even when the value did not
            // change.
            get { return FConnectionProfile; }
            set
            {
                if(String.IsNullOrEmpty(value)) return;
                FConnectionProfile = value;
                if(DBAccessHelper != null)
                {
                    if (DBAccessHelper.ProfileString != value)
                    {
                        DBAccessHelper.ProfileString = value;
                    }
                }
                NotifyPropertyChanged(C_Connection);
            }
        }

        /// <summary>
        /// Data types as looked up in metadata DB.
        /// </summary>
        public List<string> DataTypes
        {
            get { return FDataTypes; }
            set { FDataTypes = value; }
        }
        /// <summary>
        /// File groups as looked up in metadata DB.
        /// </summary>
        public List<string> FileGroups
        {
            get { return FFileGroups; }
            set { FFileGroups = value; }
        }
        /// <summary>
        /// Cursors of SP.
        /// </summary>
        public TCursorList CursorList
        {
            get { return FCursorList; }
            set { FCursorList = value; }
        }
        /// <summary>
        /// Bind variables list as detected or saved in XML.
        /// </summary>
        public BindVariableList BindVariables
        {
            get { return FBindVariableList; }
            set { FBindVariableList = value; }
        }
        /// <summary>
        /// Tables ... as detected or saved in XML
        /// </summary>
        public TSQLRelatedDBObjManger SQLRelatedDBObjsforSchemaInfo
        {
            get { return FSQLRelatedDBObjsforSchemaInfo; }
            set { FSQLRelatedDBObjsforSchemaInfo = value; }
        }
        /// <summary>
        /// TempTables ... as detected or saved in XML
        /// </summary>
        public List<TTempTable> TempTableList
        {
            get { return FTempTableList; }
            set { FTempTableList = value; }
        }

        //info of the sending from scanner to lab
        public DeployPlanGuides PlanGuideInUsed
        {
            get { return FPlanGuideInUsed; }
            set { FPlanGuideInUsed = value; }
        }
        public TLabCreateUserDefinedArgument CreateUserDefinedArgument
        {
            get { return FCreateUserDefinedArgument; }
            set { FCreateUserDefinedArgument = value; }
        }

        public TLabUserDefinedArgumentIndex UserDefinedArgumentIndex
        {
            get { return FUserDefinedArgumentIndex; }
            set { FUserDefinedArgumentIndex = value; }
        }
        
        /// <summary>
        /// Session initial data and state: Description
        /// </summary>
        public string Description
        {
            get { return FDescription; }
            set { FDescription = value; }
        }
        /// <summary>
        /// Local IGroup isterface
        /// </summary>
        public string GroupName
        {
            get { return FName; }
            set { FName = value; }
        }
        /// <summary>
        /// As improvement of test scenarios vs. the original one
        /// </summary>
        public double Improvment
        {
            get { return FImprovment; }
            set { FImprovment = value; }
        }

        /// <summary>
        /// Modification date/time
        /// </summary>
        public DateTime ModifyDT
        {
            get { return FLastModifiedDate; }
            set
            {
                if(FLastModifiedDate != value)
                {
                    FLastModifiedDate = value;
                    NotifyPropertyChanged(C_LastModifiedDate);
                }
            }
        }
        public int AltChecked
        {
            get { return FAltChecked; }
            set { FAltChecked = value; }
        }
        public int UniquePlan
        {
            get { return FUniquePlan; }
            set { FUniquePlan = value; }
        }
        public int SamePlan
        {
            get { return FSamePlan; }
            set { FSamePlan = value; }
        }
        public int SQLGenerated
        {
            get { return FSQLGenerated; }
            set { FSQLGenerated = value; }
        }
        public int ProgressPercentage
        {
            get { return FProgressPercentage; }
            set { FProgressPercentage = value; }
        }
        //api for batch run multiple, when sending sql from scanner
        public string BatchRunCriteriaXML
        {
            get { return FBatchRunCriteriaXML; }
            set { FBatchRunCriteriaXML = value; }
        }

        /// <summary>
        /// Reports the date for the best optimization alternative calculated by the lab
        /// for the current optimization goal
        /// </summary>
        private KeyValuePair<int, DateTime> BestAltBaseInfo
        {
            get
            {
                // The initial pair is overwritten by TryGetValue; the else branch supplies the "no
                // best alternative" pair, ID -1 with the default date, when the current goal has
                // no entry.
                KeyValuePair<int, DateTime> lBestAlt = new KeyValuePair<int, DateTime>(-1, LabXML.DefaultDateTime);
                bool lHasVal = FBestAltIDByOptGoal.TryGetValue(OptimizationGoal, out lBestAlt);
                if (lHasVal)
                {
                    return lBestAlt;
                }
                else
                {
                    return new KeyValuePair<int, DateTime>(-1, LabXML.DefaultDateTime);
                }
            }
            set
            {
                // Writes under the current OptimizationGoal, so changing the goal first changes
                // which entry is replaced.
                FBestAltIDByOptGoal[OptimizationGoal] = value;
            }
        }

        /// <summary>
        /// Reports the date for the best optimization alternative calculated by the lab
        /// for the current optimization goal
        /// </summary>
        public DateTime BestAlternativeFig
        {
            get
            {
                // Only the date half of the pair for the current goal; the default date means no
                // best alternative is recorded.
                KeyValuePair<int, DateTime> lValue = BestAltBaseInfo;
                return lValue.Value;
            }
        }
       

        /// <summary>
        /// Gets the scenario id corresponding to the best optimization alternative 
        /// for the current optimization goal
        /// </summary>
        public int BestAlternativeID
        {
            get
            {
                // Goes through GetBestScerio, so -1 is returned both when no best ID is recorded
                // and when the recorded scenario is missing or was aborted.
                Scenario lScenario = GetBestScerio();
                if (lScenario == null)
                    return -1;
                else
                    return lScenario.ScenarioID;
            }
        }
        /// <summary>
        /// Gets the id of the scenario selected by the user 
        /// as the best optimization alternative for the current session
        /// </summary>
        public int UserDefinedBestAltID
        {
            get { return FUserDefinedBestAltID; }
            set
            {
                if(FUserDefinedBestAltID != value)
                {
                    // -1 is ignored rather than stored, so the setter cannot clear a user choice;
                    // Init is the only reset.
                    if( value != -1 )
                    {
                        FUserDefinedBestAltID = value;
                    }
                }
            }
        }
        /// <summary>
        /// Auto optimized at least once.
        /// When user shold see the results window second, third... times the report should appear in the first tab on the recommended enabled state
        /// </summary>
        public bool HasAutoTuned
        {
            get { return FHasAutoTuned; }
        }
        /// <summary>
        /// TRUE: forces original scenario data clearance and replace in on the new session's XML definition
        /// FALSE: previous values in session's XML description are carried as new ones
        /// </summary>
        public bool ClearOriginalScenario
        {
            get { return FClearOriginalScenario; }
            set { FClearOriginalScenario = value; }
        }
        /// <summary>
        /// Scenarios savings in xml
        /// </summary>
        public bool OmitScenarioInXML
        {
            get { return FOmitScenarioInXML; }
            set { FOmitScenarioInXML = value; }
        }
        /// <summary>
        /// Last modified date/time
        /// </summary>
        public DateTime LastModifiedDate
        {
            get { return FLastModifiedDate; }
            set { FLastModifiedDate = value; }
        }
        public TTuneStatusType Status
        {
            get { return FStatus; }
            set { FStatus = value; }
        }
        public TTuneStatusSubType StatusSubType
        {
            get { return FStatusSubType; }
            set { FStatusSubType = value; }
        }
        public TLabSessionAndScenarioUIAction LabSessionUIAction
        {
            get { return FLabSessionUIAction; }
            set { FLabSessionUIAction = value; }
        }
        /// <summary>
        /// DB connection handle, -1 if not connected.
        /// Uses db profile as DatabaseHandleManager key.
        /// </summary>
        public int? ConnHandle
        {
            get { return FConnHandle; ; }
            set { FConnHandle = value; }
        }
        public Boolean IsConnected
        {
            // Requires both that a handle was received and that it is not the -1 "not connected"
            // marker; null and -1 both read as disconnected.
            get { return FConnHandle.HasValue && FConnHandle.Value != -1; }
        }

        /// <summary>
        /// Which progres
        /// </summary>
        public TProgressType ProgressType
        {
            get { return FProgressType; }
            set { FProgressType = value; }
        }

        /// <summary>
        /// Current CG stage
        /// </summary>
        public TLabProgressStage Stage
        {
            get { return FStage; }
            set { FStage = value; }
        }
        /// <summary>
        /// Index Advising report details
        /// </summary>
        public TIndexRecomDetail IndexRecomDetail
        {
            get { return FIndexRecomDetail; }
            set { FIndexRecomDetail = value; }
        }
        /// <summary>
        /// Optimization Goal datails: elapsed time, physical reads etc.
        /// </summary>
        public TOptimizationDetail OptimizationDetail
        {
            get { return FOptimizationDetail; }
            set { FOptimizationDetail = value; }
        }
        public TPlanGuideDetail PlanGuideDetail
        {
            get{return FPlanGuideDetail;}
            set{FPlanGuideDetail = value;}
        }
        public TActionOptimizeFor OptimizeFor
        {
            get { return FOptimizeFor; }
            set { FOptimizeFor = value; }
        }
        /// <summary>
        /// DB helper object (connections)
        /// </summary>
        public TuningLabDBAccessHelper DBAccessHelper
        {
            get
            {
                // No profile means no helper: callers such as toXML for
                // LabLoadDeployPlanGuideResult need a non-empty ConnectionProfile or they get null
                // here.
                if (String.IsNullOrEmpty(FConnectionProfile)) return null;
                if (FDBAccessHelper == null)
                    FDBAccessHelper = new TuningLabDBAccessHelper(FConnectionProfile);
                // Each read pushes the current session handle into the helper, so a handle
                // received after the helper was created still reaches it.
                if(ConnHandle != null)
                    FDBAccessHelper.ConnHandle = ConnHandle.Value;
                return FDBAccessHelper;

            }
        }
        /// <summary>
        /// Goal optimization definition
        /// </summary>
        public TExeOptimizationGoal OptimizationGoal
        {
            get { return FOptimizationGoal; }
            set { FOptimizationGoal = value; }
        }
        /// <summary>
        /// Which set of goals is current (all records or first records=
        /// </summary>
        public TExeOptimizationGoalType OptimizationGoalType
        {
            get
            {
                // Throws while OptimizationGoal is None, because GetOptimizationGoalType has no
                // case for it.
                return GetOptimizationGoalType(OptimizationGoal);
            }
        }
        /// <summary>
        /// Which optimization goal?
        /// </summary>
        public string OptimizationGoalString
        {
            get
            {
                // GetOptimizationGoalString knows only ten goals, so the compile-time, scan and
                // read-ahead goals throw here.
                return GetOptimizationGoalString(OptimizationGoal);
            }
        }
        /// <summary>
        /// User variable saved in XML for restorage on a new lab.
        /// </summary>
        public TUserData UserData
        {
            get { return FUserData; }
            set { FUserData = value; }
        }
        /// <summary>
        /// Original Scenario
        /// </summary>
        public Scenario OriginalScenario
        {
            get { return FOriginalScenario; }
            set 
            {
                // Only Original-type scenarios are accepted; the getter returns FOriginalScenario,
                // which AddScenario may have filled by copying into an existing object rather than
                // storing value itself.
                if(value.GeneratedType == TScenarioType.Original)
                {
                    AddScenario(value);
                }
                else
                {
                    throw new System.Exception("Error in TuningSession.OriginalScenario property. Incorrect scenario type " + value.GeneratedType.ToString());
                }
            }
        }

        public Scenario BestScenario
        {
            get
            {
                // The cache is rebuilt when the recorded best ID for the current goal differs from
                // the cached scenario's ID. The outgoing scenario first gets
                // ForceRefreshScenarioNameForUI. With no recorded best, ID -1, the cache is
                // cleared. GetBestScerio may still return null for an aborted scenario.
                KeyValuePair<int,DateTime> lBestAlt = BestAltBaseInfo;
                if( lBestAlt.Key != -1)
                {
                    if(FBestScenario == null)
                    {
                        FBestScenario = GetBestScerio();
                    }
                    else if(FBestScenario != null)
                    {
                        if(FBestScenario.ScenarioID != BestAltBaseInfo.Key)
                        {
                            FBestScenario.ForceRefreshScenarioNameForUI();
                            FBestScenario = GetBestScerio();
                        }
                    }
                }
                else
                    FBestScenario = null;
                return FBestScenario;
            }
        }
        public List<Scenario> ExecutedScenarios
        {
            get
            {
                // Tested means run for the current goal's record type, first or all records,
                // regardless of whether the run succeeded; throws while the goal is None.
                List<Scenario> lList = new List<Scenario>();
                for (int i = 0; i < ScenarioList.Count; i++)
                {
                    Scenario lS = ScenarioList[i];
                    if (GetTestedByGoal(lS))
                    {
                        lList.Add(lS);
                    }
                }
                return lList;
            }
        }
        public List<Scenario> IndexGeneratedScenarios
        {
            get
            {
                List<Scenario> lList = new List<Scenario>();
                for (int i = 0; i < ScenarioList.Count; i++)
                {
                    Scenario lS = ScenarioList[i];
                    if (lS.GeneratedType == TScenarioType.GenIndex)
                    {
                        lList.Add(lS);
                    }
                }
                return lList;
            }
        }
        public List<Scenario> OptimizeGeneratedScenarios
        {
            get
            {
                List<Scenario> lList = new List<Scenario>();
                for (int i = 0; i < ScenarioList.Count; i++)
                {
                    Scenario lS = ScenarioList[i];
                    if (lS.GeneratedType == TScenarioType.GenAlt)
                    {
                        lList.Add(lS);
                    }
                }
                return lList;
            }
        }
        public List<Scenario> FasterScenarios
        {
            get
            {
                List<Scenario> lList = new List<Scenario>();
                // Empty unless the original scenario has been tested for the current goal. Each
                // other scenario must beat it strictly: with logical reads as the goal, an
                // original at 100 and an alternative at 80 qualifies, one at 100 does not.
                if (OriginalScenario != null && GetTestedByGoal(OriginalScenario))
                {
                    for (int i = 0; i < ScenarioList.Count; i++)
                    {
                        Scenario lS = ScenarioList[i];
                        if (lS != OriginalScenario && IsBestThanOriginal(lS, FOptimizationGoal))
                        {
                            lList.Add(lS);
                        }
                    }
                }
                return lList;
            }
        }
        public List<Scenario> ExecutedOptimizeGeneratedScenarios
        {
            get
            {
                List<Scenario> lList = new List<Scenario>();
                // Filters the GenAlt scenarios by GetTestedByGoal, so it is a subset of both
                // OptimizeGeneratedScenarios and ExecutedScenarios.
                List<Scenario> lGenerated = OptimizeGeneratedScenarios;
                for (int i = 0; i < lGenerated.Count; i++  )
                {
                    Scenario lS = lGenerated[i];
                    if (GetTestedByGoal(lS))
                    {
                        lList.Add(lS);
                    }
                }
                return lList;
            }
        }

        #region Session Scenario List
        /// <summary>
        /// All the scenarios, including the original one.
        /// Tunning goal setting allows to define which scenario is the best.
        /// </summary>
        public BindingListWithOnRemove<Scenario> ScenarioList
        {
            // Read-only reference; callers change membership through AddScenario and
            // RemoveScenario, which keep FOriginalScenario, bind variables and cursors in step.
            get { return FScenarioList; }

        } 
        #endregion
        public LabMode Mode
        {
            get { return FMode; }
            set { FMode = value; } 
        }

        public bool? Parameterizable
        {
            get { return FParameterizable; }
            set { FParameterizable = value; }
        }

        public bool? OrgIsFromDBObjOrInBatch
        {
            get { return FOrgIsFromDBObjOrInBatch; }
            set { FOrgIsFromDBObjOrInBatch = value; }
        }

        public FormatAction UIFormatAction
        {
            get { return FUIFormatAction; }
            set { FUIFormatAction = value; }
        }

        public bool? PlanGuideDeployConnChanged
        {
            get { return FPlanGuideDeployConnChanged; }
            set { FPlanGuideDeployConnChanged = value; }
        }
        
        public string DefaultBindVarsXML
        {
            get { return FDefaultBindVarsXML; }
            set { FDefaultBindVarsXML = value; }
        }

        // for passing the info to optimization lab if send to it from scanner
        public ScannedSQLs ScannedSQLs 
        {
            get { return FScannedSQLs; }
            set { FScannedSQLs = value; }
        }
        #endregion
        #region Constructors
        public TuningSession()
            :base()
        {
            Init();
        }
        public TuningSession(string aXML)
            :this()
        {
            // Init runs first through this(), so the XML is merged into fresh defaults.
            FillfromXML(aXML);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Hands out temporary negative IDs: -1, -2, -3 and so on. The field restarts at -1 when it
        /// is zero or positive, as on first use, or when it has reached int.MinValue, so the
        /// post-decrement cannot wrap to a positive number.
        /// </summary>
        protected static int getCurrID()
        {
            if (FCurrSessionID > -1 || FCurrSessionID == int.MinValue)
                FCurrSessionID = -1;
            return FCurrSessionID--;
        }
        /// <summary>
        /// Resets identity, status, lists and caches to their defaults. Fields not assigned here,
        /// such as FDBAccessHelper, FOptimizationDetail, FPlanGuideDetail, FBatchRunCriteriaXML,
        /// FUserDefinedArgumentIndex, FScannedSQLs and the plan guide fields, keep their values
        /// when DiscardDetail calls it again.
        /// </summary>
        protected void Init()
        {
            FScenarioList = new BindingListWithOnRemove<Scenario>();
            FSessionID = String.Empty;
            FName = String.Empty;
            FConnectionProfile = String.Empty;
            FDatabaseName = String.Empty;
            FParsingSchema = null;
            FPasingDatabase = null;
            // Message, AltChecked and the other counters go through their plain setters, which
            // have no side effects, so this matches writing the fields.
            Message = String.Empty;
            FDescription = String.Empty;
            FWithReturnHandle = String.Empty;
            FProgressPercentage = -1;
            AltChecked = -1;
            UniquePlan = -1;
            SamePlan = -1;
            SQLGenerated = -1;
            FModuleID = String.Empty;
            FFromProductModule = TBaseCommon.ProductModule.UNKNOWN;
            FUserData = new TUserData();
            FBestAltIDByOptGoal = new Dictionary<TExeOptimizationGoal, KeyValuePair<int, DateTime>>();
            FUserDefinedBestAltID = -1;
            FHasAutoTuned = false;
            OmitScenarioInXML = false;
            FLastModifiedDate = LabXML.DefaultDateTime;
            FLabSessionStatus = TLabSessionStatus.Default;
            FStatus = TTuneStatusType.None;
            FStatusSubType = TTuneStatusSubType.None;
            FLabSessionUIAction = TLabSessionAndScenarioUIAction.None;
            FConnHandle = null;
            ProgressType = TProgressType.None;
            Stage = TLabProgressStage.None;
            // Wired to the list just created; since each Init builds a new list, the handler is
            // attached exactly once per list.
            FScenarioList.ListChanged += new System.ComponentModel.ListChangedEventHandler(FScenarioList_ListChanged);
            FSQLRelatedDBObjsforSchemaInfo = new TSQLRelatedDBObjManger();
          
            IndexRecomDetail = null;
            FOriginalScenario = null;
            FBestScenario = null;
            FOptimizationGoal = TExeOptimizationGoal.None;
            FDataTypes = new List<string>();
            FFileGroups = new List<string>();
            FTempTableList = null;
            FCursorList = null;
            FBindVariableList = null;
            FAvailableIndex = new List<TIndexObject>();
            FMode = LabMode.Default;
            FPlanGuideInUsed = null;
            FLastModifyVarialbeList = new List<BindVariables>();
            FScannerSendBindVariables = new List<BindVariables>();
            FSendBatchObjectScript = null;
            FSendSchema = null;
            FSendObject = null;
            FSendTrriggerOriginalSQLText = null;
            FOrgFromType = SendSQLFrom.None;
        }


        public virtual String toXML(TSQLLabUIActions aCommand)
        {
            // Always writes the Group head node; the overload below lets callers omit it.
            return this.toXML(true, aCommand);
        }
        /// <summary>
        /// Writes a whole XML document into a StringBuilder. The Group element carries name and
        /// mode, the switch adds what the command needs, and the shared default tail may add the
        /// scenario list and closes the document.
        /// </summary>
        public virtual String toXML(bool aHadHeadNode, TSQLLabUIActions aCommand)
        {
            StringBuilder sb = new StringBuilder();

                using (XmlWriter xmlWriter = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
                {
                    xmlWriter.WriteStartDocument();
                    // Without the Group head node, the name and mode attributes are skipped and the
                    // elements that follow are written with no enclosing element. The caller is then
                    // expected to embed the fragment inside its own element.
                    if (aHadHeadNode == true)
                    {
                        xmlWriter.WriteStartElement("Group");
                        //ID
                        LabXML.WriteAttributeStringIfExist(xmlWriter, "name", FSessionID);//"name" is required for Group on front end
                        LabXML.WriteAttributeStringIfExist(xmlWriter, "mode", LabXML.LabModeToText(Mode));
                    }
                    // Every case ends with goto default, so the command-specific output is always
                    // followed by the shared tail; a case ending in break would skip the scenario
                    // list and the explicit end-of-document steps.
                    switch(aCommand)
                    {
                        case TSQLLabUIActions.LabSaveLab:
                            // The user data XML is written raw, so it must already be a
                            // well-formed fragment; default then leaves out the scenarios, since
                            // LabSaveLab is on its exclusion list.
                            xmlWriter.WriteRaw(FUserData.ToXML());
                            goto default;
                        case TSQLLabUIActions.LabModifyTempTables:
                            // The TempTableList element is written even when there are no temp
                            // tables, giving an empty element.
                            xmlWriter.WriteStartElement("TempTableList");
                            // FTempTableList is null after Init and Restart until temp tables
                            // have been parsed or assigned.
                            if (FTempTableList != null)
                            foreach (TTempTable lTempTable in FTempTableList)
                            {
                                xmlWriter.WriteRaw(lTempTable.ToXML());
                            }
                            xmlWriter.WriteEndElement();
                            //
                            if (FTempTableList != null && FTempTableList.Count > 0 && FBindVariableList != null)
                                xmlWriter.WriteRaw(FBindVariableList.ToXML());

                            if (FSQLRelatedDBObjsforSchemaInfo != null && FSQLRelatedDBObjsforSchemaInfo.Count > 0)
                            {
                                xmlWriter.WriteRaw(FSQLRelatedDBObjsforSchemaInfo.ToXML());
                            }
                            goto default;
                        case TSQLLabUIActions.LabTempTableBindVarReq:
                            xmlWriter.WriteStartElement("TempTableList");
                            if (FTempTableList != null)
                            foreach (TTempTable lTempTable in FTempTableList)
                            {
                                xmlWriter.WriteRaw(lTempTable.ToXML());
                            }
                            xmlWriter.WriteEndElement();
                            //
                            goto default;
                        case TSQLLabUIActions.LabReuseLab:
                            // Attribute writes here land on the open Group element, so in these
                            // cases they must come before any child element is written.
                            LabXML.WriteAttributeStringIfExist(xmlWriter, "DeleteOriginal", "false");
                            goto default;
                        case TSQLLabUIActions.LabRestartLabClearOriginal:
                            LabXML.WriteAttributeStringIfExist(xmlWriter, "DeleteOriginal", "true");
                            if(Mode == LabMode.GetPlan )
                            {
                                // Clearing the original in GetPlan mode always sends FormatAction
                                // False, whereas keeping it sends the session's current
                                // FUIFormatAction.
                                LabXML.WriteAttributeStringIfExist(xmlWriter, "FormatAction", "False");
                            }
                            goto default;
                        case TSQLLabUIActions.LabRestartLabKeepOriginal:
                            LabXML.WriteAttributeStringIfExist(xmlWriter, "DeleteOriginal", "False");
                            if (Mode == LabMode.GetPlan)
                            {
                                LabXML.WriteAttributeStringIfExist(xmlWriter, "FormatAction", this.FUIFormatAction.ToString());
                            }
                            goto default;
                        case TSQLLabUIActions.LabCreateNewLab:
                            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlWriter, "SessionName", FName);
                            goto default;
                        case TSQLLabUIActions.LabLoadLab:
                            //xml writer for nothing return especially of UniqueId
                            goto default;
                        case TSQLLabUIActions.LabLoadDeployPlanGuideResult:
                            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlWriter, C_Connection, FConnectionProfile);
                            
                            xmlWriter.WriteStartElement("ParsingDatabase");
                            // Reads the current database from DBAccessHelper, so this command
                            // needs a non-empty ConnectionProfile.
                            xmlWriter.WriteCData(TXMLOperator.HtmlEncode(LabXML.ToStringConversion(DBAccessHelper.CurrentDatabase)));
                            xmlWriter.WriteEndElement();
                            goto default;
                        case TSQLLabUIActions.LabGetConnectionHandle:
                            // The connection handle request always sends the fixed ConnIdx value 1
                            // on the Group element.
                            LabXML.WriteAttributeStringIfExist(xmlWriter, "ConnIdx", "1");
                            goto default;
                        case TSQLLabUIActions.LabAutoOptimizeFirstRecord:
                        case TSQLLabUIActions.LabExecuteScenarioFirstRecord:
                        case TSQLLabUIActions.LabAutoPlanGuideFirstRecord:
                        case TSQLLabUIActions.LabBatchExeScenarioFirstRecord:
                        case TSQLLabUIActions.LabBatchMultipleExeScenarioFirstRecord:
                            // The five first-record commands share one attribute value, and the
                            // five all-records commands below share the other, which FillfromXML
                            // reads back into FOptimizeFor.
                            LabXML.WriteAttributeStringIfExist(xmlWriter, "OptimizeFor", TActionOptimizeFor.FirstRecord.ToString());
                            goto default;
                        case TSQLLabUIActions.LabExecuteScenarioAllRecords:
                        case TSQLLabUIActions.LabAutoOptimizeAllRecords:
                        case TSQLLabUIActions.LabAutoPlanGuideAllRecords:
                        case TSQLLabUIActions.LabBatchExeScenarioAllRecords:
                        case TSQLLabUIActions.LabBatchMultipleExeScenarioAllRecords:
                            LabXML.WriteAttributeStringIfExist(xmlWriter, "OptimizeFor", TActionOptimizeFor.AllRecords.ToString());
                            goto default;
                        case TSQLLabUIActions.LabModifyBindVarList:
                            // FBindVariableList is null-checked here, as in the temp-table case
                            // above.
                            if (FBindVariableList != null)
                                xmlWriter.WriteRaw(FBindVariableList.ToXML());
                            // FLastModifyVarialbeList is expected non-null here: Init creates it
                            // and FillfromXML creates it when missing.
                            if (FLastModifyVarialbeList.Count > 0)
                            {
                                xmlWriter.WriteStartElement("LastModifyVars");
                                foreach (BindVariables lBV in FLastModifyVarialbeList)
                                {
                                    xmlWriter.WriteRaw(lBV.ToXMLNode());
                                }
                                xmlWriter.WriteEndElement();
                            }
                            goto default;
                        case TSQLLabUIActions.LabSetConnection:
                            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlWriter, C_Connection, FConnectionProfile);
                            
                            xmlWriter.WriteStartElement("ParsingUser");
                            xmlWriter.WriteCData(TXMLOperator.HtmlEncode(LabXML.ToStringConversion(FParsingSchema)));
                            xmlWriter.WriteEndElement();
                            
                            xmlWriter.WriteStartElement("ParsingDatabase");
                            xmlWriter.WriteCData(TXMLOperator.HtmlEncode(LabXML.ToStringConversion(FPasingDatabase)));
                            xmlWriter.WriteEndElement();
                            goto default;
                        case TSQLLabUIActions.LabSetDefaultBindVar:
                            LabXML.WriteAsRawInElementIfExist(xmlWriter, "DefaultBindVars", DefaultBindVarsXML);
                            goto default;
                        case TSQLLabUIActions.LabModifyLab:
                            // The nullable flag is written only when it is true; null and false
                            // both write nothing.
                            if (FOrgIsFromDBObjOrInBatch == true)
                            {
                                LabXML.WriteAttributeStringIfExist(xmlWriter, "OrgIsFromDBObjOrInBatch", FOrgIsFromDBObjOrInBatch);
                            }

                            // The send-origin fields travel only in GetPlan mode, and each only
                            // when set.
                            if (Mode == LabMode.GetPlan)
                            {
                                if (FSendBatchObjectScript != null)
                                    LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlWriter, "SendBatchObjectScript", FSendBatchObjectScript);

                                if (FSendSchema != null)
                                    LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlWriter, "SendSchema", FSendSchema);

                                if (FSendObject != null)
                                    LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlWriter, "SendObject", FSendObject);

                                if (FSendTrriggerOriginalSQLText != null)
                                    LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlWriter, "TriggerSQLText", FSendTrriggerOriginalSQLText);

                                if (FOrgFromType != SendSQLFrom.None)
                                    LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlWriter, "SendSQLFromType", FOrgFromType.ToString());
                            }

                            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlWriter, "SessionName", FName);
                            
                            // OptGoal goes out as text from TExeOptimizationGoalToText here, while
                            // LabGetListOfScenarios writes the enum name raw, so the two commands
                            // can carry different spellings.
                            LabXML.WriteAsCDataWithHTMLEncodeInElementIfExist(xmlWriter, "OptGoal", LabXML.TExeOptimizationGoalToText(FOptimizationGoal));
                            
                            if (FCursorList != null)
                                xmlWriter.WriteRaw(FCursorList.ToXML());
                            goto default;

                        case TSQLLabUIActions.LabModifyBatchRunCriteria:
                            // The criteria XML is written raw, exactly as FillfromXML captured it
                            // from the BatchRunCriteria element.
                            xmlWriter.WriteRaw(BatchRunCriteriaXML);
                            goto default;
                        case TSQLLabUIActions.LabModifyIndex:
                        case TSQLLabUIActions.LabModifyIndexStatus:
                        case TSQLLabUIActions.LabGenerateIndexScripts:
                            // Jumps into the file group case so all four index commands send the
                            // same AvaiableIdxList_Disp element.
                            goto case TSQLLabUIActions.LabModifyFileGroup;
                        case TSQLLabUIActions.LabModifyFileGroup:
                            // The element is left out entirely when the pool is empty, unlike
                            // TempTableList.
                            if (AvailableIndex.Count > 0)
                            {
                                xmlWriter.WriteStartElement("AvaiableIdxList_Disp");
                                foreach (TIndexObject lIdxObj in AvailableIndex)
                                {
                                    xmlWriter.WriteRaw(lIdxObj.ToXML());
                                }
                                xmlWriter.WriteEndElement();
                            }
                            goto default;
                        case TSQLLabUIActions.LabGetListOfScenarios:
                            //optimizaiton optimization goal is a dependancy for scenario list loading
                            xmlWriter.WriteStartElement("OptGoal");
                            xmlWriter.WriteRaw(FOptimizationGoal.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement("ScenarioListOption");
                            // The top-scenarios count goes in the value attribute and the
                            // scenarios mode as element text, both read from the lab settings
                            // singleton at call time.
                            LabXML.WriteAttributeStringIfExist(xmlWriter, "value", TParaSQLab.Instance.ResolutionReportTopScenariosNumber.Value.ToString());
                            xmlWriter.WriteRaw(TParaSQLab.Instance.ResolutionReportScenariosMode.Value.ToString());
                            xmlWriter.WriteEndElement();
                            goto default;
                        case TSQLLabUIActions.LabFormat:
                            if (Mode == LabMode.GetPlan)
                            {
                                LabXML.WriteAttributeStringIfExist(xmlWriter, "FormatAction", this.FUIFormatAction.ToString());
                            }
                            goto default;

                        case TSQLLabUIActions.LabGetTableIndexs:
                            // This object and the user-defined argument below write themselves
                            // through the open writer instead of returning XML text.
                            if (UserDefinedArgumentIndex != null)
                            {
                                UserDefinedArgumentIndex.ToXML(xmlWriter);
                            }
                            goto default;

                        case TSQLLabUIActions.LabCreateUserDefinedAlternative:
                            if (CreateUserDefinedArgument != null)
                            {
                                CreateUserDefinedArgument.ToXML(xmlWriter);
                            }
                            goto default;
                        default:
#region uneseccary data in xml has to be removed
                            // Scenarios are written in two situations. In the first,
                            // OmitScenarioInXML is false, the list is non-empty and the command is
                            // not on the exclusion list. In the second, the command is one of the
                            // forced group at the end, whatever the flag or list size. For
                            // example, LabCheckValidScenario with no scenarios still writes an
                            // empty Scenarios element.
                            if ((OmitScenarioInXML == false &&
                                ScenarioList != null && ScenarioList.Count > 0 &&

                                //There is no data need to return to the lab
                                aCommand != TSQLLabUIActions.LabCreateNewLab &&
                                aCommand != TSQLLabUIActions.LabGetListOfLab &&
                                aCommand != TSQLLabUIActions.LabLoadLab &&
                                aCommand != TSQLLabUIActions.LabReuseLab &&
                                aCommand != TSQLLabUIActions.LabOptimizing &&
                                aCommand != TSQLLabUIActions.LabOptimizeAndIndexOptimizeStage &&
                                aCommand != TSQLLabUIActions.LabSetConnection &&
                                aCommand != TSQLLabUIActions.LabSaveLab &&
                                aCommand != TSQLLabUIActions.LabDeleteLab &&
                                aCommand != TSQLLabUIActions.LabCloseLab &&
                                aCommand != TSQLLabUIActions.LabModifyLab &&

                                aCommand != TSQLLabUIActions.LabAutoOptimizeFirstRecord &&
                                aCommand != TSQLLabUIActions.LabAutoOptimizeAllRecords &&
                                aCommand != TSQLLabUIActions.LabAutoPlanGuideFirstRecord &&
                                aCommand != TSQLLabUIActions.LabAutoPlanGuideAllRecords &&
                                aCommand != TSQLLabUIActions.LabIndexAdvice &&
                                aCommand != TSQLLabUIActions.LabOptimizeAndIndexIndexStage &&
                                aCommand != TSQLLabUIActions.LabCreateUserDefinedAlternative &&

                                aCommand != TSQLLabUIActions.LabRestartLabKeepOriginal &&
                                aCommand != TSQLLabUIActions.LabRestartLabClearOriginal &&

                                aCommand != TSQLLabUIActions.LabRefreshAllPlan &&
                                aCommand != TSQLLabUIActions.LabFillMissingPlan &&
                                aCommand != TSQLLabUIActions.LabLoadTempTables &&
                                aCommand != TSQLLabUIActions.LabGetConnectionHandle) ||
                                (
                                    aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenExecuteFirstRecord ||
                                    aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenExecuteAllRecords ||
                                    aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenGetPlan ||
                                    aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenGetVirtualPlan ||
                                    aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenRefreshAllPlan ||
                                    aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenFillMissingPlan ||
                                    //CG batch run needed scenario for GenIdx only 
                                    aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunFirstRecord ||
                                    aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunAllRecords

                                    || aCommand == TSQLLabUIActions.LabCheckValidScenario || //return only generated idx case
                                    aCommand == TSQLLabUIActions.LabLoadDeployPlanGuideResult
                                )
                            )
                            {
                                xmlWriter.WriteStartElement("Scenarios");
                                foreach (Scenario lSce in ScenarioList)
                                {
                                    // For the RequestFileGroupAndThen commands only GenIndex
                                    // scenarios are serialized; every other command that reaches
                                    // here, including LabCheckValidScenario, writes all scenarios.
                                    if (
                                        !( //Scenario generate is only for GenIdx batch run in GenIdx
                                           aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenExecuteFirstRecord ||
                                           aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenExecuteAllRecords ||
                                           aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenGetPlan ||
                                           aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenGetVirtualPlan ||
                                           aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenRefreshAllPlan ||
                                           aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenFillMissingPlan ||
                                            //GenIdx cg batch run sending valid index scenario only
                                           aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunFirstRecord ||
                                           aCommand == TSQLLabUIActions.LabRequestFileGroupAndThenBatchRunAllRecords
                                        ) || lSce.GeneratedType == TScenarioType.GenIndex //Only send back generai idx secenario (the vailed one)
                                    )
                                    {
                                        xmlWriter.WriteRaw(lSce.toXML(aCommand));
                                    }
                                }
                                xmlWriter.WriteEndElement();
                            }
#endregion
                            // Without the head node there is no Group element to close;
                            // WriteEndDocument closes whatever is still open.
                            if(aHadHeadNode == true) xmlWriter.WriteEndElement();//Group
                            xmlWriter.WriteEndDocument();
                            xmlWriter.Close();
                            break;
                    }
                }
            // The text is read after the using block, when Close has flushed the writer into sb.
            return sb.ToString();
        }

        //Updates the data structure from xml
        public virtual void FillfromXML(string aXML)
        {
            //Clear the original scenario flag
            FClearOriginalScenario = false;
            //Default set
            Status = TTuneStatusType.None;
            FStatusSubType = TTuneStatusSubType.None;

            // The raw input is kept whole, before any parsing.
            FXMLFromEngine = aXML;
            using (StringReader contentStringReader = new StringReader(aXML))
            {
                using (XmlReader lReader = XmlReader.Create(contentStringReader))
                {
                    // When no Group element exists, the first pass reads nothing and only the
                    // Message pass can change state.
                    if (TXMLOperator.gotoNode(lReader, "Group"))
                    {
                        // The body runs on the current node before Read is called, so the Group
                        // element itself is handled first; after that every descendant element is
                        // matched by name at any depth.
                        do
                        {
                            lReader.MoveToContent();
                            if (lReader.NodeType == XmlNodeType.Element)
                            {
                                if (lReader.Name.Equals("Group"))
                                {
                                    while (lReader.MoveToNextAttribute())
                                    {
                                        if (lReader.Name == "name")
                                            SessionID = lReader.Value;
                                        else if (lReader.Name == "mode")
                                            Mode = LabXML.ToLabMode(lReader.Value);
                                        else if (lReader.Name == "status") //Lab Status with different values as defined on TLabSessionStatus
                                            FLabSessionStatus = LabXML.ToTLabSessionStatus(lReader.Value);
                                        else if (lReader.Name == "UIaction") //Lab & scenario Status as defined in TLabSessionAndScenarioUIAction
                                            FLabSessionUIAction = LabXML.ToTLabSessionAndScenarioUIAction(lReader.Value);
                                        else if (lReader.Name == "OptimizeFor")
                                            FOptimizeFor = LabXML.ToTOptimizeFor(lReader.Value);
                                        else if (lReader.Name == "ConnHandle")
                                        {
                                            // Convert.ToInt32 throws FormatException for
                                            // non-numeric text; an empty attribute maps to the -1
                                            // "not connected" marker.
                                            if (String.IsNullOrEmpty(lReader.Value))
                                                //connext
                                                FConnHandle = -1;
                                            else
                                                FConnHandle = Convert.ToInt32(lReader.Value);
                                        }
                                        else if (lReader.Name == "Parameterizable")
                                        {
                                            // Compared after ToUpper, so "true" and "True" count;
                                            // any other text, such as "1", gives false rather than
                                            // null.
                                            FParameterizable = lReader.Value.ToUpper() == "TRUE";
                                        }
                                        else if (lReader.Name == "PlanGuideDeployConnChanged")
                                        {
                                            FPlanGuideDeployConnChanged = lReader.Value.ToUpper() == "TRUE";
                                        }
                                        else if (lReader.Name == "FormatAction")
                                        {
                                            FUIFormatAction = LabXML.StringToFormatAction(lReader.Value);
                                        }
                                        else if (lReader.Name == "OrgIsFromDBObjOrInBatch")
                                        {
                                            FOrgIsFromDBObjOrInBatch = lReader.Value.ToUpper() == "TRUE";
                                        }
                                    }
                                }
                                else if (lReader.Name.Equals("SessionName"))
                                {
                                    // Goes through the Name setter, so listeners get a change
                                    // notification.
                                    Name = TXMLOperator.readNodeValue(lReader);
                                }
                                else if (lReader.Name.Equals("UserData"))
                                {
                                    FUserData.FillfromXML(TXMLOperator.readNodeTreeString(lReader));
                                }
                                else if (lReader.Name.Equals("OptGoal"))
                                {
                                    FOptimizationGoal = LabXML.ToTOptimizationGoal(TXMLOperator.readNodeValue(lReader));
                                }
                                else if(lReader.Name.Equals("BatchRunCriteria"))
                                {
                                    BatchRunCriteriaXML = LabXML.ReadOuterNodeAsXML(lReader);
                                }
                                else if (lReader.Name.Equals(C_Connection))
                                {
                                    // Through the setter: an empty value is ignored, and a
                                    // non-empty one also reaches the database helper.
                                    ConnectionProfile = TXMLOperator.readNodeValue(lReader);
                                }
                                 else if (lReader.Name.Equals("DeployPlanGuides"))
                                {
                                    FPlanGuideInUsed = new DeployPlanGuides(TXMLOperator.readNodeTreeString(lReader));
                                }
                                else if (lReader.Name.Equals("ParsingUser"))
                                {
                                    ParsingSchema = TXMLOperator.readNodeValue(lReader);
                                }
                                else if (lReader.Name.Equals("ParsingDatabase"))
                                {
                                    ParsingDatabase = TXMLOperator.readNodeValue(lReader);
                                }
                                else if (lReader.Name.Equals("LastModifiedDate"))
                                {
                                    FLastModifiedDate = TXMLOperator.readNodeValueToDateTime(lReader);
                                }
                                else if (lReader.Name == "SendBatchObjectScript")
                                {
                                    FSendBatchObjectScript = TXMLOperator.readNodeValue(lReader);
                                }
                                else if (lReader.Name == "SendSQLFromType")
                                {
                                    FOrgFromType = LabXML.StingToSendSQLFrom(TXMLOperator.readNodeValue(lReader));
                                }
                                else if (lReader.Name == "SendSchema")
                                {
                                    FSendSchema = TXMLOperator.readNodeValue(lReader);
                                }
                                else if (lReader.Name == "SendObject")
                                {
                                    FSendObject = TXMLOperator.readNodeValue(lReader);
                                }
                                else if (lReader.Name == "TriggerSQLText")
                                {
                                    FSendTrriggerOriginalSQLText = TXMLOperator.readNodeValue(lReader);
                                }
                                else if (lReader.Name.Equals("UserDefinedBestAlt"))
                                {
                                    // Int32.TryParse sets its output to 0 on failure, so an id
                                    // such as "abc" stores 0, which IsOrignialScenario treats as
                                    // the original; -1 is dropped by the setter.
                                    while (lReader.MoveToNextAttribute())
                                    {
                                        if (lReader.Name == "id")
                                        {
                                            string lId = lReader.Value;
                                            if (!String.IsNullOrEmpty(lId))
                                            {
                                                int lVal = -1;
                                                Int32.TryParse(lId, out lVal);
                                                UserDefinedBestAltID = lVal;
                                            }
                                        }
                                    }
                                }
                                else if (lReader.Name.Equals("IndexObj"))
                                {
                                    // Each IndexObj element is appended as a new object, with no
                                    // check for an existing index of the same ID.
                                    AvailableIndex.Add(new TIndexObject(lReader.ReadSubtree()));
                                }
                                else if (lReader.Name.Equals("Scenario"))
                                {
                                    // AddScenario throws for a negative ID and turns ID 0 into the
                                    // original scenario.
                                    Scenario lSce = new Scenario(TXMLOperator.readNodeTreeString(lReader));
                                    AddScenario(lSce);
                                }
                                else if (lReader.Name.Equals("FileGroup"))
                                {
                                    FFileGroups.Add(TXMLOperator.readNodeValue(lReader));
                                }
                                else if (lReader.Name.Equals("Progress"))
                                {
                                    // Attributes are matched by name, so their order does not
                                    // matter here; Stage also becomes the Message text verbatim.
                                    while (lReader.MoveToNextAttribute())
                                    {
                                        if (lReader.Name == "type" || lReader.Name == "Type")
                                        {
                                            string lType = lReader.Value;
                                            if (!String.IsNullOrEmpty(lType))
                                            {
                                                ProgressType = LabXML.ParseProgressType(lType);
                                            }
                                        }
                                        else if (lReader.Name == "Stage")
                                        {
                                            Stage = LabXML.ParseTLabProgressStage(lReader.Value);
                                            Message = lReader.Value;
                                        }
                                        else if (lReader.Name == "Percentage")
                                        {
                                            int lVal = -1;
                                            // A failed parse leaves 0, not -1, in lVal because
                                            // TryParse resets its output; an empty Percentage
                                            // therefore reads as 0 percent. The same applies to
                                            // the counters below.
                                            Int32.TryParse(lReader.Value, out lVal);
                                            ProgressPercentage = lVal;
                                        }
                                        else if (lReader.Name == "AltChecked")
                                        {
                                            int lVal = -1;
                                            Int32.TryParse(lReader.Value, out lVal);
                                            this.AltChecked = lVal;
                                        }
                                        else if (lReader.Name == "UniquePlan")
                                        {
                                            int lVal = -1;
                                            Int32.TryParse(lReader.Value, out lVal);
                                            this.UniquePlan = lVal;
                                        }
                                        else if (lReader.Name == "SQLGenerated")
                                        {
                                            int lVal = -1;
                                            Int32.TryParse(lReader.Value, out lVal);
                                            this.SQLGenerated = lVal;
                                        }
                                        else if (lReader.Name == "SamePlan")
                                        {
                                            int lVal = -1;
                                            Int32.TryParse(lReader.Value, out lVal);
                                            this.SamePlan = lVal;
                                        }
                                        else if (lReader.Name == "Percentage")
                                        {
                                            int lVal = -1;
                                            Int32.TryParse(lReader.Value, out lVal);
                                            ProgressPercentage = lVal;
                                        }
                                    }
                                }
                                else if (lReader.Name.Equals("DataType"))
                                {
                                    FDataTypes.Add(TXMLOperator.readNodeValue(lReader));
                                }
                                else if (lReader.Name.Equals("OptimizationGoal"))
                                {
                                    // The subtree is handed to ParseBestAlts, which fills
                                    // FBestAltIDByOptGoal per goal.
                                    ParseBestAlts(TXMLOperator.readNodeTreeString(lReader));
                                }
                                else if (lReader.Name.Equals("OptimizationDetail"))
                                {
                                    this.OptimizationDetail = new TOptimizationDetail(TXMLOperator.readNodeTreeString(lReader));
                                }
                                else if (lReader.Name.Equals("PlanGuideDetail"))
                                {
                                    this.FPlanGuideDetail = new TPlanGuideDetail(lReader.ReadSubtree());
                                }
                                else if (lReader.Name.Equals("Improvment"))
                                {
                                    string lValStr = TXMLOperator.readNodeValue(lReader);
                                    if (!String.IsNullOrEmpty(lValStr))
                                    {
                                        Double lVal = -1;
                                        // Only non-empty text changes Improvment; an empty element
                                        // keeps the previous value.
                                        lVal = TCommon.TryParseDoubleWithConversion(lValStr);
                                        this.Improvment = lVal;
                                    }
                                }
                                else if (lReader.Name.Equals("GenIdxResult"))
                                {
                                    IndexRecomDetail = new TIndexRecomDetail(TXMLOperator.readNodeTreeString(lReader));
                                }
                                else if (lReader.Name.Equals("Cursors"))
                                {
                                    FCursorList = new TCursorList(TXMLOperator.readNodeTreeString(lReader));
                                }
                                else if (lReader.Name.Equals("Binds"))
                                {
                                    FBindVariableList = new BindVariableList(TXMLOperator.readNodeTreeString(lReader));
                                }
                                else if (lReader.Name.Equals("LastModifyVars"))
                                {
                                    // The list is appended to, not cleared, so entries from
                                    // earlier parses remain.
                                    if (FLastModifyVarialbeList == null)
                                        FLastModifyVarialbeList = new List<BindVariables>();
                                    ParseLastModifyBindVars(TXMLOperator.readNodeTreeString(lReader));
                                }
                                else if (lReader.Name.Equals("SQLRelatedDBObjs"))
                                {
                                    FSQLRelatedDBObjsforSchemaInfo.FillfromXML(TXMLOperator.readNodeTreeString(lReader));
                                }
                                else if (lReader.Name.Equals("TempTableList"))
                                {
                                    // Temp tables from each TempTableList element are appended to
                                    // any already held.
                                    if (FTempTableList == null)
                                        FTempTableList = new List<TTempTable>();
                                    ParseTempTables(TXMLOperator.readNodeTreeString(lReader));
                                }
                                else if (lReader.Name.Equals("ScannedSQLs"))
                                {
                                    // A ScannedSQL element has to follow a ScannedSQLs element,
                                    // because FScannedSQLs is only created here.
                                    FScannedSQLs = new ScannedSQLs();
                                }
                                else if (lReader.Name.Equals("ScannedSQL"))
                                {
                                    ScannedSQL lScannedSQL;
                                    SQLWorkloadSQLServerCommon.Read(lReader, out lScannedSQL);  
                                    FScannedSQLs.Add(lScannedSQL);
                                }
                            }
                        } while (lReader.Read());
                    }
                }
            }

            // Second, independent pass over the same text. The Message attributes are read by
            // position, Type first and Percentage second. For example, Type IndexAdvising with
            // Percentage 40 sets Status to GenIdxStatus and progress to 40.
            using (StringReader contentStringReader = new StringReader(aXML))
            {
                using (XmlReader lReader = XmlReader.Create(contentStringReader))
                {
                    if (TXMLOperator.gotoNode(lReader, "Message"))
                    {
                        lReader.MoveToNextAttribute();
                        if (lReader.Name == "Type")
                        {
                            if (lReader.Value == "IndexAdvising")
                            {
                                this.Status = TTuneStatusType.GenIdxStatus;
                            }
                        }
                        lReader.MoveToNextAttribute();
                        if (lReader.Name == "Percentage")
                        {
                            int lVal = -1;
                            Int32.TryParse(lReader.Value, out lVal);
                            ProgressPercentage = lVal;
                        }
                        Message = TXMLOperator.readNodeValue(lReader);

                    }
                }
            }
        }

        /// <summary>
        /// Called by FillfromXML after it has ensured FTempTableList is non-null; every TempTable
        /// element in the fragment becomes one appended entry.
        /// </summary>
        private void ParseTempTables(string aXml)
        {
            using (StringReader SR = new StringReader(aXml))
            {
                using (XmlReader tempReader = XmlReader.Create(SR))
                {
                    do
                    {
                        tempReader.MoveToContent();
                        if (tempReader.NodeType == XmlNodeType.Element)
                        {
                            if (tempReader.Name == "TempTable")
                            {
                                FTempTableList.Add(new TTempTable(TXMLOperator.readNodeTreeString(tempReader)));
                            }
                        }
                    } while (tempReader.Read());

                }
            }
        }


        /// <summary>
        /// Each Bind element becomes a BindVariables filled by FillfromXMLLastModifyVars and
        /// appended; the caller creates the list first.
        /// </summary>
        private void ParseLastModifyBindVars(string aXml)
        {
            using (StringReader SR = new StringReader(aXml))
            {
                using (XmlReader tempReader = XmlReader.Create(SR))
                {
                    do
                    {
                        tempReader.MoveToContent();
                        if (tempReader.NodeType == XmlNodeType.Element)
                        {
                            if (tempReader.Name == "Bind")
                            {
                                BindVariables lLastBV = new BindVariables();
                                lLastBV.FillfromXMLLastModifyVars(TXMLOperator.readNodeTreeString(tempReader));
                                FLastModifyVarialbeList.Add(lLastBV);
                            }
                        }
                    } while (tempReader.Read());

                }
            }
        }


        /// <summary>
        /// For each OptGoal element whose name maps to a goal other than None, stores the id and
        /// fig_value pair under that goal, replacing any earlier entry for the same goal.
        /// </summary>
        private void ParseBestAlts(string aXml)
        {
            using (StringReader SR = new StringReader(aXml))
            {
                using (XmlReader tempReader = XmlReader.Create(SR))
                {
                    if (TXMLOperator.gotoNode(tempReader, "OptimizationGoal"))
                    {
                        TExeOptimizationGoal lOptimizationGoal = TExeOptimizationGoal.None;
                        int lId = -1;
                        lId = -1;
                        DateTime lDate = LabXML.DefaultDateTime;
                        do
                        {
                            tempReader.MoveToContent();
                            if (tempReader.NodeType == XmlNodeType.Element)
                            {
                                if (tempReader.Name == "OptGoal")
                                {
                                    // MoveToNextAttribute continues from the name attribute, so id
                                    // and fig_value are picked up only when they appear after
                                    // name.
                                    tempReader.MoveToAttribute("name");
                                    lOptimizationGoal = LabXML.ToTOptimizationGoal(tempReader.Value);
                                    if (lOptimizationGoal != TExeOptimizationGoal.None)
                                    {
                                        while (tempReader.MoveToNextAttribute())
                                        {
                                            if (tempReader.Name == "fig_value")
                                            {
                                                lDate = LabXML.readDateLessValueToDateTime(tempReader);
                                            }
                                            else if (tempReader.Name == "id")
                                            {
                                                Int32.TryParse(tempReader.Value, out lId);
                                            }
                                        }
                                        if (FBestAltIDByOptGoal.ContainsKey(lOptimizationGoal))
                                            FBestAltIDByOptGoal[lOptimizationGoal] = new KeyValuePair<int, DateTime>(lId, lDate);
                                        else
                                            FBestAltIDByOptGoal.Add(lOptimizationGoal, new KeyValuePair<int, DateTime>(lId, lDate));
                                    }
                                }
                            }
                        } while (tempReader.Read());

                    }
                }
            }
        }

        /// <summary>
        /// Clears run results and parsed detail (best alternatives, details, file groups, cursors,
        /// binds, temp tables, index pool) but keeps identity, connection, mode and all scenarios.
        /// </summary>
        public void Restart()
        {
            Status = TTuneStatusType.None;
            FStatusSubType = TTuneStatusSubType.None;
            FLabSessionStatus = TLabSessionStatus.Default;
            OmitScenarioInXML = false;
            FBestAltIDByOptGoal = new Dictionary<TExeOptimizationGoal, KeyValuePair<int, DateTime>>();
            FLabSessionUIAction = TLabSessionAndScenarioUIAction.None;
            FIndexRecomDetail = null;
            FOptimizationDetail = null;
            FPlanGuideDetail = null;
            ProgressType = TProgressType.None;
            Stage = TLabProgressStage.None;
            FFileGroups = new List<string>();
            FCursorList = null;
            FBindVariableList = null;
            FTempTableList = null;
            FAvailableIndex = new List<TIndexObject>();
        }


        /// <summary>
        /// GetFormattedSQL and DoFormat count as formatted; any other action, including ones not
        /// listed, leaves false.
        /// </summary>
        public bool IsCurrentSQLShowFormat()
        {
            bool lIsCurrentSQLFormatted = false;
            switch (FUIFormatAction)
            {
                case FormatAction.GetFormattedSQL:
                case FormatAction.DoFormat:
                    lIsCurrentSQLFormatted = true;
                    break;
                case FormatAction.GetUnFormattedSQL:
                    lIsCurrentSQLFormatted = false;
                    break;
                case FormatAction.None:
                    lIsCurrentSQLFormatted = false;
                    break;
            }
            
            return lIsCurrentSQLFormatted;
        }
        /// <summary>
        /// A lighter reset than Restart: it also keeps the lab session status, file groups,
        /// cursors, bind variables, temp tables and the index pool.
        /// </summary>
        public void RestartKeepOrg()
        {
            Status = TTuneStatusType.None;
            FStatusSubType = TTuneStatusSubType.None;
            OmitScenarioInXML = false;
            FBestAltIDByOptGoal = new Dictionary<TExeOptimizationGoal, KeyValuePair<int, DateTime>>();
            FLabSessionUIAction = TLabSessionAndScenarioUIAction.None;
            FIndexRecomDetail = null;
            FOptimizationDetail = null;
            FPlanGuideDetail = null;
            ProgressType = TProgressType.None;
            Stage = TLabProgressStage.None;
        }


        #region action command------------ for xml config
        /// <summary>
        /// Only objects typed exactly TABLE, VIEW or TEMPTABLE become table objects; the comparison
        /// is case-sensitive.
        /// </summary>
        public List<TTableObject> GetListOfTableObjectByScenarioID(int aScenrioID)
        {
            List<TTableObject> lRetList = new List<TTableObject>();
            TSQLRelatedDBObjectList lDBObjectListWithoutIndex = FSQLRelatedDBObjsforSchemaInfo.GetSQLRelatedObjectsByScenarioID(aScenrioID.ToString(), BindVarOwnerIDType.Scanario);
            foreach (TSQLRelatedDBObject lDBObject in lDBObjectListWithoutIndex)
            {
                if (lDBObject.Object_Type == "TABLE" || lDBObject.Object_Type == "VIEW" || lDBObject.Object_Type == "TEMPTABLE")
                {
                    TTableObject lTableObject = new TTableObject(lDBObject.Name, lDBObject.Database, lDBObject.User);
                    lRetList.Add(lTableObject);

                }
            }
            return lRetList;
        }
        /// <summary>
        /// Builds a reference object for each pooled index that the scenario ID is linked to.
        /// </summary>
        public List<TIndexReference> GetListOfIndexReferenceByScenarioID(int aScenraioID)
        {
            List<TIndexReference> lRetList = new List<TIndexReference>();
            foreach (TIndexObject lObject in AvailableIndex)
            {
                if (lObject.HasReference(aScenraioID))
                {
                    lRetList.Add(lObject.ToIndexReference());

                }
            }
            return lRetList;
        }
        /// <summary>
        /// Linear search; the first match wins and null means no index has that ID.
        /// </summary>
        public TIndexObject GetIndexObjectByIndexID(int aIndexID)
        {
            TIndexObject lRetObj = null;
            foreach (TIndexObject lObject in AvailableIndex)
            {
                if (lObject.ID == aIndexID)
                {
                    lRetObj = lObject;
                    break;
                }
            }
            return lRetObj;
        }

        /// <summary>
        /// From a tune session, copies cloned idx objects referenced by the scenario
        /// </summary>
        /// <param name="aScenario"></param>
        /// <returns></returns>
        public List<TIndexObject> GetListOfIndexObject(Scenario aScenario)
        {
            List<TIndexObject> lRetList = new List<TIndexObject>();
            foreach (TIndexObject lObject in AvailableIndex)
            {
                if (lObject.HasReference(aScenario.ScenarioID))
                {
                    lRetList.Add(lObject.Clone());
                }
            }
            return lRetList;
        }

        /// <summary>
        /// From a tune session, copies idx objects referenced by any of the scenarios in supplied collection
        /// </summary>
        /// <param name="aScenarioList"></param>
        /// <returns></returns>
        public List<TIndexObject> GetListOfIndexObject(IList<Scenario> aScenarioList)
        {
            List<TIndexObject> lRetList = new List<TIndexObject>();
            foreach (TIndexObject lObject in AvailableIndex)
            {
                foreach (Scenario lSce in aScenarioList)
                {
                    if (lObject.HasReference(lSce.ScenarioID))
                    {
                        lRetList.Add(lObject.Clone());
                        break;
                    }
                }
            }
            return lRetList;
        }


        /// <summary>
        /// The new session runs Init, then gets the non-scenario state and finally cloned
        /// scenarios; the order matters because CopyScenariosOnly replaces the best-alternative map
        /// set by the first step.
        /// </summary>
        public TuningSession Clone()
        {
            TuningSession lTS = new TuningSession();
            CopyExceptScenarios(this, lTS);
            CopyScenariosOnly(this, lTS);
            return lTS;
        }

        /// <summary>
        /// Mixes deep and shared copies. The helper, details, bind variables, cursors, temp tables,
        /// SQL objects and index pool are cloned. SessionUIData, PlanGuideInUsed,
        /// CreateUserDefinedArgument and a non-empty LastModifyVarialbeList are shared references.
        /// Fields not assigned, such as FromSQLText, UserData, the send-origin fields and
        /// BatchRunCriteriaXML, keep Init values.
        /// </summary>
        private static void CopyExceptScenarios(TuningSession from, TuningSession to)
        {
            to.Name = from.Name;
            to.SessionID = from.SessionID;
            to.FConnHandle = from.ConnHandle;
            // Through the setter, so an empty source profile leaves the target's Init value; any
            // helper the setter creates is replaced a few lines below.
            to.ConnectionProfile = from.ConnectionProfile;
            to.ParsingDatabase = from.ParsingDatabase;
            to.ParsingSchema = from.ParsingSchema;
            to.FClearOriginalScenario = from.FClearOriginalScenario;
            to.FDescription = from.FDescription;
            to.FLabSessionStatus = from.FLabSessionStatus;
            to.FLastModifiedDate = from.FLastModifiedDate;
            to.FOptimizationGoal = from.FOptimizationGoal;
            to.ProgressPercentage = from.ProgressPercentage;
            to.Status = from.Status;
            to.FStatusSubType = from.FStatusSubType;
            to.AltChecked = from.AltChecked;
            to.UniquePlan = from.UniquePlan;
            to.SamePlan = from.SamePlan;
            to.SQLGenerated = from.SQLGenerated;
            to.Message = from.Message;
            to.FOptimizeFor = from.FOptimizeFor;
            to.OmitScenarioInXML = from.OmitScenarioInXML;
            to.FLabSessionUIAction = from.FLabSessionUIAction;
            to.ProgressType = from.ProgressType;
            to.Stage = from.Stage;
            to.WithReturnHandle = from.WithReturnHandle;
            // A source value of -1 is ignored by the setter, which matches the -1 the target
            // already has from Init.
            to.UserDefinedBestAltID = from.UserDefinedBestAltID;
            to.SessionUIData = from.SessionUIData;
            to.Mode = from.Mode;
            to.DefaultBindVarsXML = from.DefaultBindVarsXML;
            to.PlanGuideInUsed = from.PlanGuideInUsed;
            to.CreateUserDefinedArgument = from.CreateUserDefinedArgument;
            to.UIFormatAction = from.UIFormatAction;

            if (from.FDBAccessHelper != null)
            {
                // The target gets its own helper built from the source profile, with the source
                // helper's data copied in.
                to.FDBAccessHelper = new TuningLabDBAccessHelper(from.FDBAccessHelper.ProfileString);
                to.FDBAccessHelper.CopyData(from.FDBAccessHelper);
            }
            else
            {
                to.FDBAccessHelper = null;
            }

            to.FDataTypes.Clear();
            foreach (string lDataType in from.FDataTypes)
            {
                to.FDataTypes.Add(lDataType);
            }

            to.FFileGroups.Clear();
            foreach (string lFileGroup in from.FFileGroups)
            {
                to.FFileGroups.Add(lFileGroup);
            }

            if (from.OptimizationDetail != null)
            {
                to.OptimizationDetail = new TOptimizationDetail();
                to.OptimizationDetail.Copy(from.OptimizationDetail);
            }
            else
            {
                to.OptimizationDetail = null;
            }

            if (from.FPlanGuideDetail != null)
            {
                to.FPlanGuideDetail = new TPlanGuideDetail();
                to.FPlanGuideDetail.Copy(from.FPlanGuideDetail);
            }
            else
            {
                to.FPlanGuideDetail = null;
            }

            if (from.IndexRecomDetail != null)
            {
                to.IndexRecomDetail = new TIndexRecomDetail();
                to.IndexRecomDetail.Copy(from.IndexRecomDetail);
            }
            else
            {
                to.IndexRecomDetail = null;
            }

            if (from.BindVariables != null)
            {
                to.BindVariables = from.BindVariables.Clone();
            }
            else
            {
                to.BindVariables = null;
            }

            // When non-empty, the same list object is handed over, so both sessions then read and
            // change one list.
            if (from.LastModifyVarialbeList.Count > 0)
            {
                to.LastModifyVarialbeList = from.LastModifyVarialbeList;
            }
            // The target's manager is emptied and, if the source has entries, replaced by a clone
            // rather than filled.
            to.SQLRelatedDBObjsforSchemaInfo.Clear();
            if(from.FSQLRelatedDBObjsforSchemaInfo.Count > 0)
            {
                to.SQLRelatedDBObjsforSchemaInfo = from.SQLRelatedDBObjsforSchemaInfo.Clone();
            }


            // When the source has no temp tables, the target keeps the null it got from Init.
            if (from.TempTableList != null)
            {
                if (to.TempTableList == null)
                    to.TempTableList = new List<TTempTable>();
                else
                    to.TempTableList.Clear();
                foreach (TTempTable lTmpTableEach in from.TempTableList)
                {
                    to.TempTableList.Add(TTempTable.Clone(lTmpTableEach));
                }
            }

            if (from.CursorList != null)
            {
                to.CursorList = from.CursorList.Clone();
            }
            else
            {
                to.CursorList = null;
            }

            to.AvailableIndex.Clear();
            if (from.AvailableIndex.Count > 0)
            {
                foreach (TIndexObject lOldIdxObj in from.AvailableIndex)
                {
                    to.AvailableIndex.Add(lOldIdxObj.Clone());
                }
            }

            // Copying entry by entry gives the target its own dictionary. CopyScenariosOnly later
            // replaces it with another copy.
            to.FBestAltIDByOptGoal.Clear();
            foreach (TExeOptimizationGoal lKey in from.FBestAltIDByOptGoal.Keys)
            {
                to.FBestAltIDByOptGoal.Add(lKey, from.FBestAltIDByOptGoal[lKey]);
            }
        }

        /// <summary>
        /// Performs a deep copy as Clone(), except cloning of scenarios and jobs(?)
        /// </summary>
        /// <returns></returns>
        public ZenmeMex.SQLSvr.Common.IGroup CloneWithoutJobs()
        {
            // Has no scenarios and no original scenario, but keeps the copied best-alternative
            // map.
            TuningSession lTS = new TuningSession();
            CopyExceptScenarios(this, lTS);
            return lTS;
        }

        /// <summary>
        /// Copies all scenarios from -> to.
        /// Only makes a new org clone if org exists in session -> this
        /// First, for batch run-> example, sending from DBObj in lab can des not have org sce, accordingly list in its own scenario list need alse not to clone any org scenario
        /// Second, doesn't impact original getplan-> no scen list; 
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        private static void CopyScenariosOnly(TuningSession from, TuningSession to)
        {
            to.ScenarioList.Clear();
            foreach (Scenario lScn in from.FScenarioList)
            {
                to.AddScenario(lScn.Clone());
            }

            // The original is cloned here only when no listed clone has become FOriginalScenario.
            if (from.OriginalScenario != null && to.FOriginalScenario == null)
            {
                to.FOriginalScenario = from.OriginalScenario.Clone();     
            }

            to.FOptimizationGoal = from.FOptimizationGoal;
            // The target gets its own copy of the source's best-alternative dictionary.
            to.FBestAltIDByOptGoal = new Dictionary<TExeOptimizationGoal, KeyValuePair<int, DateTime>>(from.FBestAltIDByOptGoal);
        }

        public static bool IsOrignialScenario(Scenario sce)
        {
            return IsOrignialScenario(sce.ScenarioID);
        }

        /// <summary>
        /// ID 0 is the original, matching AddScenario, which forces ID 0 to Original type.
        /// </summary>
        public static bool IsOrignialScenario(int intScenarioID)
        {
            return intScenarioID == 0;
        }

        /// <summary>
        /// Makes a copy of this session without any of its scenatios plus the provide one as the only one in the new object
        /// </summary>
        /// <param name="aScenario"></param>
        /// <returns></returns>
        public TuningSession CloneWithoutScenarioButAddCloneInstead(Scenario aScenario)
        {
            TuningSession aSession = new TuningSession();
            CopyExceptScenarios(this, aSession);
            aScenario.ParentSession = aSession;
            aSession.AddScenario(aScenario.Clone());
            return aSession;
        }

        /// <summary>
        /// Copy tune session objects except scenario list
        /// </summary>
        /// <param name="aScenarioList"></param>
        /// <returns></returns>
        public TuningSession CloneWithoutScenarioButAddCloneInstead(List<Scenario> aScenarioList)
        {
            TuningSession lTS = new TuningSession();
            CopyExceptScenarios(this, lTS);
            foreach (Scenario lScenario in aScenarioList)
            {
                lTS.AddScenario(lScenario.Clone());
            }

            return lTS;
        }

        /// <summary>
        /// Copies each scenario status by matching ID, and only when both sessions share the same
        /// SessionID; scenarios missing here are ignored.
        /// </summary>
        public void SetStatus(TuningSession aSession)
        {
            if (aSession != null && this.SessionID == aSession.SessionID)
            {
                foreach (Scenario lScenario in aSession.ScenarioList)
                {
                    Scenario lSce = this.GetScenarioById(lScenario.ScenarioID);
                    if (lSce != null)
                    {
                        lSce.Status = lScenario.Status;
                    }
                }
            }

        }

        public void SetStatus(TLabScenarioStatus aStatus)
        {
            foreach (Scenario lSce in FScenarioList)
            {
                lSce.Status = aStatus;

            }
        }

        /// <summary>
        /// Same matching rule as SetStatus; a null session or a different SessionID changes
        /// nothing.
        /// </summary>
        public void SetFirstRecordTested(TuningSession aSession)
        {
            if (aSession == null) return;
            if (this.SessionID == aSession.SessionID)
            {
                foreach (Scenario lScenario in aSession.ScenarioList)
                {
                    Scenario lSce = this.GetScenarioById(lScenario.ScenarioID);
                    if (lSce != null)
                    {
                        lSce.TestedFirstRecord = lScenario.TestedFirstRecord;
                    }
                }
            }
        }

        public void SetFirstRecordTested(Boolean aTestedValue)
        {
            foreach (Scenario lSce in FScenarioList)
            {
                lSce.TestedFirstRecord = aTestedValue;//
            }
        }

        public void SetAllRecordsTested(TuningSession aSession)
        {
            if (aSession == null) return;
            if (this.SessionID == aSession.SessionID)
            {
                foreach (Scenario lScenario in aSession.ScenarioList)
                {
                    Scenario lSce = this.GetScenarioById(lScenario.ScenarioID);
                    if (lSce != null)
                    {
                        lSce.TestedAllRecords = lScenario.TestedAllRecords;
                    }
                }
            }
        }

        /// <summary>
        /// Rejects negative IDs with an exception and turns ID 0 into an Original scenario. For an
        /// Original, an existing FOriginalScenario receives the data through Assign, so its
        /// reference stays the same. The list is then checked with Contains, which uses Scenario
        /// equality, before adding.
        /// </summary>
        public void AddScenario(Scenario aScenario)
        {
            aScenario.ParentSession = this;
            if (aScenario.ScenarioID < 0)
            {
                throw new System.Exception("Error in TuningSession.AddScenario function. Incorrect scenario ID " + aScenario.ScenarioID.ToString());
            }
            if (aScenario.ScenarioID == 0)
            {
                aScenario.GeneratedType = TScenarioType.Original;
            }
            if (aScenario.GeneratedType == TScenarioType.Original)
            {
                if (FOriginalScenario != null)
                    FOriginalScenario.Assign(aScenario);
                else
                    FOriginalScenario = aScenario;

                if (!FScenarioList.Contains(aScenario))
                    FScenarioList.Add(aScenario);
            }
            else
            {
                if (!FScenarioList.Contains(aScenario))
                    FScenarioList.Add(aScenario);
            }
            aScenario.ParentSession = this;
        }

        public void AddScenario(List<Int32> aScenarioID)
        {
            // The Begin and End pair makes the maxima cache recompute once at the end instead of
            // per added scenario.
            BeginListChange();
            foreach (int lId in aScenarioID)
            {
                AddScenario(new Scenario(lId));
            }
            EndListChange();
        }
        public void AddScenario(IList<Scenario> aScenarioList)
        {
            BeginListChange();
            foreach (Scenario lScenario in aScenarioList)
            {
                AddScenario(lScenario);
            }
            EndListChange();
        }

        /// <summary>
        /// The flag is a plain bool, so nested Begin and End pairs are not counted: the first
        /// EndListChange ends batching.
        /// </summary>
        public void BeginListChange()
        {
            this.FIsBatchListChange = true;
        }
        public void EndListChange()
        {
            this.FIsBatchListChange = false;
            // A full recompute is needed because ItemAdded and ItemDeleted events raised while
            // batching were skipped.
            FindMaxOfAllScenarioField();
            
        }

        /// <summary>
        /// Updater used for real-time sharing of data as got from DB or parsing activity to the one(sesion/scenario) the user is working on.
        /// </summary>
        /// <param name="aSession"></param>
        public void UpdateTunSessionWithScenarioDetail(TuningSession aSession)
        {
            UpdateTunSession(aSession);
            if (aSession.ScenarioList != null && aSession.ScenarioList.Count > 0)
            {
                foreach (Scenario lScenario in aSession.ScenarioList)
                {
                    UpdateScenarioWithDetail(lScenario);
                }

                if (OriginalScenario != null)
                {
                    OriginalScenario.AssignWithDetail(this.GetScenarioById(OriginalScenario.ScenarioID));
                }
            }
        }

        public void UpdateTunSessionHeader(TuningSession aTunLab)
        {
            // Merging a session into itself is a no-op; otherwise the same values would be read
            // and written, and collections cleared before being refilled from themselves.
            if (object.ReferenceEquals(this, aTunLab))
                return;

            
            // These two flags, like Status below, are copied unconditionally; most other values
            // are copied only when the incoming one differs from its default.
            this.OmitScenarioInXML = aTunLab.OmitScenarioInXML;
            this.FClearOriginalScenario = aTunLab.FClearOriginalScenario;
            
            if (!String.IsNullOrEmpty(aTunLab.SessionID)) this.SessionID = aTunLab.SessionID;
            if (!String.IsNullOrEmpty(aTunLab.Name)) this.Name = aTunLab.Name;
            if (!String.IsNullOrEmpty(aTunLab.ConnectionProfile)) this.ConnectionProfile = aTunLab.ConnectionProfile;
            if (aTunLab.ParsingDatabase != null) this.ParsingDatabase = aTunLab.ParsingDatabase;
            if (aTunLab.ParsingSchema != null) this.ParsingSchema = aTunLab.ParsingSchema;
            // Goes through the OriginalScenario setter, which throws unless the scenario is of
            // Original type and which reparents it to this session through AddScenario.
            if (aTunLab.OriginalScenario != null) this.OriginalScenario = aTunLab.OriginalScenario;
            if (aTunLab.FPlanGuideInUsed != null) this.FPlanGuideInUsed = aTunLab.FPlanGuideInUsed;
            //session info
            if (aTunLab.ProgressPercentage != -1) this.ProgressPercentage = aTunLab.ProgressPercentage;
            if (aTunLab.AltChecked != -1) this.AltChecked = aTunLab.AltChecked;
            if (aTunLab.UniquePlan != -1) this.UniquePlan = aTunLab.UniquePlan;
            if (aTunLab.SamePlan != -1) this.SamePlan = aTunLab.SamePlan;
            if (aTunLab.SQLGenerated != -1) this.SQLGenerated = aTunLab.SQLGenerated;
            this.Status = aTunLab.Status;
            if (aTunLab.StatusSubType != TTuneStatusSubType.None) this.StatusSubType = aTunLab.StatusSubType;
            if (aTunLab.ProgressType != TProgressType.None) this.ProgressType = aTunLab.ProgressType;
            if (!DateTime.Equals(LabXML.DefaultDateTime, aTunLab.FLastModifiedDate)) this.FLastModifiedDate = aTunLab.FLastModifiedDate;
            if (!String.IsNullOrEmpty(aTunLab.Message)) this.Message = aTunLab.Message;
            if (!String.IsNullOrEmpty(aTunLab.FDescription)) this.FDescription = aTunLab.FDescription;

            if (aTunLab.FLabSessionStatus != TLabSessionStatus.Default) this.FLabSessionStatus = aTunLab.FLabSessionStatus;
            if (aTunLab.Stage != TLabProgressStage.None) this.Stage = aTunLab.Stage;
            if (!String.IsNullOrEmpty(aTunLab.WithReturnHandle)) this.WithReturnHandle = aTunLab.WithReturnHandle;
            if (aTunLab.HasAutoTuned == true) FHasAutoTuned = true;

            if (aTunLab.OptimizationGoal != TExeOptimizationGoal.None) OptimizationGoal = aTunLab.OptimizationGoal;

            // Merged per key: goals absent from the incoming map keep their held best alternative.
            if (aTunLab.FBestAltIDByOptGoal != null && aTunLab.FBestAltIDByOptGoal.Count > 0)
            {
                foreach (TExeOptimizationGoal lKey in aTunLab.FBestAltIDByOptGoal.Keys)
                {
                    if (this.FBestAltIDByOptGoal.ContainsKey(lKey))
                        this.FBestAltIDByOptGoal[lKey] = aTunLab.FBestAltIDByOptGoal[lKey];
                    else
                        this.FBestAltIDByOptGoal.Add(lKey, aTunLab.FBestAltIDByOptGoal[lKey]);
                }
            }
            if (aTunLab.ConnHandle != null) FConnHandle = aTunLab.ConnHandle;
            if (aTunLab.FLabSessionUIAction != TLabSessionAndScenarioUIAction.None) FLabSessionUIAction = aTunLab.FLabSessionUIAction;
            // Detail objects are updated in place through Update, created first when missing, so
            // existing references to them stay valid.
            if (aTunLab.IndexRecomDetail != null)
            {
                if(this.IndexRecomDetail == null)
                {
                    this.IndexRecomDetail = new TIndexRecomDetail(); 
                }
                this.IndexRecomDetail.Update(aTunLab.IndexRecomDetail);
            }
            if (aTunLab.OptimizationDetail != null)
            {
                if (this.OptimizationDetail == null)
                {
                    this.OptimizationDetail = new TOptimizationDetail();
                }
                this.OptimizationDetail.Update(aTunLab.OptimizationDetail);
            }
            if (aTunLab.FPlanGuideDetail != null)
            {
                if(this.FPlanGuideDetail == null)
                {
                    this.FPlanGuideDetail = new TPlanGuideDetail();
                }
                this.FPlanGuideDetail.Update(aTunLab.FPlanGuideDetail);
            }

            if (aTunLab.UserData != null)
            {
                if (this.UserData == null)
                {
                    this.UserData = new TUserData();
                }
                // Only the layouts that the incoming user data actually carries replace the held
                // ones.
                if (aTunLab.UserData.ScenarioGridBarLayout != null)
                {
                    this.UserData.ScenarioGridBarLayout = aTunLab.UserData.ScenarioGridBarLayout;
                }
                if (aTunLab.UserData.CompareScenarioGridBarLayout != null)
                {
                    this.UserData.CompareScenarioGridBarLayout = aTunLab.UserData.CompareScenarioGridBarLayout;
                }
                if (aTunLab.UserData.ScenarioModeLayout != null)
                {
                    this.UserData.ScenarioModeLayout = aTunLab.UserData.ScenarioModeLayout;
                }
            }

            // A non-empty incoming list replaces the held file groups completely; an empty one
            // leaves them.
            if (aTunLab.FileGroups.Count > 0)
            {
                this.FileGroups.Clear();
                foreach (string lS in aTunLab.FileGroups)
                {
                    this.FileGroups.Add(lS);
                }

            }
            if (aTunLab.CursorList != null)
            {
                this.CursorList = aTunLab.CursorList.Clone();
            }
            if ( aTunLab.BindVariables != null )
            {
                this.BindVariables = aTunLab.BindVariables.Clone();
            }
            if(aTunLab.TempTableList != null)
            {
                if (this.TempTableList == null)
                    this.TempTableList = new List<TTempTable>();
                else
                    this.TempTableList.Clear();
                foreach (TTempTable lTmpTableEach in aTunLab.TempTableList)
                {
                    this.TempTableList.Add(TTempTable.Clone(lTmpTableEach));
                }
            }
            // The whole manager is replaced by a clone when the incoming one has entries.
            if (aTunLab.SQLRelatedDBObjsforSchemaInfo.Count > 0)
            {
                this.SQLRelatedDBObjsforSchemaInfo = aTunLab.SQLRelatedDBObjsforSchemaInfo.Clone();
            }
            if (!String.IsNullOrEmpty(aTunLab.FromTempScript)) this.FromTempScript = aTunLab.FromTempScript;

            // Each incoming index is upserted by ID through Assign; held indexes not in the
            // incoming pool remain.
            if (aTunLab.AvailableIndex.Count > 0)
            {
                foreach (TIndexObject lIdxObj in aTunLab.AvailableIndex)
                {
                    this.Assign(lIdxObj);
                }
            }

            if (aTunLab.SessionUIData != null)
            {
                this.SessionUIData = aTunLab.SessionUIData;
            }
            if (aTunLab.Mode != LabMode.Default)
            {
                this.Mode = aTunLab.Mode;
            }
            if (aTunLab.FParameterizable != null) this.FParameterizable = aTunLab.FParameterizable;
            if (aTunLab.FPlanGuideDeployConnChanged != null) this.FPlanGuideDeployConnChanged = aTunLab.FPlanGuideDeployConnChanged;
            //
            if (!String.IsNullOrEmpty(aTunLab.DefaultBindVarsXML)) this.DefaultBindVarsXML = aTunLab.DefaultBindVarsXML;
            if (aTunLab.FUIFormatAction != FormatAction.None) FUIFormatAction = aTunLab.FUIFormatAction;
            // Takes over the incoming list object itself, so both sessions then share it.
            if (aTunLab.FLastModifyVarialbeList.Count > 0) FLastModifyVarialbeList = aTunLab.FLastModifyVarialbeList;

            //Send Binds if appears
            if (aTunLab.FOrgIsFromDBObjOrInBatch != null) FOrgIsFromDBObjOrInBatch = aTunLab.FOrgIsFromDBObjOrInBatch;
            if (aTunLab.SendBatchObjectScript != null) FSendBatchObjectScript = aTunLab.FSendBatchObjectScript;
            if (aTunLab.SendTrriggerOriginalSQLText != null) FSendTrriggerOriginalSQLText = aTunLab.FSendTrriggerOriginalSQLText;
            if (aTunLab.SendSchema != null) FSendSchema = aTunLab.FSendSchema;
            if (aTunLab.FSendObject != null) FSendObject = aTunLab.FSendObject;
            if (aTunLab.FOrgFromType != SendSQLFrom.None) FOrgFromType = aTunLab.FOrgFromType;
            
            //Batchrun criteria xml is only sended from sce to lab
            if ((!string.IsNullOrEmpty(aTunLab.FBatchRunCriteriaXML)) && (aTunLab.FBatchRunCriteriaXML != FBatchRunCriteriaXML))
            {
                FBatchRunCriteriaXML = aTunLab.BatchRunCriteriaXML;
            }
        }

        /// <summary>
        /// Upsert by ID: a held index with the same ID receives the data through Assign; otherwise
        /// a new TIndexObject is filled and pooled, so the caller's object itself is never stored.
        /// </summary>
        public void Assign(TIndexObject aIndexObject)
        {
            TIndexObject i = FindIndex(aIndexObject.ID);
            if (i != null)
            {
                i.Assign(aIndexObject);
            }
            else
            {
                i = new TIndexObject();
                i.Assign(aIndexObject);
                AvailableIndex.Add(i);
            }

        }
        /// <summary>
        /// Find the first index finded with the specified ID in the AvailableIndexDefinition list.
        /// If not index founded , a null will return 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public TIndexObject FindIndex(int i)
        {
            // Linear search by ID; the first match wins.
            foreach (TIndexObject idx in AvailableIndex)
            {
                if (idx.ID == i)
                    return idx;
            }
            return null;
        }
        public void Remove(TIndexObject aIndexObject)
        {
            // Removes the held object with the same ID, which need not be the same instance as the
            // argument.
            TIndexObject i = FindIndex(aIndexObject.ID);
            if (i != null)
            {
                AvailableIndex.Remove(i);
            }
        }

        /// <summary>
        /// Merges only when this session has no ID yet or the IDs match; with an empty held ID, the
        /// merge also adopts the incoming ID. Every incoming scenario then goes through
        /// UpdateScenario.
        /// </summary>
        public void UpdateTunSession(TuningSession aTunLab)
        {
            if ((aTunLab != null) &&
                 (String.IsNullOrEmpty(this.SessionID) || (this.SessionID == aTunLab.SessionID)))
            {
                if (object.ReferenceEquals(this, aTunLab))
                    return;

                UpdateTunSessionHeader(aTunLab);
                if (aTunLab.ScenarioList != null)
                {
                    foreach (Scenario lScenario in aTunLab.ScenarioList)
                    {
                        UpdateScenario(lScenario);
                    }
                }
            }
        }

        public void UpdateScenarioWithDetail(List<Scenario> aScenarioList)
        {
            foreach (Scenario lScenario in aScenarioList)
            {
                UpdateScenarioWithDetail(lScenario);
            }
        }
        /// <summary>
        /// A known scenario gets the detail copied into the held object. An unknown one is added as
        /// a new Scenario directly to the list, bypassing AddScenario, so its ParentSession is not
        /// set and it never becomes FOriginalScenario. It is added before AssignWithDetail fills
        /// it, so the ItemAdded maxima see an empty scenario.
        /// </summary>
        public void UpdateScenarioWithDetail(Scenario aScenario)
        {
            if (FScenarioList.Contains(aScenario))
            {
                int lIndex = FScenarioList.IndexOf(aScenario);
                if (lIndex >= 0)
                {
                    this.FScenarioList[lIndex].AssignWithDetail(aScenario);
                }
            }
            else
            {
                Scenario lS = new Scenario(aScenario.ScenarioID);
                FScenarioList.Add(lS);
                lS.AssignWithDetail(aScenario);
            }
        }
        public void UpdateScenario(Scenario aScenario)
        {
            // A held match receives the data through Assign; otherwise the incoming object itself
            // is handed to AddScenario and becomes owned by this session.
            if (FScenarioList.Contains(aScenario))
            {
                int lIndex = FScenarioList.IndexOf(aScenario);
                FScenarioList[lIndex].Assign(aScenario);
            }
            else
            {
                AddScenario(aScenario);
            }
        }

        /// <summary>
        /// Removal also drops the scenario's ownership of bind variables and cursors, so no entries
        /// stay keyed to a vanished ID. An Original-type argument clears FOriginalScenario even
        /// when it was not in the list.
        /// </summary>
        public void RemoveScenario(Scenario aScenario)
        {
            if (FScenarioList.Contains(aScenario))
            {
                int lIndex = FScenarioList.IndexOf(aScenario);
                FScenarioList.RemoveAt(lIndex);
                //the scenario list and cursor list and the bind variables should be keep the same for the ID belongs to a same secnario.
                if (BindVariables != null)
                    BindVariables.RemoveID(aScenario.ScenarioID.ToString(), BindVarOwnerIDType.Scanario);
                if (FCursorList != null)
                    CursorList.RemoveScenarioID(aScenario.ScenarioID);
            }
            //the origninal scenario and scenario list and bestScenario should keep the same all the time.
            if (aScenario.GeneratedType == TScenarioType.Original)
            {
                FOriginalScenario = null;
            }
            // The cached best scenario is cleared when it is the removed scenario.
            if (FBestScenario != null && aScenario.ScenarioID == FBestScenario.ScenarioID)
            {
                FBestScenario = null;
            }

        }
        /// <summary>
        /// Batched so the maxima cache is recomputed once for the whole removal.
        /// </summary>
        public void RemoveScenario(IList<Scenario> aScenarioList)
        {
            this.BeginListChange();
            foreach (Scenario lScenario in aScenarioList)
            {
                RemoveScenario(lScenario);
            }
            EndListChange();
        }
        public void RemoveScenario(int id)
        {
            Scenario lScenario = GetScenarioById(id);
            if (lScenario != null)
                RemoveScenario(lScenario);
        }

        public void RemoveScenario(TScenarioType aType)
        {
            // GetScenarioByType copies matches into a new list, so removal does not change the
            // collection being enumerated.
            RemoveScenario(GetScenarioByType(aType));
        }

        public void RemoveScenario(TuningSession aSession)
        {
            this.RemoveScenario(aSession.FScenarioList);
        }

        public void RemoveScenarioIndexReference(IList<Scenario> aScenarioList)
        {
            foreach (Scenario lSce in aScenarioList)
            {
                RemoveScenarioIndexReference(lSce);
            }
        }
        /// <summary>
        /// Only the scenario ID is unlinked; index objects stay in the pool even when no scenario
        /// references them any more.
        /// </summary>
        public void RemoveScenarioIndexReference(Scenario aScenario)
        {

            foreach (TIndexObject lIdxObj in this.AvailableIndex)
            {
                if (lIdxObj.HasReference(aScenario.ScenarioID))
                {
                    lIdxObj.ReferenceByScenarios.Remove(aScenario.ScenarioID);
                }
            }
        }
        public void ClearAllScenario()
        {
            // Clear raises a Reset event, which empties the maxima cache.
            FScenarioList.Clear();
            FOriginalScenario = null;
            FBestScenario = null;
        }
        public void ClearAllScenario(bool IsClearScenario)
        {
            
            if (IsClearScenario)
            {
                ClearAllScenario();
            }
            else
            {
                // The original is cloned before clearing because ClearAllScenario drops
                // FOriginalScenario; this branch needs an original to exist.
                Scenario lOrgSce = FOriginalScenario.Clone();
                this.ClearAllScenario();     
                AddScenario(lOrgSce);
            }
        }
        /// <summary>
        /// Linear search by ID returning the held object; the first match wins.
        /// </summary>
        public Scenario GetScenarioById(int aScenarioId)
        {
            Scenario lSce = null;
            for (int i = 0; i < FScenarioList.Count; i++)
            {
                if (FScenarioList[i].ScenarioID == aScenarioId)
                {
                    lSce = FScenarioList[i];
                    break;
                }
            }
            return lSce;

        }

        /// <summary>
        /// Maps the wanted scenarios to this session's objects by ID; wanted IDs not held are left
        /// out.
        /// </summary>
        public List<Scenario> GetScenarios(IList<Scenario> WantedList)
        {
            List<Scenario> lRetList = new List<Scenario>();
            Scenario lScenario;
            foreach (Scenario lScn in WantedList)
            {
                lScenario = GetScenarioById(lScn.ScenarioID);
                if (lScenario != null)
                {
                    lRetList.Add(lScenario);
                }
            }
            return lRetList;
        }

        public Scenario GetScenario(Scenario s)
        {
            return this.GetScenarioById(s.ScenarioID);
        }
        /// <summary>
        /// Exact, case-sensitive match on ScenarioName; null when none matches.
        /// </summary>
        public Scenario GetScenarioByName(string aName)
        {
            for (int i = 0; i < FScenarioList.Count; i++)
            {
                if (FScenarioList[i].ScenarioName == aName)
                {
                    return FScenarioList[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Returns null unless the original succeeded for this goal. A stored best ID is used as
        /// is, and an ID no longer in the list gives null. Otherwise every successful scenario,
        /// original included, is scanned for the lowest value. The first one is always taken, then
        /// any non-negative lower value replaces it; values 50, 30, 40 pick the scenario at 30.
        /// </summary>
        public Scenario GetBestScenarioByGoal(TExeOptimizationGoal aGoal)
        {
            Scenario lRetScenario = null;
            if (OriginalScenario != null)
            {
                if (CheckScenarioExecuteSuccess(OriginalScenario.ScenarioID, aGoal))
                {
                    double lVal = -1;
                    int lIdx = -1;
                    if (FBestAltIDByOptGoal.ContainsKey(aGoal))
                    {
                        lRetScenario = GetScenarioById(FBestAltIDByOptGoal[aGoal].Key);
                    }
                    else
                    {
                        for (int i = 0; i < ScenarioList.Count; i++)
                        {
                            Scenario lSce = ScenarioList[i];
                            if (CheckScenarioExecuteSuccess(lSce.ScenarioID, aGoal))
                            {
                                double lValTmp = -1;
                                lValTmp = GetValueByGoal(aGoal, lSce);
                                if (lValTmp >= 0 && lValTmp < lVal || lVal == -1)
                                {
                                    lVal = lValTmp;
                                    lIdx = i;
                                }
                            }
                        }
                        if (lIdx != -1)
                        {
                            lRetScenario = ScenarioList[lIdx];
                        }
                    }
                }
            }

            return lRetScenario;
        }
        /// <summary>
        /// Unlike GetBestScenarioByGoal, nothing is computed here: only the recorded best ID for
        /// the current goal is looked up, and the scenario is withheld when it is missing or its
        /// status is one of the aborted or aborting states.
        /// </summary>
        public Scenario GetBestScerio()
        {
            Scenario lSc = null;
            KeyValuePair<int, DateTime> lBestAlt = BestAltBaseInfo;
            if (lBestAlt.Key != -1)
            {
                lSc = GetScenarioById(BestAltBaseInfo.Key);
                if (lSc != null)
                {
                    //if scenario execution aborted no to present this scenario as best
                    if (lSc.Status == TLabScenarioStatus.AutoOptExecAborted_AllRecords ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecAborted_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecAborting_AllRecords ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecAborting_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_AllRecords ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecutingAbortedBeforeStarted_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_AllRecords ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecutingAbortingBeforeStarted_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_AllRecords ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecutionAbortedExceedBenchmark_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_AllRecords ||
                        lSc.Status == TLabScenarioStatus.AutoOptExecutionAbortingExceedBenchmark_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.DetectingBindVarsAbort ||
                        lSc.Status == TLabScenarioStatus.ExecAborted_AllRecords ||
                        lSc.Status == TLabScenarioStatus.ExecAborted_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.ExecAborting_AllRecords ||
                        lSc.Status == TLabScenarioStatus.ExecAborting_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.ExecutingAbortedBeforeStarted_AllRecords ||
                        lSc.Status == TLabScenarioStatus.ExecutingAbortedBeforeStarted_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.ExecutingAbortingBeforeStarted_AllRecords ||
                        lSc.Status == TLabScenarioStatus.ExecutingAbortingBeforeStarted_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.ExecutionAbortedExceedBenchmark_AllRecords ||
                        lSc.Status == TLabScenarioStatus.ExecutionAbortedExceedBenchmark_FirstRecord ||
                        lSc.Status == TLabScenarioStatus.ExecutionAbortingExceedBenchmark_AllRecords ||
                        lSc.Status == TLabScenarioStatus.ExecutionAbortingExceedBenchmark_FirstRecord
                        )
                    {
                        lSc = null;
                    }
                }
            }
            return lSc;
        }
        /// <summary>
        /// Lazy iterators over the live list; changing the list while one is being enumerated makes
        /// the list's enumerator throw.
        /// </summary>
        public IEnumerable<Int32> YieldScenarioIDByType(TScenarioType atype)
        {
            foreach (Scenario lScenario in FScenarioList)
            {
                if (lScenario.GeneratedType == atype)
                    yield return lScenario.ScenarioID;
            }
        }

        public IEnumerable<Scenario> YieldScenarioByType(TScenarioType atype)
        {
            foreach (Scenario lScenario in FScenarioList)
            {
                if (lScenario.GeneratedType == atype)
                    yield return lScenario;
            }
        }
        /// <summary>
        /// Returns all the available scenarios with a given type
        /// </summary>
        /// <param name="atype"></param>
        /// <returns></returns>
        public List<Scenario> GetScenarioByType(TScenarioType atype)
        {
            // Materializes the matches, so callers may change the scenario list while walking the
            // result.
            List<Scenario> lRetList = new List<Scenario>(0);
            foreach (Scenario lScenario in YieldScenarioByType(atype))
            {
                lRetList.Add(lScenario);
            }
            return lRetList;
        }
        /// <summary>
        /// Membership is by scenario ID, not object identity.
        /// </summary>
        public bool IsInWithoutPlanList(Scenario aSce, TuningSession aSessWithoutPlan)
        {
            for (int lSceNo = 0; lSceNo < aSessWithoutPlan.ScenarioList.Count; lSceNo++)
            {
                if (aSce.ScenarioID == aSessWithoutPlan.ScenarioList[lSceNo].ScenarioID)
                    return true;
            }
            return false;

        }
        /// <summary>
        /// Counts all the available scenarios with a given type
        /// </summary>
        /// <param name="atype"></param>
        /// <returns></returns>
        public int CountScenarioByType(TScenarioType atype)
        {
            int lRet = 0;
            foreach (Scenario lScenario in ScenarioList)
            {
                if (lScenario.GeneratedType == atype)
                    lRet++;
            }
            return lRet;
        }
        /// <summary>
        /// True if the scenario is best than original according to the selected optimization goal. 
        /// </summary>
        /// <param name="aCompareScenario"></param>
        /// <param name="aOptimizationGoal"></param>
        /// <returns></returns>
        public bool IsBestThanOriginal(Scenario aCompareScenario, TExeOptimizationGoal aOptimizationGoal)
        {
            bool lResult = false;
            if (aCompareScenario != null)
            {
                if (CheckScenarioExecuteSuccess(OriginalScenario.ScenarioID, aOptimizationGoal) &&
                    CheckScenarioExecuteSuccess(aCompareScenario.ScenarioID, aOptimizationGoal))
                {
                    double lOrginalScenarioValue = 0;
                    double lAlternativeScenarioValue = 0;
                    lOrginalScenarioValue = GetValueByGoal(aOptimizationGoal, OriginalScenario);
                    lAlternativeScenarioValue = GetValueByGoal(aOptimizationGoal, aCompareScenario);
                    if (lAlternativeScenarioValue < lOrginalScenarioValue)
                    {
                        lResult = true;
                    }
                }
            }
            return lResult;

        }

        /// <summary>
        /// Null passes through as null; any other type throws ArgumentException.
        /// </summary>
        public static TuningSession Parse(object aObjectSession)
        {
            TuningSession lTunSession = null;
            if (aObjectSession != null)
            {
                if (aObjectSession is TuningSession)
                {
                    lTunSession = aObjectSession as TuningSession;
                }
                else
                {
                    throw (new ArgumentException("aObjectGroup is not an ZenmeMex.SQLSvr.SQLLab.TuningSession."));
                }
            }
            return lTunSession;
        }
        /// <summary>
        /// Only SessionID is compared, so two different instances with the same ID are equal;
        /// List.Contains and IndexOf on sessions rely on this.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool lRet = false;
            if (obj is TuningSession)
            {
                TuningSession ts2c = (TuningSession)obj;
                if (ts2c != null)
                {
                    if(ts2c.SessionID == this.SessionID)
                    {
                        lRet = true;
                    }
                }
            }
            return lRet;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Maps each goal to the matching scenario metric, for example LogicalReads_First to
        /// LogicalReads_FirstRecord; goals without a case, including None, give 0.
        /// </summary>
        public double GetValueByGoal(TExeOptimizationGoal aGoal, Scenario aScenario)
        {
            double lVal = 0;
            switch (aGoal)
            {
                case TExeOptimizationGoal.ExecutionCPUTime:
                    lVal = aScenario.ExecutionCPUTime;
                    break;
                case TExeOptimizationGoal.ExecutionElapsedTime:
                    lVal = aScenario.ExecutionElapsedTime;
                    break;
                case TExeOptimizationGoal.LogicalReads:
                    lVal = aScenario.LogicalReads;
                    break;
                case TExeOptimizationGoal.PhysicalReads:
                    lVal = aScenario.PhysicalReads;
                    break;
                case TExeOptimizationGoal.TotalElapsedTime:
                    lVal = aScenario.TotalElapsedTime;
                    break;
                case TExeOptimizationGoal.CompileCPUTime:
                    lVal = aScenario.CompileCPUTime;
                    break;
                case TExeOptimizationGoal.CompileElapsedTime:
                    lVal = aScenario.CompileElapsedTime;
                    break;
                case TExeOptimizationGoal.ReadAheadReads:
                    lVal = aScenario.AheadReads;
                    break;
                case TExeOptimizationGoal.Scans:
                    lVal = aScenario.ScanCount;
                    break;
                //For first record
                case TExeOptimizationGoal.ExecutionCPUTime_First:
                    lVal = aScenario.ExecutionCPUTime_FirstRecord;
                    break;
                case TExeOptimizationGoal.ExecutionElapsedTime_First:
                    lVal = aScenario.ExecutionElapsedTime_FirstRecord;
                    break;
                case TExeOptimizationGoal.LogicalReads_First:
                    lVal = aScenario.LogicalReads_FirstRecord;
                    break;
                case TExeOptimizationGoal.PhysicalReads_First:
                    lVal = aScenario.PhysicalReads_FirstRecord;
                    break;
                case TExeOptimizationGoal.TotalElapsedTime_First:
                    lVal = aScenario.TotalElapsedTime_FirstRecord;
                    break;
                case TExeOptimizationGoal.CompileCPUTime_First:
                    lVal = aScenario.CompileCPUTime_FirstRecord;
                    break;
                case TExeOptimizationGoal.CompileElapsedTime_First:
                    lVal = aScenario.CompileElapsedTime_FirstRecord;
                    break;
                case TExeOptimizationGoal.ReadAheadReads_First:
                    lVal = aScenario.AheadReads_FirstRecord;
                    break;
                case TExeOptimizationGoal.Scans_First:
                    lVal = aScenario.ScanCount_FirstRecord;
                    break;
            }
            return lVal;
        }
        public string GetValueStringByGoal(TExeOptimizationGoal aGoal, Scenario aScenario)
        {
            return this.GetValueStringByGoal(aGoal, this.GetValueByGoal(aGoal, aScenario));
        }

        /// <summary>
        /// Converts a session value from session format to string
        /// </summary>
        /// <param name="aGoal"></param>
        /// <param name="aScenarioValue"></param>
        public string GetValueStringByGoal(TExeOptimizationGoal aGoal, double aScenarioValue)
        {
            string lOrgVal = String.Empty;
            switch (aGoal)
            {
                case TExeOptimizationGoal.TotalElapsedTime:
                case TExeOptimizationGoal.ExecutionCPUTime:
                case TExeOptimizationGoal.ExecutionElapsedTime:
                case TExeOptimizationGoal.CompileCPUTime:
                case TExeOptimizationGoal.CompileElapsedTime:
                case TExeOptimizationGoal.TotalElapsedTime_First:
                case TExeOptimizationGoal.ExecutionCPUTime_First:
                case TExeOptimizationGoal.ExecutionElapsedTime_First:
                case TExeOptimizationGoal.CompileCPUTime_First:
                case TExeOptimizationGoal.CompileElapsedTime_First:
                    if (aScenarioValue < 0)
                        aScenarioValue = 0;
                    lOrgVal = TSqlsvrCommon.ConvertToFormateDateTimeStr(Convert.ToInt64(aScenarioValue));
                    break;
                default:
                    lOrgVal = aScenarioValue.ToString();
                    break;

            }
            return lOrgVal;
        }
        #region Data Structure
        public override string ToString()
        {
            string lFormat = "ID={0}; Scenario count={1}; Status={2}; Mode={3}; Name={4}";
            return string.Format(lFormat, new object[]
                                          {
                                              this.SessionID,
                                              (this.ScenarioList != null) ? this.ScenarioList.Count : -1,
                                              this.LabSessionStatus,
                                              this.Mode,
                                              this.Name
                                          });
        }

        /// <summary>
        /// Get the max value by give with the indicated field and the TuningSession must be fully initial after an XML is fully loaded
        /// or else it's possible see MaxValue when the XMl is still on parsing.
        /// </summary>
        /// <param name="aFieldName"></param>
        /// <returns></returns>
        #region public object GetMaxByScenarioFieldName(string aFieldName)
        public object GetMaxByScenarioFieldName(string aFieldName)
        {
            // Null when no maximum is stored for the name, for example before any scenario was
            // added or while batching left the cache empty.
            object lVal;
            FMaxOfEachScenarioField.TryGetValue(aFieldName, out lVal);

            return lVal;
        }
        #endregion

        /// <summary>
        /// True if at least one scenario has the suplied UI action defined
        /// </summary>
        /// <param name="aUIAction"></param>
        /// <returns></returns>
        #region public bool HasAnyScenarioWith(TLabSessionAndScenarioUIAction aUIAction)
        public bool HasAnyScenarioWith(TLabSessionAndScenarioUIAction aUIAction)
        {

            // Stops at the first scenario with the given UI action.
            foreach (Scenario lSce in ScenarioList)
            {
                if (lSce.LabScenarioUIAction == aUIAction)
                    return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// True if at least one scenario has the supplied scenario type defined
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        #region public bool HasAnyScenarioWith(TScenarioType aType)
        public bool HasAnyScenarioWith(TScenarioType aType)
        {
            foreach (Scenario lSce in ScenarioList)
            {
                if (lSce.GeneratedType == aType)
                    return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// TRUE if one or more scenatios use indexes or one or more available indexes are referenced by scenarios
        /// </summary>
        /// <returns></returns>
        #region public bool HasAnyScenarioUsingIndex()
        public bool HasAnyScenarioUsingIndex()
        {
            foreach (Scenario lSce in ScenarioList)
            {
                // GenIndex scenarios always count; UserDefined ones count only when a pooled index
                // references them; other types never count, even when linked to an index.
                if (lSce.GeneratedType == TScenarioType.GenIndex)
                    return true;
                else if ((lSce.GeneratedType == TScenarioType.UserDefined) && GetListOfIndexReferenceByScenarioID(lSce.ScenarioID).Count > 0)
                    return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Set the value to all the scenaios in a tuninsession, if any batch run about batchrun multiple is performed done.
        /// </summary>
        #region public void SetBatchRunMultipleOption(TuningSession aSession)
        public void SetBatchRunMultipleOption(TuningSession aSession)
        {

            // Matches incoming scenarios to held ones by ID and copies the option; unmatched ones
            // are skipped.
            Scenario lSce;
            foreach (Scenario lScen in aSession.ScenarioList)
            {
                lSce = this.GetScenario(lScen);
                if (lSce != null)
                {
                    lSce.BatchRunMultipleOption = lScen.BatchRunMultipleOption;
                }
            }
        }
        #endregion

        #region public void SetBatchRunMultipleOption(TBatchRunMultipleOption aOption)
        public void SetBatchRunMultipleOption(TBatchRunMultipleOption aOption)
        {

            // Every scenario receives the same option object, not a copy.
            foreach (Scenario lScen in this.ScenarioList)
            {
                lScen.BatchRunMultipleOption = aOption;
            }
        } 
        #endregion

        #region public TBatchRunMultipleOption LookForAnyBatchRunMultipleOption()
        /// <summary>
        /// Returns the first badth run multiple option in svailabkw scnarios
        /// </summary>
        /// <returns></returns>
        public TBatchRunMultipleOption LookForAnyBatchRunMultipleOption()
        {
            // The first scenario in list order with a non-null option decides the result.
            foreach (Scenario lScen in this.ScenarioList)
            {
                if (lScen.BatchRunMultipleOption != null)
                    return lScen.BatchRunMultipleOption;
            }
            return null;
        } 
        #endregion
        #endregion
        #endregion
        /// <summary>
        /// Beware: settings values are lost.
        /// </summary>
        public void DiscardDetail()
        {
            string lSessionID = SessionID;
            TLabSessionStatus lStatus = LabSessionStatus;
            string lName = Name;
            string lConnectionProfile = ConnectionProfile;

            this.Init();

            SessionID = lSessionID;
            LabSessionStatus = lStatus;
            Name = lName;
            ConnectionProfile = lConnectionProfile;

        }
        // General code common in UI
        #region Static dependent data R/O is ok

       

        public static TExeOptimizationGoalType GetOptimizationGoalType(TExeOptimizationGoal aGoal)
        {
            switch (aGoal)
            {
                case TExeOptimizationGoal.TotalElapsedTime:
                case TExeOptimizationGoal.ExecutionCPUTime:
                case TExeOptimizationGoal.ExecutionElapsedTime:
                case TExeOptimizationGoal.PhysicalReads:
                case TExeOptimizationGoal.LogicalReads:
                case TExeOptimizationGoal.CompileCPUTime:
                case TExeOptimizationGoal.CompileElapsedTime:
                case TExeOptimizationGoal.Scans:
                case TExeOptimizationGoal.ReadAheadReads:
                    return TExeOptimizationGoalType.AllRecords;
                case TExeOptimizationGoal.TotalElapsedTime_First:
                case TExeOptimizationGoal.ExecutionCPUTime_First:
                case TExeOptimizationGoal.ExecutionElapsedTime_First:
                case TExeOptimizationGoal.PhysicalReads_First:
                case TExeOptimizationGoal.LogicalReads_First:
                case TExeOptimizationGoal.CompileCPUTime_First:
                case TExeOptimizationGoal.CompileElapsedTime_First:
                case TExeOptimizationGoal.Scans_First:
                case TExeOptimizationGoal.ReadAheadReads_First:
                    return TExeOptimizationGoalType.FirstRecord;
                default:
                    throw new Exception("Error in function SQLLabCommon.GetOptimizationGoalType. Unhandle OptimizationGoal value => " + aGoal.ToString());
            }
        }
        /// <summary>
        /// Builds the label from two resource strings. Only the total time, execution time, CPU,
        /// logical read and physical read goals are handled; all others throw.
        /// </summary>
        public string GetOptimizationGoalString(TExeOptimizationGoal aGoal)
        {
            string lRetString = String.Empty;
            switch (aGoal)
            {
                case TExeOptimizationGoal.TotalElapsedTime:
                    lRetString = rcString.ResolutionReport_TotalElapsedTime + rcString.ResolutionReport_AllRecords;//"Total Time(All records)"
                    break;
                case TExeOptimizationGoal.TotalElapsedTime_First:
                    lRetString = rcString.ResolutionReport_TotalElapsedTime + rcString.ResolutionReport_FirstRecord;//"Total Time(First record)";
                    break;
                case TExeOptimizationGoal.ExecutionElapsedTime:
                    lRetString = rcString.ResolutionReport_ExecutionElapsedTime + rcString.ResolutionReport_AllRecords;//"Execution Time(All records)";
                    break;
                case TExeOptimizationGoal.ExecutionElapsedTime_First:
                    lRetString = rcString.ResolutionReport_ExecutionElapsedTime + rcString.ResolutionReport_FirstRecord;//"Execution Elapsed Time(First record)";
                    break;
                case TExeOptimizationGoal.ExecutionCPUTime:
                    lRetString = rcString.ResolutionReport_ExecutionCPUTime + rcString.ResolutionReport_AllRecords;//"CPU(All records)";
                    break;
                case TExeOptimizationGoal.ExecutionCPUTime_First:
                    lRetString = rcString.ResolutionReport_ExecutionCPUTime + rcString.ResolutionReport_FirstRecord;//"CPU(First record)";
                    break;
                case TExeOptimizationGoal.LogicalReads:
                    lRetString = rcString.ResolutionReport_LogicalReads + rcString.ResolutionReport_AllRecords;//"Logic Read(All Records)";
                    break;
                case TExeOptimizationGoal.LogicalReads_First:
                    lRetString = rcString.ResolutionReport_LogicalReads + rcString.ResolutionReport_FirstRecord;//"Logic Read(First Record)";
                    break;
                case TExeOptimizationGoal.PhysicalReads:
                    lRetString = rcString.ResolutionReport_PhysicalReads + rcString.ResolutionReport_AllRecords;//"Physical Read(All Records)";
                    break;
                case TExeOptimizationGoal.PhysicalReads_First:
                    lRetString = rcString.ResolutionReport_PhysicalReads + rcString.ResolutionReport_FirstRecord;//"Physical Read(First Record)";
                    break;
                default:
                    throw new Exception("Error in function GetOptimizationGoalString. Unhandle OptimizationGoal value " + aGoal.ToString());

            }
            return lRetString;
        }

        public bool GetTestedByGoal(Scenario aScenario)
        {
            // Uses the session's current goal, so it throws while that goal is None.
            return this.GetTestedByGoal(aScenario, OptimizationGoal);
        }
        public bool GetTestedByGoal(Scenario aScenario, TExeOptimizationGoal aGoal)
        {
            if (GetOptimizationGoalType(aGoal) == TExeOptimizationGoalType.AllRecords)
            {
                return aScenario.TestedAllRecords;
            }
            else
            {
                return aScenario.TestedFirstRecord;
            }
        }

        public bool CheckScenarioExecuteSuccess(int aScenrioID, TExeOptimizationGoal aOptimizationGoal)
        {
            return CheckScenarioExecuteSuccess(aScenrioID, GetOptimizationGoalType(aOptimizationGoal));
        }
        /// <summary>
        /// Success needs three things for the chosen record type: the scenario was tested, its
        /// result status is success, and the elapsed time is above -1. A tested, successful result
        /// with elapsed time -1 still fails; an unknown ID gives false.
        /// </summary>
        public bool CheckScenarioExecuteSuccess(int aScenrioID, TExeOptimizationGoalType aOptimizationGoalType)
        {
            bool lCheckError = false;
            Scenario lScenario = GetScenarioById(aScenrioID);

            if (lScenario != null)
            {
                switch (aOptimizationGoalType)
                {
                    case TExeOptimizationGoalType.AllRecords:
                        lCheckError =
                          lScenario.TestedAllRecords
                       && lScenario.ExecSQLResults_AllRecords.Status == TExecuteSQLStatus.TSC_EXE_SUCCESS
                       && lScenario.ExecSQLResults_AllRecords.ExecutionElapsedTime > -1;
                        break;
                    case TExeOptimizationGoalType.FirstRecord:
                        lCheckError =
                          lScenario.TestedFirstRecord
                       && lScenario.ExecSQLResults_FirstRecord.Status == TExecuteSQLStatus.TSC_EXE_SUCCESS
                       && lScenario.ExecSQLResults_FirstRecord.ExecutionElapsedTime > -1;
                        break;
                    default:
                        break;
                }

            }
            else
            {
                lCheckError = false;
            }
            return lCheckError;
        }
        /// <summary>
        /// Reads each index's reference list directly, where other methods ask HasReference.
        /// </summary>
        public bool HasIndex(int scenarioID)
        {
            foreach (TIndexObject lIndexObject in AvailableIndex)
            {
                if (lIndexObject.ReferenceByScenarios.Contains(scenarioID))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Returns the definitions of the named temp table from strictly earlier steps, each once.
        /// For step orders 1, 3 and 5, asking below 4 returns those at 1 and 3.
        /// </summary>
        private List<TTempTable> GetTemptablesByTableName(string aTableName, int aStepOrder)
        {
            List<TTempTable> lRetList = new List<TTempTable>();
            if (TempTableList != null)
            {
                for (int i = 0; i < TempTableList.Count; i++)
                {
                    if (aTableName.Equals(TempTableList[i].Name))
                    {
                        if (TempTableList[i].StepOrder < aStepOrder && !lRetList.Contains(TempTableList[i]))
                        {
                            lRetList.Add(TempTableList[i]);
                        }
                    }
                }
            }
            return lRetList;
        }

        /// <summary>
        /// Builds the script that must run before the given table at the given step. It walks back
        /// recursively through each dependency's earlier definitions and emits their own
        /// dependencies first, then their SQL. tempList collects every definition already emitted,
        /// so each appears once across the recursion. Needs TempTableList to be non-null.
        /// </summary>
        public string GetDependencyAllScript(string tablename, int aStepOrder, List<TTempTable> tempList)
        {
            StringBuilder lScript = new StringBuilder();
            foreach (TTempTable lTempTable in TempTableList)
            {
                if (lTempTable.Name.Equals(tablename) && lTempTable.StepOrder == aStepOrder &&
                    lTempTable.DependencyList != null && lTempTable.DependencyList.Count > 0)
                {
                    foreach (string lDependency in lTempTable.DependencyList)
                    {
                        List<TTempTable> lPreviousTables = GetTemptablesByTableName(lDependency, aStepOrder);
                        StringBuilder lDependencyScript = new StringBuilder();
                        foreach (TTempTable lPrevious in lPreviousTables)
                        {
                            if (!tempList.Contains(lPrevious))
                            {
                                tempList.Add(lPrevious);
                                lDependencyScript.Append(GetDependencyAllScript(lDependency, lPrevious.StepOrder, tempList));
                                lDependencyScript.AppendLine(GetDependencySQL(lDependency, lPrevious.StepOrder));
                            }
                        }
                        if (!String.IsNullOrEmpty(lDependencyScript.ToString()))
                        {
                            lScript.Append(lDependencyScript.ToString());
                        }
                    }
                    break;
                }
            }
            return lScript.ToString();
        }

        /// <summary>
        /// No break, so when several entries share the name and step the last one's SQL is
        /// returned; an empty string means no match.
        /// </summary>
        private string GetDependencySQL(string tmptable, int aStepOrder)
        {
            string lSQL = "";
            foreach (TTempTable lTempTable in TempTableList)
            {
                if (tmptable == lTempTable.Name && lTempTable.StepOrder == aStepOrder)
                {
                    List<BindVariables> lBindVars = null;
                    if (BindVariables != null)
                    {
                        lBindVars = BindVariables.GetBindVariablesByID(lTempTable.Name, BindVarOwnerIDType.TempTable);
                    }
                    lSQL = lTempTable.GetSQL(lBindVars);
                }
            }
            return lSQL;
        }

        /// <summary>
        /// Two modes: a named table at a given step, optionally preceded by its dependency script,
        /// or every temp table when the name equals the show-all marker. In named mode aHasBindVars
        /// keeps the caller's value when no table matches.
        /// </summary>
        public string GetTemptableScript(string aTabName, int aStepOrder, bool aShowDependency, ref bool aHasBindVars)
        {
            StringBuilder lScript = new StringBuilder();
            if (aTabName != rcString.TTempTableShowAllScripts)
            {
                List<TTempTable> lUsedTables = new List<TTempTable>();
                foreach (TTempTable lTempTable in TempTableList)
                {
                    if (aTabName == lTempTable.Name && aStepOrder == lTempTable.StepOrder)
                    {
                        if (aShowDependency)
                        {
                            lScript.Append(GetDependencyAllScript(aTabName, aStepOrder, lUsedTables));
                        }
                        List<BindVariables> lBindVars = null;
                        if (BindVariables != null)
                        {
                            lBindVars = BindVariables.GetBindVariablesByID(aTabName, BindVarOwnerIDType.TempTable);
                        }
                        aHasBindVars = lBindVars != null && lBindVars.Count > 0;
                        lScript.Append(lTempTable.GetSQL(lBindVars));
                        break;
                    }
                }
            }
            else
            {
                foreach (TTempTable lTempTable in TempTableList)
                {
                    List<BindVariables> lBindVars = null;
                    if (BindVariables != null)
                    {
                        lBindVars = BindVariables.GetBindVariablesByID(lTempTable.Name, BindVarOwnerIDType.TempTable);
                    }
                    aHasBindVars = lBindVars != null && lBindVars.Count > 0;
                    lScript.AppendLine(lTempTable.GetSQL(lBindVars));
                }
            }
            return lScript.ToString();
        }

        /// <summary>
        /// Maxima are updated before observers run, so OnSecenarioListChange handlers see the new
        /// values.
        /// </summary>
        private void FScenarioList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            HandleMaxValueOnListChange(sender, e);
            if (OnSecenarioListChange != null)
            {
                OnSecenarioListChange();
            }
        }

        #region MaxMin logic
        /// <summary>
        /// ItemChanged with a known property updates that single field and ItemAdded scans every
        /// property of the new item. ItemDeleted recomputes from scratch, since the removed
        /// scenario may have held a maximum. Reset clears the cache even while batching.
        /// </summary>
        private void HandleMaxValueOnListChange(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case System.ComponentModel.ListChangedType.ItemChanged:
                    if (!FIsBatchListChange)
                    {
                        if (e.PropertyDescriptor != null)
                            StoreMaxOfAScenarioField(e.PropertyDescriptor.Name, FScenarioList[e.NewIndex]);
                    }
                    break;
                case System.ComponentModel.ListChangedType.ItemAdded:
                    if (!FIsBatchListChange)
                    {
                        foreach (PropertyInfo lPropInfo in AllPropertiesOfScenario)
                        {
                            StoreMaxOfAScenarioField(lPropInfo.Name, FScenarioList[e.NewIndex]);
                        }
                    }
                    break;
                case System.ComponentModel.ListChangedType.ItemDeleted:
                    if (!FIsBatchListChange)
                    {
                        FindMaxOfAllScenarioField();
                    }
                    break;
                case System.ComponentModel.ListChangedType.Reset:
                    FMaxOfEachScenarioField.Clear();
                    break;
                case System.ComponentModel.ListChangedType.ItemMoved:
                default:
                    break;

            }
        }

        /// <summary>
        /// Update memory object property Max value
        /// </summary>
        /// <param name="aFieldName"></param>
        /// <param name="ContendingScenario"></param>
        private void StoreMaxOfAScenarioField(string aFieldName, Scenario ContendingScenario)
        {
            object lMaxValObj;
            object lStoredObj = ContendingScenario.GetValueByFieldName(aFieldName);

            if (aFieldName.Equals("PlanCost"))
            {
                double lPreComp = (double)lStoredObj;
                int lIntPart = (int)lPreComp;
                int lDecLength = lPreComp.ToString().Length - lIntPart.ToString().Length - 1;
                lDecLength = (lDecLength == -1) ? 0 : lDecLength;
                if (!FMaxOfEachScenarioField.TryGetValue("PlanCostDecimalLength", out lMaxValObj) ||
                        Comparer<object>.Default.Compare(lDecLength, lMaxValObj) > 0)
                {
                    FMaxOfEachScenarioField["PlanCostDecimalLength"] = lDecLength;
                }            
            }

            if (lStoredObj != null && HasToStoreMax(lStoredObj.GetType()))
            {
                if (!FMaxOfEachScenarioField.TryGetValue(aFieldName, out lMaxValObj) ||
                        Comparer<object>.Default.Compare(lStoredObj, lMaxValObj) > 0)
                {
                    FMaxOfEachScenarioField[aFieldName] = lStoredObj;
                    return;
                }
            }
            // The first-record branch below adds C_Suffix_FirstRecord to each name, keeping the
            // two result sets apart in one dictionary.
            if (aFieldName.Contains("ExecSQLResults_AllRecords"))
            {
                foreach (PropertyInfo lPropInfo in AllPropertiesOfExecSQLResult_All)
                {
                    StoreMaxOfAScenarioField(lPropInfo.Name, ContendingScenario);
                }
                return;
            }
            if (aFieldName.Contains("ExecSQLResults_FirstRecord"))
            {
                foreach (PropertyInfo lPropInfo in AllPropertiesOfExecSQLResult_All)
                {
                    StoreMaxOfAScenarioField(lPropInfo.Name + C_Suffix_FirstRecord, ContendingScenario);
                }
                return;
            }
        }

        /// <summary>
        /// For the recalcute for a new group
        /// </summary>
        private void FindMaxOfAllScenarioField()
        {
            FMaxOfEachScenarioField.Clear();
            if (FScenarioList.Count > 0)
            {
                foreach (PropertyInfo lPi in AllPropertiesOfScenario)
                {
                    if (HasToStoreMax(lPi.PropertyType))
                    {
                        FMaxOfEachScenarioField[lPi.Name] = FindMaxOfAScenarioField(lPi.Name);
                    }
                }
                //for extend field
                foreach (Scenario lSce in this.FScenarioList)
                {
                    StoreMaxOfAScenarioField("PlanCost", lSce);
                }
            }
        }

        /// <summary>
        /// Find for one scenario field the max one. Executed on the a new group
        /// </summary>
        /// <param name="aFieldName"></param>
        /// <returns></returns>
        private object FindMaxOfAScenarioField(string aFieldName)
        {
            ScenariosCompare lC = new ScenariosCompare(aFieldName);
            Scenario lMin = ScenarioList[0];
            Scenario lMax = ScenarioList[0];
            for (int i = 1; i < ScenarioList.Count; i++)
            {
                if (lC.Compare(ScenarioList[i], lMin) < 0)
                    lMin = ScenarioList[i];
                if (lC.Compare(ScenarioList[i], lMax) >= 0)
                    lMax = ScenarioList[i];
            }
            object lRV1 = lMin.GetValueByFieldName(aFieldName);
            object lRV2 = lMax.GetValueByFieldName(aFieldName);
            if (Comparer<object>.Default.Compare(lRV1, lRV2) >= 0)
                return lRV1;
            else
                return lRV2;
        }
        /// <summary>
        /// Value types that implement IComparable qualify, such as int, double and DateTime; string
        /// does not because it is a reference type. Each type is checked once and remembered in the
        /// static map.
        /// </summary>
        private static bool HasToStoreMax(Type t)
        {
            bool lRetVal = false;
            if (!FValueTypeAndComparable.TryGetValue(t, out lRetVal))
            {
                lRetVal = t.IsValueType && t.GetInterface(typeof(System.IComparable).FullName, false) != null;
                FValueTypeAndComparable[t] = lRetVal;
            }
            return lRetVal;
        }
        #endregion


        /// <summary>
        /// In scenario mode only IDs present in both sessions lose their bind-variable ownership.
        /// In temp-table mode every temp table name of aTS is dropped, which needs
        /// aTS.TempTableList to be non-null.
        /// </summary>
        internal void DiscardBindVar(TuningSession aTS, BindVarOwnerIDType aIDType)
        {
            if (this.BindVariables == null) return;

            if (aIDType == BindVarOwnerIDType.Scanario)
            {
                Scenario lSce;
                foreach (Scenario lScen in aTS.ScenarioList)
                {
                    lSce = this.GetScenario(lScen);
                    if (lSce != null)
                    {
                        if (this.BindVariables != null)
                            this.BindVariables.RemoveID(lSce.ScenarioID.ToString(), BindVarOwnerIDType.Scanario);
                    }
                }
            }
            else
            {
                foreach (TTempTable lTmpTable in aTS.TempTableList)
                {
                    this.BindVariables.RemoveID(lTmpTable.Name, BindVarOwnerIDType.TempTable);
                }
            }
        }
        /// <summary>
        /// Same matching as DiscardBindVar, applied to the SQL-related object manager.
        /// </summary>
        internal void DiscardSQLRelatedObj(TuningSession aTS, BindVarOwnerIDType aIDType)
        {
            if (this.SQLRelatedDBObjsforSchemaInfo == null) return;
            if (aIDType == BindVarOwnerIDType.Scanario)
            {
                Scenario lSce;
                foreach (Scenario lScen in aTS.ScenarioList)
                {
                    lSce = this.GetScenario(lScen);
                    if (lSce != null)
                    {
                        if (this.SQLRelatedDBObjsforSchemaInfo != null)
                            this.SQLRelatedDBObjsforSchemaInfo.RemoveID(lSce.ScenarioID.ToString(), BindVarOwnerIDType.Scanario);
                    }
                }
            }
            else
            {
                foreach (TTempTable lTmpTable in aTS.TempTableList)
                {
                    this.SQLRelatedDBObjsforSchemaInfo.RemoveID(lTmpTable.Name, BindVarOwnerIDType.TempTable);
                }
            }
        }
        internal void DiscardBindVar()
        {
            if (this.BindVariables == null) return;
            this.BindVariables.Clear();
  
        }

        internal void DiscardPlanGuideUsed()
        {
            this.FPlanGuideInUsed = null;
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift unvisited entries. An entry is removed
        /// once both owner lists are empty: a variable owned by scenario 1 and temp table #t
        /// survives discarding scenarios, because it still has its temp-table owner.
        /// </summary>
        internal void DiscardBindVar(BindVarOwnerIDType aIDType)
        {
            if (this.BindVariables != null)
            {
                for (int lIndex = this.BindVariables.Count - 1; lIndex >= 0; lIndex--)
                {
                    if (aIDType == BindVarOwnerIDType.Scanario)
                    {
                        this.BindVariables[lIndex].ScenarioIDList.Clear();
                    }
                    else if (aIDType == BindVarOwnerIDType.TempTable)
                    {
                        this.BindVariables[lIndex].TempTableIDList.Clear();
                    }
                    if (this.BindVariables[lIndex].ScenarioIDList.Count == 0 && this.BindVariables[lIndex].TempTableIDList.Count == 0)
                    {
                        this.BindVariables.RemoveAt(lIndex);
                    }

                }
            }
        }

        /// <summary>
        /// The same cursor is registered for each current scenario ID, and the list is created on
        /// demand.
        /// </summary>
        public void ApplyAllCursor(TCursorInfo aCursor)
        {
            InitCursorList();
            foreach (Scenario lSce in this.ScenarioList)
            {
                this.CursorList.AddOrUpdateCursor(aCursor, lSce.ScenarioID);
            }
        }
        public void AddOrUpdateCursor(TCursorInfo aCursor, int aScenarioID)
        {
            InitCursorList();
            this.CursorList.AddOrUpdateCursor(aCursor, aScenarioID);
        }

        private void InitCursorList()
        {
            if (this.CursorList == null)
            {
                this.CursorList = new TCursorList();
            }
        }

        /// <summary>
        /// First removes ownership for every current scenario ID, or temp table name, then adds the
        /// supplied variables, so the list replaces the previous set for all owners of that type.
        /// </summary>
        public void AddOrUpdateBindVariable(List<BindVariables> aBindVariables, BindVarOwnerIDType aIDType)
        {
            InitBindVariableList();


            if (aIDType == BindVarOwnerIDType.Scanario)
            {
                this.BindVariables.RemoveID(GetScenarioIDs(), aIDType);
            }
            else if (aIDType == BindVarOwnerIDType.TempTable)
            {
                this.BindVariables.RemoveID(GetTempTableIDs(), aIDType);
            }
            this.BindVariables.AddOrUpdate(aBindVariables, aIDType);

        }

        /// <summary>
        /// Owner types other than scenario and temp table skip the removal step and only add.
        /// </summary>
        public void AddOrUpdateBindVariable(List<BindVariables> aBindVariables, string aScenarioID, BindVarOwnerIDType aIDType)
        {
            InitBindVariableList();

            if (aIDType == BindVarOwnerIDType.Scanario)
            {
                this.BindVariables.RemoveID(aScenarioID, aIDType);
            }
            else if (aIDType == BindVarOwnerIDType.TempTable)
            {
                this.BindVariables.RemoveID(aScenarioID, aIDType);
            }

            foreach (BindVariables lBindVariable in aBindVariables)
            {
                this.BindVariables.AddOrUpdate(lBindVariable, aScenarioID, aIDType);
            }

        }
        /// <summary>
        /// Refills the existing list object, so a session sharing it through CopyExceptScenarios or
        /// UpdateTunSessionHeader sees the same change.
        /// </summary>
        public void UpdateLastModifyBindVariable(List<BindVariables> aBindVariables)
        {

            this.LastModifyVarialbeList.Clear();
            foreach (BindVariables lBindVariable in aBindVariables)
            {
                this.LastModifyVarialbeList.Add(lBindVariable);
            }

        }

        private void InitBindVariableList()
        {
            if (this.BindVariables == null)
            {
                this.BindVariables = new BindVariableList();
            }
        }
        /// <summary>
        /// Scenario IDs as strings, which is the owner-key form the bind variable list uses.
        /// </summary>
        public List<string> GetScenarioIDs()
        {
            List<string> lRetList = new List<string>();
            foreach (Scenario lSce in ScenarioList)
            {
                lRetList.Add(lSce.ScenarioID.ToString());
            }
            return lRetList;
        }

        /// <summary>
        /// Temp table names serve as owner keys; an empty list is returned when no temp tables
        /// exist.
        /// </summary>
        public List<string> GetTempTableIDs()
        {
            List<string> lRetList = new List<string>();
            if (TempTableList != null)
            foreach (TTempTable lTempTable in TempTableList)
            {
                lRetList.Add(lTempTable.Name);
            }
            return lRetList;
        }





        /// <summary>
        /// Removal hands the object to List.Remove, which matches by TIndexObject equality;
        /// Remove(TIndexObject) above matches by ID instead. All other actions upsert by ID through
        /// Assign.
        /// </summary>
        public void ManageAvailableIndex(IEnumerable<TIndexObject> aIdxObjList)
        {
            foreach (TIndexObject i in aIdxObjList)
            {
                if (i.UIAction == TLabSessionAndScenarioUIAction.Remove)
                {
                    AvailableIndex.Remove(i);
                }
                else
                {
                    this.Assign(i);
                }
            }
        }
        /// <summary>
        /// CREATE TABLE and SELECT statements add one, DROP TABLE subtracts one, and the result is
        /// floored at 0. Create, select, drop gives 1; create, drop, drop gives -1, reported as 0.
        /// </summary>
        public int GetCreatedTempTableCount()
        {
            if (TempTableList != null && TempTableList.Count > 0)
            {
                int lCount = 0;
                foreach (TTempTable lTempTable in this.TempTableList)
                {
                    if (lTempTable.StatementType == TSQLStatementType.CreateTable || lTempTable.StatementType == TSQLStatementType.SELECT)
                    {
                        lCount++;
                    }
                    else if (lTempTable.StatementType == TSQLStatementType.DropTable)
                    {
                        lCount--;
                    }
                }
                return Math.Max(0, lCount);
            }
            return 0;
        }
        #endregion

    }
}
