/*
 * Watches a named system-wide event that another process signals each time it captures an image.
 * It launches a configured program when no signal arrives for too long inside a daily time window.
 * A background worker blocks on the event, beeps, posts the capture time to a label and records
 * that moment in a field. A form timer reads that field on each tick, shows the elapsed time, and
 * starts the program when the time of day is between start and end and the elapsed time has
 * reached the launch span. Settings are loaded at construction, can be overridden by time
 * arguments, are edited through the controls and are written back by the save button.
 */
using System;
using System.Diagnostics;
using System.Media;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using System.Threading;
using System.Xml.Serialization;

namespace App.Monitoring
{
        public partial class MonitorForm : System.Windows.Forms.Form
        {
                /// <summary>
                /// Auto-reset named event: each signal releases one WaitOne in the worker, and the
                /// handle then returns to unsignaled. Several signals before a wait collapse into
                /// one.
                /// </summary>
                private System.Threading.EventWaitHandle _waitHandle;
                /// <summary>
                /// Loaded at startup and changed directly by every control handler, so the timer
                /// logic always uses what the controls show.
                /// </summary>
                private MonitorSettings _options;
                /// <summary>
                /// Moment of the last capture signal or launch. The worker thread and the UI thread
                /// both write it, and the timer subtracts it from the current time.
                /// </summary>
                private System.DateTime _lastImageCaptureTime;

                public MonitorForm(string[] arg)
                {
                        InitializeComponent();

                        // Creates the named event, or opens it if the other process already made
                        // it, so both sides share one object as long as the names match.
                        _waitHandle = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset, "IXTELIOImageCapture"); // this should match what is defined at the top of GBTimelapse  

                        // Starts the waiting loop on a pool thread, where it runs for the life of
                        // the form.
                        backgroundWorker.RunWorkerAsync();

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(@"This program monitors messages sent by GBTimelapse.");
                        sb.AppendLine(@"It monitors during the time period defined by the Start and End times.");
                        sb.AppendLine(@"If no messages are received during the defined Time Span,");
                        sb.AppendLine(@"it will launch the program defined by the Launch String.");
                        sb.AppendLine(@"After launching, it either quits or resets the time since last message.");
                        textBoxDescription.Text = sb.ToString();

                        _options = MonitorSettings.Load();

                        if (arg.Length > 0)
                        {
                                // the arguments are: start time [hh:mm:ss], end time [hh:mm:ss], Launch Time Span [hh:mm:ss], 
                                StringBuilder sbargs = new StringBuilder();
                                // TimeSpan.Parse throws on malformed text. Fields parsed before
                                // the bad argument keep their new values, and the rest keep the
                                // loaded ones. The label lists every argument read, up to and
                                // including the one that failed.
                                try
                                {
                                        // The first two should always be there
                                        sbargs.Append(" " + arg[0]);
                                        // Example: "06:30:00" parses to 6 h 30 min, while a bare
                                        // "6" parses as six days, not six hours.
                                        _options.StartTime = TimeSpan.Parse(arg[0]);
                                        if (arg.Length > 1)
                                        {
                                                sbargs.Append(" " + arg[1]);
                                                _options.EndTime = TimeSpan.Parse(arg[1]);
                                        }
                                        if (arg.Length > 2)
                                        {
                                                sbargs.Append(" " + arg[2]);
                                                _options.LaunchTimeSpan = TimeSpan.Parse(arg[2]);
                                        }
                                }
                                catch (Exception e)
                                {
                                        System.Windows.Forms.MessageBox.Show(String.Format("Argument error {0}, {1}", e.Message, sbargs.ToString()));
                                }
                                finally
                                {
                                        labelArgs.Text = String.Format("Arguments: {0}", sbargs.ToString());
                                }
                        }
                        else
                        {
                                labelArgs.Text = String.Format("No Arguments");
                        }

                        // set the pickers
                        dateTimePickerStart.Value = new DateTime(2014, 1, 1) + _options.StartTime;
                        // The pickers show only a time, so each span is added to a fixed date and
                        // read back with TimeOfDay. When the new value differs from the picker's
                        // current one, its ValueChanged handler runs its checks. With arguments
                        // 20:00:00 and 08:00:00, the start handler moves the start to 07:59:00.
                        dateTimePickerEnd.Value = new DateTime(2014, 1, 1) + _options.EndTime;
                        // If this assignment changes the value, its handler raises a span under
                        // ten seconds to exactly ten.
                        dateTimePickerLaunchTimeSpan.Value = new DateTime(2014, 1, 1) + _options.LaunchTimeSpan;
                        textBoxLaunchString.Text = _options.LaunchString;
                        checkBoxQuitAfterLaunch.Checked = _options.QuitAfterLaunch;
                        checkBoxQuitAfterEndTime.Checked = _options.QuitAfterEndTime;

                        // initialize the time stamp
                        _lastImageCaptureTime = System.DateTime.Now;
                        // Started only after the timestamp is set, so the first tick measures from
                        // construction rather than from DateTime.MinValue.
                        aTimer.Start();

