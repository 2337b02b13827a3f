// Stand-in for the DevExpress Diagram: the plot area of a chart, the base of the diagram kinds.
using System.ComponentModel;

namespace DevExpress.XtraCharts
{
    public class Diagram : ISupportInitialize
    {
        #region Methods
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
        #endregion
    }
}
