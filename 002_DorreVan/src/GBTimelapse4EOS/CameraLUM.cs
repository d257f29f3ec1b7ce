using App.Events.Commands;
using App.Events.Shutdown;
using TordeVex;

namespace StatusCodes
{
    /// <summary>
    /// The camera setting a script series is of, as a script sets it: the nearest value the camera has, its current one,
    /// and setting one. A luminance series is of no camera setting.
    /// </summary>
    public class CameraLUM
    {
        private readonly CameraSession camera;

        public CameraLUM(CameraSession camera)
        {
            this.camera = camera;
        }

        private CameraProperty PropertyOf(Script.Kind kind)
        {
            switch (kind)
            {
                case Script.Kind.AEMODE:
                    return camera.cameraModel.propertyAEMode;
                case Script.Kind.AV:
                    return camera.cameraModel.propertyAv;
                case Script.Kind.TV:
                    return camera.cameraModel.propertyTv;
                case Script.Kind.ISO:
                    return camera.cameraModel.propertyISO;
                default:
                    return null;
            }
        }

        public string SomeNearestCameraValueToThis(Script.Kind kind, double value)
        {
            CameraProperty property = PropertyOf(kind);
            return property == null ? "" : property.FindNearestName(value);
        }

        public string GetCurrentValueString(Script.Kind kind)
        {
            CameraProperty property = PropertyOf(kind);
            return property == null ? "" : property.StrValue;
        }

        public void SetCameraValue(Script.Kind kind, string label)
        {
            camera.cameraModel.SetByNameAndValue(camera, PropertyOf(kind).Name, label);
        }
    }
}
