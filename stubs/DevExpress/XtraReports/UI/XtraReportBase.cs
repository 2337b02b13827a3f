// Stand-in for the DevExpress XtraReportBase: a band that holds bands and repeats its detail bands for
// each row of its DataSource; GetCurrentRow answers the row being printed.
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public class XtraReportBase : Band
    {
        #region Fields
        private readonly BandCollection FBands;
        #endregion

        internal XtraReportBase()
        {
            FBands = new BandCollection(this);
        }

        #region Properties
        public BandCollection Bands { get { return FBands; } }
        public object DataSource { get; set; }
        internal object CurrentRow { get; set; }
        #endregion

        #region Methods
        public object GetCurrentRow()
        {
            return CurrentRow;
        }

        /// <summary>The rows of DataSource (list, DataTable, DataView...), or null when it has none.</summary>
        internal IList GetRows()
        {
            if (DataSource == null)
            {
                return null;
            }
            return ListBindingHelper.GetList(DataSource) as IList;
        }
        #endregion
    }
}
