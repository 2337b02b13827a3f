// Stand-in for the DevExpress XRPageInfo: prints the page number (of the page count) or the date.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRPageInfo : XRControl
    {
        #region Properties
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        public string Format { get; set; }
        #endregion

        #region Methods
        internal override float RenderSelf(List<PrintBrick> aBricks, float aX, float aY)
        {
            PrintBrick vBrick = TextBrick(string.Empty, new RectangleF(aX + Left, aY + Top, Width, Height));
            switch (PageInfo)
            {
                case PageInfo.DateTime:
                    vBrick.Text = string.IsNullOrEmpty(Format) ? DateTime.Now.ToString() : string.Format(Format, DateTime.Now);
                    break;
                case PageInfo.UserName:
                    vBrick.Text = Environment.UserName;
                    break;
                case PageInfo.Number:
                    vBrick.Text = string.IsNullOrEmpty(Format) ? "{0}" : Format;
                    vBrick.IsPageInfo = true;
                    break;
                case PageInfo.None:
                    break;
                default:
                    vBrick.Text = string.IsNullOrEmpty(Format) ? "{0} / {1}" : Format;
                    vBrick.IsPageInfo = true;
                    break;
            }
            aBricks.Add(vBrick);
            return Height;
        }
        #endregion
    }
}
