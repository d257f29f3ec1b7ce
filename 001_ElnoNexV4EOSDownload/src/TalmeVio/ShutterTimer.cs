using System;

namespace TalmeVio
{
    /// <summary>
    /// The capture timer of a camera session: raises Elapsed, with itself as the sender, every Interval
    /// milliseconds while it runs, and counts the downloads its releases still owe.
    /// </summary>
    public class ShutterTimer : System.Timers.Timer
    {
        private int downloadsPending;

        /// <summary>The two values handed on to a session's bracket callback.</summary>
        public double hu;
        public double hv;

        public bool Running
        {
            get { return Enabled; }
        }

        public int DownloadsPending
        {
            get { return downloadsPending; }
        }

        /// <summary>
        /// Counts a download that became pending (+1) or finished (-1).
        /// </summary>
        public void ChangeDownloadsPending(int delta)
        {
            downloadsPending = Math.Max(0, downloadsPending + delta);
        }
    }
}
