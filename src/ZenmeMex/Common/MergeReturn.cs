namespace ZenmeMex.Common
{
    /// <summary>
    /// What a UI store Merge did with the value: added it under a new key, replaced the value kept
    /// under the key, or failed (the control has no such readable member).
    /// </summary>
    public enum MergeReturn
    {
        Added,
        Replaced,
        Failed
    }
}
