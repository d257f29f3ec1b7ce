/*
 * Extends CameraProperty with a second name-to-value map, taken from the session for the
 * property's enum type, so values missing from the camera's description can still be shown and
 * chosen. FormatValue and the NewStrValue setter try the description map first and this fallback
 * map second.
 */
using System;
using System.Collections.Generic;
using GBEDSDK;
using App.Events.Core;

namespace App.Events.Items
{
	public class EnumProperty : App.Events.Shutdown.CameraProperty
    {
        private Dictionary<string, int> fallbackValues;

		//Constructor
		public EnumProperty( PropertyContext context, uint id, bool readOnly, bool isStatic, bool loadDictionary, Type enumType )
			: base( context, id, readOnly, false, loadDictionary, enumType )
		{
			// Must come before DescNeedsReading, whose setter clears the flag while
			// ReadablePropDesc is false.
			ReadablePropDesc = true;
			DescNeedsReading = true;

            LoadFallbackValues();
		}

		private bool LoadFallbackValues()
		{
			fallbackValues = Session.GetEnumMap( Type );
			
			return ( true );
		}

        /// <summary>
        /// A value found in neither map, or any exception while looking, gives the raw number in
        /// decimal; for example, 5 becomes "5".
        /// </summary>
        public override string FormatValue()
        {
			int rawValue = (int)IntValue;
			try
			{
				if ( EnumValues != null )
				{
					lock ( EnumValues )
					{
						foreach ( KeyValuePair<string, int> kvp in EnumValues )
							if ( rawValue == kvp.Value )
							{
								return ( PropertyContext.LabelOf( ValueType, kvp.Key ) );
							}
					}
				}

				if ( fallbackValues != null )
				{
					foreach ( KeyValuePair<string, int> kvp in fallbackValues )
						if ( rawValue == kvp.Value )
						{
							return ( PropertyContext.LabelOf( ValueType, kvp.Key ) );
						}
				}

				return ( IntValue.ToString() );
			}
			catch ( Exception )
			{
				return ( IntValue.ToString() );
			}
		}

		/// <summary>
		/// Stores a new integer value from a string
		/// </summary>
        public override string NewStrValue
		{
			get
			{
				return base.NewStrValue;
			}
			set
			{
				bool accept = true;
				if ( String.Compare( value, "NA", true ) == 0 )
					accept = false;

				if ( accept )
				{
					lock ( EnumValues )
					{
						int rawValue = 0;
						// "NA" and names found in neither map leave every field unchanged; a match
						// always sets NeedsWriting, even when it equals the current value.
						if ( EnumValues.Count > 0 && EnumValues.TryGetValue( value, out rawValue ) )
						{
							NewRawValue = (uint)rawValue;
							NewStringBuffer = value;
							NeedsWriting = true;
							PendingStrValue = value;
						}
						else
						{
							if ( fallbackValues.Count > 0 && fallbackValues.TryGetValue( value, out rawValue ) )
							{
								NewRawValue = (uint)rawValue;
								NewStringBuffer = value;
								NeedsWriting = true;
								// The CameraProperty PendingStrValue setter looks the name up only
								// in EnumValues, so a name found only in the fallback map does not
								// set ChangePending.
								PendingStrValue = value;
							}
						}
					}
				}
			}
		}
    }
}
