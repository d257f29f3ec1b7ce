using System;
using System.IO;

namespace App.PanTiltUi
{
    /// <summary>
    /// The service log: lines about the program's running, appended to a file beside the options file.
    /// </summary>
    public class TimelapseRunner
    {
        private readonly string path;

        public TimelapseRunner(string path)
        {
            this.path = path;
        }

        public void AppendLine(string line)
        {
            try
            {
                File.AppendAllText(path, line + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }
    }
}
