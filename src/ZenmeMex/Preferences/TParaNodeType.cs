namespace ZenmeMex.Preferences
{
    /// <summary>
    /// The kind of XML node TParaHelper.ReadToNode looks for.
    /// </summary>
    public enum TParaNodeType
    {
        Element,
        EndElement,
        Text,
        Any
    }
}
