namespace ZenmeMex.Preferences
{
    /// <summary>
    /// One level of an intelligence set: its name ("1" to "5") and the total quota it allows.
    /// Read from a Level element by TParaHelper.GetLevels.
    /// </summary>
    public struct IntLevel
    {
        public string Name;
        public double TotalQuota;

        public IntLevel(string aName, double aTotalQuota)
        {
            Name = aName;
            TotalQuota = aTotalQuota;
        }
    }
}
