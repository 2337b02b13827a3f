namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// T-SQL identifier helpers as string extension methods (same rules as TDBAccessHelper).
    /// </summary>
    public static class TDBStringExtension
    {
        /// <summary>
        /// [name], with "]" doubled; a name already in brackets is kept.
        /// </summary>
        public static string BracketString(this string aName)
        {
            return TDBAccessHelper.BracketString(aName);
        }
    }
}
