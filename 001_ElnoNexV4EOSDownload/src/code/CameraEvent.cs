/*
 * Payload classes for camera session events: each keeps the raw numbers and pointers it is built
 * with in public fields and formats them in ToString as an event tag plus values, with pointers
 * shown in hex. The property and object event classes also resolve a readable name through EDSDK
 * when constructed, so that name is fixed once.
 */
using System;
using SOLDAFEN;
using App.Events.Jobs;



namespace App.Events.Core{

	public class PropertyChangeEventArgs:EventArgs {
		public uint PropertyId;
		public uint Param;
		public IntPtr Context;
		public string PropertyName;
		public PropertyChangeEventArgs(uint evn,uint p,IntPtr c)	  {
			PropertyId=evn;
			Param=p;Context=c;
			// The name is looked up only here; assigning PropertyId afterwards leaves PropertyName
			// showing the old id.
			PropertyName=EDSDK.RawPropertyID(evn);
		}
		public override string ToString(){
			// Id is printed in uppercase hex and the context as a hex pointer, so PropertyId 4096
			// with context 255 gives 1000 and FF.
			return String.Format("EvPropChng: {0} {1:X}, param={2}, context={3}",PropertyName,PropertyId,Param,Context.ToString("X"));
		}
	}


	public class ObjectEventArgs:EventArgs {
		public uint EventId;
		public IntPtr InRef;
		public IntPtr Context;
		public string EventName;
		public ObjectEventArgs(uint ev,IntPtr i,IntPtr c)	{
			EventId=ev;InRef=i;Context=c;
			// Like PropertyName, EventName is taken from EDSDK when the object is built and is not
			// refreshed later.
			EventName=EDSDK.RawObjectEvent(ev);
		}
		public override string ToString(){
			return String.Format("EvObjectEvent: {0} {1:X}, inref={2}, context={3}",EventName,EventId,InRef.ToString("X"),Context.ToString("X"));
		}
	}
}

namespace App.Events.Results{

	/// <summary>
	/// Unlike the other argument classes here, this one derives from CameraEventArgs and keeps its
	/// item behind a settable property.
	/// </summary>
	public class ImageArgs:CameraEventArgs{	
		ImageFile _item;
		public ImageArgs(ImageFile item)		{Item=item;}
		public override string ToString(){return String.Format("EvItemCreated: Item={0:X}",Item);}
		public ImageFile Item{get{return _item;}set{_item=value;}}
	  }

	public class AfResultEventArgs:EventArgs {
		public uint Param;
		public IntPtr Context;
		public AfResultEventArgs		(uint param,IntPtr context)	{Param=param;Context=context;}
		public override string ToString(){
			return String.Format("EvAfResult: param={0}, context={1}",Param,Context.ToString("X"));
		}
	}
}

namespace App.Camera{

	public class BulbExposureTimeEventArgs:EventArgs {
		public uint Param;
		public IntPtr Context;
		public BulbExposureTimeEventArgs(uint param,IntPtr context){Param=param;Context=context;}
		public override string ToString(){return String.Format("EvBulbExposureTime: param={0}, context={1}",Param,Context.ToString("X"));}
	}

	public class InternalErrorEventArgs:EventArgs {
		public IntPtr InRef;
		public IntPtr Context;
		public string Message;
		public InternalErrorEventArgs	(IntPtr iref,IntPtr context,string info)	{Context=context;InRef=iref;Message=info;}
		public override string ToString(){return String.Format("EvInternalError: {0}, inref={1}, context={2}",Message,InRef.ToString("X"),Context.ToString("X"));}
	}
}

namespace App.Events.Capture{

	public class CaptureErrorEventArgs:EventArgs {
		public IntPtr Context;
		public uint ErrorCode;
		public CaptureErrorEventArgs		(uint param,IntPtr context)	{Context=context;ErrorCode=param;}
		public override string ToString(){
			
			// Enum.GetName returns null when ErrorCode matches no member of EdsCaptureError, which
			// sends the code to the fallback labels below.
			string errorText = Enum.GetName(typeof(EDSDK.EdsCaptureError),ErrorCode);
			if( errorText==null){
				string num ="";
				// The first two checks form an if/else chain while the bulb check stands alone;
				// since all three values differ, at most one label is set.
				if(ErrorCode==0x8D01)num = "Auto focus failure";
				else if(ErrorCode==0xAD21)num = "Capture failure";
				if(ErrorCode==0x8D03)num="Bulb start error";
				// Label comes first and the code in lowercase hex, so 0x8D03 gives "Bulb start
				// error 8d03", while an unlisted code such as 0x1234 gives " 1234" with a leading
				// space.
				errorText =  String.Format("{1} {0:x}",ErrorCode, num);
			}
			return String.Format("EvCaptureError: {0}",errorText);
		}
	}
}

namespace App.Events.Shutdown{

	public class WillSoonShutDownEventArgs:EventArgs {
		public uint Seconds;
		public IntPtr Context;
		public WillSoonShutDownEventArgs	(uint secs,IntPtr context)	{Seconds=secs;Context=context;}
		public override string ToString(){return String.Format("EvWillSoonShutDown: seconds={0}, context={1}",Seconds,Context.ToString("X"));}
	}
}

namespace App.Events.Commands{

	public class ShutdownTimerUpdateEventArgs:EventArgs {
		public IntPtr Context;
		public ShutdownTimerUpdateEventArgs(IntPtr context)				{Context=context;}
		public override string ToString(){return String.Format("EvShutdownTimerUpdate: context={0}",Context.ToString("X"));}
	}
}

namespace CameraSdk{

	public class ShutdownEventArgs:EventArgs {
		public IntPtr Context;
		public ShutdownEventArgs(IntPtr context)							{Context=context;}
		public override string ToString(){return String.Format("EvShutdown: context={0}",Context.ToString("X"));}
	}
}

namespace App.Events.Jobs{

	public class JobStatusChangedEventArgs:EventArgs{
		public uint Param;
		public IntPtr Context;
		public JobStatusChangedEventArgs(uint p,IntPtr c){Param=p;Context=c;}
		public override string ToString(){return String.Format("EvJobStatusChanged: param={0}, context={1}",Param,Context.ToString("X"));}
	}
}
