using System.Windows.Forms;

using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.SQLSvr.SQLWorkload;
using ZenmeMex.Common.Business;
using ZenmeMex.Preferences;
using ZenmeMex.SQLSvr.Domain.Common;
using ZenmeMex.MessageBox;
using ZenmeMex.SQLSvr.SQLLab.Properties;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public partial class ucSQLLabDesc : BaseXtraUserControl
    {
    }
}
