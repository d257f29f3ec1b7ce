using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Capture;
using App.Events.Commands;
using App.Events.Jobs;
using Xunit;

namespace Timelapse.Tests
{
    // The LiveView, History and StorageDebug tabs from the program's start: live view, the session's images played back, the memory card.
    public class LiveViewTests : IDisposable
    {
        readonly MainForm form = MainFormTests.Start();
        readonly CameraSession camera;
        readonly string folder = Path.Combine(Path.GetTempPath(), "live-" + Guid.NewGuid().ToString("N"));
        readonly List<ImageFile> downloads = new List<ImageFile>();

        public LiveViewTests()
        {
            // monitor windows of other tests keep pool threads waiting for their signal; the live view's timer ticks on the pool
            System.Threading.ThreadPool.SetMinThreads(32, 32);
            camera = MainFormTests.Camera(form);
            Ui.Get<TordeVex.Project>(form, "CurrentProject").Capture.FolderName = folder;
            camera.OnNewItemCreated += (sender, e) => downloads.Add(e.Item);
        }

        public void Dispose()
        {
            MainFormTests.Quit(form);
            foreach (string entry in Files)
                File.Delete(entry);
        }

        // the files the program writes under the capture folder (Mono keeps the program's \ in their names)
        string[] Files => Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(folder) + "*");

        T Control<T>(string name) => Ui.Get<T>(form, name);

        // the images downloaded, once the window has filed them in the capture folder
        void WaitForImages(int count)
        {
            Assert.True(Ui.PumpUntil(() => downloads.Count >= count && downloads.TrueForAll(image => image.FullPathName.StartsWith(folder)), 10000),
                string.Format("{0} of {1} images", downloads.Count, count));
        }

        static Bitmap Drawn(Control canvas)
        {
            var bitmap = new Bitmap(canvas.Width, canvas.Height);
            canvas.DrawToBitmap(bitmap, new Rectangle(0, 0, canvas.Width, canvas.Height));
            return bitmap;
        }

        [Fact]
        public void Live_view_shows_frames_zooms_focuses_and_records_until_stopped_and_needs_a_camera()
        {
            var frames = new List<ImageFile>();
            camera.OnNewEvfImage += (sender, e) => frames.Add(e.Item);
            Control<NumericUpDown>("ApertureValueInput").Value = 100;
            Ui.Click(form, "OnLiveViewOn");
            Assert.True(Ui.PumpUntil(() => frames.Count >= 3), "live view frames");
            Assert.Equal(100, camera.liveView.Interval);
            Assert.True(Control<Button>("ResetApertureButton").Enabled);
            Assert.StartsWith("Luminance = ", Control<Label>("MemoryLabel").Text);
            var canvas = Control<ImageCanvas>("PreviewPanelTwo");
            using (var drawn = Drawn(canvas))
                Assert.NotEqual(Color.Black.ToArgb(), drawn.GetPixel(canvas.Width / 2, canvas.Height / 2).ToArgb());

            Control<RadioButton>("SingleShotRadio").Checked = true;
            Assert.True(Ui.PumpUntil(() => frames.Last().EvfZoom.IntValue == 5), "5x zoom");
            Control<CheckBox>("BulbCheck").Checked = true;
            foreach (string focus in new[] { "OnFocusNearestClick", "OnFocusNearerClick", "OnFocusNearClick", "OnFocusFarClick", "OnFocusFartherClick", "OnFocusFarthestClick" })
                Ui.Click(form, focus);
            Control<CheckBox>("MirrorLockCheck").Checked = true;
            Assert.True(Ui.PumpUntil(() => Files.Length >= 2), "recorded frames");
            Control<CheckBox>("MirrorLockCheck").Checked = false;
            Control<CheckBox>("OverwriteCheck").Checked = true;
            Assert.Contains(Control<PreviewGrid>("SecondPanelView"), Control<Panel>("ExportPreviewPanel").Controls.Cast<Control>());

            Ui.Click(form, "OnLiveViewOff");
            Assert.True(Ui.PumpUntil(() => !camera.liveView.Running));
            Assert.True(Control<Button>("ResetIsoButton").Enabled);
            Assert.False(Control<CheckBox>("MirrorLockCheck").Enabled);

            Ui.Get<TordeVex.Project>(form, "CurrentProject").Setup.ConnectAutomatic = false;
            Ui.Click(form, "OnDisconnectClick");
            Assert.True(Ui.PumpUntil(() => Ui.Get<CameraEntry>(form, "ActiveCameraEntry") == null));
            Ui.Click(form, "OnLiveViewOn");
            Assert.Equal("No cameras connected", Control<ToolStripStatusLabel>("CameraStatusLabel").Text);
        }

