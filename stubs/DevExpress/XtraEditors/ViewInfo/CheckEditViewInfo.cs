// Stand-in for the DevExpress CheckEditViewInfo: the geometry of a check editor (where its check box is).
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class CheckEditViewInfo : BaseEditViewInfo
    {
        public CheckEditViewInfo(CheckObjectInfoArgs aCheckInfo)
        {
            CheckInfo = aCheckInfo;
        }

        public CheckObjectInfoArgs CheckInfo { get; private set; }
    }
}
