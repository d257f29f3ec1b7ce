using App.Events.Commands;

namespace StatusCodes
{
    /// <summary>
    /// A camera's aperture, as a script sets it: the nearest f-stop the camera has, its current one, and setting one.
    /// </summary>
    public class CameraLUM
    {
        private readonly CameraSession camera;

        public CameraLUM(CameraSession camera)
        {
            this.camera = camera;
        }

        public string SomeNearestCameraValueToThis(double fNumber)
        {
            return camera.cameraModel.propertyAv.FindNearestName(fNumber);
        }

        public string GetCurrentAvValueString()
        {
            return camera.cameraModel.propertyAv.StrValue;
        }

        public void SetCameraAv(string label)
        {
            camera.cameraModel.SetByNameAndValue(camera, camera.cameraModel.propertyAv.Name, label);
        }
    }
}
