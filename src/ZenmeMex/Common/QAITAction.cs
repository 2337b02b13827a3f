namespace ZenmeMex.Common
{
    /// <summary>
    /// What a calling tool asks the SQL Lab to do with the SQL it sends.
    /// </summary>
    public enum QAITAction
    {
        RequestForOptimizationOnly,
        RequestWithRewriteSQLOption,
        RequestWithIndexRecomendationOption,
        RequestWithRewriteAndIndexOption,
        RequestWithAutoOptimizationOption
    }
}