                        ActiveControl = buttonSaveSettings;
                }

                private void Beep()
                {
                        SystemSounds.Beep.Play();
                }

                private void SetLabelLastImage(string text)
                {
                        labelLastImage.Text = text;
                }
                /// <summary>
                /// Signature used to marshal a label update through BeginInvoke.
                /// </summary>
                delegate void StatusUpdateHandler(string str);
                /// <summary>
                /// Called from the worker thread. BeginInvoke queues the update on the UI thread
                /// without blocking the worker, and exceptions only go to debug output.
                /// </summary>
                private void SetLastImagePanel(string text)
                {
                        try
                        {
                                if (this.InvokeRequired)
                                {
                                        this.BeginInvoke(new StatusUpdateHandler(SetLabelLastImage), new object[] { text });
                                }
                                else
                                {
                                        SetLabelLastImage(text);
                                }
                        }
                        catch (Exception e)
                        {
                                System.Diagnostics.Debug.Print(String.Format("Exception in SetLastImagePanel: {0}", e.Message));
                        }
                }
                private void SetLabelTimeSinceLastImage(string text)
                {
                        // this sets the text in the time since last image -- we need to Invoke when called from the background worker
                        labelTimeSinceLastImage.Text = text;
                }
                /// <summary>
                /// Called from the timer tick, which runs on the UI thread, so the direct branch is
                /// the one normally taken.
                /// </summary>
                private void DisplayTimeSinceLastImagePanel(string text)
                {
                        // set the panel with the text value
                        try
                        {
                                if (this.InvokeRequired)
                                {
                                        this.BeginInvoke(new StatusUpdateHandler(SetLabelLastImage), new object[] { text });
                                }
                                else
                                {
                                        SetLabelTimeSinceLastImage(text);
                                }
                        }
                        catch (Exception e)
                        {
                                System.Diagnostics.Debug.Print(String.Format("Exception in DisplayTimeSinceLastImagePanel: {0}", e.Message));
                        }
                }

                #region I/O
                private void MonitorForm_FormClosing(object sender, FormClosingEventArgs e)
                {
                        try
                        {
                                // Only sets a flag: the worker sees it at the top of its loop,
                                // after WaitOne has returned.
                                backgroundWorker.CancelAsync();
                        }
                        catch (Exception ex)
                        {
                                System.Diagnostics.Debug.Print(String.Format("Error in MonitorForm_FormClosing: {0}", ex.Message));
                        }
                }

                /// <summary>
                /// Each pass checks for cancellation, blocks until the other process signals, then
                /// beeps, posts the capture time and stores it for the timer.
                /// </summary>
                private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
                {
                        // this is a background thread that waits indefinitely, until it it cancelled when the app exits
                        while (true)
                        {
                                if (backgroundWorker.CancellationPending)
                                {
                                        // Marks the work as cancelled, so RunWorkerCompleted
                                        // receives Cancelled as true.
                                        e.Cancel = true;
                                        break;
                                }
                                _waitHandle.WaitOne();  // waits until a signal is received signaling that an image was captured
                                Beep();
                                SetLastImagePanel(String.Format("Last image captured: {0}", System.DateTime.Now.ToString()));
                                // Refreshing this postpones the next timer launch by a full launch
                                // span.
                                _lastImageCaptureTime = System.DateTime.Now;
                        }
                }

                private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
                {
                }
                #endregion

                #region Control events
                /// <summary>
                /// Keeps start strictly before end by pulling start to one minute before end.
                /// Example: with end 18:00, picking 18:30 sets start to 17:59. Rewriting the picker
                /// raises this handler again, and the second pass finds 17:59 &lt; 18:00 and stops.
                /// </summary>
                private void dateTimePickerStart_ValueChanged(object sender, EventArgs e)
                {
                        // get the time stamp and save it
                        _options.StartTime = dateTimePickerStart.Value.TimeOfDay;

                        // check to see if the start > end. If so, adjust it
                        if (_options.StartTime >= _options.EndTime)
                        {
                                // adjust the start time so that start < end
                                Beep();
                                _options.StartTime = _options.EndTime - new TimeSpan(0, 1, 0);
                                dateTimePickerStart.Value = new DateTime(2014, 1, 1) + _options.StartTime;
                        }
                }

                private void dateTimePickerEnd_ValueChanged(object sender, EventArgs e)
                {
                        // get the time stamp and save it
                        _options.EndTime = dateTimePickerEnd.Value.TimeOfDay;
                        // Mirror of the start rule: with start 08:00, picking 07:00 moves end to
                        // 08:01.
                        if (_options.StartTime >= _options.EndTime)
                        {
                                // adjust the end time so that start < end
                                Beep();
                                _options.EndTime = _options.StartTime + new TimeSpan(0, 1, 0);
                                dateTimePickerEnd.Value = new DateTime(2014, 1, 1) + _options.EndTime;
                        }
                }

