namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Problems found with a virtual index; a set of flags (SQLLabCommon.Set/Unset/Is). The description
    /// of each member is the message SQLLabCommon.TIndexStatusToMessage shows.
    /// </summary>
    [System.Flags]
    public enum TIndexStatus
    {
        [System.ComponentModel.Description("")] OK = 0,
        [System.ComponentModel.Description("The table of the index does not exist.")] NoTable = 1,
        [System.ComponentModel.Description("A column of the index does not exist in the table.")] NoColumn = 2,
        [System.ComponentModel.Description("An index with the same name already exists on the table.")] SameObjectName = 4,
        [System.ComponentModel.Description("An index with the same columns in the same order already exists.")] SameColumnOrder = 8,
        [System.ComponentModel.Description("An index with the same columns already exists.")] SameColumn = 16,
        [System.ComponentModel.Description("The index does not match the version of the table.")] VersionConflict = 32,
        [System.ComponentModel.Description("The index could not be created.")] ActualError = 64
    }
}
