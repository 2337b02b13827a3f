namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// What to browse of a table: database, schema, table, the select text shown to the user and
    /// the window of rows (1-based, StartRowIndex to EndRowIndex) to fetch next.
    /// </summary>
    public class DataCondition
    {
        public DataCondition(string aDatabase, string aSchema, string aTable)
        {
            Database = aDatabase ?? string.Empty;
            Schema = aSchema ?? string.Empty;
            Table = aTable ?? string.Empty;
            SQLScript = string.Empty;
            Step = 100;
        }

        public string Database { get; set; }

        public string Schema { get; set; }

        public string Table { get; set; }

        /// <summary>
        /// The SELECT the browse stands for (shown to the user).
        /// </summary>
        public string SQLScript { get; set; }

        public int StartRowIndex { get; set; }

        public int EndRowIndex { get; set; }

        public int RowCount { get; set; }

        /// <summary>
        /// Rows fetched per page.
        /// </summary>
        public int Step { get; set; }
    }
}
