namespace Ftp
{
    /// <summary>
    /// What the program knows of the motion device it talks to.
    /// </summary>
    public static class DeviceLink
    {
        /// <summary>The pan/tilt head is an eMotimo.</summary>
        public static bool IsEmotimo;
    }
}
