// Part of the DevExpress chart stand-in: draws the series of a chart (bars side by side, or lines with
// markers) on an XY plot with value ticks, argument labels, axis titles and a legend, raising
// CustomDrawSeriesPoint for each point so the owner can change its colour and label.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    internal static class ChartPainter
    {
        #region Fields
        private static readonly Color[] FPalette =
        {
            Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89),
            Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70)
        };
        #endregion

        #region Methods
        internal static void Paint(Graphics aGraphics, Rectangle aBounds, IList<Series> aSeries, Diagram aDiagram,
            Legend aLegend, Font aFont, Color aForeColor, Action<CustomDrawSeriesPointEventArgs> aCustomDraw)
        {
            if (aBounds.Width < 20 || aBounds.Height < 20)
            {
                return;
            }
            List<Series> vSeries = new List<Series>(aSeries);
            XYDiagram vXY = aDiagram as XYDiagram ?? new XYDiagram();
            List<string> vArguments = new List<string>();
            double vMin = 0;
            double vMax = 0;
            bool vAny = false;
            foreach (Series vItem in vSeries)
            {
                foreach (SeriesPoint vPoint in vItem.Points)
                {
                    if (!vArguments.Contains(vPoint.Argument))
                    {
                        vArguments.Add(vPoint.Argument);
                    }
                    vMin = vAny ? Math.Min(vMin, vPoint.Value) : Math.Min(0, vPoint.Value);
                    vMax = vAny ? Math.Max(vMax, vPoint.Value) : Math.Max(0, vPoint.Value);
                    vAny = true;
                }
            }
            if (vXY.AxisY.Range.FixedMin.HasValue)
            {
                vMin = vXY.AxisY.Range.FixedMin.Value;
            }
            if (vXY.AxisY.Range.FixedMax.HasValue)
            {
                vMax = vXY.AxisY.Range.FixedMax.Value;
            }
            if (vMax <= vMin)
            {
                vMax = vMin + 1;
            }
            Color vFore = aForeColor.IsEmpty ? Color.Black : aForeColor;
            int vLineHeight = aFont.Height;

            // the legend, at the right
            Rectangle vArea = Rectangle.Inflate(aBounds, -4, -4);
            List<Series> vLegendItems = vSeries.FindAll(delegate(Series s) { return !string.IsNullOrEmpty(s.Name); });
            if (aLegend != null && vLegendItems.Count > 0)
            {
                int vWidth = 0;
                foreach (Series vItem in vLegendItems)
                {
                    vWidth = Math.Max(vWidth, (int)aGraphics.MeasureString(vItem.Name, aFont).Width);
                }
                vWidth += 22;
                Rectangle vLegendBounds = new Rectangle(vArea.Right - vWidth, vArea.Top, vWidth, vLegendItems.Count * (vLineHeight + 2) + 4);
                Color vLegendFore = aLegend.TextColor.IsEmpty ? vFore : aLegend.TextColor;
                for (int i = 0; i < vLegendItems.Count; i++)
                {
                    int vY = vLegendBounds.Top + 2 + i * (vLineHeight + 2);
                    using (SolidBrush vBrush = new SolidBrush(SeriesColor(vLegendItems[i], vSeries.IndexOf(vLegendItems[i]))))
                    {
                        aGraphics.FillRectangle(vBrush, vLegendBounds.Left + 2, vY + 2, 12, vLineHeight - 4);
                    }
                    using (SolidBrush vBrush = new SolidBrush(vLegendFore))
                    {
                        aGraphics.DrawString(vLegendItems[i].Name, aFont, vBrush, vLegendBounds.Left + 18, vY);
                    }
                }
                vArea.Width -= vWidth + 6;
            }

            // the axis titles and labels
            int vLeftMargin = 0;
            for (int i = 0; i <= 4; i++)
            {
                vLeftMargin = Math.Max(vLeftMargin, (int)aGraphics.MeasureString(FormatValue(vMin + (vMax - vMin) * i / 4, vXY.AxisY), aFont).Width);
            }
            vLeftMargin += 6;
            if (vXY.AxisY.Title.Visible && vXY.AxisY.Title.Text.Length > 0)
            {
                vLeftMargin += vLineHeight + 2;
            }
            int vBottomMargin = vLineHeight + 6;
            if (vXY.AxisX.Title.Visible && vXY.AxisX.Title.Text.Length > 0)
            {
                vBottomMargin += vLineHeight + 2;
            }
            Rectangle vPlot = new Rectangle(vArea.Left + vLeftMargin, vArea.Top + vLineHeight / 2, vArea.Width - vLeftMargin - 4,
                vArea.Height - vBottomMargin - vLineHeight / 2);
            if (vPlot.Width < 10 || vPlot.Height < 10)
            {
                return;
            }
            DrawTitles(aGraphics, vXY, aFont, vFore, vArea, vPlot);
            Color vAxisLabel = vXY.AxisY.Label.TextColor.IsEmpty ? vFore : vXY.AxisY.Label.TextColor;
            using (Pen vGrid = new Pen(Color.FromArgb(220, 220, 220)))
            using (SolidBrush vBrush = new SolidBrush(vAxisLabel))
            {
                // This stub splits the value range into four equal steps and ignores
                // Axis.GridSpacingAuto and MinorCount, unlike DevExpress, which picks rounded grid
                // spacing automatically; for example, a range of 0 to 7 gives labels 0, 1.75, 3.5,
                // 5.25 and 7.
                for (int i = 0; i <= 4; i++)
                {
                    double vValue = vMin + (vMax - vMin) * i / 4;
                    int vY = ValueToY(vValue, vMin, vMax, vPlot);
                    aGraphics.DrawLine(vGrid, vPlot.Left, vY, vPlot.Right, vY);
                    string vText = FormatValue(vValue, vXY.AxisY);
                    SizeF vSize = aGraphics.MeasureString(vText, aFont);
                    aGraphics.DrawString(vText, aFont, vBrush, vPlot.Left - vSize.Width - 2, vY - vSize.Height / 2);
                }
            }
            using (Pen vAxis = new Pen(Color.Gray))
            {
                aGraphics.DrawLine(vAxis, vPlot.Left, vPlot.Top, vPlot.Left, vPlot.Bottom);
                aGraphics.DrawLine(vAxis, vPlot.Left, vPlot.Bottom, vPlot.Right, vPlot.Bottom);
            }
            if (vArguments.Count == 0)
            {
                return;
            }
            float vGroup = (float)vPlot.Width / vArguments.Count;
            Color vArgumentColor = vXY.AxisX.Label.TextColor.IsEmpty ? vFore : vXY.AxisX.Label.TextColor;
            using (SolidBrush vBrush = new SolidBrush(vArgumentColor))
            {
                for (int i = 0; i < vArguments.Count; i++)
                {
                    SizeF vSize = aGraphics.MeasureString(vArguments[i], aFont);
                    float vX = vPlot.Left + vGroup * i + (vGroup - vSize.Width) / 2;
                    aGraphics.DrawString(vArguments[i], aFont, vBrush, vX, vPlot.Bottom + 2);
                }
            }

            // the series
            List<Series> vBars = vSeries.FindAll(delegate(Series s) { return !(s.View is LineSeriesView); });
            List<Series> vOrder = new List<Series>(vBars);
            vOrder.AddRange(vSeries.FindAll(delegate(Series s) { return s.View is LineSeriesView; }));
            foreach (Series vItem in vOrder)
            {
                int vIndex = vSeries.IndexOf(vItem);
                Color vBase = SeriesColor(vItem, vIndex);
                LineSeriesView vLine = vItem.View as LineSeriesView;
                PointF? vPrevious = null;
                foreach (SeriesPoint vPoint in vItem.Points)
                {
                    int vArgument = vArguments.IndexOf(vPoint.Argument);
                    // Any view that is not a LineSeriesView, including a null view, is drawn as
                    // bars here, whereas DevExpress draws each view type, such as pie or area, in
                    // its own way.
                    DrawOptions vOptions = vLine != null ? new DrawOptions() : new BarDrawOptions();
                    vOptions.Color = vBase;
                    CustomDrawSeriesPointEventArgs vArgs = new CustomDrawSeriesPointEventArgs(vItem, vPoint, vOptions, FormatPoint(vPoint.Value));
                    if (aCustomDraw != null)
                    {
                        aCustomDraw(vArgs);
                    }
                    int vY = ValueToY(vPoint.Value, vMin, vMax, vPlot);
                    int vZero = ValueToY(Math.Max(vMin, Math.Min(vMax, 0)), vMin, vMax, vPlot);
                    RectangleF vLabelAnchor;
                    if (vLine != null)
                    {
                        PointF vCenter = new PointF(vPlot.Left + vGroup * vArgument + vGroup / 2, vY);
                        using (Pen vPen = new Pen(vOptions.Color, 2))
                        {
                            if (vPrevious.HasValue)
                            {
                                aGraphics.DrawLine(vPen, vPrevious.Value, vCenter);
                            }
                            if (vLine.MarkerVisibility != DefaultBoolean.False)
                            {
                                RectangleF vMarker = new RectangleF(vCenter.X - 4, vCenter.Y - 4, 8, 8);
                                if (vLine.LineMarkerOptions.FillStyle.FillMode == FillMode.Empty)
                                {
                                    aGraphics.FillEllipse(Brushes.White, vMarker);
                                    aGraphics.DrawEllipse(vPen, vMarker.X, vMarker.Y, vMarker.Width, vMarker.Height);
                                }
                                else
                                {
                                    using (SolidBrush vBrush = new SolidBrush(vOptions.Color))
                                    {
                                        aGraphics.FillEllipse(vBrush, vMarker);
                                    }
                                }
                            }
                        }
                        vPrevious = vCenter;
                        vLabelAnchor = new RectangleF(vCenter.X - 4, vCenter.Y - 6, 8, 8);
                    }
                    else
                    {
                        int vBarIndex = Math.Max(0, vBars.IndexOf(vItem));
                        float vBarWidth = vGroup * 0.7f / Math.Max(1, vBars.Count);
                        float vX = vPlot.Left + vGroup * vArgument + vGroup * 0.15f + vBarWidth * vBarIndex;
                        RectangleF vBar = RectangleF.FromLTRB(vX, Math.Min(vY, vZero), vX + vBarWidth, Math.Max(vY, vZero));
                        if (((BarDrawOptions)vOptions).FillStyle.FillMode == FillMode.Empty)
                        {
                            using (Pen vPen = new Pen(vOptions.Color))
                            {
                                aGraphics.DrawRectangle(vPen, vBar.X, vBar.Y, vBar.Width, vBar.Height);
                            }
                        }
                        else
                        {
                            using (SolidBrush vBrush = new SolidBrush(vOptions.Color))
                            {
                                aGraphics.FillRectangle(vBrush, vBar);
                            }
                        }
                        vLabelAnchor = vBar;
                    }
                    if (vItem.LabelsVisibility != DefaultBoolean.False && !string.IsNullOrEmpty(vArgs.LabelText))
                    {
                        Color vLabelColor = vFore;
                        SizeF vSize = aGraphics.MeasureString(vArgs.LabelText, aFont);
                        using (SolidBrush vBrush = new SolidBrush(vLabelColor))
                        {
                            aGraphics.DrawString(vArgs.LabelText, aFont, vBrush,
                                vLabelAnchor.Left + (vLabelAnchor.Width - vSize.Width) / 2, Math.Max(vPlot.Top - vSize.Height / 2, vLabelAnchor.Top - vSize.Height));
                        }
                    }
                }
            }
        }

        private static void DrawTitles(Graphics aGraphics, XYDiagram aDiagram, Font aFont, Color aFore, Rectangle aArea, Rectangle aPlot)
        {
            AxisTitle vX = aDiagram.AxisX.Title;
            if (vX.Visible && vX.Text.Length > 0)
            {
                Font vFont = vX.Font ?? aFont;
                using (SolidBrush vBrush = new SolidBrush(vX.TextColor.IsEmpty ? aFore : vX.TextColor))
                {
                    SizeF vSize = aGraphics.MeasureString(vX.Text, vFont);
                    aGraphics.DrawString(vX.Text, vFont, vBrush, aPlot.Left + (aPlot.Width - vSize.Width) / 2, aArea.Bottom - vSize.Height);
                }
            }
            AxisTitle vY = aDiagram.AxisY.Title;
            if (vY.Visible && vY.Text.Length > 0)
            {
                Font vFont = vY.Font ?? aFont;
                using (SolidBrush vBrush = new SolidBrush(vY.TextColor.IsEmpty ? aFore : vY.TextColor))
                {
                    SizeF vSize = aGraphics.MeasureString(vY.Text, vFont);
                    System.Drawing.Drawing2D.GraphicsState vState = aGraphics.Save();
                    aGraphics.TranslateTransform(aArea.Left, aPlot.Top + (aPlot.Height + vSize.Width) / 2);
                    aGraphics.RotateTransform(-90);
                    aGraphics.DrawString(vY.Text, vFont, vBrush, 0, 0);
                    aGraphics.Restore(vState);
                }
            }
        }

        private static Color SeriesColor(Series aSeries, int aIndex)
        {
            if (aSeries.View != null && !aSeries.View.Color.IsEmpty)
            {
                return aSeries.View.Color;
            }
            return FPalette[Math.Max(0, aIndex) % FPalette.Length];
        }

        private static int ValueToY(double aValue, double aMin, double aMax, Rectangle aPlot)
        {
            double vRatio = (aValue - aMin) / (aMax - aMin);
            vRatio = Math.Max(0, Math.Min(1, vRatio));
            return aPlot.Bottom - (int)(vRatio * aPlot.Height);
        }

        private static string FormatValue(double aValue, Axis aAxis)
        {
            return FormatPoint(aValue) + aAxis.Label.EndText;
        }

        /// <summary>
        /// This stub uses a fixed rule here and ignores the axis' NumericOptions, which DevExpress
        /// applies: 1234.4 gives 1,234 with the current culture's separators, 3.456 gives 3.46 and
        /// 2 gives 2.
        /// </summary>
        private static string FormatPoint(double aValue)
        {
            return Math.Abs(aValue) >= 100 ? aValue.ToString("N0") : aValue.ToString("0.##");
        }
        #endregion
    }
}
