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
        private readonly Legend FLegend = new Legend();
        private Diagram FDiagram = new XYDiagram();
        #endregion

        public XRChart()
        {
            FSeries = new SeriesCollection(this);
            Size = new Size(300, 200);
        }

        #region Properties
        public SeriesCollection Series { get { return FSeries; } }

        public Diagram Diagram
        {
            get { return FDiagram; }
            set { FDiagram = value ?? new XYDiagram(); }
        }
        #endregion

        #region Events
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        #endregion

        #region Methods
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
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
                vGraphics.Clear(Color.White);
                vGraphics.ScaleTransform(C_Scale, C_Scale);
                vGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // Every text of the chart is drawn in a fixed Tahoma 8 in this stub, while in
                // DevExpress each chart element, such as the legend or the axis labels, has its
                // own font setting.
                using (Font vFont = new Font("Tahoma", 8f))
                {
                    ChartPainter.Paint(vGraphics, new Rectangle(0, 0, Width, Height), FSeries, FDiagram, FLegend, vFont,
                        ForeColor, RaiseCustomDraw);
                }
            }
            PrintBrick vBrick = new PrintBrick();
            vBrick.Bounds = new RectangleF(aX + Location.X, aY + Location.Y, Width, Height);
            vBrick.Image = vBitmap;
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