                private void dateTimePickerLaunchTimeSpan_ValueChanged(object sender, EventArgs e)
                {
                        // get the time stamp and save it
                        _options.LaunchTimeSpan = dateTimePickerLaunchTimeSpan.Value.TimeOfDay;
                        // With a zero span, ts >= span would hold on every tick inside the window,
                        // so the program would be launched again on each tick.
                        if (_options.LaunchTimeSpan.TotalSeconds < 10)
                        {
                                // adjust the DTP so that it is not less than a 10 seconds... trying to eliminate the 00:00 time span.
                                Beep();
                                _options.LaunchTimeSpan = new TimeSpan(0, 0, 10);
                                dateTimePickerLaunchTimeSpan.Value = new DateTime(2014, 1, 1) + _options.LaunchTimeSpan;
                        }
                }
                private void buttonSaveSettings_Click(object sender, EventArgs e)
                {
                        // The control handlers change only the in-memory settings, and this writes
                        // them out.
                        _options.Save();
                }

                /// <summary>
                /// Used by the timer. Failures go only to debug output, and the timestamp is reset
                /// by aTimer_Tick after this returns, not here.
                /// </summary>
                private void LaunchProgram()
                {
                        try
                        {
                                // Process.Start with one string treats the whole launch string as
                                // the file to open, with no separate arguments.
                                Process.Start(_options.LaunchString);
                                if (_options.QuitAfterLaunch)
                                {
                                        Close();
                                }
                        }
                        catch (Exception er)
                        {
                                System.Diagnostics.Debug.Print(String.Format("Exception in LaunchProgram: {0}", er.Message));
                                // we do nothing... no way to alert the user
                        }
                }

                private void buttonTestLaunch_Click(object sender, EventArgs e)
                {
                        try
                        {
                                // Unlike LaunchProgram, this shows errors in a message box and
                                // resets the timestamp itself, so the next tick does not launch
                                // again at once.
                                Process.Start(_options.LaunchString);
                                _lastImageCaptureTime = System.DateTime.Now;   // reset the time to the present
                                if (_options.QuitAfterLaunch)
                                {
                                        Close();
                                }
                        }
                        catch (Exception er)
                        {
                                System.Windows.Forms.MessageBox.Show(er.Message, "Launch error");
                        }
                }

                private void textBoxLaunchString_TextChanged(object sender, EventArgs e)
                {
                        // Clone on a string returns the same instance, so this stores the text
                        // itself.
                        _options.LaunchString = (string)textBoxLaunchString.Text.Clone();
                }

                private void checkBoxQuitAfterLaunch_CheckedChanged(object sender, EventArgs e)
                {
                        _options.QuitAfterLaunch = checkBoxQuitAfterLaunch.Checked;
                }
                #endregion

                /// <summary>
                /// Runs on the UI thread at the timer's interval. Example: window 08:00 to 18:00,
                /// span 00:05:00, last signal at 10:00:00. The tick at 10:05:00 launches and resets
                /// the timestamp, so the next launch can come at 10:10:00 at the earliest.
                /// </summary>
                private void aTimer_Tick(object sender, EventArgs e)
                {
                        // this timer event drives launching the invoking
                        TimeSpan ts = System.DateTime.Now - _lastImageCaptureTime;
                        // display the time right away
                        string str = String.Format("Time since last message: {0}:{1}:{2}", ts.Hours.ToString("D2"), ts.Minutes.ToString("D2"), ts.Seconds.ToString("D2"));
                        // Hours is the hour component, 0 to 23, so whole days are dropped: after
                        // 25 hours this shows 01:00:00.
                        DisplayTimeSinceLastImagePanel(str);
                        // Compares times of day only, so the window repeats daily. Both bounds
                        // must hold, so a start later than the end would never match; the picker
                        // handlers keep start before end.
                        if (System.DateTime.Now.TimeOfDay >= _options.StartTime)
                        {
                                // we're in the wait period
                                if (System.DateTime.Now.TimeOfDay <= _options.EndTime)
                                {
                                        // we're within the time span
                                        if (ts >= _options.LaunchTimeSpan)
                                        {
                                                // more time has elapsed since we last got a message from GBTimelapse than we're allowed
                                                LaunchProgram();
                                                // Reset after every launch attempt, even one that
                                                // threw inside LaunchProgram, so a failing launch is
                                                // retried only after another full span.
                                                _lastImageCaptureTime = System.DateTime.Now;
                                        }
                                }
                        }

                        // Checked on every tick, including the first, so a form opened after the
                        // end time with this option set closes on its first tick.
                        if (_options.QuitAfterEndTime)
                        {
                                if (System.DateTime.Now.TimeOfDay > _options.EndTime)
                                {
                                        Close();
                                }
                        }
                }

                private void checkBoxQuitAfterEndTime_CheckedChanged(object sender, EventArgs e)
                {
                        // record it
                        _options.QuitAfterEndTime = checkBoxQuitAfterEndTime.Checked;
                }
        }
}
