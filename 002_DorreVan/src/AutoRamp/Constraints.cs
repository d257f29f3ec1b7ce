/*
 * Decides from an exposure mode name whether aperture or shutter speed may be set, by
 * case-insensitive comparison against fixed mode names.
 */
using System;

using System.Runtime.InteropServices; // DLL support



namespace AutoRamp
{
	// **************************************************************************
	// Constraints
	//

	public class ExposureModeChecker
	{
		/// <summary>
		/// Manual, Av and Bulb allow aperture; any other name, Tv included, gives false.
		/// </summary>
		static private bool IsApertureSettable (string mode)
		{
			if (String.Compare (mode, "Manual", true) == 0)
				return true;
			else if (String.Compare (mode, "Av", true) == 0)
				return true;
			else if (String.Compare (mode, "Bulb", true) == 0)
				return true;
			else
				return false;
		}

		static private bool IsShutterSpeedSettable (string mode)
		{
			// Passing true ignores case, so "tv" matches; null compares unequal and yields false.
			if (String.Compare (mode, "Manual", true) == 0)
				return true;
			else if (String.Compare (mode, "Tv", true) == 0)
				return true;
			else if (String.Compare (mode, "Bulb", true) == 0)
				return true;
			else
				return false;
		}
	}

} // namespace AutoRamp
