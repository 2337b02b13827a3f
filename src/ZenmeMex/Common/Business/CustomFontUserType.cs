namespace ZenmeMex.Common.Business
{
    /// <summary>
    /// The groups of controls whose font the user can set; each group shares one font.
    /// </summary>
    public enum CustomFontUserType
    {
        SQLLab,
        SQLEditor,
        GeneralSQLTextbox,
        WorkAreaSQLTextbox,
        SchemaInfo,
        LabExplorerGrid,
        PlanGuideLabel
    }
}
