/*
 * Shows a rational value as "f" followed by its decimal quotient, relying on RationalProperty for
 * storage and reading.
 */
using App.Events.Capture;
using App.Events.Core;

namespace App.Events.Items
{
    public class FractionProperty : RationalProperty
    {

        public FractionProperty(PropertyContext api, uint propID) : base(api, propID) { }

        public override string ToString()
        {
            string VS = string.Format("{0}={1} {2}",
                this.Name,
                this.FormatValue(),
                this.FlagsText());
            return VS;
        }

        private string ifP(decimal f)
        {
            string VS = "";
            // decimal.ToString prints only the digits the division produced: 56/10 gives "f5.6"
            // and 8/1 gives "f8".
            VS = string.Format("f{0}", f.ToString());
            return VS;
        }

        public override string FormatValue()
        {
            if (this.Value.Denominator != 0)
                return ifP((decimal)this.Value.Numerator / (decimal)this.Value.Denominator);

            // Reached only for a zero denominator, which prints as, for example, "5/0".
            return string.Format("{0}/{1}", this.Value.Numerator.ToString(), this.Value.Denominator.ToString());
        }

    }
}
