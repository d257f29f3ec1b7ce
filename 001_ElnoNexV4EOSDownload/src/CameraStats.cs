/*
 * Keeps running counters and timings for one camera session. Callers raise the counts through the
 * Add methods and the properties. Connections and live view are wrapped in Open/Close pairs: each
 * Open records a start time, and each Close adds the elapsed ticks to a running duration. The time
 * getters also count any interval still open and cut the result to whole seconds. XmlSerializer
 * stores the public properties, and the TimeSpan fields reach it only through their string
 * properties.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace TalmeVio
{
	[Serializable]
	public class CameraStats
	{
		private int connectionCount;
		private int errorCount;
		private int imageCount;
		private int shutterCount;
		private int shutDownCount;
		/// <summary>
		/// Start of the current connection interval. It is private, so it is not serialized;
		/// CloseConnection subtracts it from the current time.
		/// </summary>
		private DateTime timeConnected;
		private bool isConnected;
		[XmlIgnore]
		public TimeSpan durationConnected;

		private int liveViewConnectCount;
		private int liveViewImageCount;
		private DateTime timeLiveViewConnected;
		private bool isLiveViewOn;
		[XmlIgnore]
		public TimeSpan durationLiveViewConnected;
		/// <summary>
		/// Converts the duration with TimeSpan.ToString and TimeSpan.Parse, so XmlSerializer can
		/// store as text the TimeSpan field it skips.
		/// </summary>
		[XmlElement("DurationConnectedTimeSpan")]
		public string DurationConnectedTimeSpan
		{
			get { return durationConnected.ToString(); }
			set { durationConnected = TimeSpan.Parse(value); }
		}
		[XmlElement("DurationLiveViewConnectedTimeSpan")]
		public string DurationLiveViewConnectedTimeSpan
		{
			get { return durationLiveViewConnected.ToString(); }
			set { durationLiveViewConnected = TimeSpan.Parse(value); }
		}
		private int busyCount;
		public int BusyCount
		{
			get { return busyCount; }
			set { busyCount = value; }
		}
		private int busyCountDownload;
		public int BusyCountDownload
		{
			get { return busyCountDownload; }
			set { busyCountDownload = value; }
		}
		private int busyRetriesDownloadPeak;
		public int BusyRetriesDownloadPeak
		{
			get { return busyRetriesDownloadPeak; }
			// Only a larger value replaces the stored peak, so assigning 3 and then 2 leaves 3.
			set { if (value > busyRetriesDownloadPeak) busyRetriesDownloadPeak = value; }
		}
		private int busyRetries;
		public int BusyRetries
		{
			get { return busyRetries; }
			set { busyRetries = value; }
		}
		private int busyRetriesPeak;
		public int BusyRetriesPeak
		{
			get { return busyRetriesPeak; }
			set { if (value > busyRetriesPeak) busyRetriesPeak = value; }
		}
		private int busyRetriesDownload;
		public int BusyRetriesDownload
		{
			get { return busyRetriesDownload; }
			// Like the peaks, this setter keeps the larger value, while AddBusyRetriesDownload
			// adds straight to the field.
			set { if (value > busyRetriesDownload) busyRetriesDownload = value; }
		}

		public int ConnectionCount
		{
			get { return connectionCount; }
			set { connectionCount = value; }
		}
		public int ErrorCount
		{
			get { return errorCount; }
			set { errorCount = value; }
		}
		public int ImageCount
		{
			get { return imageCount; }
			set { imageCount = value; }
		}
		public int LiveViewImageCount
		{
			get { return liveViewImageCount; }
			set { liveViewImageCount = value; }
		}
		public int LiveViewConnectCount
		{
			get { return liveViewConnectCount; }
			set { liveViewConnectCount = value; }
		}
		public int ShutterCount
		{
			get { return shutterCount; }
			set { shutterCount = value; }
		}
		public int ShutDownCount
		{
			get { return shutDownCount; }
			set { shutDownCount = value; }
		}
		public CameraStats()
		{
			connectionCount = 0;
			errorCount = 0;
			imageCount = 0;
			shutterCount = 0;
			shutDownCount = 0;
			// Both start times are set to the current time here, so a Close call with no earlier
			// Open measures from construction.
			timeConnected = DateTime.Now;
			durationConnected = new TimeSpan(0);
			liveViewConnectCount = 0;
			liveViewImageCount = 0;
			durationLiveViewConnected = new TimeSpan(0);
			timeLiveViewConnected = DateTime.Now;
			busyCount = 0;
		}

		public void OpenConnection()
		{
			connectionCount++;
			isConnected = true;
			// Calling Open again before Close restarts the interval, so only the time since the
			// latest Open gets added.
			timeConnected = DateTime.Now;
		}
		public void CloseConnection()
		{
			isConnected = false;
			// The elapsed ticks are added at full precision here; GetTotalConnectTime drops the
			// sub-second part when it reads the total.
			TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - timeConnected.Ticks);
			durationConnected = durationConnected.Add(ts);
		}
		public void AddErrors(int errors)
		{
			errorCount += errors;
		}
		public void AddBusyRetries(int retries)
		{
			busyRetries += retries;
		}
		public void AddBusyCount(int add)
		{
			busyCount += add;
		}
		public void AddBusyRetriesDownload(int retries)
		{
			busyRetriesDownload += retries;
		}
		public void AddBusyCountDownload(int add)
		{
			busyCountDownload += add;
		}
		public void AddShutterCount(int photos)
		{
			shutterCount += photos;
		}
		public void AddImageCount(int photos)
		{
			imageCount += photos;
		}
		public void AddShutDownCount(int add)
		{
			shutDownCount += add;
		}
		public void OpenLiveView()
		{
			liveViewConnectCount++;
			isLiveViewOn = true;
			timeLiveViewConnected = DateTime.Now;
		}
		public void CloseLiveView()
		{
			isLiveViewOn = false;
			TimeSpan ts = new TimeSpan(DateTime.Now.Ticks - timeLiveViewConnected.Ticks);
			durationLiveViewConnected = durationLiveViewConnected.Add(ts);
			// Unlike CloseConnection, this cuts the stored live view total to whole seconds (the
			// long cast truncates), so 12.9 s becomes 12 s.
			durationLiveViewConnected = new TimeSpan((long)durationLiveViewConnected.TotalSeconds * 10000000);
		}
		public void AddLiveViewImageCount(int photos)
		{
			liveViewImageCount += photos;
		}
		public TimeSpan GetTotalConnectTime()
		{
			// One second is 10,000,000 ticks. The stored total is cut to whole seconds, the open
			// interval is added if connected, and the sum is cut again: 90.7 s stored plus 5.5 s
			// open gives 90 + 5.5 = 95.5, returned as 95 s.
			TimeSpan ts = new TimeSpan(10000000 * (long)durationConnected.TotalSeconds);
			if (isConnected)
			{
				ts = ts.Add(new TimeSpan(DateTime.Now.Ticks - timeConnected.Ticks));
			}
			// truncate to whole seconds
			ts = new TimeSpan((long)ts.TotalSeconds * 10000000);
			return ts;
		}
		public TimeSpan GetLiveViewConnectTime()
		{
			// Same arithmetic as GetTotalConnectTime, but with the live view start time and flag.
			TimeSpan ts = new TimeSpan(10000000 * (long)durationLiveViewConnected.TotalSeconds);
			if (isLiveViewOn)
			{
				ts = ts.Add(new TimeSpan(DateTime.Now.Ticks - timeLiveViewConnected.Ticks));
			}
			// truncate to whole seconds
			ts = new TimeSpan((long)ts.TotalSeconds * 10000000);
			return ts;
		}
		public int GetAverageBusyRetries()
		{
			// With no occurrences it returns 0 instead of dividing by zero; otherwise integer
			// division truncates, so 7 retries over 3 occurrences gives 2.
			if (busyCount <= 0)
				return 0;
			return busyRetries / busyCount;
		}
		public int GetAverageBusyRetriesDownload()
		{
			if (busyCountDownload <= 0)
				return 0;
			return busyRetriesDownload / busyCountDownload;
		}
		public override string ToString()
		{
			// The connect times come from the getters, so the report includes any interval still
			// open when it is built.
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("Stats summary");
			sb.AppendLine(string.Format("  {0} images captured", imageCount));
			sb.AppendLine(string.Format("  {0} shutter actions", shutterCount));
			sb.AppendLine(string.Format("  {0} connections, {1} connect time", connectionCount, GetTotalConnectTime().ToString()));
			sb.AppendLine(string.Format("  {0} live view images captured", liveViewImageCount));
			sb.AppendLine(string.Format("  {0} live view connections, {1} connect time", liveViewConnectCount, GetLiveViewConnectTime().ToString()));
			sb.AppendLine(string.Format("  {0} camera errors", errorCount));
			sb.AppendLine(string.Format("  {0} unexpected disconnects", shutDownCount));
			sb.AppendLine(string.Format("  {0} avg busy retries, {1} retries in {2} occurances, {3} max", GetAverageBusyRetries(), busyRetries, busyCount, busyRetriesPeak));
			sb.AppendLine(string.Format("  {0} avg download busy retries, {1} retries in {2} occurances, {3} max", GetAverageBusyRetriesDownload(), busyRetriesDownload, busyCountDownload, busyRetriesDownloadPeak));
			return sb.ToString();
		}
	}
}
