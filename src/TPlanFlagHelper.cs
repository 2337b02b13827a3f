namespace ZenmeMex.SQLSvr.SQLLab

{
    public static class TPlanFlagHelper
    {
        /// <summary>
        /// Identify the exact value of the input flag.
        /// </summary>
        public static bool IsExactly(TPlanOutdateIndicator source, TPlanOutdateIndicator target)
        {
            return source == target;
        }
        /// <summary>
        /// Identify whether the input flag contains the target flag.
        /// </summary>
        public static bool Include(TPlanOutdateIndicator source, TPlanOutdateIndicator target)
        {
            // True when every bit of target is set in source, and always true when target is zero,
            // since zero masked stays zero.
            return (source & target) == target;
        }
        /// <summary>
        /// Set the target value to the input flag.
        /// </summary>
        public static TPlanOutdateIndicator Set(TPlanOutdateIndicator source, TPlanOutdateIndicator target)
        {
            return source | target;
        }
        /// <summary>
        /// Unset the target value 
        /// </summary>
        public static TPlanOutdateIndicator Unset(TPlanOutdateIndicator source, TPlanOutdateIndicator target)
        {
            // Bits of target that were not set in source are left unchanged.
            return source & ~target;
        }
        /// <summary>
        /// Does flag on plan difference.
        /// </summary>
        public static bool HasPlanDifference(TPlanOutdateIndicator flag)
        {
            // True if any one of the three diff bits is set, not all.
            return (Include(flag, TPlanOutdateIndicator.DiffExplain) || Include(flag, TPlanOutdateIndicator.DiffActual) || Include(flag, TPlanOutdateIndicator.DiffVirtual));
        }
        /// <summary>
        /// Does flag only on plan difference.
        /// </summary>
        public static bool OnlyHasPlanDifference(TPlanOutdateIndicator flag)
        {
            const TPlanOutdateIndicator planFlag = (TPlanOutdateIndicator.DiffExplain | TPlanOutdateIndicator.DiffActual | TPlanOutdateIndicator.DiffVirtual);
            // HasPlanDifference rules out a flag of zero; ORing the three diff bits in changes
            // nothing only when no other bit was set, so DiffActual alone passes but DiffActual
            // plus any non-diff bit fails.
            return (HasPlanDifference(flag) && IsExactly((flag | planFlag), planFlag));
        }
    }
}
