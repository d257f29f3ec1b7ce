using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using App.Capture;
using App.Events.Commands;
using Xunit;

namespace Timelapse.Tests
{
    // The auto-ramp from the program's start, against the stand-in camera's scene brightness.
    public class AutoRampTests : IDisposable
    {
        readonly MainForm form = MainFormTests.Start();
        readonly CameraSession camera;
        readonly string folder = Path.Combine(Path.GetTempPath(), "ramp-" + Guid.NewGuid().ToString("N"));
        readonly List<App.Events.Jobs.ImageFile> downloads = new List<App.Events.Jobs.ImageFile>();

        public AutoRampTests()
        {
            camera = MainFormTests.Camera(form);
            Ui.Get<TordeVex.Project>(form, "CurrentProject").Capture.FolderName = folder;
            camera.OnNewItemCreated += (sender, e) => downloads.Add(e.Item);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EDSDK_SCENE_EV", null);
            // the stand-in keeps its settings for the tests after this one
            Set(camera.cameraModel.propertyISO, "100");
            Set(camera.cameraModel.propertyTv, "1/125");
            MainFormTests.Quit(form);
            foreach (string entry in Directory.GetFileSystemEntries(Path.GetTempPath(), Path.GetFileName(folder) + "*"))
                if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
        }

        void Set(CameraSdk.PropertyBase property, string label)
        {
            property.NewStrValue = label;
            camera.shutterController.WriteProperty(camera, property);
            Assert.True(Ui.PumpUntil(() => property.StrValue == label), property.Name + " = " + label);
        }

        [Fact]
        public void A_falling_scene_moves_Tv_then_ISO_within_their_limits()
        {
            var model = camera.cameraModel;
            Set(model.propertyAEMode, "Manual");
            Set(model.propertyTv, "1/125");
            Set(model.propertyAv, "f8");
            Set(model.propertyISO, "100");
            var ramp = camera.shutter.AutoRamper;
            ramp.MaxLum = 118;
            ramp.MinTv = 1 / 4000.0;
            ramp.MaxTv = ramp.MinimumBulbTime = 30;
            ramp.UseISOReciprocity = true;
            ramp.MinISOReciprocity = 1 / 1000.0;
            ramp.MaxISOReciprocity = 1 / 30.0;
            ramp.MinISO = 100;
            ramp.MaxISO = 800;
            Ui.Get<CheckBox>(form, "ShowHistogramCheck").Checked = true;
            Assert.True(ramp.Active);

            // the scene darkens from EV 13 to 7.5 over twelve shots
            for (int shot = 0; shot < 12; shot++)
            {
                Environment.SetEnvironmentVariable("EDSDK_SCENE_EV", (13 - shot * 0.5).ToString(System.Globalization.CultureInfo.InvariantCulture));
                Assert.Empty(Ui.MessageBoxes(() => Ui.Click(form, "OnPressClick")));
                Assert.True(Ui.PumpUntil(() => downloads.Count > shot && Ui.Get<TextBox>(form, "LogTextBox").Text.Contains(downloads[shot].FullPathName), 10000));
                Ui.PumpUntil(() => false, 300);
            }
            // Tv opened to the ISO shift at 1/30, ISO took over up to its limit, then Tv again
            string log = Ui.Get<TextBox>(form, "LogTextBox").Text;
            Assert.True(log.IndexOf("ISO 125 ") > log.IndexOf("Tv 0.03"), log);
            Assert.Equal("800", model.propertyISO.StrValue);
            Assert.InRange(App.Events.Core.PropertyContext.Z(typeof(SOLDAFEN.EDSDK.EdsTv), model.propertyTv.StrValue, 0), 1 / 30.0, 1 / 10.0);
            Assert.Equal("f8", model.propertyAv.StrValue);
        }
    }
}
