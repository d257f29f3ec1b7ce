using System.IO;
using System.Linq;
using App.Events.Jobs;
using TalmeVio;
using TordeVex;
using Xunit;

namespace Timelapse.Tests
{
    // The camera library's jobs, end to end through CameraController against the camera stand-in (stubs/EDSDK).
    public class CameraTests
    {
        [Fact]
        public void Scan_connect_read_and_set_a_setting_then_disconnect()
        {
            var camera = new StandInCamera();
            using (camera)
            {
                Assert.False(camera.Descriptor.IsAvailable);
                var model = camera.Session.cameraModel;
                Assert.Equal("Canon EOS 5D Mark III", camera.Session.Name);
                Assert.Equal("083021002345", camera.Session.SerialNumber);
                camera.Set(model.propertyTv, "1/125");
                camera.Set(model.propertyAv, "f8");
                Assert.Equal("100", model.propertyISO.StrValue);
                camera.Set(model.propertyTv, "1/30");
                camera.Session.ReloadProperty(model.propertyTv.ID);
                StandInCamera.Wait(() => !model.propertyTv.NeedsReading, "Tv read back");
                Assert.Equal("1/30", model.propertyTv.StrValue);
                Assert.Equal(0x60u, model.propertyTv.IntValue);
            }
            Assert.True(camera.Descriptor.IsAvailable);
            Assert.Null(camera.Descriptor.Session);
        }

        [Fact]
        public void A_picture_is_downloaded_and_its_brightness_follows_Tv()
        {
            using (var camera = new StandInCamera())
            {
                var tv = camera.Session.cameraModel.propertyTv;
                camera.Set(tv, "1/125");
                var dark = camera.Shoot(() => camera.Session.ReleaseShutter());
                Assert.Equal(camera.Folder, Path.GetDirectoryName(dark.FullPathName));
                Assert.True(File.Exists(dark.FullPathName));
                camera.Set(tv, "1/30");
                var bright = camera.Shoot(() => camera.Session.ReleaseShutter());
                Assert.True(StandInCamera.Brightness(bright.FullPathName) > StandInCamera.Brightness(dark.FullPathName) + 20);
            }
        }

        [Fact]
        public void A_timed_bulb_exposure_gives_a_picture_as_long_as_asked()
        {
            using (var camera = new StandInCamera())
            {
                camera.Set(camera.Session.cameraModel.propertyTv, "1/125");
                var single = camera.Shoot(() => camera.Session.ReleaseShutter());
                Assert.Null(camera.Session.CheckBulbReady());
                var bulb = camera.Shoot(() => camera.Session.StartBulbExposure(1000, false));
                Assert.InRange(camera.Session.shutter.BulbDurationMillisecondsActual, 900u, 1500u);
                Assert.True(StandInCamera.Brightness(bulb.FullPathName) > StandInCamera.Brightness(single.FullPathName) + 60);
                camera.Session.CheckBulbSettings();
            }
        }

        [Fact]
        public void An_exposure_bracketing_sequence_shoots_each_step_and_restores_the_setting()
        {
            using (var camera = new StandInCamera())
            {
                var model = camera.Session.cameraModel;
                camera.Set(model.propertyAEMode, "Av");
                var compensation = model.FindProperty(SOLDAFEN.EDSDK.PropID_ExposureCompensation);
                camera.Set(compensation, "Zero");
                var settings = new ShutterSettings();
                settings.exposures.Add("-1");
                settings.exposures.Add("1");
                settings.RebuildSequences();
                camera.Session.shutter.customShutterSequence = settings.exposureBracketing;
                Assert.Null(camera.Session.PrepareCustomShutter());
                int before = camera.Images.Count;
                camera.Session.StartCustomShutter();
                StandInCamera.Wait(() => camera.Images.Count == before + 2 && !camera.Session.customShutterRunning, "bracketed pictures");
                var shots = camera.Images.Cast<ImageFile>().Skip(before).ToArray();
                Assert.True(StandInCamera.Brightness(shots[1].FullPathName) > StandInCamera.Brightness(shots[0].FullPathName) + 40);
                StandInCamera.Wait(() => compensation.StrValue == "Zero", "compensation restored");
                camera.Set(model.propertyAEMode, "Manual");
            }
        }

        [Fact]
        public void Camera_commands_set_a_setting_or_ask_the_user_for_one()
        {
            using (var camera = new StandInCamera())
            {
                var tv = camera.Session.cameraModel.propertyTv;
                new CameraCommand(CameraCommand.Verb.SetProperty, tv.Name, "1/60").ExecuteCommand(camera.Session, "restore settings");
                StandInCamera.Wait(() => tv.StrValue == "1/60", "Tv set by name");
                var verify = new CameraCommand(CameraCommand.Verb.Verify, camera.Session.cameraModel.propertyAEMode.Name, "Av");
                var boxes = Ui.MessageBoxes(() => verify.ExecuteCommand(camera.Session, "restore settings"));
                Assert.Equal(new[] { "restore settings: Please set the camera AEMode to Av" }, boxes);
            }
        }

        [Fact]
        public void Browsing_the_card_finds_the_newest_picture()
        {
            using (var camera = new StandInCamera())
            {
                var picture = camera.Shoot(() => camera.Session.ReleaseShutter());
                bool found = false;
                camera.Controller.NewestFileCallback = session => found = true;
                camera.Session.shutterController.NewestFileCallback = session => found = true;
                camera.Session.shutterController.FindNewestFile(camera.Session, true);
                StandInCamera.Wait(() => found, "newest file");
                Assert.Equal(picture.Name, camera.Session.stateTracker.newestName);
                Assert.Contains("DCIM", camera.Session.stateTracker.newestFolder);
            }
        }

        [Fact]
        public void Live_view_delivers_frames_until_stopped()
        {
            using (var camera = new StandInCamera())
            {
                camera.Session.StartMovieRecording();
                StandInCamera.Wait(() => camera.LiveViewFrames.Count > 0, "live view frame");
                var frame = (ImageFile)camera.LiveViewFrames[0];
                Assert.Equal(160, frame.Preview.Width);
                Assert.Equal(160, frame.EvfStatus.Size.width);
                camera.Session.StopMovieRecording();
                StandInCamera.Wait(() => !camera.Session.liveView.Running, "live view stop");
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(3)]
        public void The_other_SDK_groups_scan_connect_and_shoot(int sdkKind)
        {
            using (var camera = new StandInCamera(sdkKind))
            {
                var picture = camera.Shoot(() => camera.Session.ReleaseShutter());
                Assert.True(new FileInfo(picture.FullPathName).Length > 50000);
            }
        }

        [Fact]
        public void Continuous_shooting_asks_for_a_continuous_drive_mode_then_shoots_while_pressed()
        {
            using (var camera = new StandInCamera())
            {
                var drive = camera.Session.cameraModel.propertyDriveMode;
                camera.Set(drive, "Single");
                Assert.Equal("Please set DriveMode to Continuous", camera.Session.CheckContinuousSettings());
                camera.Set(drive, "Continuous");
                Assert.Null(camera.Session.CheckContinuousSettings());
                int before = camera.Images.Count;
                camera.Session.StartShutter(true);
                StandInCamera.Wait(() => camera.Images.Count > before, "the first frame");
                Ui.PumpUntil(() => false, 1000);
                camera.Session.StopShutter(true);
                StandInCamera.Wait(() => camera.Images.Count >= before + 3, "a burst");
                camera.Set(drive, "Single");
            }
        }
    }
}
