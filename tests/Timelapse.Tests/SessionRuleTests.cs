using System.Collections;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using SOLDAFEN;
using TalmeVio;
using TordeVex;
using Xunit;

namespace Timelapse.Tests
{
    public class SessionRuleTests
    {
        static T RoundTrip<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T), "http://www.camera-profiles.example");
            var writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        [Fact]
        public void A_camera_profile_keeps_its_camera_commands_through_xml()
        {
            var profile = new CameraProfile();
            profile.ApplyModelDefaults(CameraModel.EOSModel.EOS_5D_Mark_III);
            profile.lastCameraSettings = new ArrayList
            {
                new CameraCommand(CameraCommand.Verb.SetProperty, EDSDK.RawPropertyID(EDSDK.PropID_Tv), "1/125"),
                new CameraCommand(CameraCommand.Verb.Verify, EDSDK.RawPropertyID(EDSDK.PropID_AEMode), "Manual")
            };
            var copy = RoundTrip(profile);
            Assert.Equal(2, copy.lastCameraSettings.Count);
            var verify = (CameraCommand)copy.lastCameraSettings[1];
            Assert.Equal(CameraCommand.Verb.Verify, verify.verb);
            Assert.Equal("AEMode", verify.propertyName);
            Assert.Equal("Manual", verify.value);
        }

        [Fact]
        public void Bracketing_sequences_survive_xml_and_cloning()
        {
            var settings = new ShutterSettings();
            settings.exposures.Add("- 1/3");
            settings.exposures.Add("1/3");
            settings.RebuildSequences();
            foreach (var sequence in new[] { RoundTrip(settings).exposureBracketing, (ShutterSequence)settings.exposureBracketing.Clone() })
            {
                Assert.Equal("ExpComp bracketing", sequence.Name);
                Assert.Equal(2, sequence.Steps.Count);
                var step = (CameraCommand)((CameraCommandSequence)sequence.Steps[1]).Seqn[0];
                Assert.Equal(CameraCommand.Verb.SET, step.verb);
                Assert.Equal("ExposureCompensation", step.propertyName);
                Assert.Equal("1/3", step.value);
                Assert.Equal(CameraCommand.Verb.GET, ((CameraCommand)sequence.Init.Seqn[0]).verb);
            }
            var hdr = RoundTrip(settings).hdrBracketing;
            Assert.Equal(EDSDK.PropID_AEMode, hdr.ReqdPropertyID);
            Assert.Equal("Manual", hdr.ReqdPropertyStrValue);
        }

        [Fact]
        public void The_histogram_of_an_image_gives_its_mean_luminance_and_clipping()
        {
            var image = new Bitmap(10, 10, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            for (int x = 0; x < 10; x++)
                for (int y = 0; y < 10; y++)
                    image.SetPixel(x, y, x < 5 ? Color.FromArgb(255, 255, 255) : Color.FromArgb(100, 100, 100));
            var histogram = new Histogram();
            histogram.ComputeHistogram(image);
            Assert.Equal(177.5, histogram.MeanLuminance, 3);
            Assert.Equal(50UL, histogram.ClippedRed);
            Assert.Equal(255.0, histogram.MaxIndex);
        }

        [Fact]
        public void Custom_and_HDR_releases_stay_with_the_Pro_version()
        {
            var shutter = new CameraShutter { Action = CameraShutter.ShutterAction.CustomRelease };
            shutter.customShutterSequence.Name = "WB bracketing";
            Assert.False(CameraShutter.proShutterEnabled);
            Assert.Equal("WB bracketing needs the Pro version", Assert.Throws<System.InvalidOperationException>(() => shutter.ReleasePress(null)).Message);
            shutter.Action = CameraShutter.ShutterAction.BulbRelease;
            shutter.AutoRamper.Active = shutter.AutoRamper.UseHDR = true;
            Assert.Throws<System.InvalidOperationException>(() => shutter.ReleasePress(null));
        }

        [Fact]
        public void A_lens_table_corrects_the_f_stops_it_lists()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "8,9.5\n4,4\n");
            var lens = new CameraLens();
            Assert.Equal("", lens.ReadSeries(file));
            Assert.Equal(2, lens.Table.Count);
            Assert.Equal(4.0, ((CameraLens.AvSetting)lens.Table[0]).X);
            Assert.Equal(CameraLens.AvStopBase16(9.5), lens.AvStop(8));
            Assert.Equal(CameraLens.AvStopBase16(11), lens.AvStop(11));
            File.WriteAllText(file, "8,0.5\n");
            Assert.StartsWith("Av value can't be less than 1.0", lens.ReadSeries(file));
            Assert.Equal(2, lens.Table.Count);
            File.Delete(file);
        }

        [Theory]
        [InlineData("Canon EOS 5D Mark III", "EOS_5D_Mark_III")]
        [InlineData("Canon EOS 5D Mark II", "EOS_5D_Mark_II")]
        [InlineData("Canon EOS 400D DIGITAL", "EOS_DIGITAL_REBEL_XTi")]
        [InlineData("Canon EOS Kiss X8i", "EOS_REBEL_T6i")]
        [InlineData("Canon EOS Kiss X70", "EOS_REBEL_T5")]
        [InlineData("Some other camera", "EOS_Unknown")]
        public void A_camera_name_gives_its_model(string cameraName, string model)
        {
            Assert.Equal(model, CameraModel.FindModelName(cameraName));
        }
    }
}
