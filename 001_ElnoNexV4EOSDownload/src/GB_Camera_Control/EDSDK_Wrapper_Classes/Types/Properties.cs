/*
 * Wraps a camera property whose value is text. ReadValue fetches the string from the stored
 * session between TryLock calls, then maps each SDK error code onto a PropertyResult and onto the
 * status flags of PropertyBase. WriteValue sends NewStrValue through the given context, and only
 * while NeedsWriting is set.
 */
using System;
using GBEDSDK;

namespace App.Events.Core
{
	/// <summary>
	/// A camera property holding a string value.
	/// </summary>
	public class StringProperty : CameraSdk.PropertyBase
	{
		//Constructor
		public StringProperty( PropertyContext context, uint propertyId, bool isReadOnly, bool isStaticValue ) : base( context, propertyId, isReadOnly, isStaticValue )
		{
		}

		public override string ToString()
		{
			return ( String.Format( "{0}='{1}'{2}", Name, StrValue, FlagsText() ) );
		}

		/// <summary>
		/// Flags that a written value changed the camera's state: its allowed values are read again.
		/// </summary>
		protected void SetStateChanged()
		{
			// The DescNeedsReading setter in PropertyBase drops the flag again while
			// ReadablePropDesc is false, so this only has effect for properties with a readable
			// description.
			DescNeedsReading = true;
		}

		public override PropertyResult ReadValue( nint context ) // Obtain current status from device
		{
			PropertyResult result = PropertyResult.Ok;
			uint error = 0;
			string text = "";

            // Cleared before the lock attempt, so a failed lock also forgets an earlier busy
            // state.
            WasBusy = false;
			if ( TryLock( Session, context, true ) )
			{	//Lock
				// Only the low 16 bits of the SDK result are compared with the error constants
				// below.
				error = 0xffff & Session.GetPropertyString( context, ID, (int)InParam, out text );
				if ( error == 0 )
				{
					// Setting WasRead clears NotSupported, NotAvailable, InvalidParam and
					// NeedsReading through the base setters.
					WasRead = true;
					StrValue = text;
                }
				else if ( error == EDSDK.EDS_ERR_NOT_SUPPORTED )
				{
					NotSupported = true;
					if ( IsStatic )
						WasRead = true;

					StrValue = "NS";
					result = PropertyResult.Not_supported;
				}
				else if ( error == EDSDK.EDS_ERR_PROPERTIES_UNAVAILABLE )
				{	//Not available, return NA for this property
					NotAvailable = true;
					if ( IsStatic )
						WasRead = true;

					StrValue = "NA";
					result = PropertyResult.Unavailable;
				}
				else if ( error == EDSDK.EDS_ERR_DEVICE_BUSY )
				{
					WasBusy = true;
					result = PropertyResult.Busy;
				}
				else
				{
					// Any other error code is reported as not supported, not as an unknown error.
					NotSupported = true;

					if ( IsStatic )
						WasRead = true;

					StrValue = "NS";
					result = PropertyResult.Not_supported;
				}
				TryLock( Session, context, false );
			}
			else
			{
				result = PropertyResult.Locked_failed;
			}

			return ( result );
		}

		public override PropertyResult WriteValue( PropertyContext context, nint handle ) // Send request to Set current status to device
		{
			PropertyResult result = PropertyResult.Ok;
			if ( NeedsWriting )
			{
				uint error = 0;
				int length = NewStrValue.Length + 1;	//Add one for NULL character
				string text = NewStrValue;
				// There is no TryLock around this write, and the passed context is used rather
				// than Session.
				error = context.SetPropertyData( handle, ID, (int)InParam, length, text );
				if ( error == 0 )
				{
					// The local string is updated without reading it back, and WasWritten clears
					// NeedsWriting.
					StrValue = text;
					WasWritten = true;
				}
				else if ( error == EDSDK.EDS_ERR_NOT_SUPPORTED )
				{
					result = PropertyResult.Not_supported;
				}
				else if ( error == EDSDK.EDS_ERR_INVALID_PARAMETER )
				{
					result = PropertyResult.Invalid_Parameter;
				}
				else if ( error == EDSDK.EDS_ERR_PROPERTIES_UNAVAILABLE )
				{
					result = PropertyResult.Unavailable;
				}
				else if ( error == EDSDK.EDS_ERR_DEVICE_BUSY )
				{
					result = PropertyResult.Busy;
				}
				else
				{
                    result = PropertyResult.Unknown_error;
				}
			}
			// When nothing is pending this returns Ok without contacting the camera.
			return ( result );
		}
	}
}
