using System;
using System.Globalization;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Business.Common;

namespace ZenmeMex.Common
{
    /// <summary>
    /// Settings shared by the modules. SelectedOptimizationModule is kept in the preference store
    /// (TParaBase); SelectedOptimizationModuleForUIUsedNotSaveReg holds a choice made for one
    /// request only and is never stored.
    /// </summary>
    public class TParaComm
    {
        #region Constants

        private const string C_SelectedOptimizationModule = "SelectedOptimizationModule";

        #endregion

        #region Singleton

        private static readonly object FLock = new object();
        private static TParaComm FInstance;

        public static TParaComm Instance
        {
            get
            {
                lock (FLock)
                {
                    if (FInstance == null)
                    {
                        FInstance = new TParaComm();
                    }
                    return FInstance;
                }
            }
        }

        #endregion

        private LabMode FSelectedOptimizationModuleForUIUsedNotSaveReg = LabMode.NotSet;

        private TParaComm()
        {
        }

        /// <summary>
        /// The module the user chose to open optimization requests in, or NotSet to be asked each
        /// time. Read from and written to the preference store.
        /// </summary>
        public LabMode SelectedOptimizationModule
        {
            get
            {
                LabMode lMode;
                string lStored = TParaBase.GetKeyStringValue(null, C_SelectedOptimizationModule, null);
                if (!string.IsNullOrEmpty(lStored) && Enum.TryParse<LabMode>(lStored, out lMode))
                {
                    return lMode;
                }
                return LabMode.NotSet;
            }
            set
            {
                TParaBase.SetKeyValue(null, C_SelectedOptimizationModule, value.ToString());
            }
        }

        /// <summary>
        /// The module chosen for the request now being handled; not stored.
        /// </summary>
        public LabMode SelectedOptimizationModuleForUIUsedNotSaveReg
        {
            get { return FSelectedOptimizationModuleForUIUsedNotSaveReg; }
            set { FSelectedOptimizationModuleForUIUsedNotSaveReg = value; }
        }

        /// <summary>
        /// Execution plan settings.
        /// </summary>
        public class TParaExePla
        {
            private const string C_ComparisonWarningThreshold = "ComparisonWarningThreshold";

            private static readonly object FExePlaLock = new object();
            private static TParaExePla FExePlaInstance;

            private readonly TParaBase.SpeProp FComparisonWarningThreshold;

            public static TParaExePla Instance
            {
                get
                {
                    lock (FExePlaLock)
                    {
                        if (FExePlaInstance == null)
                        {
                            FExePlaInstance = new TParaExePla();
                        }
                        return FExePlaInstance;
                    }
                }
            }

            /// <summary>
            /// The stored threshold is read once; the default is 20 percent.
            /// </summary>
            private TParaExePla()
            {
                decimal lValue = 20;
                decimal lStored;
                string lText = TParaBase.GetKeyStringValue(null, C_ComparisonWarningThreshold, null);
                if (!string.IsNullOrEmpty(lText) && decimal.TryParse(lText, NumberStyles.Number, CultureInfo.InvariantCulture, out lStored))
                {
                    lValue = Math.Max(0, Math.Min(100, lStored));
                }
                FComparisonWarningThreshold = new TParaBase.SpeProp(C_ComparisonWarningThreshold, lValue, 0, 100, 1);
            }

            /// <summary>
            /// The difference, in percent, from which two compared plans are highlighted.
            /// </summary>
            public TParaBase.SpeProp ComparisonWarningThreshold
            {
                get { return FComparisonWarningThreshold; }
            }
        }
    }
}
