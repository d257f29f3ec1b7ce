// Stand-in for the product's licence server: the trial and product activation checks of the timelapse program.
// Nothing here holds or makes a key; like a licence server that refuses every request, it never reports an
// activation, so the Pro features stay off. Built into the timelapse program (002_DorreVan) in their place.
namespace App.Capture
{
    /// <summary>
    /// The trial licence: never activated here.
    /// </summary>
    public static class TrialActivation
    {
        public static bool WasActivated()
        {
            return false;
        }

        public static bool IsActive()
        {
            return false;
        }
    }

    /// <summary>
    /// The product licence: never activated here.
    /// </summary>
    public static class ProductActivation
    {
        public static bool WasActivated()
        {
            return false;
        }

        public static bool IsActive()
        {
            return false;
        }
    }
}
