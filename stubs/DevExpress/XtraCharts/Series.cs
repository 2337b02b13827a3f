// Stand-in for the DevExpress Series: a named list of points drawn by its view in a chart.
namespace DevExpress.XtraCharts
{
    public class Series : SeriesBase
    {
        #region Fields
        private readonly SeriesPointCollection FPoints;
        #endregion

        public Series()
        {
            FPoints = new SeriesPointCollection(this);
        }

        #region Properties
        public string Name { get; set; }
        public SeriesPointCollection Points { get { return FPoints; } }
        internal IChartOwner Owner { get; set; }
        #endregion

        #region Methods
        internal override void Changed()
        {
            if (Owner != null)
            {
                Owner.OnChartChanged();
            }
        }
        #endregion
    }
}
