using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Events.Commands;
using App.Events.Core;
using App.Events.Items;
using App.Events.Results;
using TalmeVio;

namespace Timelapse.Tests
{
    // The camera stand-in connected the way the program connects a camera: a CameraController on a window,
    // a scan, then a connect; Dispose disconnects and stops the controllers' threads.
    sealed class StandInCamera : IDisposable
    {
        public readonly Form Form = new Form();
        public readonly CameraController Controller;
        public readonly CameraSession Session;
        public readonly PropertyContext.CameraDescriptor Descriptor;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "stand-in-" + Guid.NewGuid().ToString("N"));
        public ArrayList Images = new ArrayList();
        public ArrayList LiveViewFrames = new ArrayList();
        public static ArrayList Errors = new ArrayList();

        public StandInCamera(int sdkKind = 2)
        {
            Form.CreateControl();
            var handle = Form.Handle;
            Controller = new CameraController(Form, sdkKind);
            Controller.ErrorCallback = (camera, message, details, exception) => Errors.Add(message + ": " + details + " " + exception);
            ArrayList cameras = null;
            Controller.CameraListCallback = list => cameras = list;
            Controller.ScanForCameras(Controller.Sdk);
            Wait(() => cameras != null, "scan");
            PropertyContext.CameraDescriptor connected = null;
            Controller.ConnectCallback = (sdk, info) => connected = info;
            Controller.ConnectCamera(Controller.Sdk, (PropertyContext.CameraDescriptor)cameras[0]);
            Wait(() => connected != null, "connect");
            Session = connected.Session;
            Descriptor = connected;
            Directory.CreateDirectory(Folder);
            Session.lastFolderName = Folder;
            Session.OnNewItemCreated += (sender, e) => Images.Add(e.Item);
            Session.OnNewEvfImage += (sender, e) => LiveViewFrames.Add(e.Item);
            Session.OnControllerEvent += (sender, e) => Errors.Add(e.ToString());
            Session.shutterController.ErrorCallback = Controller.ErrorCallback;
            Session.ReadAllProperties();
            var model = Session.cameraModel;
            Wait(() => !model.propertyTv.NeedsReading && !model.propertyAv.NeedsReading && !model.propertyISO.NeedsReading, "properties");
        }

        public static void Wait(Func<bool> done, string what, int ms = 10000)
        {
            if (!Ui.PumpUntil(done, ms))
                throw new TimeoutException("Camera stand-in: no " + what + "; " + string.Join(" | ", Errors.ToArray()));
        }

        public void Set(CameraSdk.PropertyBase property, string label)
        {
            property.NewStrValue = label;
            Session.shutterController.WriteProperty(Session, property);
            // until written: a value set while the controller still writes the last one is taken as written, and lost
            Wait(() => property.StrValue == label && !property.NeedsWriting, property.Name + " = " + label);
        }

        public App.Events.Jobs.ImageFile Shoot(Action release)
        {
            int count = Images.Count;
            release();
            Wait(() => Images.Count > count, "picture");
            return (App.Events.Jobs.ImageFile)Images[Images.Count - 1];
        }

        public static double Brightness(string file)
        {
            using (var bitmap = new Bitmap(file))
            using (var rgb = bitmap.Clone(new Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            {
                var histogram = new Histogram();
                histogram.ComputeHistogram(rgb);
                return histogram.MeanLuminance;
            }
        }

        public void Dispose()
        {
            bool gone = false;
            Controller.DisconnectCallback = camera => gone = true;
            Controller.DisconnectCamera(Session);
            Ui.PumpUntil(() => gone, 5000);
            Controller.Shutdown();
            Form.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
