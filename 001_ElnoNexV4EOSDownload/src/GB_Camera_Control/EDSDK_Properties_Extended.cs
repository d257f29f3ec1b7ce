using System;
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CameraSdk;
using App.Events.Core;
using GBEDSDK;

namespace App.Events.Shutdown
{
	/// <summary>
	/// A camera property whose values are described by a property description list.
	/// </summary>
	public class CameraProperty : CameraSdk.PropertyBase
	{
		private bool newDictionary;
		private double defaultValue;
		/// <summary>
		/// Raw value from the previous successful read. Av compares against it to spot a change,
		/// and while it is zero with an empty description, Av reads are forced to zero.
		/// </summary>
		private uint lastRawValue;

		/// <summary>
		/// Dictionary for selectable values, by display string.
		/// </summary>
		public Dictionary<string, int> EnumValues;

		/// <summary>
		/// Values captured while reading, by display string.
		/// </summary>
		public Dictionary<string, int> ValueCache;

		/// <summary>
		/// Default value for properties that return "0x0" for an unsupported Av.
		/// </summary>
		public double DefaultValue
		{
			get
			{
				return (this.defaultValue);
			}
			set
			{
				defaultValue = value;
			}
		}

		/// <summary>
		/// An unsigned integer containing the property's integer value
		/// </summary>
		public override uint IntValue
		{
			get
			{
				return base.IntValue;
			}
			set
			{
				// StrValue is rebuilt on every assignment, so the display text always follows the
				// raw value. It is labelled only if EnumValues already holds that value.
				base.IntValue = value;
				StrValue = FormatValue();

				// ReleaseCount is 2 when bits 4-7 of the image quality equal 1, or when SaveTo is
				// 3, and 1 otherwise. For example, 0x13 gives 2 and 0x23 gives 1. Other properties
				// leave ReleaseCount unchanged.
				if ( ID == EDSDK.PropID_ImageQuality )
				{
					if ( ( value & 0xF0 ) == 0x10 )
						ReleaseCount = 2;
					else
						ReleaseCount = 1;
				}
				else if ( ID == EDSDK.PropID_SaveTo )
				{
					if ( value == 0x03 )
						ReleaseCount = 2;
					else
						ReleaseCount = 1;
				}
			}
		}

		/// <summary>
		/// Defines whether or not the property list has been updated from the enum.
		/// </summary>
		public bool NewDictionary
		{
			get
			{
				return ( newDictionary );
			}
			set
			{
				newDictionary = value;
			}
		}

		private bool readUndefined;

