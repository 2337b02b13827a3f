namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// The parameterization a plan guide asks for.
    /// </summary>
    public enum ParaType
    {
        NoParameterization,
        Simple,
        Forced
    }
}
