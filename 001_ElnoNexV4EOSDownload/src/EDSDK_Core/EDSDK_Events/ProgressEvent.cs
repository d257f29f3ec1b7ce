using System;

namespace App.Events.Commands
{
	/// <summary>
	/// Event data for progress notifications.
	/// </summary>
	public class ProgressEventArgs : EventArgs
    {
		private int percent;

		/// <summary>
		/// The progress event constructor
		/// </summary>
		/// <param name="percentComplete">The percentage of completion</param>
		public ProgressEventArgs( int percentComplete )
		{
            PercentComplete = percentComplete;
		}

        public int PercentComplete
        {
            get
            {
                return percent;
            }
            set
            {
                percent = value;
            }
        }

		/// <summary>
		/// Overridden ToString() function
		/// </summary>
		/// <returns>Current object as a string</returns>
		public override String ToString()
		{
			return ( String.Format( "EvProgress: {0}", percent ) );
		}
	}
}
