namespace AutoRamp
{
    /// <summary>
    /// f-numbers a stop apart, for stepping a lens's iris.
    /// </summary>
    public static class FStops
    {
        public static readonly double[] FullStops = { 0.5, 0.7, 1, 1.4, 2, 2.8, 4, 5.6, 8, 11, 16, 22, 32, 45, 64, 90, 128, 180 };
    }
}
