namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class frmResolutionReport : ZenmeMex.Common.DevExpressCtrls.DevExpressXtraReport
    {
        private enum DateTimeUnit
        {
            Hour = 0,
            Minute = 1,
            Second = 2,
            millisecond = 3
        }
    }
}
