namespace ZenmeMex.SQLSvr.SQLLab
{
    /// <summary>
    /// Gives a name in the quoted (bracketed) form the server needs.
    /// </summary>
    public delegate string delegate_GetQuotaionOrBracketString(string aName);
}
