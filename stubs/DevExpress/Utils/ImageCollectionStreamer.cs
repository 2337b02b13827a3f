// Stand-in for the DevExpress ImageCollectionStreamer: the serialized images of an ImageCollection.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    [Serializable]
    public class ImageCollectionStreamer
    {
        internal List<Image> FImages = new List<Image>();
    }
}
