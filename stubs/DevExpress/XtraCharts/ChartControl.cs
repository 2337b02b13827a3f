// Stand-in for the DevExpress ChartControl: a control that draws its series (bars or lines) on an XY
// diagram through ChartPainter, raising CustomDrawSeriesPoint for each point.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class ChartControl : Control, ISupportInitialize, IChartOwner
    {
        #region Fields
        private readonly SeriesCollection FSeries;
        private readonly SeriesBase FSeriesTemplate = new SeriesBase();
        private readonly Legend FLegend = new Legend();
        private readonly RectangularBorder FBorderOptions = new RectangularBorder();
        private Diagram FDiagram = new XYDiagram();
        private int FInitCount;
        #endregion

        public ChartControl()
        {
            FSeries = new SeriesCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        #region Properties
        public SeriesCollection Series { get { return FSeries; } }
        public SeriesBase SeriesTemplate { get { return FSeriesTemplate; } }
        public Legend Legend { get { return FLegend; } }
        public RectangularBorder BorderOptions { get { return FBorderOptions; } }
        public string AppearanceName { get; set; }
        public string AppearanceNameSerializable { get; set; }
        public DefaultBoolean CrosshairEnabled { get; set; }

        public Diagram Diagram
        {
            get { return FDiagram; }
            set { FDiagram = value ?? new XYDiagram(); Invalidate(); }
        }

        public Series[] SeriesSerializable
        {
            get
            {
                Series[] vSeries = new Series[FSeries.Count];
                FSeries.CopyTo(vSeries, 0);
                return vSeries;
            }
            set
            {
                FSeries.Clear();
                if (value != null)
                {
                    FSeries.AddRange(value);
                }
            }
        }
        #endregion

        #region Methods
        void ISupportInitialize.BeginInit()
        {
            FInitCount++;
        }

        void ISupportInitialize.EndInit()
        {
            if (FInitCount > 0)
            {
                FInitCount--;
            }
            Invalidate();
        }

        void IChartOwner.OnChartChanged()
        {
            if (FInitCount == 0)
            {
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The custom-draw callback is passed as null, so points keep their series colours and
            // default labels, unlike the DevExpress ChartControl, which raises
            // CustomDrawSeriesPoint for each point.
            ChartPainter.Paint(e.Graphics, ClientRectangle, FSeries, FDiagram, FLegend, Font, ForeColor, null);
            using (Pen vPen = new Pen(FBorderOptions.Color.IsEmpty ? Color.Gray : FBorderOptions.Color))
            {
                e.Graphics.DrawRectangle(vPen, 0, 0, Width - 1, Height - 1);
            }
        }
        #endregion
    }
}