        [Fact]
        public void History_plays_back_the_sessions_images_with_their_graph_and_clears_them()
        {
            for (int i = 1; i <= 3; i++)
            {
                Ui.Click(form, "OnPressClick");
                WaitForImages(i);
            }
            var position = Control<TrackBar>("TimelineTrackBar");
            var line = Control<Label>("PlaybackLabel");
            Assert.Equal(2, position.Maximum);
            Assert.EndsWith("image 3 of 3", line.Text);
            position.Value = 0;
            Assert.EndsWith("image 1 of 3", line.Text);

            Control<RadioButton>("ReviewOffRadio").Checked = true;
            Assert.True(Ui.PumpUntil(() => position.Value == 2), "played");
            Control<RadioButton>("ReviewOnRadio").Checked = true;
            position.Value = 1;
            Ui.PumpUntil(() => false, 300);
            Assert.EndsWith("image 2 of 3", line.Text);

            Control<CheckBox>("ShowFocusCheck").Checked = true;
            var canvas = Control<ImageCanvas>("PreviewPanelFive");
            using (var drawn = Drawn(canvas))
                Assert.Contains(Color.White.ToArgb(), Enumerable.Range(0, canvas.Width).Select(x => drawn.GetPixel(x, 1).ToArgb()));
            Control<CheckBox>("LoopCheck").Checked = false;
            Assert.False(Control<Panel>("PlaybackControlsPanel").Visible);

            Ui.Click(form, "OnHistoryClearPriorClick");
            Assert.EndsWith("image 1 of 2", line.Text);
            Ui.Click(form, "OnHistoryClearAllClick");
            Assert.Equal("", line.Text);
        }

        [Fact]
        public void History_Play_steps_through_the_images_and_Monitor_keeps_to_the_newest()
        {
            for (int i = 1; i <= 2; i++)
            {
                Ui.Click(form, "OnPressClick");
                WaitForImages(i);
            }
            var position = Control<TrackBar>("TimelineTrackBar");
            position.Value = 1;
            // the pointer on Play, then on Monitor
            Ui.Call(Control<Button>("FirstFrameButton"), "OnMouseEnter", EventArgs.Empty);
            Assert.True(Ui.PumpUntil(() => position.Value == 0), "played on");
            Ui.Call(Control<Button>("FirstFrameButton"), "OnMouseLeave", EventArgs.Empty);
            Ui.Call(Control<Button>("LastFrameButton"), "OnMouseEnter", EventArgs.Empty);
            Assert.True(Ui.PumpUntil(() => position.Value == 1), "newest");
            Assert.False(Ui.PumpUntil(() => position.Value != 1, 500), "kept to the newest");
        }

        [Fact]
        public void With_copying_from_the_card_on_a_new_picture_copies_the_card_into_the_capture_folder()
        {
            MainForm.AppOptions.mainOpts.CopyImagesFromCamera = true;
            Directory.CreateDirectory(folder);
            // the options it saves go beside the capture folder
            Ui.Set(form, "OptionsFilePath", folder + "-options.xml");
            try
            {
                Ui.Click(form, "OnPressClick");
                Assert.True(Ui.PumpUntil(() => Control<TextBox>("LogTextBox").Text.Contains(" images copied from memory card to " + folder), 15000));
                // the copy's report e-mail, with no e-mail set up, leaves the rest of the picture's handling to run
                Assert.True(Ui.PumpUntil(() => Control<Label>("ScriptOutputLabel").Text.StartsWith("Capture time ")));
            }
            finally
            {
                MainForm.AppOptions.mainOpts.CopyImagesFromCamera = false;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void The_memory_card_is_browsed_and_its_images_downloaded_and_the_debug_tabs_saved()
        {
            Ui.Click(form, "OnPressClick");
            WaitForImages(1);
            var contents = Control<TextBox>("NotesTextBox");
            Ui.Click(form, "OnFindNewestFileClick");
            Assert.True(Ui.PumpUntil(() => contents.Text.StartsWith("Newest Image is 'IMG_")), contents.Text);
            contents.Text = "";
            Ui.Click(form, "OnStorageRefreshClick");
            Assert.True(Ui.PumpUntil(() => contents.Text.Contains("Folder '100CANON'")), contents.Text);

            Ui.Click(form, "OnTestNewestClick");
            WaitForImages(2);
            Ui.Click(form, "OnTestLastClick");
            WaitForImages(3);
            Ui.Click(form, "OnDownloadImagesClick");
            // the card's list is read once the download worker has done with it
            Assert.True(Ui.PumpUntil(() => Control<ToolStripStatusLabel>("CameraStatusLabel").Text.EndsWith("memory card downloaded")));
            WaitForImages(3 + camera.stateTracker.GetFileNames("").Count);

            var dialog = Control<SaveFileDialog>("SaveProjectDialog");
            Ui.AnswerFile(dialog, folder + "-storage.txt", () => Ui.Click(form, "OnSaveStorageDebugClick"));
            Assert.Contains("Camera Storage Contents", File.ReadAllText(folder + "-storage.txt"));
            Ui.AnswerFile(dialog, folder + "-properties.txt", () => Ui.Click(form, "OnSavePropertiesDebugClick"));
            Assert.Contains(camera.cameraModel.propertyTv.Name + "='", File.ReadAllText(folder + "-properties.txt"));
        }
    }
}
