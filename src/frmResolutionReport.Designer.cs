namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class frmResolutionReport : ZenmeMex.Common.DevExpressCtrls.DevExpressXtraReport
    {
    }
}
