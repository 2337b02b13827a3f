namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Classification of a SQL statement (SQLClassification) and the parameter kind of a plan-guide
    /// scenario. The SQL_* names are the same classes as the plain names.
    /// </summary>
    public enum TClassificationType
    {
        Normal = 0,
        Simple = 1,
        SQL_SIMPLE = Simple,
        Complex = 2,
        SQL_COMPLEX = Complex,
        ProblemQuery = 3,
        SQL_PROBLEMATIC = ProblemQuery,
        InvalidSyntax = 4,
        SQL_INVALID = InvalidSyntax,
        Parameterized = 5,
        Extended = 6,
        Variant = 7
    }
}
