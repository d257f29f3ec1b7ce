/*
 * Runs a repeating tick for a camera session by re-arming a one-shot System.Timers.Timer after
 * every tick. Each elapsed event bumps the tick count, stamps the tick time and computes the next
 * due time from the interval. It then raises Tick and calls Schedule. Schedule raises Completed
 * and sets the timer to the time left until the next tick. While Downloading is set or Running is
 * false, Schedule arms nothing, so ticking pauses until Schedule runs again with both cleared.
 */
using System;
using System.Timers;
using App.Events.Commands;

namespace App.Camera {
    public class IntervalTimer {
        public readonly CameraSession Source;
        private System.Timers.Timer timer;
        private double interval;
        private uint tickCallbackCount;
        private System.DateTime timeLastTick;
        private System.DateTime scheduleTime;
        private double remainingMs;
        private bool running;
        private uint zoomFactor;
        private bool recording;
        private bool downloading;
        private System.DateTime nextTick;
        private System.TimeSpan timeUntilNextTick;

        public delegate void TickHandler(IntervalTimer ax, System.Timers.ElapsedEventArgs e);
        public IntervalTimer.TickHandler Tick;
        public System.DateTime PreviousTime;
        public System.DateTime CurrentTime;
        public double ElapsedMs;
        public double DeltaMs;
        public IntervalTimer.TickHandler Completed;
        /// <summary>
        /// Setting true makes every later Schedule return at once, so no tick is armed; setting
        /// false re-arms straight away from the stored next-tick time.
        /// </summary>
        public bool Downloading {
            get { return downloading; }
            set {
                downloading = value;
                Schedule();
            }
        }
        /// <summary>
        /// Only moves the next due time to the last tick plus the new interval; an already armed
        /// timer keeps its old delay until Schedule runs again.
        /// </summary>
        public double Interval {
            set {
                interval = value;
                nextTick = timeLastTick.Add(new TimeSpan((long)interval * 10000));
            }
            get {
                return interval;
            }
        }
        public bool Recording {
            set {
                recording = value;
            }
            get {
                return recording;
            }
        }        
        public bool Running {
            set {
                running = value;
            }
            get {
                return running;
            }
        }
        public uint TickCallbackCount {
            set {
                tickCallbackCount = value;
            }
            get {
                return tickCallbackCount;
            }
        }
        public DateTime TimeLastTick {
            set {
                timeLastTick = value;
            }
            get {
                return timeLastTick;
            }
        }
        public TimeSpan TimeUntilNextTick {
            get { return timeUntilNextTick; }
        }
        public uint ZoomFactor {
            set {
                zoomFactor = value;
            }
            get {
                return zoomFactor;
            }
        }
        /// <summary>
        /// Ticks are 100 ns, so dividing by 10000 gives whole milliseconds with the fraction
        /// dropped: 25,000 ticks gives 2.
        /// </summary>
        public void UpdateDelta() {
            DeltaMs = (DateTime.Now.Ticks - PreviousTime.Ticks) / 10000;
            PreviousTime = DateTime.Now;
        }
        /// <summary>
        /// ElapsedMs counts from PreviousTime, which only UpdateDelta advances, so it keeps growing
        /// across ticks until UpdateDelta is called.
        /// </summary>
        public void NotifyCompleted() {
            CurrentTime = DateTime.Now;
            ElapsedMs = (CurrentTime.Ticks - PreviousTime.Ticks) / 10000;
            if (this.Completed != null)
                this.Completed(this, null);
        }
        public IntervalTimer(CameraSession mainwindow) {
            Source = mainwindow;
            this.zoomFactor = 1;
            this.interval = 1000;
            this.timer = new System.Timers.Timer(this.interval);
            this.nextTick = this.timeLastTick.Add(new TimeSpan((long)this.interval * 10000));
            // One-shot mode lets Schedule set each delay from the real time left, so time spent in
            // Tick handlers shortens the next wait rather than adding to it.
            this.timer.AutoReset = false;
            this.timer.Enabled = false;           
            this.timer.Elapsed += new System.Timers.ElapsedEventHandler (this.OnElapsed);
            this.tickCallbackCount = 0;
            this.timeLastTick = DateTime.Now;
            UpdateDelta();
            this.running = false;
            timeUntilNextTick = new TimeSpan((long)this.interval * 10000);
        }
        /// <summary>
        /// Runs on a thread-pool thread for timer events, so Tick and Completed handlers run there
        /// too; from ForceTick the event args are null.
        /// </summary>
        private void OnElapsed(object obj, System.Timers.ElapsedEventArgs e) {
            TickCallbackCount++;
            TimeLastTick = DateTime.Now;
            nextTick = TimeLastTick.Add(new TimeSpan((long)interval*10000));
            if(this.Tick!=null)           
            this.Tick(this, e);
            this.Schedule();
        }
        /// <summary>
        /// The way to start ticking: it marks the timer running, then fires one tick at once on the
        /// caller's thread, and that tick arms the timer.
        /// </summary>
        public void ForceTick() {
            running = true;
            OnElapsed(this, null);
        }
        public void Schedule() {
            if (downloading) return;
            this.scheduleTime = DateTime.Now;
            NotifyCompleted();
            this.scheduleTime = DateTime.Now;
            // With a 1000 ms interval and a tick at T, a call at T+5 ms leaves 995 ms, and the
            // timer is set to 995.
            TimeSpan tdelta = nextTick.Subtract(DateTime.Now);
            this.remainingMs = tdelta.Ticks / 10000;

            if (this.running) {
                double interval = this.remainingMs;
                // If the handlers overran the due time, the remainder is zero or negative, and a 1
                // ms delay fires the late tick almost at once.
                if (interval < 1.0)
                    interval = 1.0;
                this.timer.Interval = interval;
                this.timer.Enabled = true;
                this.timer.AutoReset = false;
            }
        }
        /// <summary>
        /// Disabling the timer drops any pending elapsed event, and clearing running keeps later
        /// Schedule calls from re-arming it.
        /// </summary>
        public void Stop() {
            this.running = false;
            this.timer.Enabled = false;
        }        
    }
}
