// Stand-in for the DevExpress KeyShortcut: a key combination.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class KeyShortcut
    {
        public KeyShortcut(Keys aKey)
        {
            Key = aKey;
        }

        public Keys Key { get; private set; }
    }
}
