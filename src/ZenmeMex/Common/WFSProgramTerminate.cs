namespace ZenmeMex.Common
{
    /// <summary>
    /// Workflow message: a controller's answer to the question whether the program may close.
    /// </summary>
    public struct WFSProgramTerminate
    {
        public TMessageLocation MessageFrom;
        public string Message;
        public bool AllowedToTerminate;
    }
}
