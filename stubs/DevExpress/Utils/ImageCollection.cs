// Stand-in for the DevExpress ImageCollection: images by index; an index with no image answers a blank
// placeholder of ImageSize (the image stream of the first commit is not shipped).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        #region Fields
        private readonly ImageList FImageList = new ImageList();
        private readonly List<Image> FList = new List<Image>();
        private readonly Dictionary<int, Image> FPlaceholders = new Dictionary<int, Image>();
        private readonly ImageCollectionImages FImages;
        private ImageCollectionStreamer FImageStream;
        private Size FImageSize = new Size(16, 16);
        #endregion

        public ImageCollection()
        {
            FImages = new ImageCollectionImages(this);
        }

        public ImageCollection(IContainer aContainer) : this()
        {
            if (aContainer != null)
            {
                aContainer.Add(this);
            }
        }

        #region Properties
        public ImageCollectionImages Images { get { return FImages; } }

        public ImageCollectionStreamer ImageStream
        {
            get { return FImageStream; }
            set
            {
                FImageStream = value;
                FList.Clear();
                if (value != null)
                {
                    FList.AddRange(value.FImages);
                }
            }
        }

        public Size ImageSize
        {
            get { return FImageSize; }
            set { FImageSize = value; FPlaceholders.Clear(); }
        }

        /// <summary>
        /// The color is only stored: GetImage hands the images back as they are, whereas the
        /// DevExpress ImageCollection treats pixels of its TransparentColor as transparent.
        /// </summary>
        public Color TransparentColor { get; set; }

        /// <summary>A Windows Forms image list with the same images, for the controls that paint from one.</summary>
        internal ImageList ImageList { get { SyncImageList(); return FImageList; } }
        #endregion

        #region Methods
        internal Image GetImage(int aIndex)
        {
            if (aIndex >= 0 && aIndex < FList.Count && FList[aIndex] != null)
            {
                return FList[aIndex];
            }
            if (aIndex < 0)
            {
                return null;
            }
            Image vImage;
            if (!FPlaceholders.TryGetValue(aIndex, out vImage))
            {
                vImage = new Bitmap(Math.Max(1, FImageSize.Width), Math.Max(1, FImageSize.Height));
                FPlaceholders[aIndex] = vImage;
            }
            return vImage;
        }

        internal int ImageCount { get { return FList.Count; } }

        private void SyncImageList()
        {
            if (FImageList.Images.Count > 0 && FImageList.Images.Count >= FList.Count)
            {
                return;
            }
            FImageList.Images.Clear();
            FImageList.ImageSize = new Size(Math.Max(1, FImageSize.Width), Math.Max(1, FImageSize.Height));
            int vCount = Math.Max(FList.Count, 64);
            for (int i = 0; i < vCount; i++)
            {
                FImageList.Images.Add(GetImage(i));
            }
        }
        #endregion

        #region ISupportInitialize
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
        #endregion
    }
}
