using System.Drawing;
using DevExpress.XtraReports.UI;
using ZenmeMex.Common.Business;

namespace ZenmeMex.Common.DevExpressCtrls
{
    /// <summary>
    /// The base of the program's reports: the DevExpress XtraReport (stand-in) that takes part in
    /// the user's font choices (CustomFontUtil): UseCustomFont is called with the font of the
    /// kind the report subscribed to.
    /// </summary>
    public class DevExpressXtraReport : XtraReport
    {
        #region Methods

        /// <summary>
        /// The font of aType is aFont now. The base report has no text of its own that follows a
        /// font kind; reports that show such text override it.
        /// </summary>
        public virtual void UseCustomFont(CustomFontUserType aType, Font aFont)
        {
        }

        #endregion
    }
}
