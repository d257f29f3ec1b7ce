/*
 * Holds one camera's preview choices: frame rate, preview and newest-image widths, JPEG quality,
 * history length, timestamp overlay and guideline preferences. The frame-rate and preview-width
 * setters clamp their input, and FrameInterval derives a per-frame period as 1000 divided by the
 * frame rate. The constructor stamps the current version numbers and sets defaults, and Clone
 * returns a shallow field copy.
 */
using System;

using System.Xml.Serialization;

namespace TordeVex
{
    /// <summary>
    /// preview settings for camera
    /// </summary>
    [Serializable()] 

    public class PreviewSettings :  ICloneable
    {
        #region variables
        // version numbers for use in the future
        // if variables are added to the class this version number should increase
        public static int MajorVersion = 1;
        public static int MinorVersion = 0;

        /// <summary>
        /// Instance copies of the static version numbers, set by the constructor so each object
        /// records the version it was created under.
        /// </summary>
        public int majorVersion;
        public int minorVersion;

        private bool onByDefault;
        private int maximumImageCount;
        private int framesPerSecond;
        private int widthPreview;
        private bool saveCopyOfNewestImage;
        private int widthNewest;
        private long jpegQualityNewest;
        private bool overlayDateTimeStamp;
        private GBOptions.ImageGuidelines imageGuidelines;

        /// <summary>
        /// Default for MaximumImageCount, read by the constructor. As a public static, changing it
        /// affects only instances constructed afterwards.
        /// </summary>
        public static int HistoryImageCountDefault = 100;
        #endregion

        #region properties
        public int FramesPerSecond
        {
            get { return framesPerSecond; }
            set
            {
                // Out-of-range values are clamped before storing: 45 becomes 30, and 0 or -3
                // becomes 1.
                if (value > 30) value = 30;
                else if (value < 1) value = 1;
                framesPerSecond = value;
            
                
            }
        }
        /// <summary>
        /// readonly
        /// </summary>
        public int FrameInterval
        {
            get
            {
                // Integer division truncates: 15 gives 66, 30 gives 33, and 1 gives 1000. The
                // setter and constructor keep framesPerSecond between 1 and 30, so the divisor is
                // not zero when set through them.
                return 1000 / framesPerSecond;
            }
        }
        /// <summary>
        /// grids and rule of thirds preferences
        /// </summary>
        public GBOptions.ImageGuidelines ImageGuidelines
        {
            get { return imageGuidelines; }
            set { imageGuidelines = value; }
        }

        /// <summary>
        /// jpeg image quality for newest image
        /// </summary>
        public long JpegQualityNewest
        {
            get { return jpegQualityNewest; }
            set { jpegQualityNewest = value; }
        }
        public int MaximumImageCount
        {
            get { return maximumImageCount; }
            set { maximumImageCount = value; }
        }
        public bool OnByDefault
        {
            get { return onByDefault; }
            set { onByDefault = value; }
        }
        public bool OverlayDateTimeStamp
        {
            get { return overlayDateTimeStamp; }
            set { overlayDateTimeStamp = value; }
        }
        public bool SaveCopyOfNewestImage
        {
            get { return saveCopyOfNewestImage; }
            set { saveCopyOfNewestImage = value; }
        }
        /// <summary>
        /// preview width
        /// </summary>
        public int WidthPreview
        {
            get { return widthPreview; }
            set 
            {
                // Clamped to 160..1920: 2500 is stored as 1920 and 100 as 160. The constructor's
                // 640 is within range.
                if (value > 1920) value = 1920;
                if (value < 160) value = 160;
                widthPreview = value; 
            }
        }

        public int WidthNewest
        {
            get { return widthNewest; }
            set 
            { 
                // Unlike WidthPreview, no range is applied; the constructor starts it at 1280.
                widthNewest = value; 
            }
        }
        #endregion

        #region constructor

        public PreviewSettings()
        {
            // set default values
            majorVersion = MajorVersion;
            minorVersion = MinorVersion;

            onByDefault = true;
            maximumImageCount = HistoryImageCountDefault;
            framesPerSecond = 15;
            widthPreview = 640;

            saveCopyOfNewestImage = false;
            widthNewest = 1280;
            jpegQualityNewest = 50;
            overlayDateTimeStamp = false;

            // Each new instance gets its own ImageGuidelines object. Clone does not create
            // another, so if ImageGuidelines is a class, a clone shares this same reference.
            imageGuidelines = new GBOptions.ImageGuidelines();

        }
        #endregion


        /// <summary>
        /// MemberwiseClone copies each field value into a new PreviewSettings, so the clamped
        /// values and version fields carry over unchanged. Callers cast the Object result back.
        /// </summary>
        public Object Clone()
        {
            PreviewSettings ps = new PreviewSettings();
            ps = (PreviewSettings)this.MemberwiseClone();
            return ps;
        }


    }
}
