// Part of the DevExpress report stand-in: makes the pages of a report. It walks the bands (report header,
// then for each data row the group headers, detail and detail reports), raises BeforePrint, records each
// printed band's bricks, and starts a new page when a band does not fit; the top and bottom margin bands
// are printed on every page.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    internal class ReportRenderer
    {
        #region Fields
        private readonly XtraReport FReport;
        private readonly List<List<PrintBrick>> FPages = new List<List<PrintBrick>>();
        private List<PrintBrick> FPage;
        private float FY;
        private float FTop;
        private float FBottom;
        private float FLeft;
        private bool FFlow;
        #endregion

        internal ReportRenderer(XtraReport aReport)
        {
            FReport = aReport;
        }

        #region Methods
        /// <summary>Makes the report's pages.</summary>
        internal List<List<PrintBrick>> RenderPages()
        {
            FFlow = false;
            FLeft = FReport.Margins.Left;
            FTop = FReport.Margins.Top;
            FBottom = FReport.PageHeight - FReport.Margins.Bottom;
            NewPage();
            RenderBase(FReport);
            FinishPage();
            return FPages;
        }

        /// <summary>Records the report's bands one under the other, without pages (for a subreport); answers the height.</summary>
        internal float RenderFlow(List<PrintBrick> aBricks)
        {
            FFlow = true;
            FPage = aBricks;
            FY = 0;
            FLeft = 0;
            RenderBase(FReport);
            return FY;
        }

        /// <summary>
        /// Only the report header, group header, detail and detail report bands are printed here;
        /// DevExpress also prints page headers and footers, group footers and the report footer,
        /// which this stub leaves out.
        /// </summary>
        private void RenderBase(XtraReportBase aBase)
        {
            Place(aBase.Bands.Find<ReportHeaderBand>());
            IList vRows = aBase.GetRows();
            List<object> vItems = new List<object>();
            if (vRows == null)
            {
                vItems.Add(null);
            }
            else
            {
                foreach (object vRow in vRows)
                {
                    vItems.Add(vRow);
                }
            }
            if (vItems.Count > 0)
            {
                aBase.CurrentRow = vItems[0];
                // Each group header prints once, before the first row; DevExpress instead repeats
                // a group header whenever the values of its group fields change.
                foreach (Band vBand in aBase.Bands)
                {
                    if (vBand is GroupHeaderBand)
                    {
                        Place(vBand);
                    }
                }
            }
            foreach (object vItem in vItems)
            {
                aBase.CurrentRow = vItem;
                Place(aBase.Bands.Find<DetailBand>());
                foreach (Band vBand in aBase.Bands)
                {
                    if (vBand is DetailReportBand && vBand.Visible)
                    {
                        RenderBase((DetailReportBand)vBand);
                    }
                }
            }
            aBase.CurrentRow = null;
        }

        private void Place(Band aBand)
        {
            if (aBand == null || !aBand.Visible)
            {
                return;
            }
            List<PrintBrick> vBricks = new List<PrintBrick>();
            float vHeight = aBand.RenderBand(vBricks);
            if (!aBand.Visible || vHeight <= 0)
            {
                return;
            }
            if (!FFlow && FY + vHeight > FBottom && FY > FTop)
            {
                FinishPage();
                NewPage();
            }
            foreach (PrintBrick vBrick in vBricks)
            {
                FPage.Add(vBrick.Offset(FLeft, FY));
            }
            FY += vHeight;
        }

        private void NewPage()
        {
            FPage = new List<PrintBrick>();
            FPages.Add(FPage);
            TopMarginBand vMargin = FReport.Bands.Find<TopMarginBand>();
            if (vMargin != null && vMargin.Visible)
            {
                List<PrintBrick> vBricks = new List<PrintBrick>();
                vMargin.RenderBand(vBricks);
                foreach (PrintBrick vBrick in vBricks)
                {
                    FPage.Add(vBrick.Offset(FLeft, System.Math.Max(0, FTop - vMargin.Height)));
                }
            }
            FY = FTop;
        }

        private void FinishPage()
        {
            BottomMarginBand vMargin = FReport.Bands.Find<BottomMarginBand>();
            if (vMargin != null && vMargin.Visible)
            {
                List<PrintBrick> vBricks = new List<PrintBrick>();
                vMargin.RenderBand(vBricks);
                foreach (PrintBrick vBrick in vBricks)
                {
                    FPage.Add(vBrick.Offset(FLeft, FBottom));
                }
            }
        }
        #endregion
    }
}
