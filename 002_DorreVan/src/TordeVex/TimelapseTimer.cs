using System;

namespace TordeVex
{
    /// <summary>
    /// The timer of a running timelapse: Tick every interval while it runs, unless paused or held. A slave
    /// timelapse only marks it running (Set): its master gives the steps, and Reset starts none.
    /// </summary>
    public class TimelapseTimer
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private TimeSpan interval = new TimeSpan(0, 0, 6);
        private DateTime nextStepTime;
        private bool running, held, stepping;

        /// <summary>A step of the timelapse is due.</summary>
        public event EventHandler Tick;

        public TimelapseTimer()
        {
            timer.Tick += new EventHandler(OnTick);
        }

        private void OnTick(object sender, EventArgs e)
        {
            Schedule();
            if (!held && Tick != null)
                Tick(this, EventArgs.Empty);
        }

        private void Schedule()
        {
            timer.Stop();
            timer.Interval = (int)Math.Max(1, interval.TotalMilliseconds);
            nextStepTime = DateTime.Now.Add(interval);
            timer.Start();
        }

        /// <summary>Runs, the first step one interval from now.</summary>
        public void Start()
        {
            running = stepping = true;
            held = false;
            Schedule();
        }

        public void Stop()
        {
            running = stepping = false;
            timer.Stop();
        }

        /// <summary>Stops the steps but keeps running, until Reset.</summary>
        public void Pause()
        {
            timer.Stop();
        }

        /// <summary>Starts the interval again from now, if it runs on steps of its own (Start).</summary>
        public void Reset()
        {
            timer.Stop();
            if (stepping)
                Schedule();
        }

        /// <summary>Marks the timelapse running or not, without steps of its own.</summary>
        public void Set(bool isRunning)
        {
            running = isRunning;
            stepping = false;
            timer.Stop();
        }

        /// <summary>Whether the timelapse runs.</summary>
        public bool IsRunning()
        {
            return running;
        }

        /// <summary>Holds the steps back (true) while the user is asked something, or lets them go again (false).</summary>
        public void Hold(bool hold)
        {
            held = hold;
        }

        public void SetInterval(TimeSpan newInterval)
        {
            interval = newInterval;
            if (timer.Enabled)
                Schedule();
        }

        public TimeSpan GetInterval()
        {
            return interval;
        }

        public bool HasNextStep()
        {
            return timer.Enabled;
        }

        public DateTime GetNextStepTime()
        {
            return nextStepTime;
        }

        public TimeSpan GetTimeRemaining()
        {
            return timer.Enabled && nextStepTime > DateTime.Now ? nextStepTime - DateTime.Now : TimeSpan.Zero;
        }
    }
}
