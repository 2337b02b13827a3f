// Stand-in for the DevExpress XRChart: a chart of a report; when the report is made it draws its series
// (through the chart stand-in's painter) into a picture of its rectangle.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRChart : XRControl, ISupportInitialize, IChartOwner
    {
        #region Fields
        private const int C_Scale = 3;
        private readonly SeriesCollection FSeries;
        private readonly SeriesBase FSeriesTemplate = new SeriesBase();
        private readonly Legend FLegend = new Legend();
        private readonly RectangularBorder FBorderOptions = new RectangularBorder();
        private Diagram FDiagram = new XYDiagram();
        #endregion

        public XRChart()
        {
            FSeries = new SeriesCollection(this);
            Size = new Size(300, 200);
        }

        #region Properties
        public SeriesCollection Series { get { return FSeries; } }
        public SeriesBase SeriesTemplate { get { return FSeriesTemplate; } }
        public Legend Legend { get { return FLegend; } }
        public RectangularBorder BorderOptions { get { return FBorderOptions; } }
        public string AppearanceName { get; set; }
        public string AppearanceNameSerializable { get; set; }

        public Diagram Diagram
        {
            get { return FDiagram; }
            set { FDiagram = value ?? new XYDiagram(); }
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

        #region Events
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        #endregion

        #region Methods
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        void IChartOwner.OnChartChanged()
        {
        }

        internal override float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            if (Width <= 0 || Height <= 0)
            {
                return Height;
            }
            Bitmap vBitmap = new Bitmap(Width * C_Scale, Height * C_Scale);
            vBitmap.SetResolution(100 * C_Scale, 100 * C_Scale);
            using (Graphics vGraphics = Graphics.FromImage(vBitmap))
            {
                vGraphics.Clear(BackColor.IsEmpty ? Color.White : BackColor);
                vGraphics.ScaleTransform(C_Scale, C_Scale);
                vGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                using (Font vFont = new Font("Tahoma", 8f))
                {
                    ChartPainter.Paint(vGraphics, new Rectangle(0, 0, Width, Height), FSeries, FDiagram, FLegend, vFont,
                        ForeColor, RaiseCustomDraw);
                }
            }
            PrintBrick vBrick = new PrintBrick();
            vBrick.Bounds = new RectangleF(aX + Left, aY + Top, Width, Height);
            vBrick.Image = vBitmap;
            vBrick.BorderColor = Borders == BorderSide.None ? Color.Empty : BorderColor;
            vBrick.Borders = Borders;
            aBricks.Add(vBrick);
            return Height;
        }

        private void RaiseCustomDraw(CustomDrawSeriesPointEventArgs aArgs)
        {
            if (CustomDrawSeriesPoint != null)
            {
                CustomDrawSeriesPoint(this, aArgs);
            }
        }
        #endregion
    }
}
