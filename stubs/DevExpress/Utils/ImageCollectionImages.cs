// Stand-in for the DevExpress ImageCollection's Images list: images by index.
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollectionImages
    {
        private readonly ImageCollection FOwner;
        private readonly System.Collections.Generic.Dictionary<int, string> FKeys = new System.Collections.Generic.Dictionary<int, string>();

        internal ImageCollectionImages(ImageCollection aOwner)
        {
            FOwner = aOwner;
        }

        public Image this[int aIndex] { get { return FOwner.GetImage(aIndex); } }

        public int Count { get { return FOwner.ImageCount; } }

        /// <summary>Names the image at an index (designer code; the names are kept, not used).</summary>
        public void SetKeyName(int aIndex, string aName)
        {
            FKeys[aIndex] = aName;
        }
    }
}
