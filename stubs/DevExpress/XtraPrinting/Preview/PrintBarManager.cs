// Stand-in for the DevExpress PrintBarManager: the bar manager of a print preview, tied to its PrintControl.
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Control;

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintBarManager : BarManager
    {
        #region Properties
        public PrintControl PrintControl { get; set; }
        #endregion
    }
}
