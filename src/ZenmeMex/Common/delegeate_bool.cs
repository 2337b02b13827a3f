namespace ZenmeMex.Common
{
    /// <summary>A question answered yes or no, e.g. "does the clipboard hold invalid characters?".</summary>
    public delegate bool delegeate_bool();
}
