/*
 * Holds one program's name, description, folder paths and video flags as public fields, and is
 * marked serializable so the whole object can be saved and restored.
 */
namespace TordeVex
{
    [System.Serializable]
    public class ProgramSummary
    {
        public string Name;
        public string Description;
        public string CaptureFolder;
        public string SessionSubFolder;
        public string SessionFolderPathName;
        public bool VideoCreated;
        public bool VideoUploaded;
        public int GBTUploaderVersion;

        public ProgramSummary()
        {
            Name = "Test program";
            Description = "This is the description";

            // Folder fields start as empty strings, not null.
            CaptureFolder = "";
            SessionSubFolder = "";
            SessionFolderPathName = "";

            VideoCreated = false;
            VideoUploaded = false;

            // IF SERIALIZATION OF THIS STRUCTURE CHANGES, ALWAYS INCREASE THIS NUMBER
            GBTUploaderVersion = 1;
        }
    }
}
