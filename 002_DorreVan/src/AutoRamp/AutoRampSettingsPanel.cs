/*
 * Edits the AutoRamper settings of one CameraShutter. Each handler wired up by the designer copies
 * its control's value into shutter.AutoRamper as a double, then either calls Check or calls
 * PrivateUpdatePanel. Check asks RuntimeFlags.Conflicts for a text about the Camera, Project and
 * Options, colors the controls named in that text, can show the text in a message box, and then
 * raises RefreshHandler. The owner must set the public Camera, Project, Options and Host fields:
 * Check does nothing until Camera and Project are non-null. The three ND filter checkboxes can
 * pause a running timelapse and ask the user to change the filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;

namespace AutoRamp
{
  //------------------------------------------------------------------------------
  //------------------------------------------------------------------------------
  //------------------------------------------------------------------------------
  /// <summary>
  /// User control for AutoRamp Settings
  /// </summary>
  public partial class AutoRampSettingsPanel : System.Windows.Forms.UserControl
  {
    //------------------------------------------------------------------------------
    public AutoRampSettingsPanel()
    {
      InitializeComponent();

      // init
      shutter = new TalmeVio.CameraShutter();
      // The shutter has to exist before this call, because PrivateUpdatePanel and every handler
      // reach its AutoRamper through the shutter field.
      PrivateUpdatePanel();
      ignoreEvents = false;
    }

    //------------------------------------------------------------------------------
    /// <summary>
    /// Delegate for the refresh event.
    /// </summary>
    public delegate void ChangedHandler();

    //------------------------------------------------------------------------------
    /// <summary>
    /// Called whenever the autoramp settings have been checked.
    /// </summary>
    public ChangedHandler RefreshHandler;

    /// <summary>
    /// When true, the bulb-time, ND-stops and FEV reference handlers return without writing
    /// anything. The other handlers do not test this flag.
    /// </summary>
    private bool ignoreEvents;
    private TalmeVio.CameraShutter shutter;

    /// <summary>
    /// Shared objects set by the owner. Check needs Camera and Project non-null, the ND checkbox
    /// handlers use Project.timelapseTimer, and the FEV handler uses Project.Ramper.
    /// </summary>
    public App.Events.Commands.CameraSession Camera;
    public TalmeVio.CameraShutter.AutoRamp AutoRampState;
    public TordeVex.Project Project;
    public GBOptions.Options Options;
    public AutoRampIntervalPanel Host;

    //------------------------------------------------------------------------------
    /// <summary>
    /// If AutoRamp HDR is available to be used.
    /// </summary>
    public bool EnableAutoRampHDR
    {
      get { return autoRampHDREnabled; }
      set
      {
        autoRampHDREnabled = value;
        // Only the enabled state of the HDR checkbox follows this flag; its Checked value is left
        // as it is.
        checkBoxUseHDR.Enabled = autoRampHDREnabled;
      }
    }
    bool autoRampHDREnabled;

    //------------------------------------------------------------------------------
    /// <summary>
    /// The shutter whose AutoRamper is shown in the panel
    /// </summary>
    public TalmeVio.CameraShutter Shutter
    {
      get 
      {
        return shutter; 
      }
      set 
      { 
        shutter = value;
        // Refreshes the controls from the new shutter as soon as it is assigned.
        PrivateUpdatePanel();
      }
    }

    //------------------------------------------------------------------------------
    private decimal Clamp( NumericUpDown control, decimal value )
    {
      // Keeps a value inside the control's range, because assigning NumericUpDown.Value outside
      // Minimum..Maximum throws. For example, with a range of 0.001..16, an input of 20 gives 16
      // and an input of 0 gives 0.001.
      return Math.Max( Math.Min( value, control.Maximum ), control.Minimum );
    }

    //------------------------------------------------------------------------------
    /// <summary>
    /// Used to fit in with main form code
    /// </summary>
    public Panel Panel
    {
      // Gives callers the inner panel that holds every control, not the UserControl itself.
      get { return panelBase; }
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMaximumLuminance_ValueChanged(object sender, System.EventArgs e)
    {
      // The same pattern holds for the handlers below: cast the decimal value to double, store it
      // on the ramper, then run Check(false), which recolors conflicts without showing a message
      // box.
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MaxLum = (double)v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void checkBoxUseAvReciprocity_CheckedChanged(object sender, System.EventArgs e)
    {
      bool v = checkBoxUseAvReciprocity.Checked;
      shutter.AutoRamper.UseAvReciprocity = v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMinimumAv_ValueChanged(object sender, System.EventArgs e)
    {
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MinAv = (double)v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMaximumAv_ValueChanged(object sender, System.EventArgs e)
    {
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MaxAv = (double)v;

      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMinimumISO_ValueChanged(object sender, System.EventArgs e)
    {
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MinISO = (double)v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMaximumISO_ValueChanged(object sender, System.EventArgs e)
    {
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MaxISO = (double)v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMinimumTv_ValueChanged(object sender, System.EventArgs e)
    {
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MinTv = (double)v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMaximumTv_ValueChanged(object sender, System.EventArgs e)
    {
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MaxTv = (double)v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMaxAvReciprocity_ValueChanged(object sender, System.EventArgs e)
    {
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MaxAvReciprocity = (double)v;

      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMinAvReciprocity_ValueChanged(object sender, System.EventArgs e)
    {
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MinAvReciprocity = (double)v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMinISOReciprocity_ValueChanged(object sender, System.EventArgs e)
    {
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MinISOReciprocity = (double)v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMaxISOReciprocity_ValueChanged(object sender, System.EventArgs e)
    {
      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MaxISOReciprocity = (double)v;

      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void checkBoxUseISOReciprocity_CheckedChanged(object sender, System.EventArgs e)
    {
      bool v = checkBoxUseISOReciprocity.Checked;
      shutter.AutoRamper.UseISOReciprocity = v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void numericUpDownMinimumBulbTime_ValueChanged(object sender, System.EventArgs e)
    {
      // This handler and the ND-stops handlers repaint through PrivateUpdatePanel instead of
      // calling Check, and they do nothing while ignoreEvents is set.
      if ( ignoreEvents ) return;

      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.MinimumBulbTime = (double)v;
      PrivateUpdatePanel();
    }

    //------------------------------------------------------------------------------
    private void checkBoxUseSunAngle_CheckedChanged(object sender, System.EventArgs e)
    {
      bool v = checkBoxUseSunAngle.Checked;
      shutter.AutoRamper.UseSunAngle = v;
      this.Check(false);
    }

    //------------------------------------------------------------------------------
    private void checkBoxUseNDFilterA_CheckedChanged(object sender, System.EventArgs e)
    {
      // Despite its name, nd_old holds the checkbox's new state. The user is prompted only when a
      // timelapse is running, the ramper is active, and the new state differs from the stored
      // UseNDFilterA.
      bool nd_old = checkBoxUseNDFilterA.Checked;

      try
      {
        if ( Project.timelapseTimer.IsRunning()
          && shutter.AutoRamper.Active )
        {
          if ( nd_old != shutter.AutoRamper.UseNDFilterA )
          {
            // The timer is held while the dialog is open, so no frame is taken while the filter is
            // being changed. It is released afterwards whichever button was pressed.
            Project.timelapseTimer.Hold( true );

            string s = "When the shutter is closed," + System.Environment.NewLine;
            // A newly checked box means the filter is going on, so the prompt says "add". A
            // cleared box means "remove".
            if ( nd_old )
              s += "add the first filter and press Return";
            else
              s += "remove the first filter and press Return";

            DialogResult r =
              MessageBox.Show( s,
              "Timelapse paused!",
              MessageBoxButtons.OKCancel );
            if ( r == DialogResult.Cancel )
            {
              // Cancel undoes the click. Setting Checked raises this handler again: in that nested
              // call the reverted state equals the stored UseNDFilterA, so there is no prompt, and
              // its finally block stores the reverted state and runs Check.
              nd_old = ! nd_old;
              checkBoxUseNDFilterA.Checked = nd_old;
            }

            Project.timelapseTimer.Hold( false );
          }
        }
      }
      catch
      {
      }
      finally
      {
        // The finally block runs even when an exception is swallowed, for example when Project is
        // null, so the ramper always receives the checkbox's final state and the colors are
        // refreshed.
        shutter.AutoRamper.UseNDFilterA = nd_old;
        Check( false );
      }
    }

    //------------------------------------------------------------------------------
    private void numericUpDownNDFilterAStops_ValueChanged(object sender, System.EventArgs e)
    {
      if ( ignoreEvents ) return;

      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.NDFilterStopsA = (double)v;
      PrivateUpdatePanel();
    }
    
    //------------------------------------------------------------------------------
    private void checkBoxUseNDFilterB_CheckedChanged(object sender, System.EventArgs e)
    {
      // Same flow as filter A: pause, prompt, revert on Cancel, for the second filter and
      // UseNDFilterB.
      bool nd_old = checkBoxUseNDFilterB.Checked;

      try
      {
        if ( Project.timelapseTimer.IsRunning()
          && shutter.AutoRamper.Active )
        {
          if ( nd_old != shutter.AutoRamper.UseNDFilterB )
          {
            Project.timelapseTimer.Hold( true );

            string s = "When the shutter is closed," + System.Environment.NewLine;
            if ( nd_old )
              s += "add the second filter and press Return";
            else
              s += "remove the second filter and press Return";

            DialogResult r =
              MessageBox.Show( s,
              "Timelapse paused!",
              MessageBoxButtons.OKCancel );
            if ( r == DialogResult.Cancel )
            {
              nd_old = !nd_old;
              checkBoxUseNDFilterB.Checked = nd_old;
            }

            Project.timelapseTimer.Hold( false );
          }
        }
      }
      catch
      {
      }
      finally
      {
        shutter.AutoRamper.UseNDFilterB = nd_old;
        Check( false );
      }
    }

    //------------------------------------------------------------------------------
    private void numericUpDownNDFilterBStops_ValueChanged(object sender, System.EventArgs e)
    {
      if ( ignoreEvents ) return;

      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.NDFilterStopsB = (double)v;
      PrivateUpdatePanel();
    }

    //------------------------------------------------------------------------------
    private void checkBoxUseNDFilterC_CheckedChanged(object sender, System.EventArgs e)
    {
      // Same flow as filter A, applied to the third filter and UseNDFilterC.
      bool nd_old = checkBoxUseNDFilterC.Checked;

      try
      {
        if ( Project.timelapseTimer.IsRunning()
          && shutter.AutoRamper.Active )
        {
          if ( nd_old != shutter.AutoRamper.UseNDFilterC )
          {
            Project.timelapseTimer.Hold( true );

            string s = "When the shutter is closed," + System.Environment.NewLine;
            if ( nd_old )
              s += "add the third filter and press Return";
            else
              s += "remove the third filter and press Return";

            DialogResult r =
              MessageBox.Show( s,
              "Timelapse paused!",
              MessageBoxButtons.OKCancel );
            if ( r == DialogResult.Cancel )
            {
              nd_old = !nd_old;
              checkBoxUseNDFilterC.Checked = nd_old;
            }

            Project.timelapseTimer.Hold( false );
          }
        }
      }
      catch
      {
      }
      finally
      {
        shutter.AutoRamper.UseNDFilterC = nd_old;
        Check( false );
      }
    }

    //------------------------------------------------------------------------------
    private void numericUpDownNDFilterCStops_ValueChanged(object sender, System.EventArgs e)
    {
      if ( ignoreEvents ) return;

      decimal v = ((NumericUpDown)sender).Value;
      shutter.AutoRamper.NDFilterStopsC = (double)v;
      PrivateUpdatePanel();
    }

    //------------------------------------------------------------------------------
    private void SetWarningColor(NumericUpDown c, string r, string s, Color x )
    {
      // Colors the control if the text r contains s, and otherwise resets it to the window color.
      // Check calls this first for each control so that colors from an earlier check are cleared.
      if ( r.Contains( s ) )
        c.BackColor = x;
      else
        c.BackColor = System.Drawing.SystemColors.Window;
    }

    //------------------------------------------------------------------------------
    private void SetWarningColor(CheckBox c, string r, string s, Color x)
    {
      if (r.Contains(s))
        c.BackColor = x;
      else
        c.BackColor = System.Drawing.SystemColors.Window;
    }

    //------------------------------------------------------------------------------
    private void AddWarningColor(NumericUpDown c, string r, string s, Color x)
    {
      // Only ever sets a color and never clears one. Check calls it after SetWarningColor on the
      // same control, so an extra rule can layer a color over the first result.
      if ( r.Contains( s ) )
        c.BackColor = x;
    }

    //------------------------------------------------------------------------------
    private void Check( bool show_ok )
    {
      if ( Camera != null && Project != null )
      {
        // The conflict text is searched for the quoted label phrases below, and each match colors
        // the control behind that label.
        string m = RuntimeFlags.Conflicts( Camera, Project, Options );

        SetWarningColor( numericUpDownMinimumAv, m, "'Adjust Av between' Max", Color.Yellow );
        SetWarningColor( numericUpDownMaximumAv, m, "'Adjust Av between' Min", Color.Yellow );
        SetWarningColor( numericUpDownMaxAvReciprocity, m, "'Shift Av at Tv' Max", Color.Yellow );
        SetWarningColor( numericUpDownMinAvReciprocity, m, "'Shift Av at Tv' Min", Color.Yellow );

        SetWarningColor( numericUpDownMaximumISO, m, "'Adjust ISO between' Max", Color.Yellow );
        SetWarningColor( numericUpDownMinimumISO, m, "'Adjust ISO between' Min", Color.Yellow );
        SetWarningColor( numericUpDownMaxISOReciprocity, m, "'Shift ISO at Tv' Max", Color.Yellow );
        SetWarningColor( numericUpDownMinISOReciprocity, m, "'Shift ISO at Tv' Min", Color.Yellow );

        SetWarningColor( numericUpDownMaximumTv, m, "'Tv range' Max", Color.Yellow );
        SetWarningColor( numericUpDownMinimumTv, m, "'Tv range' Min", Color.Yellow );

        SetWarningColor( numericUpDownMinimumBulbTime, m, "'Switch to bulb @'", Color.Yellow );

        // The red must come after the yellow. A text containing "For HDR 'Tv range' Min" also
        // contains "'Tv range' Min", so the Tv minimum is first set to yellow and then overridden
        // to red.
        AddWarningColor( numericUpDownMinimumTv, m, "For HDR 'Tv range' Min", Color.Red );
        AddWarningColor( numericUpDownMaxISOReciprocity, m, "For HDR 'Shift ISO at Tv' Max", Color.Red );
        // This colors only the Av checkbox; the other checkbox involved in this conflict is not
        // recolored.
        SetWarningColor( checkBoxUseAvReciprocity, m, "Can't check both 'AutoRamp", Color.Red );

        SetWarningColor( numericUpDownNDFilterAStops, m, "NDFilter 1", Color.Red );
        // A filter conflict turns the filter's stops control red and also marks the Tv maximum and
        // ISO maximum yellow. AddWarningColor leaves any yellow set earlier from the range rules
        // in place.
        AddWarningColor( numericUpDownMaximumTv, m, "NDFilter 1", Color.Yellow );
        AddWarningColor( numericUpDownMaximumISO, m, "NDFilter 1", Color.Yellow );

        SetWarningColor( numericUpDownNDFilterBStops, m, "NDFilter 2", Color.Red );
        AddWarningColor( numericUpDownMaximumTv, m, "NDFilter 2", Color.Yellow );
        AddWarningColor( numericUpDownMaximumISO, m, "NDFilter 2", Color.Yellow );

        SetWarningColor( numericUpDownNDFilterCStops, m, "NDFilter 3", Color.Red );
        AddWarningColor( numericUpDownMaximumTv, m, "NDFilter 3", Color.Yellow );
        AddWarningColor( numericUpDownMaximumISO, m, "NDFilter 3", Color.Yellow );

        SetWarningColor( numericUpDownFEVReferenceDuration, m, "NDEV", Color.Red );
        SetWarningColor( checkBoxUseSunAngle, m, "Time Zone", Color.Red );

        // A message box appears only when show_ok is true, that is, from the Check button. Calls
        // after editing a value just update the colors.
        if ( m != null && m.Length > 0 )
        {
          if ( show_ok )
            MessageBox.Show( m, "AutoRamp Settings Conflict", MessageBoxButtons.OK );
        }
        else
        {
          if ( show_ok )
            MessageBox.Show( "No setting conflicts", "AutoRamp Settings Conflict", MessageBoxButtons.OK );
        }

        // Listeners are told after every check that got past the Camera and Project test, whether
        // or not a conflict was found.
        if ( RefreshHandler != null ) RefreshHandler();
      }
    }

    //------------------------------------------------------------------------------
    private void buttonCheck_Click( object sender, System.EventArgs e )
    {
      // An explicit check shows the result to the user, including the "No setting conflicts"
      // message when there is nothing to report.
      this.Check( true );
    }

    //------------------------------------------------------------------------------
    private void buttonWizard_Click(object sender, System.EventArgs e)
    {
      // The wizard edits the same Options, Project, Camera and shutter objects. On OK the panel
      // reloads from the shutter and the host refreshes its Av values.
      AutoRampWizard dlg = new AutoRampWizard();
      dlg.Opts = Options;
      dlg.Project = Project;
      dlg.Camera = Camera;
      dlg.Shutter = shutter;
      DialogResult rc = dlg.ShowDialog();
      if ( rc == DialogResult.OK )
      {
        PrivateUpdatePanel();
        if (Host != null) Host.RefreshAvValues();
      }
    }

    //------------------------------------------------------------------------------
    /// <summary>
    /// Shows the ramped value while ramping and brings the ISO
    /// shift values in line with the shutter's AutoRamper.
    /// </summary>
    public void ApplyRampSettings( TordeVex.Project p, GBOptions.Options o, TalmeVio.CameraShutter.AutoRamp r )
    {
      // RuntimeFlags.K is shown to two decimals, so 1.5 displays as "(1.50)". The label is visible
      // only while r is active and RuntimeFlags.bmm is set.
      this.labelRampedValue.Text = string.Format( "({0:n2})", RuntimeFlags.K );
      if ( r.Active && RuntimeFlags.bmm )
      {
        this.labelRampedValue.Visible = true;
      }
      else
      {
        this.labelRampedValue.Visible = false;
      }

      // The ramper's ISO shift values are clamped into each control's range. Assigning a changed
      // Value raises the ValueChanged handler, which writes the value back and runs Check. For
      // example, a MaxISOReciprocity of 100 appears as 60.0 and 60 is then stored on the ramper.
      numericUpDownMinISOReciprocity.Value = Clamp( numericUpDownMinISOReciprocity, (decimal)shutter.AutoRamper.MinISOReciprocity );
      numericUpDownMaxISOReciprocity.Value = Clamp( numericUpDownMaxISOReciprocity, (decimal)shutter.AutoRamper.MaxISOReciprocity );
    }

    //------------------------------------------------------------------------------
    private void numericUpDownFEVReferenceDuration_ValueChanged(object sender, System.EventArgs e)
    {
      if ( ignoreEvents ) return;

      decimal v = numericUpDownFEVReferenceDuration.Value;
      // The reference duration goes to two places, RuntimeFlags.Y and the project's ramper.
      // Project must be set before this control changes.
      RuntimeFlags.Y = (double)v;
      Project.Ramper.FEVReferenceDuration = RuntimeFlags.Y;
      this.Check( false );
    }

    private void label13_Click( object sender, EventArgs e )
    {

    }

    //------------------------------------------------------------------------------
  }
}
