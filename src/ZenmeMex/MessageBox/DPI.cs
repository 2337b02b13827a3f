using System;
using System.Drawing;

namespace ZenmeMex.MessageBox
{
    /// <summary>
    /// Scales design-time pixel sizes by a control's auto-scale factor (1.0 at 96 DPI), so fixed
    /// widths and heights set in code grow with the screen's text size like the designer's do.
    /// </summary>
    public static class DPI
    {
        #region Methods

        public static int Scale(int aValue, SizeF aFactor)
        {
            return Scale(aValue, aFactor, BoundsScale.Normal);
        }

        public static int Scale(int aValue, SizeF aFactor, BoundsScale aBounds)
        {
            float vFactor;
            switch (aBounds)
            {
                case BoundsScale.Width:
                    vFactor = aFactor.Width;
                    break;
                case BoundsScale.Height:
                    vFactor = aFactor.Height;
                    break;
                default:
                    vFactor = (aFactor.Width + aFactor.Height) / 2f;
                    break;
            }
            if (vFactor <= 0f)
            {
                vFactor = 1f;
            }
            return (int)Math.Round(aValue * vFactor);
        }

        public static Size Scale(Size aValue, SizeF aFactor)
        {
            return new Size(Scale(aValue.Width, aFactor, BoundsScale.Width), Scale(aValue.Height, aFactor, BoundsScale.Height));
        }

        /// <summary>
        /// The screen's scale against 96 DPI (1.0, 1.0 when it cannot be read), the factor the
        /// controls' QAutoScaleFactor gives.
        /// </summary>
        internal static SizeF SystemScaleFactor
        {
            get
            {
                if (FSystemScaleFactor.IsEmpty)
                {
                    SizeF vFactor = new SizeF(1f, 1f);
                    try
                    {
                        using (Graphics vGraphics = Graphics.FromHwnd(IntPtr.Zero))
                        {
                            if (vGraphics.DpiX > 0 && vGraphics.DpiY > 0)
                            {
                                vFactor = new SizeF(vGraphics.DpiX / 96f, vGraphics.DpiY / 96f);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // no display: keep 1.0
                    }
                    FSystemScaleFactor = vFactor;
                }
                return FSystemScaleFactor;
            }
        }

        private static SizeF FSystemScaleFactor = SizeF.Empty;

        #endregion
    }
}
