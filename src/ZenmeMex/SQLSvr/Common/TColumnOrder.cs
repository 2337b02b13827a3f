namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Sort order of an index column; written as ASC, DESC or "" (LabXML.TColumnOrderToText).
    /// </summary>
    public enum TColumnOrder
    {
        NotAssigned = 0,
        Asc = 1,
        Ascending = Asc,
        Desc = 2,
        Descending = Desc
    }
}
