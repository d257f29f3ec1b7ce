/*
 * Exposes the native camera SDK through the PropertyContext interface. Each override calls one
 * P/Invoke entry point and returns the native uint status code unchanged, so callers must check
 * that code themselves. Readers that return structs or strings allocate an unmanaged buffer, let
 * the SDK fill it, marshal the bytes into a managed value and free the buffer before returning.
 * Directory item info is read into a local marshalling struct and then copied field by field into
 * the shared EdsDirectoryItemInfo type. The enum lookups swap four image quality enum types for
 * their Eds29 counterparts before calling the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.Events.Core;
using SOLDAFEN;
using SOLDAFEN.EDSDK;

namespace App.Events.Results
{
	/// <summary>
	/// The concrete PropertyContext backed by the DLL imported below. It keeps no instance state
	/// beyond the two values set in its constructor, so every call goes straight to the native
	/// library.
	/// </summary>
	public class EdsdkBridge : PropertyContext
	{
		/// <summary>
		/// Managed mirror of the native directory item layout that EdsGetDirectoryItemInfo writes
		/// into. Struct fields are marshalled sequentially by default, so the order and widths of
		/// these fields must match the native record exactly, or every field after a mismatch reads
		/// the wrong bytes.
		/// </summary>
		public struct DirectoryItemRecord
		{
			public uint Size;

			/// <summary>
			/// Declared as int rather than bool so it keeps a fixed four-byte width, and
			/// ReadDirectoryItemInfo copies it to isFolder unchanged.
			/// </summary>
			public int IsFolder;

			public uint GroupId;

			public uint Option;

			/// <summary>
			/// ByValTStr marshals the name as an inline fixed buffer of 256 characters, terminator
			/// included, so it takes 256 bytes inside the record and a longer name would be cut to
			/// 255 characters.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string FileName;

			public uint Reserved;
		}

		/// <summary>
		/// Every import below uses this same relative library path and entry point name, so moving
		/// or renaming the DLL folder means editing every attribute.
		/// </summary>
		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsInitializeSDK")]
		private static extern uint EdsInitializeSDK();

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsTerminateSDK")]
		private static extern uint EdsTerminateSDK();

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsSetCameraAddedHandler")]
		private static extern uint EdsSetCameraAddedHandler(EdsCameraAddedHandler handler, IntPtr context);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsSetPropertyEventHandler")]
		private static extern uint EdsSetPropertyEventHandler(IntPtr camera, uint eventId, EdsPropertyEventHandler handler, IntPtr context);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsSetObjectEventHandler")]
		private static extern uint EdsSetObjectEventHandler(IntPtr camera, uint eventId, EdsObjectEventHandler handler, IntPtr context);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsSetCameraStateEventHandler")]
		private static extern uint EdsSetCameraStateEventHandler(IntPtr camera, uint eventId, EdsStateEventHandler handler, IntPtr context);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetCameraList")]
		private static extern uint EdsGetCameraList(out IntPtr cameraList);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetChildCount")]
		private static extern uint EdsGetChildCount(IntPtr inRef, out int count);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetChildAtIndex")]
		private static extern uint EdsGetChildAtIndex(IntPtr inRef, int index, out IntPtr outRef);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetDeviceInfo")]
		private static extern uint EdsGetDeviceInfo(IntPtr camera, out EdsDeviceInfo deviceInfo);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsOpenSession")]
		private static extern uint EdsOpenSession(IntPtr camera);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsCloseSession")]
		private static extern uint EdsCloseSession(IntPtr camera);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsRelease")]
		private static extern uint EdsRelease(IntPtr inRef);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetPropertySize")]
		private static extern uint EdsGetPropertySize(IntPtr inRef, uint propertyId, int param, out EdsDataType dataType, out int size);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetPropertyData")]
		private static extern uint EdsGetPropertyData(IntPtr inRef, uint propertyId, int param, int size, IntPtr outData);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetDirectoryItemInfo")]
		private static extern uint EdsGetDirectoryItemInfo(IntPtr inRef, out DirectoryItemRecord itemInfo);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsSendCommand")]
		private static extern uint EdsSendCommand(IntPtr inRef, uint command, int param);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsSendStatusCommand")]
		private static extern uint EdsSendStatusCommand(IntPtr inRef, uint command, int param);

		/// <summary>
		/// AsAny marshals the object according to its runtime type when the call is made. The
		/// caller's size argument must match the number of bytes that type produces.
		/// </summary>
		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsSetPropertyData")]
		private static extern uint EdsSetPropertyData(IntPtr inRef, uint propertyId, int param, int size, [In] [MarshalAs(UnmanagedType.AsAny)] object data);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetPropertyDesc")]
		private static extern uint EdsGetPropertyDesc(IntPtr inRef, uint propertyId, out EdsPropertyDesc propertyDesc);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsCreateFileStream")]
		private static extern uint EdsCreateFileStream(string fileName, EdsFileCreateDisposition createDisposition, EdsAccess access, out IntPtr stream);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsSetProgressCallback")]
		private static extern uint EdsSetProgressCallback(IntPtr inRef, EdsProgressCallback progress, EdsProgressOption option, IntPtr context);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsDownload")]
		private static extern uint EdsDownload(IntPtr inRef, uint readSize, IntPtr stream);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsCreateImageRef")]
		private static extern uint EdsCreateImageRef(IntPtr stream, out IntPtr imageRef);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetImageInfo")]
		private static extern uint EdsGetImageInfo(IntPtr inRef, EdsImageSource source, out EdsImageInfo imageInfo);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsCreateMemoryStreamFromPointer")]
		private static extern uint EdsCreateMemoryStreamFromPointer(IntPtr buffer, uint size, out IntPtr stream);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetImage")]
		private static extern uint EdsGetImage(IntPtr inRef, EdsImageSource source, EdsTargetImageType imageType, EdsRect sourceRect, EdsSize destSize, IntPtr outStream);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetPointer")]
		private static extern uint EdsGetPointer(IntPtr stream, out IntPtr outPointer);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsDownloadThumbnail")]
		private static extern uint EdsDownloadThumbnail(IntPtr inRef, IntPtr stream);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetLength")]
		private static extern uint EdsGetLength(IntPtr stream, out uint length);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsCreateMemoryStream")]
		private static extern uint EdsCreateMemoryStream(uint bufferSize, out IntPtr stream);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsCreateEvfImageRef")]
		private static extern uint EdsCreateEvfImageRef(IntPtr stream, out IntPtr evfImageRef);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsDownloadEvfImage")]
		private static extern uint EdsDownloadEvfImage(IntPtr camera, IntPtr evfImageRef);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsDownloadCancel")]
		private static extern uint EdsDownloadCancel(IntPtr inRef);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsDownloadComplete")]
		private static extern uint EdsDownloadComplete(IntPtr inRef);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsSetCapacity")]
		private static extern uint EdsSetCapacity(IntPtr camera, EdsCapacity capacity);

		/// <summary>
		/// Unlike the other imports, this one is public and named without the Eds prefix.
		/// ReadVolumeInfo forwards to it.
		/// </summary>
		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsGetVolumeInfo")]
		public static extern uint GetVolumeInfo(IntPtr volume, out EdsVolumeInfo volumeInfo);

		[DllImport("EDSDKDll2.12/EDSDK.dll", EntryPoint = "EdsDeleteDirectoryItem")]
		private static extern uint EdsDeleteDirectoryItem(IntPtr directoryItem);

		public override uint DeleteItem(IntPtr directiryItem)
		{
			return EdsdkBridge.EdsDeleteDirectoryItem(directiryItem);
		}

		public override uint Initialize()
		{
			return EdsdkBridge.EdsInitializeSDK();
		}

		public override uint Terminate()
		{
			return EdsdkBridge.EdsTerminateSDK();
		}

		public override uint RegisterCameraAdded(EdsCameraAddedHandler handler, IntPtr context)
		{
			return EdsdkBridge.EdsSetCameraAddedHandler(handler, IntPtr.Zero);
		}

		public override uint RegisterPropertyEvent(IntPtr camera, uint propertyID, EdsPropertyEventHandler handler, IntPtr context)
		{
			return EdsdkBridge.EdsSetPropertyEventHandler(camera, propertyID, handler, context);
		}

		public override uint RegisterObjectEvent(IntPtr camera, uint objectEvent, EdsObjectEventHandler handler, IntPtr context)
		{
			return EdsdkBridge.EdsSetObjectEventHandler(camera, objectEvent, handler, context);
		}

		public override uint RegisterStateEvent(IntPtr camera, uint stateEvent, EdsStateEventHandler handler, IntPtr context)
		{
			return EdsdkBridge.EdsSetCameraStateEventHandler(camera, stateEvent, handler, context);
		}

		public override uint ListCameras(out IntPtr cameraList)
		{
			return EdsdkBridge.EdsGetCameraList(out cameraList);
		}

		public override uint ReadChildCount(IntPtr inRef, out int outCount)
		{
			return EdsdkBridge.EdsGetChildCount(inRef, out outCount);
		}

		public override uint ReadChildAt(IntPtr inRef, int inIndex, out IntPtr outRef)
		{
			return EdsdkBridge.EdsGetChildAtIndex(inRef, inIndex, out outRef);
		}

		public override uint ReadDeviceInfo(IntPtr camera, out EdsDeviceInfo deviceInfo)
		{
			return EdsdkBridge.EdsGetDeviceInfo(camera, out deviceInfo);
		}

		public override uint Open(IntPtr camera)
		{
			return EdsdkBridge.EdsOpenSession(camera);
		}

		public override uint Close(IntPtr camera)
		{
			return EdsdkBridge.EdsCloseSession(camera);
		}

		public override uint ReleaseReference(IntPtr obj_ref)
		{
			return EdsdkBridge.EdsRelease(obj_ref);
		}

		public override uint ReadPropertySize(IntPtr inRef, uint propertyID, int inParam, out EdsDataType dataType, out int dataSize)
		{
			return EdsdkBridge.EdsGetPropertySize(inRef, propertyID, inParam, out dataType, out dataSize);
		}

		/// <summary>
		/// The value is read from the buffer whether or not the native call succeeded. If the
		/// returned code is nonzero, outPropertyData holds whatever the buffer contained, so
		/// callers must test the status before using the value.
		/// </summary>
		public override uint ReadPropertyUInt32(IntPtr inRef, uint propertyID, int inParam, out uint outPropertyData)
		{
			// This allocates exactly four bytes, which is the native width the SDK is told to
			// fill.
			const int _Size = (int)sizeof(uint);
			IntPtr ptr = Marshal.AllocHGlobal(_Size);

			uint num = EdsdkBridge.EdsGetPropertyData(inRef, propertyID, inParam, _Size, ptr);

			outPropertyData = (uint)Marshal.PtrToStructure(ptr, typeof(uint));

			Marshal.FreeHGlobal(ptr);

			return num;
		}

		/// <summary>
		/// The buffer size comes from Marshal.SizeOf, so it follows EdsTime's declared managed
		/// layout rather than a size reported by the SDK.
		/// </summary>
		public override uint ReadPropertyTime(IntPtr inRef, uint propertyID, int inParam, out EdsTime outPropertyData)
		{
			int _Size = Marshal.SizeOf(typeof(EdsTime));
			IntPtr ptr = Marshal.AllocHGlobal(_Size);

			uint num = EdsdkBridge.EdsGetPropertyData(inRef, propertyID, inParam, _Size, ptr);

			outPropertyData = (EdsTime)Marshal.PtrToStructure(ptr, typeof(EdsTime));

			Marshal.FreeHGlobal(ptr);

			return num;
		}

		/// <summary>
		/// Asks the SDK for the property's size first and allocates a buffer of that size, falling
		/// back to 256 bytes when the reported size is 0. The buffer is then decoded as an ANSI
		/// string up to its first zero byte. For example, a reported size of 12 allocates 12 bytes,
		/// while a reported size of 0 allocates 256.
		/// </summary>
		public override uint ReadPropertyString(IntPtr inRef, uint propertyID, int inParam, out string outPropertyData)
		{
			int outDataSize = 0;
			EdsDataType dataType;
			uint num = EdsdkBridge.EdsGetPropertySize(inRef, propertyID, 0, out dataType, out outDataSize);
			if(outDataSize == 0) { outDataSize = 256; }
			IntPtr ptr = Marshal.AllocHGlobal((int)outDataSize);
			// num is reassigned here, so the status of the size query is discarded and only the
			// data call's status is returned to the caller.
			num = EdsdkBridge.EdsGetPropertyData(inRef, propertyID, inParam, outDataSize, ptr);
			outPropertyData = Marshal.PtrToStringAnsi(ptr);
			Marshal.FreeHGlobal(ptr);
			return num;
		}

		/// <summary>
		/// Has the same body as ReadPropertyString: size query, 256-byte fallback for a zero size,
		/// ANSI decode, and the data call's status returned.
		/// </summary>
		public override uint ReadPropertyText(IntPtr inRef, uint propertyID, int inParam, out string outPropertyData)
		{
			int outDataSize = 0;
			EdsDataType dataType;
			uint num = EdsdkBridge.EdsGetPropertySize(inRef, propertyID, 0, out dataType, out outDataSize);
			if(outDataSize == 0) { outDataSize = 256; }
			IntPtr ptr = Marshal.AllocHGlobal((int)outDataSize);
			num = EdsdkBridge.EdsGetPropertyData(inRef, propertyID, inParam, outDataSize, ptr);
			outPropertyData = Marshal.PtrToStringAnsi(ptr);
			Marshal.FreeHGlobal(ptr);
			return num;
		}

		/// <summary>
		/// Unlike the fixed-size readers, this method sizes its buffer from the SDK's reported
		/// property size, and it only marshals the struct when the data call returns 0. On any
		/// other status, the caller receives a default EdsFocusInfo.
		/// </summary>
		public override uint ReadPropertyFocusInfo(IntPtr inRef, uint propertyID, int inParam, out EdsFocusInfo outPropertyData)
		{
			int outDataSize = 0;
			EdsDataType dataType;
			// There is no fallback for a zero size here, so the allocation uses the reported size
			// exactly as given.
			uint num = EdsdkBridge.EdsGetPropertySize(inRef, propertyID, 0, out dataType, out outDataSize);

			IntPtr ptr = Marshal.AllocHGlobal(outDataSize);
			num = EdsdkBridge.EdsGetPropertyData(inRef, propertyID, inParam, outDataSize, ptr);
			if(num == 0u)
			{
				outPropertyData = (EdsFocusInfo)Marshal.PtrToStructure(ptr, typeof(EdsFocusInfo));
			}
			else
			{
				outPropertyData = new EdsFocusInfo();
			}
			Marshal.FreeHGlobal(ptr);
			return num;
		}

		/// <summary>
		/// This and the Point, Rect, ImageSize and Histogram readers that follow all follow one
		/// pattern. Each sizes its buffer with Marshal.SizeOf of the target struct, fills it,
		/// converts it back and frees it. None of them checks the status before converting.
		/// </summary>
		public override uint ReadPropertyRational(IntPtr inRef, uint propertyID, int inParam, out EdsRational outPropertyData)
		{
			int _Size = Marshal.SizeOf(typeof(EdsRational));
			IntPtr ptr = Marshal.AllocHGlobal(_Size);

			uint num = EdsdkBridge.EdsGetPropertyData(inRef, propertyID, inParam, _Size, ptr);

			outPropertyData = (EdsRational)Marshal.PtrToStructure(ptr, typeof(EdsRational));

			Marshal.FreeHGlobal(ptr);

			return num;
		}

		public override uint ReadPropertyPoint(IntPtr inRef, uint propertyID, int inParam, out EdsPoint outPropertyData)
		{
			int _Size = Marshal.SizeOf(typeof(EdsPoint));
			IntPtr ptr = Marshal.AllocHGlobal(_Size);

			uint num = EdsdkBridge.EdsGetPropertyData(inRef, propertyID, inParam, _Size, ptr);

			outPropertyData = (EdsPoint)Marshal.PtrToStructure(ptr, typeof(EdsPoint));

			Marshal.FreeHGlobal(ptr);

			return num;
		}

		public override uint ReadPropertyRect(IntPtr inRef, uint propertyID, int inParam, out EdsRect outPropertyData)
		{
			int _Size = Marshal.SizeOf(typeof(EdsRect));
			IntPtr ptr = Marshal.AllocHGlobal(_Size);

			uint num = EdsdkBridge.EdsGetPropertyData(inRef, propertyID, inParam, _Size, ptr);

			outPropertyData = (EdsRect)Marshal.PtrToStructure(ptr, typeof(EdsRect));

			Marshal.FreeHGlobal(ptr);

			return num;
		}

		public override uint ReadPropertyImageSize(IntPtr inRef, uint propertyID, int inParam, out EdsSize outPropertyData)
		{
			int _Size = Marshal.SizeOf(typeof(EdsSize));
			IntPtr ptr = Marshal.AllocHGlobal(_Size);

			uint num = EdsdkBridge.EdsGetPropertyData(inRef, propertyID, inParam, _Size, ptr);

			outPropertyData = (EdsSize)Marshal.PtrToStructure(ptr, typeof(EdsSize));

			Marshal.FreeHGlobal(ptr);

			return num;
		}

		/// <summary>
		/// The buffer size depends entirely on how EdsHistogram's fields are declared, so changing
		/// that struct changes how many bytes the SDK is told it may write.
		/// </summary>
		public override uint ReadPropertyHistogram(IntPtr inRef, uint propertyID, int inParam, out EdsHistogram outPropertyData)
		{
			int _Size = Marshal.SizeOf(typeof(EdsHistogram));
			IntPtr ptr = Marshal.AllocHGlobal(_Size);

			uint num = EdsdkBridge.EdsGetPropertyData(inRef, propertyID, inParam, _Size, ptr);

			outPropertyData = (EdsHistogram)Marshal.PtrToStructure(ptr, typeof(EdsHistogram));

			Marshal.FreeHGlobal(ptr);

			return num;
		}

		/// <summary>
		/// The local record is copied into info even when the native call fails, so the returned
		/// status decides whether the fields mean anything.
		/// </summary>
		public override uint ReadDirectoryItemInfo(IntPtr refr, out EdsDirectoryItemInfo info)
		{
			DirectoryItemRecord directoryItemInfo;
			uint num = EdsdkBridge.EdsGetDirectoryItemInfo(refr, out directoryItemInfo);
			info.Size = directoryItemInfo.Size;
			info.isFolder = directoryItemInfo.IsFolder;
			info.GroupID = directoryItemInfo.GroupId;
			info.Option = directoryItemInfo.Option;
			// The fixed 256-character native buffer reaches the caller as an ordinary managed
			// string.
			info.szFileName = directoryItemInfo.FileName;
			return num;
		}

		public override uint IssueCommand(IntPtr inRef, uint propertyID, int inParam)
		{
			return EdsdkBridge.EdsSendCommand(inRef, propertyID, inParam);
		}

		public override uint IssueStatusCommand(IntPtr inRef, uint propertyID, int inParam)
		{
			return EdsdkBridge.EdsSendStatusCommand(inRef, propertyID, inParam);
		}

		/// <summary>
		/// The marshalling attributes are repeated on the override. The object is passed straight
		/// to the AsAny import, so its runtime type decides the bytes that are sent.
		/// </summary>
		public override uint WritePropertyData(IntPtr inRef, uint propertyID, int inParam, int inPropertySize, [In][MarshalAs(UnmanagedType.AsAny)] object inPropertyData)
		{
			return EdsdkBridge.EdsSetPropertyData(inRef, propertyID, inParam, inPropertySize, inPropertyData);
		}

		public override uint ReadPropertyDescriptor(IntPtr inRef, uint propertyID, out EdsPropertyDesc propertyDesc)
		{
			return EdsdkBridge.EdsGetPropertyDesc(inRef, propertyID, out propertyDesc);
		}

		/// <summary>
		/// With no CharSet on the import, C# uses ANSI marshalling, so fileName is converted to an
		/// ANSI string before the native call.
		/// </summary>
		public override uint CreateFile(string fileName, EdsFileCreateDisposition createDisposition, EdsAccess desiredAccess, out IntPtr stream)
		{
			return EdsdkBridge.EdsCreateFileStream(fileName, createDisposition, desiredAccess, out stream);
		}

		public override uint RegisterProgressCallback(IntPtr refr, EdsProgressCallback prog, EdsProgressOption option, IntPtr ctxt)
		{
			return EdsdkBridge.EdsSetProgressCallback(refr, prog, option, ctxt);
		}

		public override uint DownloadItem(IntPtr dirItemRef, uint readSize, IntPtr stream)
		{
			return EdsdkBridge.EdsDownload(dirItemRef, readSize, stream);
		}

		public override uint CreateImageReference(IntPtr dirItemRef, out IntPtr imageRef)
		{
			return EdsdkBridge.EdsCreateImageRef(dirItemRef, out imageRef);
		}

		public override uint ReadImageInfo(IntPtr inRef, EdsImageSource source, out EdsImageInfo imageInfo)
		{
			return EdsdkBridge.EdsGetImageInfo(inRef, source, out imageInfo);
		}

		public override uint CreateMemoryStreamFromBuffer(IntPtr inRef, uint size, out IntPtr outStream)
		{
			return EdsdkBridge.EdsCreateMemoryStreamFromPointer(inRef, size, out outStream);
		}

		/// <summary>
		/// The source rectangle and destination size are passed by value as structs, and the image
		/// data is written into the caller's outStream.
		/// </summary>
		public override uint ReadImage(IntPtr inRef, EdsImageSource src, EdsTargetImageType imageType, EdsRect src2, EdsSize destSize, IntPtr outStream)
		{
			return EdsdkBridge.EdsGetImage(inRef, src, imageType, src2, destSize, outStream);
		}

		public override uint ReadPointer(IntPtr inRef, out IntPtr outPointer)
		{
			return EdsdkBridge.EdsGetPointer(inRef, out outPointer);
		}

		public override uint DownloadThumbnailImage(IntPtr inRef, IntPtr outPointer)
		{
			return EdsdkBridge.EdsDownloadThumbnail(inRef, outPointer);
		}

		public override uint ReadLength(IntPtr inStream, out uint length)
		{
			return EdsdkBridge.EdsGetLength(inStream, out length);
		}

		public override uint CreateEmptyMemoryStream(uint inBufferSize, out IntPtr outStream)
		{
			return EdsdkBridge.EdsCreateMemoryStream(inBufferSize, out outStream);
		}

		public override uint CreateEvfImageReference(IntPtr inCameraRef, out IntPtr outEvfImageRef)
		{
			return EdsdkBridge.EdsCreateEvfImageRef(inCameraRef, out outEvfImageRef);
		}

		public override uint DownloadLiveView(IntPtr inCameraRef, IntPtr outEvfImageRef)
		{
			return EdsdkBridge.EdsDownloadEvfImage(inCameraRef, outEvfImageRef);
		}

		public override uint CancelDownload(IntPtr inRef)
		{
			return EdsdkBridge.EdsDownloadCancel(inRef);
		}

		public override uint CompleteDownload(IntPtr inRef)
		{
			return EdsdkBridge.EdsDownloadComplete(inRef);
		}

		public override uint SetCapacityLimit(IntPtr inRef, EdsCapacity inCapacity)
		{
			return EdsdkBridge.EdsSetCapacity(inRef, inCapacity);
		}

		public override uint ReadVolumeInfo(IntPtr inRef, out EdsVolumeInfo outVolumeInfo)
		{
			return EdsdkBridge.GetVolumeInfo(inRef, out outVolumeInfo);
		}

		/// <summary>
		/// Both values are assigned after the base constructor has run, so they replace anything
		/// the base sets for SdkName and SdkGeneration.
		/// </summary>
		public EdsdkBridge() : base()
		{
			this.SdkName = "EDSDK 2.12";
			SdkGeneration = 3;
		}

		/// <summary>
		/// Redirects four image quality enum types to their Eds29 equivalents, then asks the base
		/// class for the name-to-value map. For example, passing typeof(EdsImageQuality) builds the
		/// map from Eds29ImageQuality instead. The tests form an else-if chain, so at most one swap
		/// happens, and any other type reaches the base unchanged.
		/// </summary>
		public override Dictionary<string, int> GetEnumValueMap(Type enumHostType)
		{
			if(enumHostType == typeof(EdsImageQuality)) enumHostType = typeof(Eds29ImageQuality);
			else if(enumHostType == typeof(EdsImageQuality5D50D)) enumHostType = typeof(Eds29ImageQuality5D50D);
			else if(enumHostType == typeof(EdsImageQuality1Dx)) enumHostType = typeof(Eds29ImageQuality1Dx);
			else if(enumHostType == typeof(EdsImageQuality1DsMkIII)) enumHostType = typeof(Eds29ImageQuality1DsMkIII);
			return base.GetEnumValueMap(enumHostType);
		}

		/// <summary>
		/// Uses the same four swaps as GetEnumValueMap. Keeping the two chains identical makes name
		/// lookups and value maps resolve against the same enum for a given input type.
		/// </summary>
		public override string GetEnumName(Type enumHostType, int value)
		{
			if(enumHostType == typeof(EdsImageQuality)) enumHostType = typeof(Eds29ImageQuality);
			else if(enumHostType == typeof(EdsImageQuality5D50D)) enumHostType = typeof(Eds29ImageQuality5D50D);
			else if(enumHostType == typeof(EdsImageQuality1Dx)) enumHostType = typeof(Eds29ImageQuality1Dx);
			else if(enumHostType == typeof(EdsImageQuality1DsMkIII)) enumHostType = typeof(Eds29ImageQuality1DsMkIII);
			return base.GetEnumName(enumHostType, value);
		}
	}
}
