namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Element and attribute names of the SQL classification XML the engine sends
    /// (&lt;SQLClassification Type="..." Title="..."&gt;description&lt;/SQLClassification&gt;).
    /// </summary>
    public static class C_Classification
    {
        public const string Node = "SQLClassification";
        public const string Type = "Type";
        public const string Title = "Title";
    }
}
