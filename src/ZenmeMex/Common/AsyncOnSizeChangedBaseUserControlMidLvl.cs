namespace ZenmeMex.Common
{
    /// <summary>
    /// A mid-level UI whose children lay themselves out after a size change; it adds nothing
    /// callers see to BaseUserControlMidLvl.
    /// </summary>
    public class AsyncOnSizeChangedBaseUserControlMidLvl : BaseUserControlMidLvl
    {
    }
}
