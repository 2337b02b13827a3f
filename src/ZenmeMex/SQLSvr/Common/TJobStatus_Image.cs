/*
 * Draws the small 16 x 16 status pictures of a job row and hands them out as PNG bytes. Each
 * picture is drawn only the first time its index is asked for, then kept in a static dictionary
 * for the life of the process. GetStatusImageByteArray rejects undefined indexes, then under a
 * lock either returns the kept bytes or calls DrawImage and stores its result. DrawImage picks the
 * shapes with a switch, and every finished state shares one check-mark branch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ZenmeMex.SQLSvr.Common
{
    /// <summary>
    /// Small status pictures of a job row (16 x 16 PNG bytes), drawn once per index and kept.
    /// </summary>
    public static class TJobStatus_Image
    {
        #region Image index
        /// <summary>
        /// The values have gaps (3, 4, 7 and others are unused), so casting an arbitrary number to
        /// this type does not give a picture.
        /// </summary>
        public enum StatusImageIdx
        {
            Working = 0,
            GetPlanFinished = 1,
            Error = 2,
            Aborting = 5,
            Aborted = 6,
            ExeAllRecordsFinished = 9,
            ExeFirstRecordFinished = 14
        }
        #endregion

        /// <summary>
        /// Keyed by index and filled lazily. The same array instance is returned to every caller of
        /// that index.
        /// </summary>
        private static readonly Dictionary<StatusImageIdx, byte[]> FImages = new Dictionary<StatusImageIdx, byte[]>();

        /// <summary>
        /// An index without a picture (e.g. -1) gives null.
        /// </summary>
        public static byte[] GetStatusImageByteArray(StatusImageIdx aIdx)
        {
            // Undefined values, such as -1 or the gap value 3, are turned away here before
            // anything is drawn or stored.
            if (!Enum.IsDefined(typeof(StatusImageIdx), aIdx))
                return null;
            // The lock makes the lookup and the store one step, so a Dictionary is never written
            // by two threads at once.
            lock (FImages)
            {
                byte[] lBytes;
                if (!FImages.TryGetValue(aIdx, out lBytes))
                {
                    lBytes = DrawImage(aIdx);
                    FImages[aIdx] = lBytes;
                }
                return lBytes;
            }
        }

        private static byte[] DrawImage(StatusImageIdx aIdx)
        {
            using (Bitmap lBmp = new Bitmap(16, 16, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(lBmp))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // The bitmap has an alpha channel, so the pixels outside the circle stay
                    // transparent in the PNG.
                    g.Clear(Color.Transparent);
                    // The circle spans pixels 1 to 13, which leaves a margin inside the 16-pixel
                    // square.
                    Rectangle lRect = new Rectangle(1, 1, 13, 13);
                    switch (aIdx)
                    {
                        case StatusImageIdx.Working:
                            using (Pen p = new Pen(Color.SteelBlue, 2f))
                            {
                                g.DrawEllipse(p, lRect);
                                g.DrawLine(p, 8, 4, 8, 8);
                                g.DrawLine(p, 8, 8, 11, 10);
                            }
                            break;
                        case StatusImageIdx.Error:
                            g.FillEllipse(Brushes.Firebrick, lRect);
                            using (Pen p = new Pen(Color.White, 2f))
                            {
                                g.DrawLine(p, 5, 5, 10, 10);
                                g.DrawLine(p, 10, 5, 5, 10);
                            }
                            break;
                        case StatusImageIdx.Aborting:
                            g.FillEllipse(Brushes.Orange, lRect);
                            g.FillRectangle(Brushes.White, 4, 7, 8, 2);
                            break;
                        case StatusImageIdx.Aborted:
                            g.FillEllipse(Brushes.DarkOrange, lRect);
                            g.FillRectangle(Brushes.White, 5, 5, 6, 6);
                            break;
                        // This branch serves GetPlanFinished, ExeAllRecordsFinished and
                        // ExeFirstRecordFinished, because the other four members have their own
                        // cases.
                        default:
                            // Finished: a check mark; green for all records, teal for the first
                            // record, blue for a plan only.
                            Color lColor = aIdx == StatusImageIdx.ExeAllRecordsFinished ? Color.ForestGreen
                                : aIdx == StatusImageIdx.ExeFirstRecordFinished ? Color.Teal : Color.RoyalBlue;
                            using (Brush b = new SolidBrush(lColor))
                            {
                                g.FillEllipse(b, lRect);
                            }
                            using (Pen p = new Pen(Color.White, 2f))
                            {
                                g.DrawLines(p, new Point[] { new Point(4, 8), new Point(7, 11), new Point(11, 5) });
                            }
                            break;
                    }
                }
                // The Graphics has already been disposed here, so all drawing is in the bitmap
                // before it is encoded.
                using (MemoryStream ms = new MemoryStream())
                {
                    lBmp.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }
    }
}
