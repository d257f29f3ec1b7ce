using System;
using System.ComponentModel;
using App.Events.Commands;
using TordeVex;

namespace App.Capture
{
    // The window's handlers and methods that their later issues write; each issue replaces its region here.
    public partial class MainForm
    {
        #region issue "Motion control: pan/tilt head, dollies, Phidget and master/slave"
        private void OnDollyActiveChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException("issue \"Motion control: pan/tilt head, dollies, Phidget and master/slave\"");
        }
        private void OnShutterSyncDoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("issue \"Motion control: pan/tilt head, dollies, Phidget and master/slave\"");
        }
        #endregion
    }
}
