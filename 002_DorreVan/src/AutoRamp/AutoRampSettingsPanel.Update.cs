using System;
using System.Windows.Forms;

namespace AutoRamp
{
  public partial class AutoRampSettingsPanel
  {
    //------------------------------------------------------------------------------
    /// <summary>
    /// Opens the Setting Wizard, as its button does.
    /// </summary>
    public void ShowWizard()
    {
      buttonWizard_Click( this, EventArgs.Empty );
    }

    //------------------------------------------------------------------------------
    /// <summary>
    /// Shows the shutter's AutoRamper in the controls.
    /// </summary>
    private void PrivateUpdatePanel()
    {
      bool wasIgnoring = ignoreEvents;
      ignoreEvents = true;

      TalmeVio.CameraShutter.AutoRamp r = shutter.AutoRamper;
      numericUpDownMaximumLuminance.Value = Clamp( numericUpDownMaximumLuminance, (decimal)r.MaxLum );
      checkBoxUseAvReciprocity.Checked = r.UseAvReciprocity;
      numericUpDownMinimumAv.Value = Clamp( numericUpDownMinimumAv, (decimal)r.MinAv );
      numericUpDownMaximumAv.Value = Clamp( numericUpDownMaximumAv, (decimal)r.MaxAv );
      numericUpDownMinAvReciprocity.Value = Clamp( numericUpDownMinAvReciprocity, (decimal)r.MinAvReciprocity );
      numericUpDownMaxAvReciprocity.Value = Clamp( numericUpDownMaxAvReciprocity, (decimal)r.MaxAvReciprocity );
      checkBoxUseISOReciprocity.Checked = r.UseISOReciprocity;
      numericUpDownMinimumISO.Value = Clamp( numericUpDownMinimumISO, (decimal)r.MinISO );
      numericUpDownMaximumISO.Value = Clamp( numericUpDownMaximumISO, (decimal)r.MaxISO );
      numericUpDownMinISOReciprocity.Value = Clamp( numericUpDownMinISOReciprocity, (decimal)r.MinISOReciprocity );
      numericUpDownMaxISOReciprocity.Value = Clamp( numericUpDownMaxISOReciprocity, (decimal)r.MaxISOReciprocity );
      numericUpDownMinimumTv.Value = Clamp( numericUpDownMinimumTv, (decimal)r.MinTv );
      numericUpDownMaximumTv.Value = Clamp( numericUpDownMaximumTv, (decimal)r.MaxTv );
      numericUpDownMinimumBulbTime.Value = Clamp( numericUpDownMinimumBulbTime, (decimal)r.MinimumBulbTime );
      checkBoxUseSunAngle.Checked = r.UseSunAngle;
      checkBoxUseHDR.Checked = r.UseHDR;
      checkBoxUseNDFilterA.Checked = r.UseNDFilterA;
      checkBoxUseNDFilterB.Checked = r.UseNDFilterB;
      checkBoxUseNDFilterC.Checked = r.UseNDFilterC;
      numericUpDownNDFilterAStops.Value = Clamp( numericUpDownNDFilterAStops, (decimal)r.NDFilterStopsA );
      numericUpDownNDFilterBStops.Value = Clamp( numericUpDownNDFilterBStops, (decimal)r.NDFilterStopsB );
      numericUpDownNDFilterCStops.Value = Clamp( numericUpDownNDFilterCStops, (decimal)r.NDFilterStopsC );
      numericUpDownFEVReferenceDuration.Value = Clamp( numericUpDownFEVReferenceDuration, (decimal)RuntimeFlags.Y );

      ignoreEvents = wasIgnoring;
    }

    //------------------------------------------------------------------------------
    private void checkBoxUseHDR_CheckedChanged( object sender, EventArgs e )
    {
      if ( ignoreEvents ) return;

      shutter.AutoRamper.UseHDR = checkBoxUseHDR.Checked;
      this.Check( false );
    }

    //------------------------------------------------------------------------------
    /// <summary>
    /// Tv Min becomes the camera's Tv, and the switch to bulb the camera's.
    /// </summary>
    private void buttonResetTv_Click( object sender, EventArgs e )
    {
      if ( Camera == null ) return;

      shutter.AutoRamper.MinTv = Camera.TvValue;
      shutter.AutoRamper.MinimumBulbTime = Camera.BulbSwitch;
      PrivateUpdatePanel();
      this.Check( false );
    }

    //------------------------------------------------------------------------------
    /// <summary>
    /// Av Min and Max become the lens' largest and smallest apertures.
    /// </summary>
    private void buttonAutoRampSetAv_Click( object sender, EventArgs e )
    {
      if ( Camera == null ) return;

      shutter.AutoRamper.MinAv = Camera.cameraModel.propertyAv.GetFirstScaled();
      shutter.AutoRamper.MaxAv = Camera.cameraModel.propertyAv.GetLastScaled();
      PrivateUpdatePanel();
      this.Check( false );
    }
  }
}
