// Stand-in for the DevExpress MaskProperties: the input mask of a text editor.
using System;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        private string FEditMask;

        public string EditMask
        {
            get { return FEditMask; }
            set { FEditMask = value; OnChanged(); }
        }

        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }

        internal event EventHandler Changed;

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }
}
