using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace ZenmeMex.Common
{
    /// <summary>
    /// A splitter between two docked panels (the Windows Forms Splitter; no DevExpress part is
    /// needed) that keeps the size it leaves the panel before it in the layout file named
    /// LayOutFileName, and gives it back when it is shown again.
    /// </summary>
    public class DevExpressSplitterControl : Splitter
    {
        #region Fields
        private bool FRestored;
        #endregion

        #region Properties

        public string LayOutFileName { get; set; }

        #endregion

        #region Methods

        protected override void OnSplitterMoved(SplitterEventArgs sevent)
        {
            base.OnSplitterMoved(sevent);
            string vFile = SaveLoadLayout.LayoutFilePath(LayOutFileName);
            if (vFile == null || SplitPosition < 0)
            {
                return;
            }
            try
            {
                File.WriteAllText(vFile, SplitPosition.ToString(CultureInfo.InvariantCulture));
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!FRestored && Visible && Parent != null)
            {
                FRestored = true;
                string vFile = SaveLoadLayout.LayoutFilePath(LayOutFileName);
                int vPosition;
                if (vFile != null && File.Exists(vFile) && int.TryParse(File.ReadAllText(vFile), NumberStyles.Integer, CultureInfo.InvariantCulture, out vPosition) && vPosition > MinSize)
                {
                    SplitPosition = vPosition;
                }
            }
        }

        #endregion
    }
}
