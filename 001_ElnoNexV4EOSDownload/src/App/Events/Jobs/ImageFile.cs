/*
 * Holds one image's file details and exposure data. The constructor that takes a PropertyContext
 * builds a camera property object for each setting and collects them in Settings and EvfSettings.
 * The text methods build an exposure summary in one of two ways. When UseManualExposure is set,
 * they read ShutterTime, Av, IsoValue and NdFactor. Otherwise they read the ShutterSpeed,
 * Aperture, Iso and ExposureComp properties. FormatEvValues turns those inputs into EV figures for
 * the summaries. The Resize helpers scale bitmaps to fixed widths, and WriteXmpSidecar writes an
 * XMP text file beside raw files.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using SOLDAFEN;

using App.Camera;
using App.Events.Shutdown;
using App.Events.Core;
using CameraSdk;
using App.Events.Capture;
using App.Events.Items;

namespace App.Events.Jobs
{
    public class ImageFile
    {
        #region Public Data Members

        public uint Rating;

        public DateTime CreatedTime;
        public DateTime ModifiedTime;

        public double BaseIso, BaseIsoDefault;

        public double ThumbnailQuality, PreviewQuality, ShutterTime, NdFactor;
        public bool IsRawFile;

        /// <summary>
        /// Both constructors set this equal to ShutterTime (0.01), so at first it holds
        /// ShutterTime's starting value.
        /// </summary>
        public double ShutterTimeCopy;

        /// <summary>
        /// Chooses the data source for every exposure text method: true uses the plain double
        /// fields below, false uses the camera property objects.
        /// </summary>
        public bool UseManualExposure;
        public double TvEvOffset;
        public double FdEvOffset;
        public double Av;
        public double IsoValue;
        public TalmeVio.Position PositionA;
        public TalmeVio.Position PositionB;
        public double ColorTemperature;

        #endregion

        #region Private Data Members

        private long size;

        private string name;

        private bool isFolder;

        private uint groupId;

        private byte[] image;

        public TalmeVio.Histogram Histogram;

        private ImageSize dimensions;

        #endregion

        #region Properties

        public ImageSize Dimensions
        {
            get { return dimensions; }
            set { dimensions = value; }
        }

        string fullPathName;
        public string FullPathName
        {
            get { return fullPathName; }
            set { fullPathName = value; }
        }

        string previewPathName;
        public string PreviewPathName
        {
            get { return previewPathName; }
            set { previewPathName = value; }
        }

        public uint GroupID
        {
            get { return groupId; }
            set { groupId = value; }
        }

        public byte[] Image
        {
            get { return image; }
            set { image = value; }
        }

        public bool IsFolder
        {
            get { return isFolder; }
            set { isFolder = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public long Size
        {
            get { return size; }
            set { size = value; }
        }

        #endregion

        #region Public Methods

       /// <summary>
       /// Every camera property object made by the context constructor, in the order it was
       /// created. The parameterless constructor leaves this null.
       /// </summary>
       public ArrayList Settings;
        public RationalProperty ShutterSpeed;
        public RationalProperty Aperture;
        public RationalProperty ExposureComp;
        public CameraProperty ShootingMode;
        public CameraProperty MeteringMode;
        public CameraProperty ImageQuality;
        public CameraProperty Iso;
        public CameraProperty WhiteBalance;
        public CameraProperty CameraProperty;
        public CameraProperty PictureStyle;
        public StringProperty AutoFocus;
        public DateTimeProperty DriveMode;
        public CameraProperty LongExposureNr;
        public RationalProperty Flash;
        public CameraProperty ColorSpace;
        public CameraProperty Orientation;
        public MillimetreProperty Bracketing;
        public FocusInfoProperty Lens;

        /// <summary>
        /// Property objects that need the live view (EVF) to be active, kept apart from Settings.
        /// </summary>
        public ArrayList EvfSettings;
        #region PropertyList
        public CameraProperty EvfZoom;
        public PointProperty EvfMode;
        public RectProperty EvfFocus;
        public PointProperty EvfAfMode;
        public SizeProperty EvfStatus;
        public HistogramProperty EvfDisplay;
        #endregion

        /// <summary>
        /// Every property is built from the same context plus a property ID, then added to its
        /// list, so list order matches construction order. After the properties, the double fields
        /// get defaults: ShutterTime 0.01, Av 16 and IsoValue 100. With these defaults
        /// FormatEvValues reports TvEV, AvEV and ISOEV all as 0.
        /// </summary>
        public ImageFile(PropertyContext context)
        {
            Rating = 0U; size = 0L; name = ""; isFolder = false; groupId = 0U;
            Histogram = new TalmeVio.Histogram();
            dimensions = new ImageSize(0, 0);

            // list of all the properties
            Settings = new ArrayList();

            ShutterSpeed = new ShutterSpeedProperty(context, EDSDK.PropID_Tv);
            Settings.Add(ShutterSpeed);
            Aperture = new FractionProperty(context, EDSDK.PropID_Av);
            Settings.Add(Aperture);
            ExposureComp = new RationalProperty(context, EDSDK.PropID_ExposureCompensation);
            Settings.Add(ExposureComp);

            ShootingMode = new CameraProperty(context, EDSDK.PropID_AEMode, true, false, true, typeof(EDSDK.EdsAEMode));
            Settings.Add(ShootingMode);
            MeteringMode = new CameraProperty(context, EDSDK.PropID_MeteringMode, true, false, true, typeof(EDSDK.EdsMeteringMode));
            Settings.Add(MeteringMode);
            ImageQuality = new CameraProperty(context, EDSDK.PropID_ImageQuality, true, false, true,
                typeof(EDSDK.EdsImageQualityFromImage));
            Settings.Add(ImageQuality);
            Iso = new CameraProperty(context, EDSDK.PropID_ISOSpeed, true, false, false, null);
            Settings.Add(Iso);
            this.WhiteBalance = new CameraProperty(context, 262u, true, false, true, typeof(EDSDK.EdsWhiteBalance));
            this.Settings.Add(this.WhiteBalance);
            this.CameraProperty = new CameraProperty(context, 263u, true, false, false, null);
            this.Settings.Add(this.CameraProperty);
            this.PictureStyle = new CameraProperty(context, EDSDK.PropID_PictureStyle, true, false, true, typeof(EDSDK.EdsPictureStyle));
            this.Settings.Add(this.PictureStyle);

            this.AutoFocus = new StringProperty(context, 1037u, true, true);
            this.Settings.Add(this.AutoFocus);

            this.DriveMode = new DateTimeProperty(context, 6u);
            this.Settings.Add(this.DriveMode);
            this.LongExposureNr = new CameraProperty(context, 1042u, true, false, true, typeof(EDSDK.EdsYesNo));
            this.Settings.Add(this.LongExposureNr);
            this.Flash = new RationalProperty(context, 1032u);
            this.Settings.Add(this.Flash);

            this.ColorSpace = new CameraProperty(context, EDSDK.PropID_ColorSpace, true, false, true, typeof(EDSDK.EdsColorSpace));
            this.Settings.Add(this.ColorSpace);
            this.Orientation = new CameraProperty(context, EDSDK.PropID_Orientation, true, false, true, typeof(EDSDK.EdsOrientation));
            this.Settings.Add(this.Orientation);

            this.Bracketing = new MillimetreProperty(context, 1033u);
            this.Settings.Add(this.Bracketing);

            this.Lens = new FocusInfoProperty(context, 260u);
            this.Settings.Add(this.Lens);

            // list of the property / functions applicable to
            // EVF operation
            EvfSettings = new ArrayList();

            ////////////////////////////////////////////////////////////
            // this properties require EVF

            EvfZoom = new CameraProperty(context, EDSDK.PropID_Evf_Zoom, true, false, true, typeof(EDSDK.EdsEvfZoom));
            EvfSettings.Add(EvfZoom);
            this.EvfMode = new PointProperty(context, 1288u);
            EvfSettings.Add(EvfMode);

            this.EvfFocus = new RectProperty(context, 1345u);
            EvfSettings.Add(EvfFocus);
            this.EvfAfMode = new PointProperty(context, 1291u);
            EvfSettings.Add(EvfAfMode);

            this.EvfStatus = new SizeProperty(context, 1344u);
            EvfSettings.Add(EvfStatus);
            this.EvfDisplay = new HistogramProperty(context, 1290u);
            EvfSettings.Add(EvfDisplay);


            // The GCHandle is a default value here and refers to no pinned object until something
            // assigns it.
            this.Thumbnail = null;
            this.Medium = null;
            this.fullPathName = "";
            this.previewPathName = null;
            this.imageHandle = new GCHandle();
            this.Interleave = 1;
            this.CreatedTime = DateTime.Now;
            this.ModifiedTime = DateTime.Now;
            this.ThumbnailQuality = 0;
            this.PreviewQuality = 0;
            this.BaseIso = 128;
            this.BaseIsoDefault = 128;
            this.ShutterTime = 0.01;
            this.NdFactor = 0;
            this.ShutterTimeCopy = this.ShutterTime;
            this.IsRawFile = false;
            this.TvEvOffset = 0;
            this.FdEvOffset = 0;
            this.Av = 16;
            this.IsoValue = 100;
            this.UseManualExposure = false;
            PositionB = new TalmeVio.Position();
            PositionA = new TalmeVio.Position();

            IsoEvOffset = 0;
            AvEvOffset = 0;

            ColorTemperature = 5000;
        }

        /// <summary>
        /// Sets only the file and basic exposure fields. The property objects and both lists stay
        /// null. Av, IsoValue and ColorTemperature keep the language default of zero, and
        /// UseManualExposure stays false.
        /// </summary>
        public ImageFile()
        {
            Rating = 0U; size = 0L; name = ""; isFolder = false; groupId = 0U;
            Histogram = new TalmeVio.Histogram();
            dimensions = new ImageSize(0, 0);
            Thumbnail = null;
            Medium = null;
            fullPathName = "";
            previewPathName = null;
            imageHandle = new GCHandle();
            Interleave = 1;
            CreatedTime = DateTime.Now;
            ModifiedTime = DateTime.Now;
            this.ThumbnailQuality = 0;
            this.PreviewQuality = 0;
            this.BaseIso = 128;
            this.BaseIsoDefault = 128;
            this.ShutterTime = 0.01;
            this.NdFactor = 0;
            this.ShutterTimeCopy = this.ShutterTime;
            this.IsRawFile = false;
        }

        /// <summary>
        /// Each property is null-checked, so this works after either constructor and prints an
        /// empty value when a property is missing.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}, {1}, Tv {2}, Av {3}, ISO {4}, GroupID:{5}, Interleave:{6}",
                name, dimensions.ToString(),
                ShutterSpeed == null ? "" : ShutterSpeed.FormatValue(), Aperture == null ? "" : Aperture.FormatValue(), Iso == null ? "" : Iso.FormatValue(), GroupID.ToString(), Interleave);
        }

        /// <summary>
        /// Picks fewer decimal places as the time grows, so small fractions keep their digits. For
        /// example, 0.0125 falls in the below-0.1 branch and prints " Tv 0.0125", " and 2.5 prints
        /// " Tv 2.5", ". The trailing quote mark stands for seconds. The last branch prints
        /// ShutterTime; every caller here passes ShutterTime anyway.
        /// </summary>
        private string TvDisplay(double Tv)
        {
            if (Tv < 0.001)
                return String.Format(" Tv {0:0.######}\", ", (Tv));
            else if (Tv < 0.01)
                return String.Format(" Tv {0:0.#####}\", ", (Tv));
            else if (Tv < 0.1)
                return String.Format(" Tv {0:0.####}\", ", (Tv));
            else if (Tv < 1.0)
                return String.Format(" Tv {0:0.###}\", ", (Tv));
            else if (Tv < 10)
                return String.Format(" Tv {0:0.##}\", ", (Tv));
            else if (Tv < 100)
                return String.Format(" Tv {0:0.#}\", ", (Tv));
            else
                return String.Format(" Tv {0}\", ", (ShutterTime));
        }


        /// <summary>
        /// Builds a summary ending in "/" plus the FormatEvValues output. NdFactor is passed as the
        /// offset, so a positive ND value is subtracted from the reported TEV.
        /// </summary>
        public string DescribeExposure()
        {
            StringBuilder sb = new StringBuilder();

            // In manual mode the raw doubles are printed directly. In auto mode each property's
            // FormatValue() supplies the display text, so those properties must be set.
            if (UseManualExposure)
            {
                sb.Append(TvDisplay(ShutterTime));
                sb.Append(String.Format(" Av:{0}", (Av)));
                sb.Append(String.Format(" ISO:{0}", (IsoValue)));
                // The ND part appears only when a filter factor is set, shown with two decimals.
                if (NdFactor != 0)
                    sb.Append(String.Format(" ND:{0:n2}", NdFactor));
                sb.Append(String.Format("/{0}", this.FormatEvValues(false, NdFactor)));
            }
            else
            {

                sb.Append(String.Format(" Tv {0}", this.ShutterSpeed.FormatValue()));
                sb.Append(String.Format(" Av:{0}", this.Aperture.FormatValue()));
                sb.Append(String.Format(" ISO:{0}", this.Iso.FormatValue()));
                if (NdFactor != 0)
                    sb.Append(String.Format(" ND:{0:n2}", NdFactor));
                // Exposure compensation appears only when its numeric value is non-zero, keeping
                // the text short.
                if (this.ExposureComp.ToDouble() != 0)
                    sb.Append(String.Format(" ExpComp:{0}", this.ExposureComp.FormatValue()));
                sb.Append(String.Format("/{0}", this.FormatEvValues(false, NdFactor)));

            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds its text from the same fields in the same order as DescribeExposure. The EV
        /// suffix is computed with NdFactor as the offset.
        /// </summary>
        public string FormatExposure(bool applyOffset, double offset)
        {
            applyOffset = offset > 0;
            if (UseManualExposure)
                offset = NdFactor;
            StringBuilder sb = new StringBuilder();

            if (UseManualExposure)
            {
                sb.Append(TvDisplay(ShutterTime));
                sb.Append(String.Format(" Av:{0}", (Av)));
                sb.Append(String.Format(" ISO:{0}", (IsoValue)));
                if (NdFactor != 0)
                    sb.Append(String.Format(" ND:{0:n2}", NdFactor));
                sb.Append(String.Format("/{0}", this.FormatEvValues(false, NdFactor)));
            }
            else
            {
                sb.Append(String.Format(" Tv {0}", this.ShutterSpeed.FormatValue()));
                sb.Append(String.Format(" Av:{0}", this.Aperture.FormatValue()));
                sb.Append(String.Format(" ISO:{0}", this.Iso.FormatValue()));
                if (NdFactor != 0)
                    sb.Append(String.Format(" ND:{0:n2}", NdFactor));
                if (this.ExposureComp.ToDouble() != 0)
                    sb.Append(String.Format(" ExpComp:{0}", this.ExposureComp.FormatValue()));
                sb.Append(String.Format("/{0}", this.FormatEvValues(false, NdFactor)));

            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns ISO EV, base EV and total EV, each with two decimals. The caller's applyOffset
        /// is replaced by a test on offset: only a positive offset is subtracted from TEV. In
        /// manual mode the offset becomes NdFactor whatever the caller passed.
        /// </summary>
        public string FormatEvValues(bool applyOffset, double offset)
        {
            applyOffset = offset > 0;
            if (UseManualExposure)
                offset = NdFactor;
             
            // These values set the zero points. Time is measured against 0.01 s, aperture in
            // half-stop units of √2 against f/16, and ISO against 100. So 0.01 s, f/16 and ISO 100
            // give TvEV, AvEV and ISOEV of 0.
            double flogtwo = 1.41421356;
            double base100 = Math.Log(0.01, 2);
            double base1 = Math.Log(1, 2);
            double base16 = Math.Log(16, flogtwo);
            double base32 = Math.Log(100, 2);
            // These lines read the property objects before the manual check, so the properties
            // must exist even when UseManualExposure is true. An aperture of zero or less would
            // make the logarithm unusable, so AvEV is forced to 0.
            double TvEV = Math.Log(this.ShutterSpeed.ToDouble(), 2) - base100;
            double AvEV = Math.Log(this.Aperture.ToDouble(), flogtwo) - base16;
            if (this.Aperture.ToDouble() <= 0) AvEV = 0;
            double ISOEV = Math.Log(this.Iso.ToDouble(), 2) - base32;
            double BEV = Math.Log(this.ShutterSpeed.ToDouble(), 2) - base1;
            // Manual mode recomputes every component from the plain fields. Example: ShutterTime
            // 0.02, Av 8, IsoValue 400 gives TvEV 1, AvEV 6−8 = −2 and ISOEV 2. BEV is log2(0.02),
            // about −5.64.
            if (UseManualExposure)
            {
                TvEV = Math.Log(ShutterTime, 2) - base100;
                AvEV = Math.Log(Av, flogtwo) - base16;
                ISOEV = Math.Log(IsoValue, 2) - base32;
                BEV = Math.Log(ShutterTime, 2) - base1;
            }
            // Apertures wider than f/16 have a negative AvEV and so raise TEV. For the example
            // above, TEV is 1 + 2 − (−2) = 5. With an ND factor of 1 and applyOffset true, the
            // reported TEV is 4.
            double TEV = TvEV + ISOEV - AvEV;
            if (applyOffset)
                return String.Format("IEV:{0:n2} BEV:{1:n2} TEV:{2:n2}", ISOEV, BEV, (TEV - (offset)));
            else
                return String.Format("IEV:{0:n2} BEV:{1:n2} TEV:{2:n2}", ISOEV, BEV, (TEV));
        }

        /// <summary>
        /// Uses the same EV calculation as FormatEvValues but lists the parts one by one. AvEV is
        /// printed negated so it reads as its share of TEV. The FDEV column and the offset
        /// subtraction appear only when the offset is positive, or when manual mode has substituted
        /// NdFactor and that value is positive.
        /// </summary>
        public string FormatEvDetails(bool applyOffset, double offset)
        {
            applyOffset = offset > 0;
            if (UseManualExposure)
                offset = NdFactor;
            double flogtwo = 1.41421356;
            double base100 = Math.Log(0.01, 2);
            double base1 = Math.Log(1, 2);
            double base16 = Math.Log(16, flogtwo);
            double base32 = Math.Log(100, 2);
            double TvEV = Math.Log(this.ShutterSpeed.ToDouble(), 2) - base100;
            double AvEV = Math.Log(this.Aperture.ToDouble(), flogtwo) - base16;
            if (this.Aperture.ToDouble() <= 0) AvEV = 0;
            double ISOEV = Math.Log(this.Iso.ToDouble(), 2) - base32;
            double BEV = Math.Log(this.ShutterSpeed.ToDouble(), 2) - base1;
            if (UseManualExposure)
            {
                TvEV = Math.Log(ShutterTime, 2) - base100;
                AvEV = Math.Log(Av, flogtwo) - base16;
                ISOEV = Math.Log(IsoValue, 2) - base32;
                BEV = Math.Log(ShutterTime, 2) - base1;
            }
            double TEV = TvEV + ISOEV - AvEV;
            if (applyOffset)
                return String.Format("TvEV {0:n2}, AvEV {1:n2}, ISOEV {2:n2}, FDEV {3:n2}, TEV {4:n2}", TvEV, -AvEV, ISOEV, offset, (TEV - (offset)));
            else
                return String.Format("TvEV {0:n2}, AvEV {1:n2}, ISOEV {2:n2}, TEV {3:n2}", TvEV, -AvEV, ISOEV, (TEV));
        }


        /// <summary>
        /// These widths are static, so changing one affects every later ResizeTo call on every
        /// instance.
        /// </summary>
        public static int ThumbnailWidth = 320;
        public static int MediumWidth = 640;
        public static int LargeWidth = 800;
        public double IsoEvOffset;
        public double AvEvOffset;
        /// <summary>
        /// Keeps the aspect ratio by scaling the height in integer math, which truncates. For
        /// example, a 6000×4000 source resized to 320 gives 320*4000/6000 = 213 pixels high. The
        /// caller owns the returned bitmap; the source is left untouched.
        /// </summary>
        public Bitmap Resize(Bitmap source, int width)
        {
            Bitmap tempbitmap;

            int new_height = width * source.Height / source.Width;

            tempbitmap = new Bitmap(width, new_height);
            Graphics graphic = Graphics.FromImage(tempbitmap);
            // Bilinear high-quality interpolation smooths the strong downscaling from camera size
            // to preview sizes.
            graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            graphic.DrawImage(source, 0, 0, width, new_height);
            return tempbitmap;
        }

        public Bitmap ResizeToThumbnail(Bitmap source)
        {
            return Resize(source, ThumbnailWidth);
        }

        public Bitmap ResizeToMedium(Bitmap source)
        {
            return Resize(source, MediumWidth);
        }

        public Bitmap ResizeToLarge(Bitmap source)
        {
            return Resize(source, LargeWidth);
        }

        /// <summary>
        /// Only CR2, CRW and CR3 paths produce a sidecar; any other extension returns without
        /// writing. The whole path is uppercased so the extension test ignores case, which means
        /// the sidecar path is uppercased as well. For example, "img_0001.cr2" becomes
        /// "IMG_0001.XMP" in the same folder.
        /// </summary>
        public void WriteXmpSidecar(string filepath)
        {
            String xmpfilepath = String.Copy(filepath).ToUpper();
            Boolean rawfile = false;

            if (xmpfilepath.EndsWith(".CR2"))
            {
                rawfile = true;
                xmpfilepath = xmpfilepath.Replace(".CR2", ".XMP");
            }
            else if (xmpfilepath.EndsWith(".CRW"))
            {
                rawfile = true;
                xmpfilepath = xmpfilepath.Replace(".CRW", ".XMP"); //otherwise it's jpeg or bmp
            }
            else if (xmpfilepath.EndsWith(".CR3"))
            {
                rawfile = true;
                xmpfilepath = xmpfilepath.Replace(".CR3", ".XMP"); //otherwise it's jpeg or bmp
            }
            if (!rawfile)
                return;
            

            try
            {



                // Numbers use the invariant culture so the XML always has a dot as the decimal
                // separator, whatever the machine's locale. These reads need the Aperture,
                // ShutterSpeed, Iso and ShootingMode properties to be set.
                string aperture = string.Format("      <lrt:Aperture>{0}</lrt:Aperture>", this.Aperture.ToDouble().ToString(System.Globalization.CultureInfo.InvariantCulture));
                string shutterspeed = string.Format("      <lrt:ShutterSpeed>{0}</lrt:ShutterSpeed>", this.ShutterSpeed.ToDouble().ToString(System.Globalization.CultureInfo.InvariantCulture));
                string iso = string.Format("      <lrt:Iso>{0}</lrt:Iso>", this.Iso.ToDouble().ToString(System.Globalization.CultureInfo.InvariantCulture));
                string shootingmode = string.Format("      <lrt:ShootingMode>{0}</lrt:ShootingMode>", ((PropertyBase)this.ShootingMode).DisplayString);
                // Exposure2012 and Luminance are always written as 0, so the sidecar carries no
                // adjustment. The raw file name comes from the caller's path, not the uppercased
                // one, so its original case is kept.
                string exposure2012 = string.Format("      <crs:Exposure2012>{0}</crs:Exposure2012>", 0.00);
                string luminance = string.Format("      <rwrmp:Luminance>{0}</rwrmp:Luminance>", 0.00);
                string rawfilename = Path.GetFileName(filepath);
                string pickup = string.Format("      <crs:RawFileName>{0}</crs:RawFileName>",rawfilename);


                // Assembles a fixed XMP packet line by line: an rdf:Description that declares
                // three namespaces, then one element per value built above. The Quality element is
                // always RAW because only raw paths reach this point.
                StringBuilder xmp = new StringBuilder();
                xmp.AppendLine(@"<x:xmpmeta xmlns:x=""adobe:ns:meta/"" x:xmptk=""Adobe XMP Core 5.1.0-jc003"">");
                xmp.AppendLine(@"  <rdf:RDF xmlns:rdf=""http://www.w3.org/1999/02/22-rdf-syntax-ns#"">");
                xmp.AppendLine(@"    <rdf:Description rdf:about=""""");
                xmp.AppendLine(@"        xmlns:crs =""http://ns.adobe.com/camera-raw-settings/1.0/""");
                xmp.AppendLine(@"        xmlns:rwrmp =""http://imaging-tools.example/""");
                xmp.AppendLine(@"        xmlns:lrt=""http://lrtimelapse.com/"">");

                xmp.AppendLine(aperture);
                xmp.AppendLine(shutterspeed);
                xmp.AppendLine(iso);
                xmp.AppendLine("      <lrt:Quality>RAW</lrt:Quality>");
                xmp.AppendLine(shootingmode);
                xmp.AppendLine(luminance);
                xmp.AppendLine(exposure2012);
                xmp.AppendLine(pickup);
                xmp.AppendLine("    </rdf:Description>");
                xmp.AppendLine("  </rdf:RDF>");
                xmp.AppendLine("</x:xmpmeta>");

                // CreateText creates the sidecar or overwrites an existing one with the same name.
                FileInfo fi = new FileInfo(xmpfilepath);
                StreamWriter sw = fi.CreateText();
                sw.Write(xmp.ToString());
                sw.Close();

            }
            catch (Exception ex)
            {
                 //un-recoverable file issue, anything.
            }
        }

        #endregion

        /// <summary>
        /// Bitmaps made from this image. Both constructors start Thumbnail and Medium as null, and
        /// Preview is never set here.
        /// </summary>
        public Bitmap Thumbnail;
        public Bitmap Preview;
        public Bitmap Medium;
        public GCHandle imageHandle;

        /// <summary>
        /// Both constructors set this to 1, and ToString prints it with the group id.
        /// </summary>
        public int Interleave;
    }
}
