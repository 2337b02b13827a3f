// Stand-in for the DevExpress ToolTipControlInfo: the object under the mouse and the tooltip text for it.
namespace DevExpress.Utils
{
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object aObject, string aText)
        {
            Object = aObject;
            Text = aText;
        }

        internal object Object { get; private set; }
        internal string Text { get; private set; }
    }
}
