namespace ZenmeMex.Common
{
    /// <summary>
    /// A leaf control whose children lay themselves out after a size change; it adds nothing
    /// callers see to BaseXtraUserControl.
    /// </summary>
    public class AsyncOnSizeChangedBaseXtraUserControl : BaseXtraUserControl
    {
    }
}
