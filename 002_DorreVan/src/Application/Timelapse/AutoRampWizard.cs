using System;
using TalmeVio;

namespace AutoRamp
{
    public partial class AutoRampWizard
    {
        /// <summary>
        /// Shows the ND filters' stops and which of them begin on the lens.
        /// </summary>
        void SetNDFilterStops()
        {
            _changing = true;
            numericUpDownNDFilterStopsA.Value = Clamp(numericUpDownNDFilterStopsA, (decimal)lastA);
            numericUpDownNDFilterStopsB.Value = Clamp(numericUpDownNDFilterStopsB, (decimal)lastB);
            numericUpDownNDFilterStopsC.Value = Clamp(numericUpDownNDFilterStopsC, (decimal)lastC);
            checkBoxUseNDFilterA.Checked = lastAisUsed;
            checkBoxUseNDFilterB.Checked = lastBisUsed;
            checkBoxUseNDFilterC.Checked = lastCisUsed;
            _changing = false;
        }

        /// <summary>
        /// Applies the choices to the shutter's AutoRamper and the project's Ramper.
        /// </summary>
        void buttonOk_Click(object sender, EventArgs e)
        {
            CameraShutter.AutoRamp r = autoRamper.AutoRamper;
            r.UseSunAngle = Sunset || Sunrise;

            if (radioButtonBulbMode.Checked)
            {
                r.MinTv = (double)numericUpDownMinimumBulbTime.Value;
                r.MinimumBulbTime = r.MinTv;
            }
            else if (radioButtonManualMode.Checked)
            {
                r.MaxTv = (double)numericUpDownMaximumManual.Value;
                r.MinimumBulbTime = r.MaxTv;
            }
            else if (radioButtonSwitchMode.Checked)
                r.MinimumBulbTime = (double)numericUpDownSwitchTime.Value;

            Project.Ramper.RampAv = checkBoxAvRamp.Checked;
            r.UseAvReciprocity = !checkBoxLockAv.Checked && !checkBoxAvRamp.Checked;
            if (checkBoxLockAv.Checked)
            {
                r.MinAv = (double)numericUpDownAvValue.Value;
                r.MaxAv = r.MinAv;
            }

            r.NDFilterStopsA = lastA;
            r.NDFilterStopsB = lastB;
            r.NDFilterStopsC = lastC;
            r.UseNDFilterA = lastAisUsed;
            r.UseNDFilterB = lastBisUsed;
            r.UseNDFilterC = lastCisUsed;
            Project.Ramper.UseLargeNDFilterThreshold = checkBoxUseLargeNDFilterThreshold.Checked;
            Project.Ramper.LargeNDFilterThreshold = (double)numericUpDownLargeNDFilterThreshold.Value;
            Project.Ramper.MaxISOReciprocityWithLargeNDFilter = (double)numericUpDownMaxISOReciprocityWithLargeNDFilter.Value;
            Project.Ramper.MaxISOReciprocityWithNoNDFilter = (double)numericUpDownMaxISOReciprocityWithNoNDFilter.Value;
            Project.changed = true;
        }
    }
}
