using System;
using System.Collections;

namespace GBTimelapseEOS
{
    /// <summary>
    /// The history of a session: the images taken, in the order they were released.
    /// </summary>
    public class SessionHistory
    {
        /// <summary>
        /// One image of the session.
        /// </summary>
        public class ImageInfo
        {
            public DateTime timeShutterReleaseSent;

            /// <summary>Which of the interleaved exposures of a step (1 for the first).</summary>
            public int InterleaveIndex = 1;
        }

        /// <summary>
        /// The session's images, as ImageInfo.
        /// </summary>
        public class ImageLog
        {
            public ArrayList list = new ArrayList();
        }
    }
}
