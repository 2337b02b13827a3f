namespace ZenmeMex.SQLSvr.Business.Common
{
    /// <summary>
    /// A column of browsed table data: its name and SQL data type as the server reports them.
    /// </summary>
    public class CustomColumn
    {
        public CustomColumn(string aName, string aDataType)
        {
            Name = aName ?? string.Empty;
            DataType = aDataType ?? string.Empty;
        }

        public string Name { get; set; }

        public string DataType { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
