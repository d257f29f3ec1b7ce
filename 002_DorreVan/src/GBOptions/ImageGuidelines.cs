using System;
using System.Drawing;
using System.Xml.Serialization;

namespace GBOptions
{
    /// <summary>
    /// The guides drawn over the preview: a grid, the crop of a video size, and a mask outside it.
    /// </summary>
    [Serializable()]
    public class ImageGuidelines
    {
        public bool showGrid = false, showCrop = false, showMask = false;
        public int gridX = 3, gridY = 3;
        public Size sizeCrop = new Size(1920, 1080);
        [XmlIgnore]
        public Color ColorGrid = Color.White, ColorCrop = Color.Yellow, ColorMask = Color.Black;

        // the colours as the file keeps them
        public int ColorGridArgb { get { return ColorGrid.ToArgb(); } set { ColorGrid = Color.FromArgb(value); } }
        public int ColorCropArgb { get { return ColorCrop.ToArgb(); } set { ColorCrop = Color.FromArgb(value); } }
        public int ColorMaskArgb { get { return ColorMask.ToArgb(); } set { ColorMask = Color.FromArgb(value); } }
    }
}
