// Part of the DevExpress report stand-in: makes the pages of a report. It walks the bands (report header,
// then for each data row the group headers, detail, detail reports and group footers, then the report
// footer), raises BeforePrint, records each printed band's bricks, and starts a new page (with the page
// header and footer) when a band does not fit.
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
            PageFooterBand vFooter = FReport.Bands.Find<PageFooterBand>();
            FBottom = FReport.PageHeight - FReport.Margins.Bottom - (vFooter != null && vFooter.Visible ? vFooter.Height : 0);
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
                foreach (Band vBand in aBase.Bands)
                {
                    if (vBand is GroupHeaderBand)
                    {
                        SetRow(aBase, vItems[0], 0);
                        Place(vBand);
                    }
                }
            }
            for (int i = 0; i < vItems.Count; i++)
            {
                SetRow(aBase, vItems[i], vRows == null ? -1 : i);
                Place(aBase.Bands.Find<DetailBand>());
                List<DetailReportBand> vDetails = new List<DetailReportBand>();
                foreach (Band vBand in aBase.Bands)
                {
                    if (vBand is DetailReportBand)
                    {
                        vDetails.Add((DetailReportBand)vBand);
                    }
                }
                vDetails.Sort(delegate(DetailReportBand a, DetailReportBand b) { return a.Level.CompareTo(b.Level); });
                foreach (DetailReportBand vDetail in vDetails)
                {
                    if (vDetail.Visible)
                    {
                        RenderBase(vDetail);
                    }
                }
            }
            if (vItems.Count > 0)
            {
                foreach (Band vBand in aBase.Bands)
                {
                    if (vBand is GroupFooterBand)
                    {
                        Place(vBand);
                    }
                }
            }
            SetRow(aBase, null, -1);
            Place(aBase.Bands.Find<ReportFooterBand>());
        }

        private static void SetRow(XtraReportBase aBase, object aRow, int aIndex)
        {
            aBase.CurrentRow = aRow;
            aBase.CurrentRowIndex = aIndex;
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
            if (!FFlow && (aBand.PageBreakBefore || FY + vHeight > FBottom) && FPage.Count > 0 && FY > FTop + HeaderHeight())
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

        private float FHeaderHeight;

        private float HeaderHeight()
        {
            return FHeaderHeight;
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
            PageHeaderBand vHeader = FReport.Bands.Find<PageHeaderBand>();
            float vStart = FY;
            if (vHeader != null && vHeader.Visible)
            {
                List<PrintBrick> vBricks = new List<PrintBrick>();
                float vHeight = vHeader.RenderBand(vBricks);
                foreach (PrintBrick vBrick in vBricks)
                {
                    FPage.Add(vBrick.Offset(FLeft, FY));
                }
                FY += vHeight;
            }
            FHeaderHeight = FY - vStart;
        }

        private void FinishPage()
        {
            PageFooterBand vFooter = FReport.Bands.Find<PageFooterBand>();
            if (vFooter != null && vFooter.Visible)
            {
                List<PrintBrick> vBricks = new List<PrintBrick>();
                vFooter.RenderBand(vBricks);
                foreach (PrintBrick vBrick in vBricks)
                {
                    FPage.Add(vBrick.Offset(FLeft, FBottom));
                }
            }
            BottomMarginBand vMargin = FReport.Bands.Find<BottomMarginBand>();
            if (vMargin != null && vMargin.Visible)
            {
                List<PrintBrick> vBricks = new List<PrintBrick>();
                vMargin.RenderBand(vBricks);
                foreach (PrintBrick vBrick in vBricks)
                {
                    FPage.Add(vBrick.Offset(FLeft, FReport.PageHeight - FReport.Margins.Bottom));
                }
            }
        }
        #endregion
    }
}
