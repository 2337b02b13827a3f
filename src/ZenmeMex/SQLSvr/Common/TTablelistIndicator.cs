namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// State of a scenario's table list (SQL_Disp@tablelist_indicator, flags joined with "|";
    /// LabXML.ParseTablelistIndicator). None and Normal are the empty value.
    /// </summary>
    [System.Flags]
    public enum TTablelistIndicator
    {
        None = 0,
        Normal = None,
        ConnModified = 1,
        SQLModified = 2,
        NoModified = 4,
        Auto = 8,
        Manual = 16,
        Uninitialized = 32,
        NotAccessible = 64
    }
}
