namespace ZenmeMex.Common
{
    /// <summary>
    /// The kind of data the SQL Lab sends back to a calling tool.
    /// </summary>
    public enum QAITReturnType
    {
        SQL
    }
}
