using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace ZenmeMex.Common.DevExpressCtrls
{
    /// <summary>
    /// The report chart of the program: the DevExpress XRChart (stand-in), with a helper that
    /// paints one bar point in another colour while the chart draws it.
    /// </summary>
    public class DevExpressReportChart : XRChart
    {
        #region Methods

        /// <summary>Paints the bar being drawn with aOptions in aColor, solid.</summary>
        public void ChangeBarPointColor(BarDrawOptions aOptions, Color aColor)
        {
            if (aOptions == null)
            {
                return;
            }
            aOptions.Color = aColor;
            aOptions.FillStyle.FillMode = FillMode.Solid;
        }

        #endregion
    }
}
