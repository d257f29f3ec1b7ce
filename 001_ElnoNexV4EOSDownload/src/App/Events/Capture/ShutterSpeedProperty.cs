/*
 * Formats a rational shutter speed either as seconds with three decimals or as the raw fraction,
 * reusing RationalProperty for storage and reading.
 */
using App.Events.Core;

namespace App.Events.Capture
{
    public class ShutterSpeedProperty : RationalProperty
    {

        public ShutterSpeedProperty(PropertyContext api, uint propID) : base(api, propID) { }

        public override string ToString()
        {
            return string.Format("{0}={1} {2}",
                this.Name,
                this.FormatValue(),
                this.FlagsText());
        }

        private string ifP(decimal fval)
        {
            // "n3" depends on the culture: 2 gives "2.000s" under en-US and "2,000s" under de-DE.
            return string.Format("{0}s", fval.ToString("n3"));
        }

        public override string FormatValue()
        {
            if (this.Value.Denominator != 0)
            {
                decimal xv = (decimal)this.Value.Numerator / (decimal)this.Value.Denominator;
                // Examples: 2/1 gives "2.000s"; 500/1000 is 0.5 but passes the millisecond test
                // and gives "0.500s"; 1/250 gives "1/250"; 1/1 is not above 1 and stays "1/1".
                if (xv > 1 || (this.Value.Denominator == 1000 && this.Value.Numerator > 1)) // anything seconds or specific ms.. also does 500ms (otherwise 1/2)
                    return ifP(xv);
            }
            return string.Format("{0}/{1}", this.Value.Numerator.ToString(), this.Value.Denominator.ToString());
        }
    }
}
