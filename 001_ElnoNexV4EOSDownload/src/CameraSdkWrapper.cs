/*
 * Wraps the native camera SDK in a PropertyContext subclass, exposing each native entry point
 * through P/Invoke as an override that returns the raw uint status code. Most overrides pass their
 * arguments straight through. The property getters share one pattern: allocate an unmanaged
 * buffer, call EdsGetPropertyData, copy the bytes into a managed value, then free the buffer. A
 * few wrappers convert between 64-bit native values and the 32-bit values used on the managed
 * side. The constructor sets the context's Name and PropVersion, and the two enum lookups map four
 * image-quality enum types to their Eds29 counterparts before deferring to the base class.
 */
using System;

using SOLDAFEN.EDSDK;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace App.Events.Capture
{
	/// <summary>
	/// Holds no native state of its own; every handle (camera, list, stream, image, directory item)
	/// is owned by the caller and passed in on each call.
	/// </summary>
	public class CameraSdkWrapper: App.Events.Core.PropertyContext
	{
		#region EDSDK Methods

		/// <summary>
		/// Every import in this class loads the library from the same relative path,
		/// EDSDKDll3.8.0/EDSDK.dll, so moving or renaming the DLL means updating every DllImport
		/// attribute.
		/// </summary>
		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsInitializeSDK")]
		private static extern uint EdsInitializeSDK();

		/// <summary>
		/// Returns the native status code unchanged; elsewhere in this class (GetFocusInfo) a
		/// result of 0 is treated as success.
		/// </summary>
		public override uint Initialize()
		{
			return EdsInitializeSDK();
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsTerminateSDK")]
		private static extern uint EdsTerminateSDK();

		public override uint Terminate()
		{
			return EdsTerminateSDK();
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsSetCameraAddedHandler")]
		private static extern uint EdsSetCameraAddedHandler(EdsCameraAddedHandler p0, System.IntPtr p1);

		/// <summary>
		/// The inContext argument is ignored, and IntPtr.Zero is always sent to the native side.
		/// The caller must keep a managed reference to the handler delegate for as long as the SDK
		/// may invoke it, because the marshaled function pointer does not keep the delegate alive.
		/// </summary>
		public override uint RegisterCameraAdded(EdsCameraAddedHandler cameraAddedHandler, IntPtr inContext)
		{
			return EdsSetCameraAddedHandler(cameraAddedHandler, IntPtr.Zero);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsSetPropertyEventHandler")]
		private static extern uint EdsSetPropertyEventHandler(System.IntPtr p0, uint p1, EdsPropertyEventHandler p2, System.IntPtr p3);

		/// <summary>
		/// Unlike RegisterCameraAdded, this forwards the caller's context pointer; the same
		/// delegate-lifetime rule applies to the handler.
		/// </summary>
		public override uint RegisterPropertyEvent(IntPtr camera, uint inEvent, EdsPropertyEventHandler inPropertyEventHandler, IntPtr inContext)
		{
			return EdsSetPropertyEventHandler(camera, inEvent, inPropertyEventHandler, inContext);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsSetObjectEventHandler")]
		private static extern uint EdsSetObjectEventHandler(System.IntPtr p0, uint p1, EdsObjectEventHandler p2, System.IntPtr p3);

		/// <summary>
		/// The parameter is named inPropertyEventHandler, but it is an object-event delegate,
		/// forwarded unchanged.
		/// </summary>
		public override uint RegisterObjectEvent(IntPtr camera, uint inEvent, EdsObjectEventHandler inPropertyEventHandler, IntPtr inContext)
		{
			return EdsSetObjectEventHandler(camera, inEvent, inPropertyEventHandler, inContext);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsSetCameraStateEventHandler")]
		private static extern uint EdsSetCameraStateEventHandler(System.IntPtr p0, uint p1, EdsStateEventHandler p2, System.IntPtr p3);

		/// <summary>
		/// Registers a camera-state handler; the context and delegate-lifetime rules match
		/// RegisterPropertyEvent.
		/// </summary>
		public override uint RegisterStateEvent(IntPtr camera, uint inEvent, EdsStateEventHandler inPropertyEventHandler, IntPtr inContext)
		{
			return EdsSetCameraStateEventHandler(camera, inEvent, inPropertyEventHandler, inContext);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetCameraList")]
		private static extern uint EdsGetCameraList(out System.IntPtr p0);

		/// <summary>
		/// The handle returned here matches the inRef parameter of GetChildCount and
		/// GetChildAtIndex, which together enumerate entries by index from 0 to count - 1.
		/// </summary>
		public override uint GetCameraList(out IntPtr outCameraList)
		{
			return EdsGetCameraList(out outCameraList);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetChildCount")]
		private static extern uint EdsGetChildCount(System.IntPtr p0, out int p1);

		public override uint GetChildCount(IntPtr inRef, out int outCount)
		{
			return EdsGetChildCount(inRef, out outCount);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetChildAtIndex")]
		private static extern uint EdsGetChildAtIndex(System.IntPtr p0, int p1, out System.IntPtr p2);

		public override uint GetChildAtIndex(IntPtr inRef, int inIndex, out IntPtr outCamera)
		{
			return EdsGetChildAtIndex(inRef, inIndex, out outCamera);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetDeviceInfo")]
		private static extern uint EdsGetDeviceInfo(System.IntPtr p0, out EdsDeviceInfo p1);

		/// <summary>
		/// EdsDeviceInfo is filled directly by the native call through the out struct, using its
		/// managed layout.
		/// </summary>
		public override uint GetDeviceInfo(IntPtr inCameraRef, out EdsDeviceInfo outDeviceInfo)
		{
			return EdsGetDeviceInfo(inCameraRef, out outDeviceInfo);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsOpenSession")]
		private static extern uint EdsOpenSession(System.IntPtr p0);

		public override uint OpenSession(IntPtr inCameraRef)
		{
			return EdsOpenSession(inCameraRef);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsCloseSession")]
		private static extern uint EdsCloseSession(System.IntPtr p0);

		public override uint CloseSession(IntPtr inCameraRef)
		{
			return EdsCloseSession(inCameraRef);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsRelease")]
		private static extern uint EdsRelease(System.IntPtr p0);

		/// <summary>
		/// Forwards any SDK reference to EdsRelease; the caller decides when a handle is no longer
		/// used.
		/// </summary>
		public override uint ReleaseReference(IntPtr inRef)
		{
			return EdsRelease(inRef);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetPropertySize")]
		private static extern uint EdsGetPropertySize(System.IntPtr p0, uint p1, int p2, out SOLDAFEN.EDSDK.EdsDataType p3, out int p4);

		/// <summary>
		/// Reports both the data type and the byte size of a property. The string and focus-info
		/// getters below call the underlying import to size their buffers.
		/// </summary>
		public override uint GetPropertySize(IntPtr camera, uint inPropertyID, int inParam, out EdsDataType outDataType, out int outSize)
		{
			return EdsGetPropertySize(camera, inPropertyID, inParam, out outDataType, out outSize);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetPropertyData")]
		private static extern uint EdsGetPropertyData(System.IntPtr p0, uint p1, int p2, int p3, System.IntPtr p4);

		/// <summary>
		/// Sizes the buffer with Marshal.SizeOf(uint), which is 4 bytes, and reads back one uint.
		/// The buffer is decoded whatever the result code, so callers should check the returned
		/// code before trusting outPropertyData.
		/// </summary>
		public override uint GetPropertyUInt(IntPtr camera, uint inPropertyID, int inParam, out uint outPropertyData)
		{
			int inPropertySize = Marshal.SizeOf(typeof(uint));
			IntPtr inPropertyData = Marshal.AllocHGlobal(inPropertySize);
			uint ret = EdsGetPropertyData(camera, inPropertyID, inParam, inPropertySize, inPropertyData);
			// PtrToStructure copies the value into managed memory, which is why the buffer can be
			// freed on the next line without affecting outPropertyData.
			outPropertyData = (uint)Marshal.PtrToStructure(inPropertyData, typeof(uint));
			Marshal.FreeHGlobal(inPropertyData);

			return ret;
		}

		/// <summary>
		/// Same pattern as GetPropertyUInt, with the buffer sized to the managed layout of EdsTime;
		/// that layout must match what the native side writes for the property.
		/// </summary>
		public override uint GetPropertyTime(IntPtr camera, uint inPropertyID, int inParam, out SOLDAFEN.EDSDK.EdsTime outPropertyData)
		{
			int inPropertySize = Marshal.SizeOf(typeof(SOLDAFEN.EDSDK.EdsTime));
			IntPtr inPropertyData = Marshal.AllocHGlobal(inPropertySize);
			uint ret = EdsGetPropertyData(camera, inPropertyID, inParam, inPropertySize, inPropertyData);
			outPropertyData = (EdsTime)Marshal.PtrToStructure(inPropertyData, typeof(EdsTime));
			Marshal.FreeHGlobal(inPropertyData);

			return ret;
		}

		/// <summary>
		/// The size query always uses 0 as its parameter rather than inParam, and its return code
		/// is overwritten by the data call, so only the second result reaches the caller.
		/// </summary>
		public override uint GetPropertyString(IntPtr camera, uint inPropertyID, int inParam, out string outPropertyData)
		{
			int size = 0;
			SOLDAFEN.EDSDK.EdsDataType outDataType;
			uint ret = EdsGetPropertySize(camera, inPropertyID, 0, out outDataType, out size);

			// If the native side reports a size of 0, a 256-byte buffer is used instead; for
			// example, a reported size of 0 yields AllocHGlobal(256), while a reported 32
			// allocates exactly 32 bytes.
			if (size == 0) size = 256;

			IntPtr inPropertyData = Marshal.AllocHGlobal(size);
			ret = EdsGetPropertyData(camera, inPropertyID, inParam, size, inPropertyData);
			// The buffer is read as a null-terminated ANSI string, so the text ends at the first
			// zero byte within the buffer.
			outPropertyData = Marshal.PtrToStringAnsi(inPropertyData);
			Marshal.FreeHGlobal(inPropertyData);

			return ret;
		}

		/// <summary>
		/// Identical in body to GetPropertyString: same size query with parameter 0, the same
		/// 256-byte fallback and ANSI decoding.
		/// </summary>
		public override uint GetPropertyStringCopy(IntPtr camera, uint inPropertyID, int inParam, out string outPropertyData)
		{
			int size = 0;
			SOLDAFEN.EDSDK.EdsDataType outDataType;
			uint ret = EdsGetPropertySize(camera, inPropertyID, 0, out outDataType, out size);

			if (size == 0) size = 256;

			IntPtr inPropertyData = Marshal.AllocHGlobal(size);
			ret = EdsGetPropertyData(camera, inPropertyID, inParam, size, inPropertyData);
			outPropertyData = Marshal.PtrToStringAnsi(inPropertyData);
			Marshal.FreeHGlobal(inPropertyData);

			return ret;
		}

		/// <summary>
		/// Unlike the fixed-size getters, this sizes the buffer from the size the native side
		/// reports rather than from Marshal.SizeOf.
		/// </summary>
		public override uint GetFocusInfo(IntPtr camera, uint inPropertyID, int inParam, out EdsFocusInfo outPropertyData)
		{
			int inPropertySize = 0;
			EdsDataType outDataType;
			uint ret = EdsGetPropertySize(camera, inPropertyID, 0, out outDataType, out inPropertySize);

			IntPtr inPropertyData = Marshal.AllocHGlobal(inPropertySize);
			ret = EdsGetPropertyData(camera, inPropertyID, inParam, inPropertySize, inPropertyData);
			// The struct is decoded only on a 0 result; any other code yields a default
			// EdsFocusInfo, so callers get zeroed fields instead of unread buffer contents.
			if (ret == 0)
				outPropertyData = (EdsFocusInfo)Marshal.PtrToStructure(inPropertyData, typeof(EdsFocusInfo));
			else
				outPropertyData = new EdsFocusInfo();
			Marshal.FreeHGlobal(inPropertyData);

			return ret;
		}

		/// <summary>
		/// Fixed-size getter for an EdsRational, following the same allocate, read, copy and free
		/// sequence as GetPropertyUInt.
		/// </summary>
		public override uint GetRational(IntPtr camera, uint inPropertyID, int inParam, out EdsRational outPropertyData)
		{
			int inPropertySize = Marshal.SizeOf(typeof(EdsRational));
			IntPtr inPropertyData = Marshal.AllocHGlobal(inPropertySize);
			uint ret = EdsGetPropertyData(camera, inPropertyID, inParam, inPropertySize, inPropertyData);
			outPropertyData = (EdsRational)Marshal.PtrToStructure(inPropertyData, typeof(EdsRational));
			Marshal.FreeHGlobal(inPropertyData);

			return ret;
		}
		
		/// <summary>
		/// Reads an EdsPoint using the same fixed-size pattern; the output is decoded even when the
		/// call fails.
		/// </summary>
		public override uint GetPoint(IntPtr camera, uint inPropertyID, int inParam, out EdsPoint outPropertyData)
		{
			int inPropertySize = Marshal.SizeOf(typeof(EdsPoint));
			IntPtr inPropertyData = Marshal.AllocHGlobal(inPropertySize);
			uint ret = EdsGetPropertyData(camera, inPropertyID, inParam, inPropertySize, inPropertyData);
			outPropertyData = (EdsPoint)Marshal.PtrToStructure(inPropertyData, typeof(EdsPoint));
			Marshal.FreeHGlobal(inPropertyData);

			return ret;
		}

		/// <summary>
		/// Reads an EdsRect with the fixed-size pattern; the managed struct size decides how many
		/// bytes are requested.
		/// </summary>
		public override uint GetRect(IntPtr camera, uint inPropertyID, int inParam, out EdsRect outPropertyData)
		{
			int inPropertySize = Marshal.SizeOf(typeof(EdsRect));
			IntPtr inPropertyData = Marshal.AllocHGlobal(inPropertySize);
			uint ret = EdsGetPropertyData(camera, inPropertyID, inParam, inPropertySize, inPropertyData);
			outPropertyData = (EdsRect)Marshal.PtrToStructure(inPropertyData, typeof(EdsRect));
			Marshal.FreeHGlobal(inPropertyData);

			return ret;
		}

		/// <summary>
		/// Reads an EdsSize with the fixed-size pattern.
		/// </summary>
		public override uint GetSize(IntPtr camera, uint inPropertyID, int inParam, out EdsSize outPropertyData)
		{
			int inPropertySize = Marshal.SizeOf(typeof(EdsSize));
			IntPtr inPropertyData = Marshal.AllocHGlobal(inPropertySize);
			uint ret = EdsGetPropertyData(camera, inPropertyID, inParam, inPropertySize, inPropertyData);
			outPropertyData = (EdsSize)Marshal.PtrToStructure(inPropertyData, typeof(EdsSize));
			Marshal.FreeHGlobal(inPropertyData);

			return ret;
		}

		/// <summary>
		/// Reads an EdsHistogram with the fixed-size pattern. Its managed size sets the buffer
		/// length, so the struct's marshaling layout has to cover the full native histogram.
		/// </summary>
		public override uint GetHistogram(IntPtr camera, uint inPropertyID, int inParam, out EdsHistogram outPropertyData)
		{
			int inPropertySize = Marshal.SizeOf(typeof(EdsHistogram));
			IntPtr inPropertyData = Marshal.AllocHGlobal(inPropertySize);
			uint ret = EdsGetPropertyData(camera, inPropertyID, inParam, inPropertySize, inPropertyData);
			outPropertyData = (EdsHistogram)Marshal.PtrToStructure(inPropertyData, typeof(EdsHistogram));
			Marshal.FreeHGlobal(inPropertyData);

			return ret;
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetDirectoryItemInfo")]
		private static extern uint EdsGetDirectoryItemInfo(System.IntPtr p0, out EdsDirectoryItemInfo64 p1);

		/// <summary>
		/// The native call fills the 64-bit item struct, which is then copied field by field into
		/// the 32-bit EdsDirectoryItemInfo that callers use.
		/// </summary>
		public override uint GetDirectoryItemInfo(IntPtr inDirItemRef, out EdsDirectoryItemInfo outDirItemInfo)
		{
			EdsDirectoryItemInfo64 dirItem;
			uint exitCode = EdsGetDirectoryItemInfo(inDirItemRef, out dirItem);

			// The cast keeps only the low 32 bits of the size: a 5 GiB item (5368709120 bytes) is
			// reported as 1073741824.
			outDirItemInfo.Size = (uint)dirItem.Size;
			outDirItemInfo.isFolder = dirItem.isFolder;
			outDirItemInfo.GroupID = dirItem.GroupID;
			outDirItemInfo.Option = dirItem.Option;
			outDirItemInfo.szFileName = dirItem.szFileName;

			return exitCode;
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsSendCommand")]
		private static extern uint EdsSendCommand(System.IntPtr p0, uint p1, int p2);

		/// <summary>
		/// Forwards a command code and its integer parameter unchanged.
		/// </summary>
		public override uint SendCommand(IntPtr camera, uint inCommand, int inParam)
		{
			return EdsSendCommand(camera, inCommand, inParam);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsSendStatusCommand")]
		private static extern uint EdsSendStatusCommand(System.IntPtr p0, uint p1, int p2);

		/// <summary>
		/// Forwards a status command; the same pass-through as SendCommand, but to
		/// EdsSendStatusCommand.
		/// </summary>
		public override uint SendStatusCommand(IntPtr camera, uint inCommand, int inParam)
		{
			return EdsSendStatusCommand(camera, inCommand, inParam);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsSetPropertyData")]
		private static extern uint EdsSetPropertyData(System.IntPtr p0, uint p1, int p2, int p3, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.AsAny)] System.Object p4);

		/// <summary>
		/// AsAny marshals inPropertyData according to its runtime type, so inPropertySize must
		/// equal the number of bytes that type occupies natively, for example 4 for a uint.
		/// </summary>
		public override uint SetPropertyData(IntPtr camera, uint inPropertyID, int inParam, int inPropertySize, [In, MarshalAs(UnmanagedType.AsAny)] object inPropertyData)
		{
			return EdsSetPropertyData(camera, inPropertyID, inParam, inPropertySize, inPropertyData);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetPropertyDesc")]
		private static extern uint EdsGetPropertyDesc(System.IntPtr p0, uint p1, out EdsPropertyDesc p2);

		/// <summary>
		/// The descriptor struct is filled in place by the native call.
		/// </summary>
		public override uint GetPropertyDesc(IntPtr camera, uint propertyID, out EdsPropertyDesc propertyDesc)
		{
			return EdsGetPropertyDesc(camera, propertyID, out propertyDesc);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsCreateFileStream")]
		private static extern uint EdsCreateFileStream(System.String p0, SOLDAFEN.EDSDK.EdsFileCreateDisposition p1, SOLDAFEN.EDSDK.EdsAccess p2, out System.IntPtr p3);

		/// <summary>
		/// With no CharSet given on the import, filePath is marshaled with the default ANSI
		/// conversion, so characters outside the system code page may not reach the native side
		/// intact.
		/// </summary>
		public override uint CreateFileStream(string filePath, EdsFileCreateDisposition edsFileCreateDisposition, EdsAccess edsAccess, out IntPtr outStream)
		{
			return EdsCreateFileStream(filePath, edsFileCreateDisposition, edsAccess, out outStream);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsSetProgressCallback")]
		private static extern uint EdsSetProgressCallback(System.IntPtr p0, EdsProgressCallback p1, SOLDAFEN.EDSDK.EdsProgressOption p2, System.IntPtr p3);

		/// <summary>
		/// The callback delegate must stay referenced by the caller for as long as progress may be
		/// reported, for the same reason as the event handlers.
		/// </summary>
		public override uint SetProgressCallback(IntPtr inRef, EdsProgressCallback callback, EdsProgressOption option, IntPtr context)
		{
			return EdsSetProgressCallback(inRef, callback, option, context);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsDownload")]
		private static extern uint EdsDownload(System.IntPtr p0, ulong p1, System.IntPtr p2);

		/// <summary>
		/// toPosition is a uint that is widened to the native ulong parameter, so positions above
		/// 4294967295 cannot be requested through this wrapper.
		/// </summary>
		public override uint Download(IntPtr inRef, uint toPosition, IntPtr inPointer)
		{
			return EdsDownload(inRef, toPosition, inPointer);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsCreateMemoryStream")]
		private static extern uint EdsCreateMemoryStream(ulong p0, out System.IntPtr p1);

		/// <summary>
		/// bufferSize is widened from uint to the native ulong, which caps the buffer this wrapper
		/// can request at 4294967295 bytes.
		/// </summary>
		public override uint CreateMemoryStream(uint bufferSize, out IntPtr outStream)
		{
			return EdsCreateMemoryStream(bufferSize, out outStream);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsCreateMemoryStreamFromPointer")]
		private static extern uint EdsCreateMemoryStreamFromPointer(System.IntPtr p0, ulong p1, out System.IntPtr p2);

		/// <summary>
		/// Wraps an existing memory block, given by inRef, in a stream; the size is widened from
		/// uint to ulong as in CreateMemoryStream.
		/// </summary>
		public override uint CreateMemoryStreamFromPointer(IntPtr inRef, uint bufferSize, out IntPtr inStream)
		{
			return EdsCreateMemoryStreamFromPointer(inRef, bufferSize, out inStream);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetLength")]
		private static extern uint EdsGetLength(System.IntPtr p0, out ulong p1);

		/// <summary>
		/// The 64-bit native length is narrowed by a cast, so a length of 4294967296 is reported as
		/// 0. The output is assigned whatever the status code.
		/// </summary>
		public override uint GetLengthUInt(IntPtr inStream, out uint length)
		{
			ulong outLong = 0;
			uint returned = EdsGetLength(inStream, out outLong);
			length = (uint)outLong;
			return returned;
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsCreateImageRef")]
		private static extern uint EdsCreateImageRef(System.IntPtr p0, out System.IntPtr p1);

		/// <summary>
		/// Produces an image reference from a stream; the stream handle comes from one of the
		/// Create*Stream wrappers.
		/// </summary>
		public override uint CreateImageRef(IntPtr inStream, out IntPtr outPointer)
		{
			return EdsCreateImageRef(inStream, out outPointer);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetImageInfo")]
		private static extern uint EdsGetImageInfo(System.IntPtr p0, SOLDAFEN.EDSDK.EdsImageSource p1, out SOLDAFEN.EDSDK.EdsImageInfo p2);

		public override uint GetImageInfo(IntPtr inImageRef, EdsImageSource inImageSource, out EdsImageInfo outImageInfo)
		{
			return EdsGetImageInfo(inImageRef, inImageSource, out outImageInfo);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetImage")]
		private static extern uint EdsGetImage(System.IntPtr p0, SOLDAFEN.EDSDK.EdsImageSource p1, SOLDAFEN.EDSDK.EdsTargetImageType p2, SOLDAFEN.EDSDK.EdsRect p3, SOLDAFEN.EDSDK.EdsSize p4, System.IntPtr p5);

		/// <summary>
		/// EdsRect and EdsSize are passed by value, so the native side receives copies of the
		/// source rectangle and destination size.
		/// </summary>
		public override uint GetImage(IntPtr inImageRef, EdsImageSource inImageSource, EdsTargetImageType inImageType, EdsRect inSrcRect, EdsSize inDstSize, IntPtr inStream)
		{
			return EdsGetImage(inImageRef, inImageSource, inImageType, inSrcRect, inDstSize, inStream);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetPointer")]
		private static extern uint EdsGetPointer(System.IntPtr p0, out System.IntPtr p1);

		/// <summary>
		/// Returns through inPointer the address of a stream's data, as reported by the native
		/// side.
		/// </summary>
		public override uint GetPointer(IntPtr ptr, out IntPtr inPointer)
		{
			return EdsGetPointer(ptr, out inPointer);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsDownloadThumbnail")]
		private static extern uint EdsDownloadThumbnail(System.IntPtr p0, System.IntPtr p1);

		/// <summary>
		/// Writes a directory item's thumbnail into the given stream.
		/// </summary>
		public override uint DownloadThumbnail(IntPtr inDirItemRef, IntPtr stream)
		{
			return EdsDownloadThumbnail(inDirItemRef, stream);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsCreateEvfImageRef")]
		private static extern uint EdsCreateEvfImageRef(System.IntPtr p0, out System.IntPtr p1);

		/// <summary>
		/// Creates a live-view image reference bound to the stream passed as inDirItemRef.
		/// </summary>
		public override uint CreateEvfImageRef(IntPtr inDirItemRef, out IntPtr outStream)
		{
			return EdsCreateEvfImageRef(inDirItemRef, out outStream);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsDownloadEvfImage")]
		private static extern uint EdsDownloadEvfImage(System.IntPtr p0, System.IntPtr p1);

		/// <summary>
		/// Fills the live-view image reference ptr with the latest frame, using the camera handle
		/// passed as inPointer.
		/// </summary>
		public override uint DownloadEvfImage(IntPtr ptr, IntPtr inPointer)
		{
			return EdsDownloadEvfImage(ptr, inPointer);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsDownloadCancel")]
		private static extern uint EdsDownloadCancel(System.IntPtr p0);

		/// <summary>
		/// Passes the item reference straight to EdsDownloadCancel.
		/// </summary>
		public override uint DownloadCancel(IntPtr inImageRef)
		{
			return EdsDownloadCancel(inImageRef);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsDownloadComplete")]
		private static extern uint EdsDownloadComplete(System.IntPtr p0);

		/// <summary>
		/// Passes the item reference straight to EdsDownloadComplete.
		/// </summary>
		public override uint DownloadComplete(IntPtr inImageRef)
		{
			return EdsDownloadComplete(inImageRef);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsSetCapacity")]
		private static extern uint EdsSetCapacity(System.IntPtr p0, SOLDAFEN.EDSDK.EdsCapacity p1);

		/// <summary>
		/// EdsCapacity is passed by value to the native side.
		/// </summary>
		public override uint SetCapacity(IntPtr inVolumeRef, EdsCapacity inVolumeInfo)
		{
			return EdsSetCapacity(inVolumeRef, inVolumeInfo);
		}

		/// <summary>
		/// Unlike the other imports, this one is public static, so code outside the class can call
		/// the native function directly without going through GetVolumeInfo.
		/// </summary>
		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsGetVolumeInfo")]
		public static extern uint EdsGetVolumeInfo(System.IntPtr p0, out SOLDAFEN.EDSDK.EdsVolumeInfo p1);

		public override uint GetVolumeInfo(IntPtr inVolumeRef, out EdsVolumeInfo outVolumeInfo)
		{
			return EdsGetVolumeInfo(inVolumeRef, out outVolumeInfo);
		}

		[DllImport("EDSDKDll3.8.0/EDSDK.dll", EntryPoint = "EdsDeleteDirectoryItem")]
		private static extern uint EdsDeleteDirectoryItem(System.IntPtr p0);

		/// <summary>
		/// Passes the directory item reference straight to EdsDeleteDirectoryItem.
		/// </summary>
		public override uint DeleteDirectoryItem(IntPtr inDirItemRef)
		{
			return EdsDeleteDirectoryItem(inDirItemRef);
		}

		#endregion

		/// <summary>
		/// Name and PropVersion are inherited from PropertyContext; this wrapper sets them to
		/// "EDSDK 3.8.0" and 3.
		/// </summary>
		public CameraSdkWrapper()
		{
			Name = "EDSDK 3.8.0";
			PropVersion = 3;
		}

		/// <summary>
		/// Four image-quality enum types are replaced by their Eds29 counterparts before the base
		/// lookup, and every other type passes through unchanged. For example, a request for
		/// EdsImageQuality returns the map built from Eds29ImageQuality. The mapping must match
		/// GetEnumName's, or names and values would come from different enums.
		/// </summary>
		public override Dictionary<string, int> GetEnumValueMap(Type t)
		{
			if (t == typeof(SOLDAFEN.EDSDK.EdsImageQuality))
				t = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality);
			else if (t == typeof(SOLDAFEN.EDSDK.EdsImageQuality5D50D))
				t = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality5D50D);
			else if (t == typeof(SOLDAFEN.EDSDK.EdsImageQuality1Dx))
				t = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality1Dx);
			else if (t == typeof(SOLDAFEN.EDSDK.EdsImageQuality1DsMkIII))
				t = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality1DsMkIII);

			return base.GetEnumValueMap(t);
		}

		/// <summary>
		/// Uses the same four type replacements as GetEnumValueMap, so a value v is named from the
		/// Eds29 enum that also supplies its value map.
		/// </summary>
		public override String GetEnumName(Type t, int v)
		{
			if (t == typeof(SOLDAFEN.EDSDK.EdsImageQuality))
				t = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality);
			else if (t == typeof(SOLDAFEN.EDSDK.EdsImageQuality5D50D))
				t = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality5D50D);
			else if (t == typeof(SOLDAFEN.EDSDK.EdsImageQuality1Dx))
				t = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality1Dx);
			else if (t == typeof(SOLDAFEN.EDSDK.EdsImageQuality1DsMkIII))
				t = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality1DsMkIII);

			return base.GetEnumName(t, v);
		}
	}
}
