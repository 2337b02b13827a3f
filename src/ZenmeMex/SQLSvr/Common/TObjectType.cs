namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Kinds of schema objects (TuningLabDBAccessHelper.GetObjectsByType); the comment of each is
    /// its sys.objects type code.
    /// </summary>
    public enum TObjectType
    {
        Unknown,
        /// <summary>U</summary>
        Table,
        /// <summary>V</summary>
        View,
        /// <summary>P</summary>
        SqlStoreProcedure,
        /// <summary>FN</summary>
        SqlScalarFunction,
        /// <summary>IF</summary>
        InLineFunction,
        /// <summary>TF</summary>
        MultiStatementTableValuedFunction,
        /// <summary>TR</summary>
        SqlDmlTrigger
    }
}
