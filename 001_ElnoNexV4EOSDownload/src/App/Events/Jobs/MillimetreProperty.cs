/*
 * Shows a rational value as a decimal number of millimetres, relying on RationalProperty for
 * storage and reading.
 */
using App.Events.Capture;
using App.Events.Core;

namespace App.Events.Jobs
{
    public class MillimetreProperty : RationalProperty
    {
        public MillimetreProperty(PropertyContext api, uint propID) : base(api, propID) { }

        public override string ToString()
        {
            return string.Format("{0}={1} {2}",
                this.Name,
                this.FormatValue(),
                this.FlagsText());
        }

        private string ifP(decimal fnum)
        {
            // Example: 500/10 gives "50mm" and 24/1 gives "24mm". The decimal separator follows
            // the current culture.
            return string.Format("{0}mm", fnum.ToString());
        }

        public override string FormatValue()
        {
            if (this.Value.Denominator != 0)
                return ifP((decimal)this.Value.Numerator / (decimal)this.Value.Denominator);

            // Used only for a zero denominator, for example "35/0mm".
            return string.Format("{0}/{1}mm", this.Value.Numerator.ToString(), this.Value.Denominator.ToString());
        }
    }
}
