/*
 * Keeps the tuning-lab options for optimization, hints, quotas, results and plan control in one
 * shared instance. The constructor loads every value through TConnectionManager, and the save
 * methods write them back. Most options sit in ChkProp, SpeProp, RadProp or ComboBoxProp wrappers
 * reached through get-only properties, so edits to them stay in memory until the matching save
 * method runs; a few integer setters write through at once. Booleans are stored as "T" or "F" and
 * numbers as ToString text. Plan-guide hints are kept as XML strings under a per-user registry
 * subkey and loaded into FPlanGuideHints, which the hint save methods write back. After a
 * migration, the constructor realigns the stored hint flags with the intelligence level before any
 * hint flag is read.
 */
using System;
using Microsoft.Win32;
using ZenmeMex.Preferences;

using ZenmeMex.MessageBox;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using System.Xml;
using System.Windows.Forms;
using RadProp = ZenmeMex.Preferences.TParaBase.RadProp;
using ChkProp = ZenmeMex.Preferences.TParaBase.ChkProp;
using SpeProp = ZenmeMex.Preferences.TParaBase.SpeProp;
using ComboBoxProp = ZenmeMex.Preferences.TParaBase.ComboBoxProp;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// The private constructor together with the static Instance means all callers share one set of
    /// wrapper objects, so a change made through one caller is seen by all others.
    /// </summary>
    internal class TParaOpt
    {
        /// <summary>
        /// Built during type initialization, so the store reads and any migration rewrite happen
        /// the first time TParaOpt is touched. An exception thrown by the constructor reaches the
        /// caller wrapped in a TypeInitializationException.
        /// </summary>
        public static readonly TParaOpt Instance = new TParaOpt();

        /// <summary>
        /// Root segment of cOptPlanGuideHints, the only registry path this class builds.
        /// </summary>
        private const string cTunLab = "Tuning Lab";

        #region Intelligence
        /// <summary>
        /// Where one of these name constants is passed to a wrapper constructor, it becomes that
        /// wrapper's first argument. The store keys themselves come from TParaBase.SSParameterKey,
        /// not from these strings.
        /// </summary>
        private const string cIdx = "Intelligence";
        private const string cOptInt = "Custom Intelligence";
        #endregion

        #region Intelligence Level
        private const string cOptIntLevel = "Intelligence Level";
        #endregion
        #region Intelligence Level Name
        private const string cOptIntLevelName = "Intelligence Level Name";
        #endregion

        #region PlanGuide Custom Intelligence
        private const string cPGInt = "PlanGuide Intelligence";
        #endregion
        #region PlanGuide Intelligence Level
        private const string cPGIntLevel = "PlanGuide Intelligence Level";
        #endregion
        #region Enable Auto Parameterization
        private const string cPGAutoParam = "Enable Auto Parameterization";

        /// <summary>
        /// Static, so it is shared by every user of the class. Nothing in this class assigns or
        /// raises it.
        /// </summary>
        static public AsynChronizeUIAndOptionsChange AutoParameterizationChanged;
        #endregion

        #region Plan Control
        /// <summary>
        /// Public, so other code can refer to the same plan-control segment.
        /// </summary>
        public const string cOptPlanGuide = "Plan Control";
        /// <summary>
        /// Evaluates to the relative path Tuning Lab\Plan Control\Hints. The constructor opens it
        /// under TParaBase.regHKCUParameter. Each value under it is one plan-guide hint, named by
        /// HintID and holding that hint's XML.
        /// </summary>
        public const string cOptPlanGuideHints = cTunLab + "\\" + cOptPlanGuide + "\\Hints";

        private Microsoft.Win32.RegistryKey regHKCUOptPlanGuide;
        /// <summary>
        /// Set once in the constructor through CreateSubKey, which opens the subkey or creates it
        /// when absent. All plan-guide hint reads and writes in this class go through this handle.
        /// </summary>
        private Microsoft.Win32.RegistryKey regHKCUOptPlanGuideHints;
        #endregion

        #region Optimization
        private const string cOpt = "Optimization";

        #region Temp table generation
        private const string cTempTableGen = "Temp table generation";
        #endregion
        #region Apply selected hints to temp table SQL
        private const string cSelectedHintsToTable = "Apply selected hints to temp table SQL";
        #endregion
        #region Set Transform View to derived on
        private const string cTransformView = "Set Transform View to derived on";
        #endregion
        #region Set Transform Level
        private const string cTransformLevel = "Set Transform Level";
        #endregion
        #region Transform query to derived table
        private const string cTransformQuery = "Transform query to derived table";
        #endregion
        #region Generate SQL with Table Join
        private const string cGenerateSQL = "Generate SQL with Table Join";
        #endregion
        #region Hints
        private const string cHnt = "Hints";
        #region Set Hash Group on
        private const string cHintHashGroup = "Set Hash Group on";
        #endregion
        #region Set Order Group on
        private const string cHintOrderGroup = "Set Order Group on";
        #endregion
        #region Set Loop Join on
        private const string cHintLoopJoin = "Set Loop Join on";
        #endregion
        #region Set Hash Join on
        private const string cHintHashJoin = "Set Hash Join on";
        #endregion
        #region Set Merge Join on
        private const string cHintMergeJoin = "Set Merge Join on";
        #endregion
        #region Set Fast on
        private const string cHintFast = "Set Fast on";
        #endregion
        #region Set Fast Number
        private const string cHintFastNumber = "Set Fast Number";
        #endregion
        #region Set Force Order on
        private const string cHintForceOrder = "Set Force Order on";
        #endregion
        #region Set Robust Plan on
        private const string cHintRobustPlan = "Set Robust Plan on";
        #endregion
        #region Set Optimize for on
        private const string cHintOptimizeFor = "Set Optimize for on";
        #endregion
        #region Set Concat Union on
        private const string cHintConcatUnion = "Set Concat Union on";
        #endregion
        #region Set Hash Union on
        private const string cHintHashUnion = "Set Hash Union on";
        #endregion
        #region Set Merge Union on
        private const string cHintMergeUnion = "Set Merge Union on";
        #endregion
        #region Set Maxdop on
        private const string cHintMaxdop = "Set Maxdop on";
        #endregion
        #region Set Index on
        private const string cHintIndex = "Set Index on";
        #endregion

        #region Selected Hints
        private const string cSelectedHints = "Selected Hints";
        #endregion
        #region Set ForceScan on
        private const string cHintForceScan = "Set ForceScan on";
        #endregion
        #region Set Expand views on
        private const string cHintExpandView = "Set Expand views on";
        #endregion
        #region Set NoExpand on
        private const string cHintNoExpand = "Set NoExpand on";
        #endregion
        #region Set Ignore_NONClustered_Columnstore_Index on
        private const string cHintIgnoreNonclusteded = "Set Ignore_NONClustered_Columnstore_Index on";
        #endregion
        #region Set ForceSeek on
        private const string cHintForceSeek = "Set ForceSeek on";
        #endregion
        #endregion
        #endregion
        #region Quota
        private const string cQta = "Quota";
        #region Syntax Transformation Quota
        private const string cTransformationQuota = "Syntax Transformation Quota";
        #endregion
        #region Maxdop Quota
        private const string cMaxdopQuota = "Maxdop Quota";
        #endregion
        #region Hints Quota Ratio
        private const string cHintsQuotaRatio = "Hints Quota Ratio";
        #endregion
        #region Table Join Permutation Quota
        private const string cTableJoinPermQuota = "Table Join Permutation Quota";
        #endregion
        #endregion

        #region Result
        private const string cRes = "Result";
        #region Check compatibility for SQL-92
        private const string cAnsiSQL = "Check compatibility for SQL-92";
        #endregion
        #region AnsiSQL Level
        private const string cAnsiSQLLevel = "AnsiSQL Level";
        #endregion
        #region Check for SQL-92 compatibility
        private const string cAnsiSQLType = "Check for SQL-92 compatibility";
        #endregion
        #region BackUp
        private const string cBackUp = "BackUp";
        #endregion
        #endregion

        #region original defalut setting
        #region Hints default value
        /// <summary>
        /// Five-entry lists, one entry per intelligence level, used only when a migration is
        /// realigned with a predefined level. SetParameterValueByKey takes entry level minus one.
        /// For example, level 2 with "F,T,T,T,T" yields "T".
        /// </summary>
        private const string DV_HashGroup = "F,T,T,T,T";
        private const string DV_OrderGroup = "F,T,T,T,T";
        private const string DV_LoopJoin = "T,T,T,T,T";
        private const string DV_HashJoin = "T,T,T,T,T";
        private const string DV_MergeJoin = "T,T,T,T,T";
        private const string DV_HintFast = "F,F,F,F,T";
        /// <summary>
        /// FAST row count written for OptFastNumber; it is 20 at every level.
        /// </summary>
        private const string DV_HintFastValue = "20,20,20,20,20";
        private const string DV_ForceOrder = "F,T,T,T,T";
        private const string DV_RobustPlan = "F,F,F,T,T";
        private const string DV_OptimizeFor = "F,F,T,T,T";
        private const string DV_ConcatUnion = "F,F,F,T,T";
        private const string DV_HashUnion = "F,F,F,T,T";
        private const string DV_MergeUnion = "F,F,F,T,T";
        private const string DV_Index = "T,T,T,T,T";
        private const string DV_MaxDop = "F,F,T,T,T";
        private const string DV_ForceScan = "F,T,T,T,T";
        private const string DV_ExpandViews = "F,F,T,T,T";
        private const string DV_NoExpand = "F,F,T,T,T";
        private const string DV_IgnoreNonclusteredColumnStoreIndex = "F,F,F,T,T";
        private const string DV_ForceSeek = "F,T,T,T,T";
        /// <summary>
        /// Each entry is the count of "T" values at that level across the other DV_ lists, with
        /// DV_MaxDop left out. At level 3 the "T" flags are HashGroup, OrderGroup, the three joins,
        /// ForceOrder, OptimizeFor, Index, ForceScan, ExpandViews, NoExpand and ForceSeek: 12,
        /// matching the third entry.
        /// </summary>
        private const string DV_SelectHints = "4,9,12,17,18";


        #endregion
        #endregion

        /// <summary>
        /// Its Value is compared with "Predefined" during migration to choose between copying level
        /// defaults and counting existing hint flags.
        /// </summary>
        private RadProp FOptInt;
        /// <summary>
        /// One-based intelligence level. Migration uses it to index the five-entry DV_ lists, so
        /// only 1 to 5 find an entry there.
        /// </summary>
        private int FOptIntLevel;
        private string FCustomPlanGuideInt;
        private int FPlanGuideTotalQuota;
        private string FPlanGuideSetName;
        private int FPlanGuideIntLevel;
        /// <summary>
        /// Read from the store in the constructor and exposed through PlanGuideAllLevels.
        /// </summary>
        private string FPlanGuideAllLevels;
        private string FPlanGuideIntLevelName;
        private string FPlanGuideSelectedLvForSet;
        private ChkProp FPlanGuideEnableAutoParam;
        /// <summary>
        /// Replaced wholesale on every LoadPlanGuideHintsFromRegistry call. The parameterless
        /// SavePlanGuideHintsValuesToReg writes whatever set was loaded last.
        /// </summary>
        private PlanGuideHints FPlanGuideHints;
        private string FPlanGuideNamePrefix;
        private string FPlanGuideTemplateNamePrefix;

        private ChkProp FTempTableGen;
        private ChkProp FSelectedHintsToTable;
        private ChkProp FTransformView;
        private SpeProp FTransformLevel;
        private ChkProp FTransformQuery;
        private RadProp FGenerateSQL;
        /// <summary>
        /// Plain integer count of selected hints, not a wrapper. Its setter persists it
        /// immediately.
        /// </summary>
        private int FSelectedHints;
        private ChkProp FHintHashGroup;
        private ChkProp FHintOrderGroup;
        private ChkProp FHintLoopJoin;
        private ChkProp FHintHashJoin;
        private ChkProp FHintMergeJoin;
        private ChkProp FHintFast;
        private SpeProp FHintFastNumber;
        private ChkProp FHintForceOrder;
        private ChkProp FHintOptimizeFor;
        private ChkProp FHintRobustPlan;
        private ChkProp FHintConcatUnion;
        private ChkProp FHintHashUnion;
        private ChkProp FHintMergeUnion;
        private ChkProp FHintMaxdop;
        private ChkProp FHintIndex;
        private ChkProp FHintForceScan;
        private ChkProp FHintForceSeek;
        private ChkProp FHintExpandViews;
        private ChkProp FHintNoExpand;
        private ChkProp FHintIgnoreNonClusteded;
        private SpeProp FTransformationQuota;
        private SpeProp FMaxdopQuota;
        private SpeProp FHintsQuotaRatio;
        private SpeProp FTableJoinPermQuota;
        private ChkProp FAnsiSQL;
        private ComboBoxProp FAnsiSQLLevel;
        private RadProp FAnsiSQLType;
        private RadProp FBackUp;

        /// <summary>
        /// The order of steps matters: the subkey handle and the intelligence level must exist
        /// before migration and hint loading use them, and migration must finish before the hint
        /// flags are read.
        /// </summary>
        private TParaOpt()
        {
            // Opened first because both branches of LoadPlanGuideHintsFromRegistry read or write
            // through this handle.
            regHKCUOptPlanGuideHints = ZenmeMex.Preferences.TParaBase.regHKCUParameter.CreateSubKey(cOptPlanGuideHints);
            FOptInt = new RadProp(cOptInt, TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptInt));
            // Read before the migration check because the predefined conversion indexes the DV_
            // lists with this level.
            FOptIntLevel = TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.OptIntLevel);

            // Need to make sure the hints lined up with the new intelligence level
            if(TConnectionManager.HasBeenMigrated)
            {
               // Runs before any hint ChkProp is created, so those wrappers load the rewritten
               // flags instead of the pre-migration ones. The flag is cleared right after, so the
               // rewrite happens once per migration.
               MakeIntLevelAndHintsCompatibleAfterMigration(FOptInt.Value);
               // Reset the flag
               TConnectionManager.HasBeenMigrated = false;
            }

            // The plan-guide selection fields below are plain values. Their setters change only
            // memory, and SavePlanGuideIntelligenceParams writes them back.
            FCustomPlanGuideInt = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.PlanGuideInt);

            FPlanGuideAllLevels = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.PlanGuideLevels);
            FPlanGuideSetName = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.SelectedPlanGuideSet);
            FPlanGuideIntLevel = TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.PlanGuideIntLevel);
            FPlanGuideIntLevelName = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.PlanGuideIntLevelName);
            FPlanGuideTotalQuota = TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.PlanGuideTotalQuota);
            FPlanGuideSelectedLvForSet = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.PlanGuideSelectedLvsForSet);

            // Requires the custom-intelligence, set-name and level-name fields read above. The
            // level name goes through int.Parse, so an empty or non-numeric stored name throws
            // FormatException and stops construction. The return value is dropped because the
            // method stores its result in FPlanGuideHints itself.
            LoadPlanGuideHintsFromRegistry(FCustomPlanGuideInt, FPlanGuideSetName, FPlanGuideIntLevelName, false);

            // Plan-control flag and the two name prefixes. PlanControlSaveSettings writes these
            // back.
            FPlanGuideEnableAutoParam = new ChkProp(cPGAutoParam, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.PlanGuideEnableAutoParam));
            FPlanGuideNamePrefix = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.PlanGuideNamePrefix);
            FPlanGuideTemplateNamePrefix = TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.PlanGuideTemplatePrefix);

            // Each ChkProp receives the stored boolean and a list of eleven comma-separated
            // "T"/"F" entries. Those lists are longer than the five-entry DV_ lists used by
            // migration.
            FTempTableGen = new ChkProp(cTempTableGen, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptTempTableGen),
            "F,F,F,F,F,T,T,T,T,T,T");

            FSelectedHintsToTable = new ChkProp(cSelectedHintsToTable, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptSelectedHintsToTable),
            "F,F,F,F,F,F,F,F,T,T,T");

            FTransformView = new ChkProp(cTransformView, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptTransformView),
            "F,F,F,F,T,T,T,T,T,T,T");

            // SpeProp receives the stored integer, three decimal arguments (here 1, 100 and 1) and
            // an eleven-entry numeric list.
            FTransformLevel = new SpeProp(cTransformLevel, TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.OptTransformLevel),
            (decimal)1, (decimal)100, (decimal)1, "2,2,2,2,2,2,2,3,3,5,5");

            FTransformQuery = new ChkProp(cTransformQuery, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptTransformQuery),
            "T,T,T,T,T,T,T,T,T,T,T");
            // The choice is decoded from three different keys, checked in this order.
            // OptGenerateSQLwRevT decides "woTJ", OptGenerateSQLwTJ decides "wTJ", and
            // OptGenerateSQLwRevTJ decides "Both". OptSaveValuestoReg writes one value to all of
            // them, so after a save exactly one test can match. For example, a saved "Both" fails
            // the first two tests and matches the third.
            if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwRevT) == "woTJ")
            {
                FGenerateSQL = new RadProp(cGenerateSQL, "woTJ",
                "Same,Same,Same,Same,Same,Same,Same,Both,Both,Both,Both");
            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwTJ) == "wTJ")
            {
                FGenerateSQL = new RadProp(cGenerateSQL, "wTJ",
                "Same,Same,Same,Same,Same,Same,Same,Both,Both,Both,Both");
            }
            else if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwRevTJ) == "Both")
            {
                FGenerateSQL = new RadProp(cGenerateSQL, "Both",
                "Same,Same,Same,Same,Same,Same,Same,Both,Both,Both,Both");
            }
            else
            {
                // Reached when no key holds its matching marker, including the case where nothing
                // has been saved yet.
                FGenerateSQL = new RadProp(cGenerateSQL, "Same",
                "Same,Same,Same,Same,Same,Same,Same,Both,Both,Both,Both");
            }

            FHintHashGroup = new ChkProp(cHintHashGroup, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptHashGroup),
            "F,F,F,F,T,T,T,T,T,T,T");

            FHintOrderGroup = new ChkProp(cHintOrderGroup, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptOrderGroup),
            "F,F,F,F,T,T,T,T,T,T,T");

            FHintLoopJoin = new ChkProp(cHintLoopJoin, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptLoopJoin),
            "T,T,T,T,T,T,T,T,T,T,T");

            FHintHashJoin = new ChkProp(cHintHashJoin, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptHashJoin),
            "T,T,T,T,T,T,T,T,T,T,T");

            FHintMergeJoin = new ChkProp(cHintMergeJoin, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptMergeJoin),
            "T,T,T,T,T,T,T,T,T,T,T");

            FHintFast = new ChkProp(cHintFast, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptFast),
            "F,F,F,F,F,F,F,F,F,T,T");

            FHintFastNumber = new SpeProp(cHintFastNumber, TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.OptFastNumber),
            (decimal)0, (decimal)100, (decimal)1, "20,20,20,20,20,20,20,20,20,20,20");

            FHintForceOrder = new ChkProp(cHintForceOrder, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptForceOrder),
            "F,F,F,F,T,T,T,T,T,T,T");

            FHintRobustPlan = new ChkProp(cHintRobustPlan, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptRobustPlan),
            "F,F,F,F,F,F,F,F,T,T,T");

            FHintOptimizeFor = new ChkProp(cHintOptimizeFor, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptOptimizeFor),
            "F,F,F,F,F,F,T,T,T,T,T");

            FHintConcatUnion = new ChkProp(cHintConcatUnion, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptConcatUnion),
            "F,F,F,F,F,F,F,T,T,T,T");

            FHintHashUnion = new ChkProp(cHintHashUnion, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptHashUnion),
            "F,F,F,F,F,F,F,T,T,T,T");

            FHintMergeUnion = new ChkProp(cHintMergeUnion, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptMergeUnion),
            "F,F,F,F,F,F,F,T,T,T,T");

            // Loaded directly as an integer. Migration may have just rewritten it, either with a
            // level default or with a fresh count.
            FSelectedHints = TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.OptSelectedHints);

            FHintMaxdop = new ChkProp(cHintMaxdop, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptMaxdop),
            "F,F,F,F,F,F,T,T,T,T,T");

            FHintIndex = new ChkProp(cHintIndex, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptIndex),
            "T,T,T,T,T,T,T,T,T,T,T");

            FHintForceScan = new ChkProp(cHintForceScan, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptForceScan),
            "F,F,F,T,T,T,T,T,T,T,T");

            FHintExpandViews = new ChkProp(cHintExpandView, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptExpandViews),
            "F,F,F,F,F,T,T,T,T,T,T");

            FHintNoExpand = new ChkProp(cHintNoExpand, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptNoExpand),
            "F,F,F,F,F,T,T,T,T,T,T");

            FHintIgnoreNonClusteded = new ChkProp(cHintIgnoreNonclusteded, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptIgnoreNonclusteredIndex),
            "F,F,F,F,F,F,F,T,T,T,T");

            FHintForceSeek = new ChkProp(cHintForceSeek, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptForceSeek),
            "F,F,F,T,T,T,T,T,T,T,T");

            // The quota wrappers use the same SpeProp form: the stored integer, three decimals and
            // an eleven-entry numeric list. QtaSaveValuestoReg writes them back.
            FTransformationQuota = new SpeProp(cTransformationQuota, TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.OptTransformationQuota),
            (decimal)1, (decimal)99999, (decimal)1, "1,20,50,100,100,200,200,400,400,600,600");

            FMaxdopQuota = new SpeProp(cMaxdopQuota, TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.OptMaxDOPQuota),
            (decimal)0, (decimal)99999, (decimal)1, "0,0,0,0,0,5,5,10,10,15,15");

            FHintsQuotaRatio = new SpeProp(cHintsQuotaRatio, TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.OptHintsQuotaRatio),
            (decimal)0, (decimal)10000, (decimal)1,  "10,10,50,100,100,200,200,400,400,600,600");

            FTableJoinPermQuota = new SpeProp(cTableJoinPermQuota, TConnectionManager.GetIntParameterValue(TParaBase.SSParameterKey.OptTableJoinPermQuota),
            (decimal)0, (decimal)999999, (decimal)1, "0,25,25,50,50,100,100,150,150,200,200");

            // The result options are built without a default list. ResSaveValuestoReg writes them
            // back.
            FAnsiSQL = new ChkProp(cAnsiSQL, TConnectionManager.GetBolParameterValue(TParaBase.SSParameterKey.OptAnsiSQL));

            FAnsiSQLLevel = new ComboBoxProp(cAnsiSQLLevel, TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptAnsiSQLLevel));

            FAnsiSQLType = new RadProp(cAnsiSQLType, TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptAnsiSQLType));

            // Last wrapper created. Every field used by the save methods is assigned by the end of
            // the constructor.
            FBackUp = new RadProp(cBackUp, TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptBackUp));
        }

        // property
        public RadProp OptInt
        {
            get { return FOptInt; }
        }
        /// <summary>
        /// Reads the store on every call instead of returning FOptInt. It therefore shows the last
        /// saved choice and can differ from OptInt.Value until IdxSaveValuestoReg runs.
        /// </summary>
        public string CustomOptInt
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptInt);
            }
        }
        public int OptIntLevel
        {
            get { return FOptIntLevel; }
            // Writes through to the store only when the value changes, so assigning the same level
            // again costs no store write.
            set
            {
                if (FOptIntLevel != value)
                {
                    FOptIntLevel = value;
                    TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptIntLevel, FOptIntLevel.ToString());
                }
            }
        }
        public int PlanGuideIntLevel
        {
            get
            {
                return FPlanGuideIntLevel;
            }

            // Changes memory only. SavePlanGuideIntelligenceParams persists it, and only when the
            // intelligence is not "Custom".
            set
            {
                if (FPlanGuideIntLevel != value)
                {
                    FPlanGuideIntLevel = value;
                }
            }
        }
        public ChkProp PlanGuideEnableAutoParam
        {
            get
            {
                return FPlanGuideEnableAutoParam;
            }
        }
        public string CustomPlanGuideInt
        {
            get
            {
                return FCustomPlanGuideInt;
            }

            // Compared with "Custom" in SavePlanGuideIntelligenceParams to decide whether the
            // level and set selections are saved too.
            set
            {
                if (FCustomPlanGuideInt != value)
                {
                    FCustomPlanGuideInt = value;
                }
            }
        }
        public int PlanGuideTotalQuota
        {
            get
            {
                return FPlanGuideTotalQuota;
            }

            // Unlike the other plan-guide setters, this one persists at once, and only on change.
            set
            {
                if (FPlanGuideTotalQuota != value)
                {
                    FPlanGuideTotalQuota = value;
                    TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.PlanGuideTotalQuota, FPlanGuideTotalQuota.ToString());
                }
            }
        }
        public string PlanGuideSetName
        {
            get
            {
                return FPlanGuideSetName;
            }

            // GetPlanGuideIntXML selects the built-in hint XML by this name. A new name takes
            // effect only when LoadPlanGuideHintsFromRegistry is called with it.
            set
            {
                if (FPlanGuideSetName != value)
                {
                    FPlanGuideSetName = value;
                }
            }
        }
        public string PlanGuideAllLevels
        {
            get
            {
                return FPlanGuideAllLevels;
            }

            set
            {
                if (FPlanGuideAllLevels != value)
                {
                    FPlanGuideAllLevels = value;
                }
            }
        }
        public string PlanGuideIntLevelName
        {
            get
            {
                return FPlanGuideIntLevelName;
            }

            // Must hold an integer in text form, because LoadPlanGuideHintsFromRegistry parses it
            // with int.Parse.
            set
            {
                if (FPlanGuideIntLevelName != value)
                {
                    FPlanGuideIntLevelName = value;
                }
            }
        }
        public string PlanGuideSelectedLvForSet
        {
            get
            {
                return FPlanGuideSelectedLvForSet;
            }

            set
            {
                if (FPlanGuideSelectedLvForSet != value)
                {
                    FPlanGuideSelectedLvForSet = value;
                }
            }
        }
        public string PlanGuideNamePrefix
        {
            get
            {
                return FPlanGuideNamePrefix;
            }

            // In memory only until PlanControlSaveSettings writes both prefixes.
            set
            {
                if (FPlanGuideNamePrefix != value)
                {
                    FPlanGuideNamePrefix = value;
                }
            }
        }
        public string PlanGuideTemplateNamePrefix
        {
            get
            {
                return FPlanGuideTemplateNamePrefix;
            }

            set
            {
                if (FPlanGuideTemplateNamePrefix != value)
                {
                    FPlanGuideTemplateNamePrefix = value;
                }
            }
        }
        /// <summary>
        /// The get-only properties below return the wrapper itself. Whatever a wrapper's Value
        /// holds when its section's save method runs is what gets stored.
        /// </summary>
        public ChkProp TempTableGen
        {
            get { return FTempTableGen; }
        }
        public ChkProp SelectedHintsToTable
        {
            get { return FSelectedHintsToTable; }
        }
        public ChkProp TransformView
        {
            get { return FTransformView; }
        }
        public SpeProp TransformLevel
        {
            get { return FTransformLevel; }
        }
        public ChkProp TransformQuery
        {
            get { return FTransformQuery; }
        }
        public RadProp GenerateSQL
        {
            get { return FGenerateSQL; }
        }
        public int SelectedHints
        {
            get { return FSelectedHints; }
            // Persists immediately and only on change. This differs from the hint flags beside it,
            // which wait for HntSaveValuestoReg.
            set
            {
                if (FSelectedHints != value)
                {
                    FSelectedHints = value;
                    TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptSelectedHints, FSelectedHints.ToString());
                }
            }
        }
        /// <summary>
        /// The hint wrappers from here through HintForceSeek are written by HntSaveValuestoReg.
        /// </summary>
        public ChkProp HintHashGroup
        {
            get { return FHintHashGroup; }
        }
        public ChkProp HintOrderGroup
        {
            get { return FHintOrderGroup; }
        }
        public ChkProp HintLoopJoin
        {
            get { return FHintLoopJoin; }
        }
        public ChkProp HintHashJoin
        {
            get { return FHintHashJoin; }
        }
        public ChkProp HintMergeJoin
        {
            get { return FHintMergeJoin; }
        }
        public ChkProp HintFast
        {
            get { return FHintFast; }
        }
        public SpeProp HintFastNumber
        {
            get { return FHintFastNumber; }
        }
        public ChkProp HintForceOrder
        {
            get { return FHintForceOrder; }
        }
        public ChkProp HintOptimizeFor
        {
            get { return FHintOptimizeFor; }
        }
        public ChkProp HintRobustPlan
        {
            get { return FHintRobustPlan; }
        }
        public ChkProp HintConcatUnion
        {
            get { return FHintConcatUnion; }
        }
        public ChkProp HintHashUnion
        {
            get { return FHintHashUnion; }
        }
        public ChkProp HintMergeUnion
        {
            get { return FHintMergeUnion; }
        }
        public ChkProp HintMaxdop
        {
            get { return FHintMaxdop; }
        }
        public ChkProp HintIndex
        {
            get { return FHintIndex; }
        }
        public ChkProp HintForceScan
        {
            get { return FHintForceScan; }
        }
        public ChkProp HintExpandViews
        {
            get { return FHintExpandViews; }
        }
        public ChkProp HintNoExpand
        {
            get { return FHintNoExpand; }
        }
        public ChkProp HintIgnoreNonClusteded
        {
            get { return FHintIgnoreNonClusteded; }
        }
        public ChkProp HintForceSeek
        {
            get { return FHintForceSeek; }
        }
        /// <summary>
        /// The four quota wrappers are written as numeric text by QtaSaveValuestoReg.
        /// </summary>
        public SpeProp TransformationQuota
        {
            get { return FTransformationQuota; }
        }
        public SpeProp MaxdopQuota
        {
            get { return FMaxdopQuota; }
        }
        public SpeProp HintsQuotaRatio
        {
            get { return FHintsQuotaRatio; }
        }
        public SpeProp TableJoinPermQuota
        {
            get { return FTableJoinPermQuota; }
        }
        /// <summary>
        /// The ANSI, level, type and backup wrappers are written by ResSaveValuestoReg.
        /// </summary>
        public ChkProp AnsiSQL
        {
            get { return FAnsiSQL; }
        }
        public ComboBoxProp AnsiSQLLevel
        {
            get { return FAnsiSQLLevel; }
        }
        public RadProp AnsiSQLType
        {
            get { return FAnsiSQLType; }
        }
        public RadProp BackUp
        {
            get { return FBackUp; }
        }
        // value save
        public void IdxSaveValuestoReg()
        {
            // Stores the RadProp's string unchanged. CustomOptInt reads it back from this key.
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptInt, FOptInt.Value);
        }

        public void OptSaveValuestoReg()
        {
            // Each boolean is stored as "T" or "F", the same markers that the migration's hint
            // count compares against.
            if (FTempTableGen.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptTempTableGen, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptTempTableGen, "F");                
            }

            if (FSelectedHintsToTable.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptSelectedHintsToTable, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptSelectedHintsToTable, "F");                
            }

            if (FTransformView.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptTransformView, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptTransformView, "F");                
            }

            // Stored as the text of the SpeProp value.
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptTransformLevel, FTransformLevel.Value.ToString());

            if (FTransformQuery.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptTransformQuery, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptTransformQuery, "F");                
            }
            // Writes the chosen value to all four GenerateSQL keys, so whichever key the
            // constructor tests first holds the current choice. Any value other than "woTJ", "wTJ"
            // or "Both" is saved as "Same".
            if (FGenerateSQL.Value == "woTJ")
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwRevT, "woTJ");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwTJ, "woTJ");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwRevTJ, "woTJ");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwoT, "woTJ");
            }
            else if (FGenerateSQL.Value == "wTJ")
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwRevT, "wTJ");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwTJ, "wTJ");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwRevTJ, "wTJ");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwoT, "wTJ");
            }
            else if (FGenerateSQL.Value == "Both")
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwRevT, "Both");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwTJ, "Both");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwRevTJ, "Both");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwoT, "Both");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwRevT, "Same");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwTJ, "Same");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwRevTJ, "Same");
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptGenerateSQLwoT, "Same");
            }
        }

        /// <summary>
        /// Saves every hint flag except the selected-hint count, which its own setter already
        /// persisted. Each flag becomes "T" or "F".
        /// </summary>
        public void HntSaveValuestoReg()
        {
            if (FHintHashGroup.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptHashGroup, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptHashGroup, "F");                
            }

            if (FHintOrderGroup.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptOrderGroup, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptOrderGroup, "F");                
            }

            if (FHintLoopJoin.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptLoopJoin, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptLoopJoin, "F");                
            }

            if (FHintHashJoin.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptHashJoin, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptHashJoin, "F");                
            }

            if (FHintMergeJoin.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptMergeJoin, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptMergeJoin, "F");                
            }

            if (FHintFast.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptFast, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptFast, "F");                
            }

            // The FAST row number is stored as numeric text, apart from the FAST on/off flag
            // above.
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptFastNumber, FHintFastNumber.Value.ToString());

            if (FHintForceOrder.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptForceOrder, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptForceOrder, "F");                
            }

            if (FHintOptimizeFor.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptOptimizeFor, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptOptimizeFor, "F");                
            }

            if (FHintRobustPlan.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptRobustPlan, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptRobustPlan, "F");                
            }

            if (FHintConcatUnion.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptConcatUnion, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptConcatUnion, "F");                
            }

            if (FHintHashUnion.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptHashUnion, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptHashUnion, "F");                
            }

            // Reads through the HintMergeUnion property, which returns the same FHintMergeUnion
            // wrapper.
            if (HintMergeUnion.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptMergeUnion, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptMergeUnion, "F");                
            }

            if (FHintMaxdop.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptMaxdop, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptMaxdop, "F");                
            }

            if (FHintIndex.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptIndex, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptIndex, "F");                
            }

            if (FHintForceScan.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptForceScan, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptForceScan, "F");                
            }

            if (FHintExpandViews.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptExpandViews, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptExpandViews, "F");                
            }

            if (FHintNoExpand.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptNoExpand, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptNoExpand, "F");                
            }

            if (FHintIgnoreNonClusteded.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptIgnoreNonclusteredIndex, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptIgnoreNonclusteredIndex, "F");                
            }

            if (FHintForceSeek.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptForceSeek, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptForceSeek, "F");
            }
        }

        /// <summary>
        /// Saves the four quota values as the text of each SpeProp value, with no range check here.
        /// </summary>
        public void QtaSaveValuestoReg()
        {
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptTransformationQuota, FTransformationQuota.Value.ToString());
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptMaxDOPQuota, FMaxdopQuota.Value.ToString());
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptHintsQuotaRatio, FHintsQuotaRatio.Value.ToString());
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptTableJoinPermQuota, FTableJoinPermQuota.Value.ToString());
        }

        /// <summary>
        /// Writes the ANSI flag as "T"/"F"; the level, type and backup values are strings written
        /// as they are.
        /// </summary>
        public void ResSaveValuestoReg()
        {
            if (FAnsiSQL.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptAnsiSQL, "T");                
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptAnsiSQL, "F");                
            }

            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptAnsiSQLLevel, FAnsiSQLLevel.Value);
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptAnsiSQLType, FAnsiSQLType.Value);
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptBackUp, FBackUp.Value);
        }

        /// <summary>
        /// Saves the auto-parameterization flag and both name prefixes. The intelligence selections
        /// are saved separately by SavePlanGuideIntelligenceParams.
        /// </summary>
        public void PlanControlSaveSettings()
        {
           
            if (FPlanGuideEnableAutoParam.Value)
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.PlanGuideEnableAutoParam, "T");
            }
            else
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.PlanGuideEnableAutoParam, "F");
            }
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.PlanGuideNamePrefix, FPlanGuideNamePrefix);
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.PlanGuideTemplatePrefix, FPlanGuideTemplateNamePrefix);
            
        }
        /// <summary>
        /// Returns the built-in hint XML only for the set name "Use default intelligence levels",
        /// and the same XML for every level. Any other name yields an empty string, which makes the
        /// loader fall back to the registry values.
        /// </summary>
        private string GetPlanGuideIntXML(string aSetName, int aLevel)
        {
            switch (aSetName)
            {
                case "Use default intelligence levels":
                    return rcIntelligenceSettings.PlanGuideHintsQuota;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Fills FPlanGuideHints from one of two sources. With a known default set, hints come from
        /// the built-in XML, missing quotas are derived, and the registry may be overwritten.
        /// Otherwise, hints come from every value already under the hints subkey. The level name
        /// must parse as an integer.
        /// </summary>
        public PlanGuideHints LoadPlanGuideHintsFromRegistry(string aCustomIntelligence, string aSetName, string aLevelName, bool aForceOverwriteWithDefaultValue)
        {
            PlanGuideHints xPlanGuideHints = new PlanGuideHints();

            string strPlanGuideHintsFromXml = string.Empty;           

            // int.Parse runs even when the set name leads nowhere, so a bad level name throws
            // before either branch is chosen.
            strPlanGuideHintsFromXml = GetPlanGuideIntXML(aSetName, int.Parse(aLevelName));

            if (!string.IsNullOrEmpty(strPlanGuideHintsFromXml))
            {
                // The total quota is read for the chosen set and level. It is converted to text
                // and parsed back to an int before use.
                PlanGuideHints xPlanGuideHintsFromXml = new PlanGuideHints(strPlanGuideHintsFromXml, int.Parse(aLevelName));
                int intTotalQuota = int.Parse(ucPrefPlanGuideInt.GetDefaultTotalQuota(aSetName, aLevelName).ToString());
                if (xPlanGuideHintsFromXml != null)
                {
                    FPlanGuideHints = new PlanGuideHints();

                    foreach (PlanGuideHint xHint in xPlanGuideHintsFromXml.Hints.Values)
                    {
                        // A negative Quota means the hint has no quota of its own; it is taken as
                        // a share of the total. For example, a total of 200 at 0.125 gives 25.
                        // Decimal Math.Round rounds halves to even, so 10 at 0.25 gives 2.5, which
                        // becomes 2. A result below 1, such as 0.2, is raised to 1.
                        if (xHint.Quota < 0 && intTotalQuota > 0)
                        {
                            decimal d = (decimal)intTotalQuota * (xHint).QuotaPercentage;
                            xHint.Quota = int.Parse(Math.Round(d, 0).ToString()) >= 1 ? int.Parse(Math.Round(d, 0).ToString()) : 1;
                        }

                        // Runs after the block above, so a freshly derived Quota feeds the rule
                        // quota. For example, a Quota of 25 at 0.5 gives 12.5, which rounds to 12.
                        // A result below 1 becomes 1. A hint whose Quota is still 0 or negative
                        // keeps its negative QuotaInRule.
                        if (xHint.QuotaInRule < 0 && xHint.Quota > 0)
                        {
                            decimal d = (decimal)xHint.Quota * (xHint).QuotaInRulePercentage;
                            xHint.QuotaInRule = int.Parse(Math.Round(d, 0).ToString()) >= 1 ? int.Parse(Math.Round(d, 0).ToString()) : 1;
                        }

                        if (aForceOverwriteWithDefaultValue)
                        {
                            // Forcing rewrites the registry value for this HintID with the derived
                            // hint's XML, replacing any earlier edits.
                            TParaBase.SetKeyValue(regHKCUOptPlanGuideHints, xHint.HintID, xHint.toXML());
   
                            FPlanGuideHints.Hints.Add(xHint.HintID, xHint);
                        }
                        else
                        {
                            // Only the forced branch calls SetKeyValue. Either way, the hint added
                            // to FPlanGuideHints is the one built from the XML with the derived
                            // quotas.
                            TParaBase.StrProp xHintPara = new TParaBase.StrProp(regHKCUOptPlanGuideHints, xHint.HintID, xHint.toXML()); 

                            FPlanGuideHints.Hints.Add(xHint.HintID, xHint);
                        }
                    }

                    xPlanGuideHints = FPlanGuideHints;
                    // After the hint set is rebuilt from the defaults, the PlanGuideHints
                    // parameter is set to an empty string.
                    TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.PlanGuideHints, string.Empty);				        
                }
                
            }
            else
            {
                // This registry path runs whenever the set name has no built-in XML.
                FPlanGuideHints = new PlanGuideHints();
                // Every value name under the hints subkey is treated as a HintID. Values outside
                // the hints are not filtered out here.
                string[] arrHints = regHKCUOptPlanGuideHints.GetValueNames();
                foreach (string HintID in arrHints)
                {
                    string xmlTxt = TParaBase.GetKeyStringValue(regHKCUOptPlanGuideHints, HintID, string.Empty);
                    // Empty values are skipped. A non-empty value must be well-formed XML, because
                    // XmlDocument.LoadXml throws XmlException otherwise.
                    if (xmlTxt != "")
                    {
                        XmlDocument xmlHints = new XmlDocument();
                        xmlHints.LoadXml(xmlTxt);
                        PlanGuideHint xHint = new PlanGuideHint();
                        xHint.FillDataFromXML(xmlHints.InnerXml);
                        // The key comes from the parsed hint's HintID, not from the registry value
                        // name it was read under.
                        FPlanGuideHints.Hints.Add(xHint.HintID, xHint);
                    }
                }

                xPlanGuideHints = FPlanGuideHints;
            }

           return xPlanGuideHints;
        }

        /// <summary>
        /// Writes every hint in the most recently loaded FPlanGuideHints back under its HintID. It
        /// relies on the constructor's load having set the field.
        /// </summary>
        public void SavePlanGuideHintsValuesToReg()
        {
            TParaBase.StrProp xHintPara;
            foreach (PlanGuideHint xHint in FPlanGuideHints.Hints.Values)
            {
                xHintPara = new TParaBase.StrProp(regHKCUOptPlanGuideHints, xHint.HintID, xHint.toXML());
                xHintPara.SaveValueToReg();
            }
         
        }

        /// <summary>
        /// Writes one hint. The registry value name comes from aHint.HintID; the aHintID argument
        /// is not used.
        /// </summary>
        public void SavePlanGuideHintsValuesToReg(string aHintID, PlanGuideHint aHint)
        {
            TParaBase.SetKeyValue(regHKCUOptPlanGuideHints, aHint.HintID, aHint.toXML());
        }

        /// <summary>
        /// The intelligence choice is always saved. The level, level name, set name and selected
        /// levels are saved only for a non-custom choice, so after switching to "Custom" the store
        /// keeps the last predefined selections.
        /// </summary>
        public void SavePlanGuideIntelligenceParams()
        {
            TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.PlanGuideInt, FCustomPlanGuideInt);

            if (FCustomPlanGuideInt != "Custom")
            {
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.PlanGuideIntLevel, FPlanGuideIntLevel.ToString());
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.PlanGuideIntLevelName, FPlanGuideIntLevelName);
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.SelectedPlanGuideSet, FPlanGuideSetName);
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.PlanGuideSelectedLvsForSet, FPlanGuideSelectedLvForSet);
            }
        }

        /// <summary>
        /// Called from the constructor after a migration and before the hint wrappers read their
        /// flags. For "Predefined", each hint flag is overwritten with the default for the current
        /// level. For any other value, the existing flags stay and only the selected-hint count is
        /// recomputed from them.
        /// </summary>
        public void MakeIntLevelAndHintsCompatibleAfterMigration(string strPredefinedOrCustom)
        {
            int p;

            // p takes FOptIntLevel, which the constructor has already loaded. Every DV_ list is
            // indexed with it, so a level outside 1 to 5 throws IndexOutOfRangeException on the
            // first call.
            if (strPredefinedOrCustom == "Predefined")
            {
                // Get the current intelligence level.
                p = FOptIntLevel;

                // Set all the default hints to match the intelligence level
                SetParameterValueByKey(TParaBase.SSParameterKey.OptHashGroup, p, DV_HashGroup);
                // Each call writes the entry for level p from that hint's five-entry default list,
                // replacing whatever the flag held before the migration.
                SetParameterValueByKey(TParaBase.SSParameterKey.OptOrderGroup, p, DV_OrderGroup);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptLoopJoin, p, DV_LoopJoin);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptHashJoin, p, DV_HashJoin);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptMergeJoin, p, DV_MergeJoin);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptFast, p, DV_HintFast);
                // Writes the FAST row count, 20 at every level, rather than a flag.
                SetParameterValueByKey(TParaBase.SSParameterKey.OptFastNumber, p, DV_HintFastValue);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptForceOrder, p, DV_ForceOrder);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptRobustPlan, p, DV_RobustPlan);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptOptimizeFor, p, DV_OptimizeFor);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptConcatUnion, p, DV_ConcatUnion);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptHashUnion, p, DV_HashUnion);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptMergeUnion, p, DV_MergeUnion);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptIndex, p, DV_Index);
                // MaxDop is set from its own list like the others, even though DV_SelectHints
                // leaves it out of the count.
                SetParameterValueByKey(TParaBase.SSParameterKey.OptMaxdop, p, DV_MaxDop);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptForceScan, p, DV_ForceScan);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptExpandViews, p, DV_ExpandViews);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptNoExpand, p, DV_NoExpand);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptIgnoreNonclusteredIndex, p, DV_IgnoreNonclusteredColumnStoreIndex);
                SetParameterValueByKey(TParaBase.SSParameterKey.OptForceSeek, p, DV_ForceSeek);
                // Stores the precomputed count for the level. For example, level 4 stores "17",
                // which matches the 17 "T" flags at level 4 once MaxDop is excluded.
                SetParameterValueByKey(TParaBase.SSParameterKey.OptSelectedHints, p, DV_SelectHints);

            }
            else // Convert based on hints selected
            {
                // Counts stored flags equal to "T" across eighteen hint keys; any other text
                // counts as unselected. OptMaxdop is not among them, which matches how
                // DV_SelectHints counts.
                int sel = 0;  // number of selected hints

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptHashGroup) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptOrderGroup) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptLoopJoin) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptHashJoin) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptMergeJoin) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptFast) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptForceOrder) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptRobustPlan) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptOptimizeFor) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptConcatUnion) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptHashUnion) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptMergeUnion) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptIndex) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptForceScan) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptExpandViews) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptNoExpand) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptIgnoreNonclusteredIndex) == "T")
                {
                    sel++;
                }

                if (TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.OptForceSeek) == "T")
                {
                    sel++;
                }

                // Only the count is rewritten on this path. The individual flags keep their
                // migrated values.
                TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.OptSelectedHints, sel.ToString());
            }
                
        }

        /// <summary>
        /// Picks the entry for a one-based level from a comma-separated default list and writes it
        /// to the given key. For example, aIntLevel 3 with "F,F,T,T,T" selects index 2, which is
        /// "T". A level of 0 or above the entry count throws IndexOutOfRangeException.
        /// </summary>
        private void SetParameterValueByKey(TParaBase.SSParameterKey aKey, int aIntLevel, string aDefaultValue)
        {
            string[] arrTmpStr = aDefaultValue.Split(new char[] { ',' });
            // The minus one maps the one-based level to the zero-based array index.
            string strLvlVal = arrTmpStr[aIntLevel - 1];
            TConnectionManager.SetParameterValue(aKey, strLvlVal);
        }
   }
}
