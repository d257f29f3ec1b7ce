namespace ValsaRo.Properties
{
    /// <summary>
    /// The timelapse program's strings, from Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly System.Resources.ResourceManager manager =
            new System.Resources.ResourceManager("ValsaRo.Properties.Resources", typeof(Resources).Assembly);

        internal static string ProjectFileIOError { get { return manager.GetString("ProjectFileIOError"); } }
        internal static string SaveProjectPromptMessage { get { return manager.GetString("SaveProjectPromptMessage"); } }
        internal static string SaveProjectPromptTitle { get { return manager.GetString("SaveProjectPromptTitle"); } }
    }
}
