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

        public Series(string aName) : this()
        {
            Name = aName;
        }

        #region Properties
        public string Name { get; set; }
        public string LegendText { get; set; }
        public SeriesPointCollection Points { get { return FPoints; } }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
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
