namespace ZenmeMex.Common.Business
{
    /// <summary>
    /// Values shared by every product module.
    /// </summary>
    public static class TBaseCommon
    {
        /// <summary>
        /// The module a piece of work came from.
        /// </summary>
        public enum ProductModule
        {
            UNKNOWN,
            AdHoc,
            TopSQL,
            IPS,
            Deadlock,
            PlanGuideManager,
            IndexOptimizer,
            Tune,
            Advise,
            TPOLoc
        }
    }
}
