namespace GPhotoCanonWrapper
{
    /// <summary>
    /// The kinds of camera a profile is for (CameraProfile.cameraType): 1 for the cameras before EDSDK 2, 2 for the newer ones.
    /// </summary>
    public static class CameraType
    {
        public const uint Type1 = 1, Type2 = 2;
    }
}

namespace App.PanTiltUi
{
    /// <summary>
    /// How the camera is turned (CameraProfile.cameraOrientation), as EXIF numbers it.
    /// </summary>
    public static class EOS_CameraDeviceOrientation
    {
        public const uint Normal = 1, InverseLandscape = 3, RotateCW_90 = 6, RotateCCW_90 = 8;
    }
}
