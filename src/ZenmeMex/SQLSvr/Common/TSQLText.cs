namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// One SQL text of a scenario (shown, run, or alternative text).
    /// </summary>
    public struct TSQLText
    {
        private string FSQLText;

        public string SQLText
        {
            get { return FSQLText; }
            set { FSQLText = value; }
        }

        public override string ToString()
        {
            return FSQLText ?? string.Empty;
        }
    }
}
