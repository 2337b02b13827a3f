namespace ZenmeMex.SQLSvr.Domain.Common
{
    /// <summary>
    /// Pages of the lab information HTML view; a page id is a file name prefix plus one of these.
    /// </summary>
    public enum HtmlPageID
    {
        Classification,
        Alert,
        OptimizationDetails,
        PlanGuideDetails,
        IndexDetails
    }
}
