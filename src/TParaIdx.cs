/*
 * Holds the index-generation tuning parameters as one shared object that is loaded from the
 * connection manager's parameter store and written back on demand. The private constructor reads
 * each value through TConnectionManager getters and wraps most of them in TParaBase property
 * objects, which read-only properties hand out to callers. Three save methods copy current values
 * back, each covering its own set of keys. Two plain fields have setters: the intelligence level
 * is stored as soon as it changes, while the index name prefix waits for OpnSaveValuestoReg.
 */
using System;
using System.Collections.Generic;
using ZenmeMex.SQLSvr.SQLLab;
using ZenmeMex.SQLSvr.ConnectionPoolWrapper;
using ZenmeMex.Preferences;

namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Only the static Instance can be created, because the constructor is private, so every caller
    /// shares the same loaded values.
    /// </summary>
    class TParaIdx
    {
        private const String cTunLab = "Tuning Lab";
        private const String cIndExp = "Index Generation";
        private const String cIdxInt = "Custom Intelligence";
        private const String cIdxIntLevel = "Intelligence Level";
        /// <summary>
        /// Name constants for ParameterList Option Category and Property
        /// </summary>
        private const String cOpn = "Options";
        /// <summary>
        /// Display captions handed as the first argument to the matching property object in the
        /// constructor; changing one changes only the label, never the stored key, which comes from
        /// SSParameterKey.
        /// </summary>
        private const String cTopPercent = "Top Percentage of Rows from table";
        private const String cMinRows = "Minimum number of Rows";
        private const String cMaxRows = "Maximum number of Rows";
        private const String cCompositeIndex = "Maximum number of Columns in a Composite Index";
        private const String cOpnMaxNumInd = "Maximum number of Indexes in an index set";
        private const String cEvaluateColumn = "Evaluate Columns in Select List";
        private const String cIdxQuota = "Index Generation Quota";
        /// <summary>
        /// Labels the index set generation quota and is paired with FIdxSetGenQuota in the
        /// constructor.
        /// </summary>
        private const String cIdxQuotedIdOptionta = "Index Set Generation Quota";
        private const String cIndexNamePrefix = "Default Prefix of Index Name";
        private const String cRowsSampled = "Default row sampled for statistics";

        /// <summary>
        /// Built during type initialization, at or before the first access to Instance, so the
        /// parameter store must be readable by then; an exception from any getter in the
        /// constructor surfaces as a TypeInitializationException, and later accesses to Instance
        /// throw it again.
        /// </summary>
        public static readonly TParaIdx Instance = new TParaIdx();

        #region Parameter Properties
        /// <summary>
        /// Section Tuning Lab - Sub Group: 'Index Generation'
        /// </summary>
        TParaBase.RadProp                   FIdxInt;
        /// <summary>
        /// Kept as a bare int rather than a property object; IdxIntLevel shows how a change is
        /// stored.
        /// </summary>
        int                                 FIdxIntLevel;       // Index Intelligence Level

        TParaBase.SpeProp                   FTopPercent;
        TParaBase.SpeProp                   FMinRows;
        TParaBase.SpeProp                   FMaxRows;
        TParaBase.SpeProp                   FMaxNumCompositeIndex;
        TParaBase.SpeProp                   FMaxNumIndexes;
        TParaBase.ChkProp                   FEvaluateColumn;
        TParaBase.SpeProp                   FIdxGenQuota;
        TParaBase.SpeProp                   FIdxSetGenQuota;
        /// <summary>
        /// Plain string loaded once, with no caption or property object; OpnSaveValuestoReg writes
        /// it out.
        /// </summary>
        string                              FIndexNamePrefix;
        TParaBase.SpeProp                   FRowsSampled;
        #endregion

        private TParaIdx()
        {
            // The intelligence setting is read as a string and captured once here; CustomOptInt
            // reads the store afresh instead.
            FIdxInt = new TParaBase.RadProp(
                                    cIdxInt, 
                                    TConnectionManager.GetStrParameterValue(TParaBase.SSParameterKey.EnginePermanentParameterCategory1IndexIntelligence));
            FIdxIntLevel = TConnectionManager.GetIntParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory1IndexIntelligenceLevel);
            // Each threshold is read as an int and cast to decimal, then followed by three decimal
            // arguments and a string of eleven comma-separated entries; for TopPercent these are
            // 1, 100, 1 and entries running from 5 to 25. A stored value of 12 arrives as 12m.
            // Every entry string in this constructor has exactly eleven entries, so keep that
            // count when editing one.
            FTopPercent = new TParaBase.SpeProp(
                                    cTopPercent,
                                    (decimal)TConnectionManager.GetIntParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory2ThresholdTopPercentage),
                                    new Decimal(1), new Decimal(100), new Decimal(1),
                                    "5,5,5,10,10,15,15,20,20,25,25");

            // MinRows and MaxRows share the 1 to 999999 arguments, and position by position each
            // MaxRows entry is twice the MinRows entry: 300 and 600 at the first, 4000 and 8000 at
            // the last.
            FMinRows = new TParaBase.SpeProp(
                                    cMinRows,
                                    (decimal)TConnectionManager.GetIntParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory2ThresholdMinRows),
                                    new Decimal(1), new Decimal(999999), new Decimal(1),
                                    "300,300,300,500,500,800,800,1500,1500,4000,4000");

            FMaxRows = new TParaBase.SpeProp(
                                    cMaxRows,
                                    (decimal)TConnectionManager.GetIntParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory2ThresholdMaxRows),
                                    new Decimal(1), new Decimal(999999), new Decimal(1),
                                    "600,600,600,1000,1000,1600,1600,3000,3000,8000,8000");

            // This composite-column limit and MaxNumIndexes below use identical arguments and
            // entry strings, though each reads its own key.
            FMaxNumCompositeIndex = new TParaBase.SpeProp(
                                    cCompositeIndex,
                                    (decimal)TConnectionManager.GetIntParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory2ThresholdMaxNumCompositeIndex),
                                    new Decimal(1), new Decimal(99), new Decimal(1),
                                    "2,2,2,4,4,5,5,6,6,8,8");

            FMaxNumIndexes = new TParaBase.SpeProp(
                                    cOpnMaxNumInd,
                                    (decimal)TConnectionManager.GetIntParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory3ThresholdMaxNumIndexes),
                                    new Decimal(1), new Decimal(99), new Decimal(1),
                                    "2,2,2,4,4,5,5,6,6,8,8");
            // The check property takes a bool and an eleven-entry string of T and F letters, the
            // first six F and the last five T.
            FEvaluateColumn = new TParaBase.ChkProp(
                                    cEvaluateColumn,
                                    TConnectionManager.GetBolParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory3EvaluateColumn),
                                    "F,F,F,F,F,F,T,T,T,T,T");
            // The quotas differ in range: 1 to 9999 here and 1 to 99999 for the set quota, whose
            // entries run from 30 to 1000 against 20 to 500 here.
            FIdxGenQuota = new TParaBase.SpeProp(
                                    cIdxQuota,
                                    (decimal)TConnectionManager.GetIntParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory4IndexGenQuota),
                                    new Decimal(1), new Decimal(9999), new Decimal(1),
                                    "20,20,20,50,50,80,80,200,200,500,500");
            FIdxSetGenQuota = new TParaBase.SpeProp(
                                    cIdxQuotedIdOptionta,
                                    (decimal)TConnectionManager.GetIntParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory4IndexSetGenQuota),
                                    new Decimal(1), new Decimal(99999), new Decimal(1),
                                    "30,30,30,100,100,160,160,400,400,1000,1000");
            FIndexNamePrefix = TConnectionManager.GetStrParameterValue(
                                    TParaBase.SSParameterKey.SQLLabIndexNamePrefix);
            // RowsSampled alone starts its range argument at 0 and passes no entry string, and it
            // is saved by IndexSettingsSaveValuestoReg rather than with the other options.
            FRowsSampled = new TParaBase.SpeProp(
                                    cRowsSampled,
                                    (decimal)TConnectionManager.GetIntParameterValue(
                                    TParaBase.SSParameterKey.SQLLabIndexRowsSampled),
                                    new Decimal(0), new Decimal(100), new Decimal(1));
        }
        #region Index Generation properties
        /// <summary>
        /// Returns the object built in the constructor; IntSaveValuestoReg stores its Value.
        /// </summary>
        public TParaBase.RadProp IdxInt
        {
            get { return FIdxInt; }
        }

        /// <summary>
        /// Reads the intelligence setting from the store on every call, so it reflects the store
        /// rather than the object IdxInt returns.
        /// </summary>
        public string CustomOptInt
        {
            get
            {
                return TConnectionManager.GetStrParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory1IndexIntelligence);
            }
        }

        public int IdxIntLevel
        {
            get { return FIdxIntLevel; }

            // Writes through to the store immediately as text, but only when the value changes:
            // setting 3 when the level is already 3 stores nothing, while setting 5 stores "5". No
            // range is checked here.
            set
            {
                if (FIdxIntLevel != value)
                {
                    FIdxIntLevel = value;
                    TConnectionManager.SetParameterValue(TParaBase.SSParameterKey.EnginePermanentParameterCategory1IndexIntelligenceLevel, FIdxIntLevel.ToString());
                }
            }
        }

        /// <summary>
        /// Like the other property accessors below, returns the same object on each call, so every
        /// caller sees the one set of values that the save methods write out.
        /// </summary>
        public TParaBase.SpeProp TopPercent
        {
            get { return FTopPercent; }
        }

        public TParaBase.SpeProp MinRows
        {
            get { return FMinRows; }
        }

        public TParaBase.SpeProp MaxRows
        {
            get { return FMaxRows; }
        }

        public TParaBase.SpeProp MaxNumCompositeIndex
        {
            get { return FMaxNumCompositeIndex; }
        }

        public TParaBase.SpeProp MaxNumIndexes
        {
            get { return FMaxNumIndexes; }
        }

        public TParaBase.ChkProp EvaluateColumn
        {
            get { return FEvaluateColumn; }
        }

        public TParaBase.SpeProp IdxGenQuota
        {
            get { return FIdxGenQuota; }
        }

        public TParaBase.SpeProp IdxSetGenQuota
        {
            get { return FIdxSetGenQuota; }
        }
        public string IndexNamePrefix
        {
            get { return FIndexNamePrefix; }

            // Assigns only in memory; the new prefix reaches the store when OpnSaveValuestoReg
            // runs.
            set
            {
                if (FIndexNamePrefix != value)
                {
                    FIndexNamePrefix = value;
                }
            }
        }

        public TParaBase.SpeProp RowsSampled
        {
            get { return FRowsSampled; }
        }
        #endregion

        #region Parameters SaveValues To Reg()
        /// <summary>
        /// Persists only the intelligence choice, passing the property object's Value as it is.
        /// </summary>
        public void IntSaveValuestoReg()
        {
            TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory1IndexIntelligence, 
                                    FIdxInt.Value);
        }

        /// <summary>
        /// Writes every threshold, limit, quota and the index name prefix back under the same keys
        /// the constructor read them from, turning each decimal into text with ToString. It leaves
        /// the intelligence setting, its level and the rows sampled to their own save paths.
        /// </summary>
        public void OpnSaveValuestoReg()
        {
            TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory2ThresholdTopPercentage,
                                    FTopPercent.Value.ToString());
            TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory2ThresholdMinRows,
                                    FMinRows.Value.ToString());
            TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory2ThresholdMaxRows,
                                    FMaxRows.Value.ToString());
            TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory2ThresholdMaxNumCompositeIndex,
                                    FMaxNumCompositeIndex.Value.ToString());
            TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory3ThresholdMaxNumIndexes,
                                    FMaxNumIndexes.Value.ToString());
            // The bool is stored as the letter T or F, the same letters used in the entry string
            // given to this property.
            if (FEvaluateColumn.Value)
                TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory3EvaluateColumn,
                                    "T");
            else
                TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory3EvaluateColumn,
                                    "F");
            TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory4IndexGenQuota,
                                    FIdxGenQuota.Value.ToString());
            TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.EnginePermanentParameterCategory4IndexSetGenQuota,
                                    FIdxSetGenQuota.Value.ToString());
            TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.SQLLabIndexNamePrefix,
                                    FIndexNamePrefix);
        }

        /// <summary>
        /// Saves only the rows-sampled setting; no other save method writes this key.
        /// </summary>
        public void IndexSettingsSaveValuestoReg()
        {
            TConnectionManager.SetParameterValue(
                                    TParaBase.SSParameterKey.SQLLabIndexRowsSampled,
                                    FRowsSampled.Value.ToString());
        }

        #endregion
    }
}