		/// <summary>
		/// Stores a new integer value
		/// </summary>
		public uint NewIntValue
		{
			get
			{
				return ( NewRawValue );
			}
			set
			{
				// uint.MaxValue is rejected: it leaves NewRawValue and NeedsWriting as they were.
				bool apply = true;
				if ( value == uint.MaxValue )
					apply = false;

				if ( apply )
				{
					NewRawValue = value;
					// A write is flagged when the value differs from the last read one, or while a
					// read is still outstanding, so an unread IntValue cannot suppress the write.
					if ( NeedsReading || NewRawValue != IntValue )
					{
						NeedsWriting = true;
					}
				}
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
				// "NA" in any case is the text of an unavailable property and is never turned into
				// a value. The value must not be null, since Dictionary.TryGetValue throws on a
				// null key.
				bool accept = true;
				if ( String.Compare( value, "NA", true ) == 0 )
					accept = false;

				if ( accept )
				{
					// Taken with the same lock LoadDescription holds while rebuilding the list. A
					// string not in EnumValues changes nothing. The base setter flags the write.
					lock ( EnumValues )
					{
						int rawValue = 0;
						if ( EnumValues.TryGetValue( value, out rawValue ) )
						{
							NewRawValue = (uint)rawValue;
							base.NewStrValue = value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores a pending integer value from a string
		/// </summary>
		public override string PendingStrValue
		{
			get
			{
				return base.PendingStrValue;
			}
			// Same rules as NewStrValue. The base setter also marks ChangePending.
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
						if ( EnumValues.TryGetValue( value, out rawValue ) )
						{
							PendingRawValue = (uint)rawValue;
							base.PendingStrValue = value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Defines the value for the type of enum for conversion purposes.
		/// </summary>
		// <remarks>
		// Defines the enum type for the variable, for conversion purposes.  If the variable is an image quality variable, use Type = typeof( EDSDK.EdsImageQuality ), generally.
		// </remarks>
		public Type Type
		{
			get
			{
				return ( ValueType );
			}
			set
			{
				ValueType = value;
			}
		}
		/// <summary>
		/// NewRawValue is what WriteValue sends. PendingRawValue is read only by GetPendingDouble,
		/// and only while ChangePending is set.
		/// </summary>
		protected uint NewRawValue;
		protected uint PendingRawValue;
		protected Type ValueType;

		/// <summary>
		/// Display strings of the selectable values, in description order.
		/// </summary>
		public ArrayList EnumNames;

		/// <summary>
		/// Double precision values of the selectable values.
		/// </summary>
		public ArrayList ScaledValues;

		/// <summary>
		/// Values used for nearest-match searches; log2 scale for Av and Tv.
		/// </summary>
		public ArrayList LogScaledValues;

		/// <summary>
		/// Returns a string matching the integer property value.
		/// </summary>
		public override string FormatValue()
		{
			// Linear search by value: when two labels share a raw value, the first in enumeration
			// order wins.
			int rawValue = (int)IntValue;
			if ( EnumValues != null )
			{
				foreach ( KeyValuePair<string, int> kvp in EnumValues )
					if ( rawValue == kvp.Value )
					{
						return ( PropertyContext.LabelOf( ValueType, kvp.Key ) );
					}
				// A value missing from a non-empty list shows in hex, so 0x1f gives "1f
				// (undefined)". With no list at all, the plain decimal number is returned.
				if ( EnumValues.Count > 0 )
					return ( String.Format( "{0:x} (undefined)", rawValue ) );
			}
			return ( IntValue.ToString() );
		}

		/// <summary>
		/// Overridden ToString() method to output current value of property
		/// </summary>
		public override string ToString()
		{
			return String.Format( "{0}='{1}({2})'{3}", Name, FormatValue(), IntValue, FlagsText() );
		}

        /// <summary>
        /// Fills EnumValues from the enum type's map rather than from a camera description, and
        /// marks HasPropDesc although ScaledValues and EnumNames stay empty.
        /// </summary>
        private bool LoadDictionary( Type enumType )
		{
			EnumValues = Session.GetEnumMap( enumType );
			HasPropDesc = true;
			NewDictionary = true;
			return ( true );
		}

		public CameraProperty( PropertyContext context, uint id, bool readOnly, bool isStatic, bool loadDictionary, Type enumType )
			: base( context, id, readOnly, isStatic )
		{
			Type = enumType;
			// EnumValues is null while IntValue is assigned below, so the initial StrValue is the
			// plain "0".
			EnumValues = null;
			IntValue = 0x0;
            DefaultValue = 0.0;   // default value for properties that return "0x0", like Av
			lastRawValue = 0x0;

			//Init dictionaries
			EnumValues = new Dictionary<string,int>();	//String to integer dictionary
			ValueCache = new Dictionary<string, int>();	//Capture dictionary for read values
            EnumNames = new ArrayList();
			ScaledValues = new ArrayList();               //Contains the value double
			LogScaledValues = new ArrayList();         //Contains values on a log2 scale for Av and Tv

            // Must come after the empty dictionaries are created, or the map loaded here would be
            // replaced by an empty one.
            if ( loadDictionary )
			    LoadDictionary( enumType );
		}

        /// <summary>
        /// Obtains the integer value and associated string for the property.
        /// </summary>
        public override PropertyResult ReadValue( nint context )
		{
			PropertyResult result = PropertyResult.Ok;
			uint error = 0;
			uint rawValue = 0;

			// The description is loaded first so the value read below can be labelled by
			// FormatValue.
			if ( DescNeedsReading )
                LoadDescription( Session, context );

			if ( TryLock( Session, context, true ) )
			{
				WasBusy = false;

				// Reads use IDAlternate when it is set, except for ID 0x104, which always reads
				// its own ID.
				if ( IDAlternate != 0 && ID != 0x104 )
					error = 0xffff & Session.GetPropertyData( context, IDAlternate, (int)InParam, out rawValue );
				else
					error = 0xffff & Session.GetPropertyData( context, ID, (int)InParam, out rawValue );
				if ( error == 0 )
				{
					readUndefined = ( rawValue == 0xffffffff ) ? true : false;

					// This raw image quality value is replaced before it is stored, so both
					// IntValue and the cache see the replacement.
					if ( ID == EDSDK.PropID_ImageQuality && rawValue == 0x0004ff0f )
					{
						rawValue = 0x0212ff0f;
					}
					// While the last Av read was zero and Av has no description, every Av read is
					// stored as zero. Since lastRawValue then stays zero, this holds until a
					// description fills EnumValues.
					if ( ID == EDSDK.PropID_Av && lastRawValue == 0x0 && EnumValues.Count == 0 )
					{
						rawValue = 0;
					}
					IntValue = rawValue;
					WasRead = true;

					if ( ID == EDSDK.PropID_Av && rawValue != 0 )
					{
						if ( rawValue != lastRawValue )
						{
							double scaled = ToDouble();
							if ( scaled != 0.0 )
								DefaultValue = scaled;
						}
					}
					// Updated only after the Av check above, which needs the previous read.
					lastRawValue = rawValue;

					// Only the first raw value seen for a display string is kept. Any exception,
					// including from a null DisplayString key, is swallowed so caching never fails
					// a read.
					if ( CacheEnabled )
					{
						try
						{
							if ( !ValueCache.ContainsKey( DisplayString ) )
								ValueCache.Add( DisplayString, (int)rawValue );
						}
						catch
						{
						}
					}
				}
				else if ( error == EDSDK.EDS_ERR_NOT_SUPPORTED )
				{	//Not supported
					NotSupported = true;
					if ( IsStatic )
						WasRead = true;

					StrValue = "NS";
					result = PropertyResult.Not_supported;
				}
				else if ( error == EDSDK.EDS_ERR_INVALID_PARAMETER )
				{	//Invalid parameter
					NotSupported = true;
					if ( IsStatic )
						WasRead = true;

					StrValue = "INV";
					result = PropertyResult.Invalid_Parameter;
				}
				else if ( error == EDSDK.EDS_ERR_PROPERTIES_UNAVAILABLE )
				{
					NotAvailable = true;
					if ( IsStatic )
						WasRead = true;

					StrValue = "NA";
					result = PropertyResult.Unavailable;
				}
				else if ( error == EDSDK.EDS_ERR_DEVICE_BUSY )
				{
					// Busy leaves the value and the status flags untouched, so the same read can
					// simply be repeated.
					WasBusy = true;
					result = PropertyResult.Busy;
				}
				else
				{
					result = PropertyResult.Unknown_error;
				}
				// Unlock runs for every outcome once the lock succeeded. Its own result is not
				// reported.
				TryLock( Session, context, false );
			}
			else
			{
				result = PropertyResult.Locked_failed;
			}

			return ( result );
		}

		//Property Desc functions
		/// <summary>
		/// Obtains the status of the property dictionary for this variable.
		/// </summary>
		// <remarks>
		// Generally, a true/false Boolean value is returned.  If an error occurrs when obtaining the property dictionary, false is always returned.
		// </remarks>
        public bool LoadDescription( PropertyContext context, nint handle )
		{
			bool loaded = false;
			uint error;
			EDSDK.EdsPropertyDesc desc;
            bool isMultiConstraint = false;

            // AEMode is the only property given a substitute list when its alternate ID reports no
            // values.
            if ( ID == EDSDK.PropID_AEMode ) isMultiConstraint = true;

            if ( IDAlternate != 0 )
				error = context.GetPropertyDesc( handle, IDAlternate, out desc );
			else
				error = context.GetPropertyDesc( handle, ID, out desc );
			if ( error == 0 )
			{
				// The NewStrValue and PendingStrValue setters take this same lock, so they never
				// see half-built lists.
				lock ( EnumValues )
				{
					EnumValues.Clear();
					ScaledValues.Clear();
					LogScaledValues.Clear();

                    // be sure that there are values in the PropDesc array when the alternate ID returns none
                    if (isMultiConstraint && IDAlternate != 0 && desc.NumElements == 0)
                    {
                        // Raw values 0, 1, 2 and 3 are listed, so both the loop and the
                        // NumElements check that sets HasPropDesc see four entries.
                        desc.NumElements = 4;
                        desc.PropDesc[0] = 0;
                        desc.PropDesc[1] = 1;
                        desc.PropDesc[2] = 2;
                        desc.PropDesc[3] = 3;
                    }
                    string label;

                    // A raw value without an enum name gets a "value=N" key: hex for image quality
                    // (31 gives "value=1F"), decimal otherwise ("value=31"). It gets no scaled
                    // entry and no EnumNames entry, so those lists can be shorter than EnumValues.
                    for (int index = 0; index < desc.NumElements; index++ )
					{
						int rawValue = desc.PropDesc[index];
						label = context.GetEnumName( Type, rawValue );
						if ( label == null )
						{
							if ( ID == EDSDK.PropID_ImageQuality )
								EnumValues.Add( string.Format( "value={0}", rawValue.ToString( "X" ) ), rawValue );
							else
								EnumValues.Add( string.Format( "value={0}", rawValue ), rawValue );
						}
						else
						{
							label = PropertyContext.LabelOf( Type, context.GetEnumName( Type, rawValue ) );
							if ( label == null )
								label = String.Format( "no_enum{0}", rawValue );
                                // If Add or ValueOf throws, the rest of this entry is skipped. An
                                // Add that succeeded before ValueOf failed stays in EnumValues
                                // without a scaled value.
                                try
                                {
                                    EnumValues.Add(label, rawValue);
                                    double scaled = PropertyContext.ValueOf( Type, context.GetEnumName( Type, rawValue ), DefaultValue );
                                    ScaledValues.Add( scaled );
                                    // Tv and Av are kept as log2 so FindNearestName compares in
                                    // stops: 1/250 s becomes about -7.97 and f/8 becomes 3. A
                                    // scaled value of zero gives negative infinity, which loses to
                                    // any finite entry.
                                    if ( ID == EDSDK.PropID_Tv || ID == EDSDK.PropID_Av )
                                        LogScaledValues.Add(Math.Log(scaled, 2));
                                    else
                                        LogScaledValues.Add(scaled);
                                }
                                catch
                                {
                                }
						}
					}

                    // A new list, not a cleared one. It holds only named values, in dictionary
                    // enumeration order, which StepValue steps through.
                    EnumNames = new System.Collections.ArrayList();
                    foreach (KeyValuePair<string, int> kvp in EnumValues)
						if ( context.GetEnumName( Type, kvp.Value ) != null )
							EnumNames.Add( kvp.Key );
				}

				// HasPropDesc follows whether the camera listed any values. DescNeedsReading is
				// cleared even for an empty list, so that list is not fetched again until the flag
				// is set.
				if ( desc.NumElements > 0 )
				{
					loaded = true;
					HasPropDesc = true;
					NewDictionary = true;
				}
				else
				{
					HasPropDesc = false;
				}
				DescNeedsReading = false;
			}

			// A failed GetPropertyDesc leaves the old lists and DescNeedsReading as they were, so
			// the next ReadValue tries again.
			if ( !loaded )
				HasPropDesc = false;

			return ( loaded );
		}

		/// <summary>
		/// Writes the new integer value to the camera.
		/// </summary>
		public override PropertyResult WriteValue( PropertyContext context, nint handle )
		{
			PropertyResult result = PropertyResult.Ok;
			// Nothing is sent and Ok is returned unless a setter flagged NeedsWriting.
			if ( NeedsWriting )
			{
				if ( TryLock( context, handle, true ) )
				{
					uint error = 0;
					WasBusy = false;

					// Writes go to IDAlternate whenever it is set; ReadValue's 0x104 exception
					// does not apply here. The value is always sent as 4 bytes.
					if ( IDAlternate != 0 )
						error = context.SetPropertyData( handle, IDAlternate, (int)InParam, 4, NewRawValue );
					else
						error = context.SetPropertyData( handle, ID, (int)InParam, 4, NewRawValue );
					// On success the written value becomes IntValue without a read-back, and
					// NeedsReading asks for the camera's value again. A properties mismatch
					// returns Ok but leaves NeedsWriting set, so a later WriteValue sends it
					// again.
					if ( error == 0 )
					{
						NeedsReading = true;
						IntValue = NewRawValue;
						WasWritten = true;
						LastWrittenTime = DateTime.Now;
						LastWrittenValueDble = ToDouble();
					}
					else if ( error == EDSDK.EDS_ERR_PROPERTIES_MISMATCH )
					{	//Mismatch is not reported as a failure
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
						WasBusy = true;
						result = PropertyResult.Busy;
					}
					else
					{
						result = PropertyResult.Unknown_error;
					}
					TryLock( context, handle, false );
				}
				else
				{
					result = PropertyResult.Locked_failed;
				}
			}
			return ( result );
		}



        //******************************
        //******** GUI Handlers ********
        //******************************

        /// <summary>
        /// Takes the pending edit as the current selection.
        /// </summary>
        public override void ApplyEdit()
        {
            // The pending string wins when it exists and differs, ignoring case, from the last
            // read display.
            CurrentDisplay = DisplayString;
            if ( NewStrValue != null && String.Compare( CurrentDisplay, NewStrValue, true ) != 0 )
            {
                CurrentDisplay = NewStrValue;
            }
        }

        /// <summary>
        /// Obtains string from incremented position in ComboBox.
        /// </summary>
        public override string StepValue( int procRoutine )
        {
            // A display not found in EnumNames returns DisplayString and stages nothing.
            int position = EnumNames.IndexOf( this.CurrentDisplay );
            if ( position < 0 )
                return DisplayString;

            // Clamped to the list ends: from index 2 of 5 entries, +4 gives index 4 and -9 gives
            // 0. Assigning NewStrValue stages the write.
            position += procRoutine;	//Change selection
            if ( position < 0 )
                position = 0;
            else if ( position >= EnumNames.Count )
                position = EnumNames.Count - 1;
            NewStrValue = EnumNames [ position ] as string;
            return ( NewStrValue );
        }

        /// <summary>
        /// Sets the stored string equal to the ComboBox string.
        /// </summary>
        public override void SaveValue()
        {
            Saved = this.DisplayString;
        }

        /// <summary>
        /// Returns display string after saved.
        /// </summary>
        public override string RestoreValue()
        {
            // A null or empty saved value keeps the current NewStrValue.
            if ( Saved != null && Saved.Length > 0 )
            {
                NewStrValue = Saved;
            }
            return ( NewStrValue );
        }

        /// <summary>
        /// Returns the label whose value is nearest to the given value, or an empty string.
        /// </summary>
        public override string FindNearestName( double exposure )
        {
            // The index found in LogScaledValues is read from EnumNames, so both lists must hold
            // the same entries in the same order. Ties keep the earlier entry, since only a
            // strictly smaller error moves the index.
            string s = "";
            if (LogScaledValues.Count > 0)
            {
                double logexposure;
                double error;
                int index = 0;
                // Tv and Av are matched in log2 space, so exposure 0.004 (about -7.97) picks 1/250
                // over 1/125. An exposure of zero or less gives a non-finite log, and entry 0 is
                // kept.
                if (ID == EDSDK.PropID_Tv)
                {
                    logexposure = Math.Log(exposure, 2);
                    index = 0;
                    error = Math.Abs((double)LogScaledValues[0] - logexposure);
                    for (int i = 1; i < LogScaledValues.Count; i++)
                    {
                        if (Math.Abs((double)LogScaledValues[i] - logexposure) < error)
                        {
                            error = Math.Abs((double)LogScaledValues[i] - logexposure);
                            index = i;
                        }
                    }
                    // With no named values, Tv returns "Bulb".
                    if (index >= EnumNames.Count)
                        index = EnumNames.Count - 1;
                    if (index < 0)
                        index = 0;
                    if (EnumNames.Count > 0)
                        s = (string)EnumNames[index];
                    else
                        s = "Bulb";
                }
                else if (ID == EDSDK.PropID_Av)
                {
                    logexposure = Math.Log(exposure, 2);
                    index = 0;
                    error = Math.Abs((double)LogScaledValues[0] - logexposure);
                    for (int i = 1; i < LogScaledValues.Count; i++)
                    {
                        if (Math.Abs((double)LogScaledValues[i] - logexposure) < error)
                        {
                            error = Math.Abs((double)LogScaledValues[i] - logexposure);
                            index = i;
                        }
                    }
                    if (index >= 0)
                        s = (string)EnumNames[index];
                }
                else if (ID == EDSDK.PropID_ISOSpeed)
                {
                    index = 0;
                    error = Math.Abs((double)LogScaledValues[0] - exposure);
                    for (int i = 1; i < LogScaledValues.Count; i++)
                    {
                        if (Math.Abs((double)LogScaledValues[i] - exposure) < error)
                        {
                            error = Math.Abs((double)LogScaledValues[i] - exposure);
                            index = i;
                        }
                    }
                    if (index >= 0)
                    {
                        s = (string)EnumNames[index];
                        // ISO never returns "Auto"; the entry after it is taken instead.
                        if (String.Compare(s, "Auto", true) == 0)
                            s = (string)EnumNames[index + 1];
                    }
                }
                return (s);
            }
            else
                return (s);
        }




        #region GetPropertyValue Conversion
        /// <summary>
        /// Returns the double precision value of the current property value.
        /// </summary>
        public override double ToDouble()
        {
            // Order: exact label match, then Av zero through an empty label, then the raw integer.
            // With no labels at all, the current StrValue is converted.
            int rawValue = (int)IntValue;
            if ( EnumValues != null )
            {

                foreach ( KeyValuePair<string, int> kvp in EnumValues )
                    if ( rawValue == kvp.Value )
                    {
                        return ( PropertyContext.ValueOf( ValueType, kvp.Key, DefaultValue ) );
                    }
                if ( EnumValues.Count > 0 )
                {	//String conversion failed, attempt known defaults
                    // Av zero has no label of its own, so it is converted with DefaultValue, the
                    // last nonzero Av.
                    if ( ID == EDSDK.PropID_Av && rawValue == 0 )
                    {
                        return ( PropertyContext.ValueOf( ValueType, "", DefaultValue ) );
                    }
                    return ( base.ToDouble() );
                }
                if ( ValueType != null )
                    return ( PropertyContext.ValueOf( ValueType, this.StrValue, DefaultValue ) );
            }
            return ( base.ToDouble() );    //String did not match a known value
        }

        /// <summary>
        /// Obtains the double precision value of the first selectable value.
        /// </summary>
        public override double GetFirstScaled()
        {
            if ( EnumValues != null )
            {
                if ( ScaledValues.Count > 0 )
                {
                    double first = (double)ScaledValues[0];
                    // A first value of zero or less is skipped for the second: [0, 0.5, 1] gives
                    // 0.5.
                    if (first <= 0 && ScaledValues.Count > 1)
                        return (double)ScaledValues[1];
                    return ( first );
                }
                if ( ValueType != null )
                    return ( PropertyContext.ValueOf( ValueType, this.StrValue, DefaultValue ) );
            }
            return ( base.ToDouble() );
        }

        /// <summary>
        /// Obtains the double precision value of the last selectable value.
        /// </summary>
        public override double GetLastScaled()
        {
            if ( EnumValues != null )
            {
                if ( ScaledValues.Count > 0 )
                    return ( (double)ScaledValues[ ScaledValues.Count - 1 ] );
                if ( ValueType != null )
                    return ( PropertyContext.ValueOf( ValueType, this.StrValue, DefaultValue ) );
            }
            return ( base.ToDouble() );
        }

        /// <summary>
        /// Returns the double precision value of the pending edit (change pending) within our database.
        /// </summary>
        // <remarks>
        // If no change is pending, the current value is returned.
        // </remarks>
        public override double GetPendingDouble()
        {
            if ( !ChangePending )
                return ( ToDouble() );

            int rawValue = (int)PendingRawValue;
            if ( EnumValues != null )
            {
                foreach ( KeyValuePair<string, int> kvp in EnumValues )
                    if ( rawValue == kvp.Value )
                    {
                        return ( PropertyContext.ValueOf( ValueType, kvp.Key, DefaultValue ) );
                    }
                if ( EnumValues.Count > 0 )
                    return ( base.ToDouble() );
                if ( ValueType != null )
                    return ( PropertyContext.ValueOf( ValueType, this.StrValue, DefaultValue ) );
            }
            return ( base.ToDouble() );
        }
        #endregion
    }



}
