namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// File name prefixes of the lab information pages.
    /// </summary>
    public static class HTMLFilePrefix
    {
        private const string C_KeyPrefix = "HTMLFilenamePrefix_";

        /// <summary>
        /// The prefix for a prefix key: "HTMLFilenamePrefix_SingleOptimizer" gives
        /// "SingleOptimizer_". Other text is returned as given.
        /// </summary>
        public static string LangTran(string aKey)
        {
            if (string.IsNullOrEmpty(aKey))
            {
                return string.Empty;
            }
            if (aKey.StartsWith(C_KeyPrefix))
            {
                return aKey.Substring(C_KeyPrefix.Length) + "_";
            }
            return aKey;
        }
    }
}
