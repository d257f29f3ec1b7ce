/*
 * Binds the functions of a native camera SDK library through P/Invoke and exposes each one as an
 * override of PropertyContext, so callers reach the native entry points only through that base
 * type. Most overrides pass their arguments straight through and return the native status code
 * unchanged. The typed property getters each allocate an unmanaged buffer, let EdsGetPropertyData
 * fill it, copy it into a managed value and free the buffer before returning. Directory item info
 * is read into a private struct whose layout matches the native record, then copied field by field
 * into EdsDirectoryItemInfo. Enum name lookups swap four image quality enum types for their Eds29
 * counterparts before the base class does the lookup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using App.Events.Core;
using SOLDAFEN.EDSDK;

namespace App.Events.Capture
{
	/// <summary>
	/// Implements PropertyContext against the native library loaded from EDSDKDll2.15/EDSDK.dll;
	/// the class holds no state of its own apart from the two inherited fields set in the
	/// constructor.
	/// </summary>
	public class CanonSdk : PropertyContext
	{
		/// <summary>
		/// Every import below uses the same relative library path. P/Invoke loads the DLL lazily on
		/// the first call, so a missing or misplaced library surfaces as an exception at that first
		/// call rather than at construction.
		/// </summary>
		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsInitializeSDK")]
		private static extern uint EdsInitializeSDK();

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsTerminateSDK")]
		private static extern uint EdsTerminateSDK();

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsSetCameraAddedHandler")]
		private static extern uint EdsSetCameraAddedHandler(EdsCameraAddedHandler handler, IntPtr context);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsSetPropertyEventHandler")]
		private static extern uint EdsSetPropertyEventHandler(IntPtr camera, uint eventId, EdsPropertyEventHandler handler, IntPtr context);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsSetObjectEventHandler")]
		private static extern uint EdsSetObjectEventHandler(IntPtr camera, uint eventId, EdsObjectEventHandler handler, IntPtr context);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsSetCameraStateEventHandler")]
		private static extern uint EdsSetCameraStateEventHandler(IntPtr camera, uint eventId, EdsStateEventHandler handler, IntPtr context);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetCameraList")]
		private static extern uint EdsGetCameraList(out IntPtr cameraList);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetChildCount")]
		private static extern uint EdsGetChildCount(IntPtr reference, out int count);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetChildAtIndex")]
		private static extern uint EdsGetChildAtIndex(IntPtr reference, int index, out IntPtr child);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetDeviceInfo")]
		private static extern uint EdsGetDeviceInfo(IntPtr camera, out EdsDeviceInfo deviceInfo);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsOpenSession")]
		private static extern uint EdsOpenSession(IntPtr camera);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsCloseSession")]
		private static extern uint EdsCloseSession(IntPtr camera);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsRelease")]
		private static extern uint EdsRelease(IntPtr reference);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetPropertySize")]
		private static extern uint EdsGetPropertySize(IntPtr reference, uint propertyId, int param, out EdsDataType dataType, out int size);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetPropertyData")]
		private static extern uint EdsGetPropertyData(IntPtr reference, uint propertyId, int param, int size, IntPtr data);

		/// <summary>
		/// Fills the nested DirectoryItemInfo rather than EdsDirectoryItemInfo; GetDirectoryItem
		/// converts between the two, so the native layout stays private to this class.
		/// </summary>
		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetDirectoryItemInfo")]
		private static extern uint EdsGetDirectoryItemInfo(IntPtr directoryItem, out CanonSdk.DirectoryItemInfo itemInfo);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsSendCommand")]
		private static extern uint EdsSendCommand(IntPtr camera, uint command, int param);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsSendStatusCommand")]
		private static extern uint EdsSendStatusCommand(IntPtr camera, uint command, int param);

		/// <summary>
		/// UnmanagedType.AsAny marshals the object's contents according to its runtime type, so the
		/// size argument must match what that type marshals to.
		/// </summary>
		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsSetPropertyData")]
		private static extern uint EdsSetPropertyData(IntPtr reference, uint propertyId, int param, int size, [In] [MarshalAs(UnmanagedType.AsAny)] object data);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetPropertyDesc")]
		private static extern uint EdsGetPropertyDesc(IntPtr reference, uint propertyId, out EdsPropertyDesc propertyDesc);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsCreateFileStream")]
		private static extern uint EdsCreateFileStream(string fileName, EdsFileCreateDisposition disposition, EdsAccess access, out IntPtr stream);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsSetProgressCallback")]
		private static extern uint EdsSetProgressCallback(IntPtr reference, EdsProgressCallback callback, EdsProgressOption option, IntPtr context);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsDownload")]
		private static extern uint EdsDownload(IntPtr directoryItem, uint readSize, IntPtr stream);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsCreateImageRef")]
		private static extern uint EdsCreateImageRef(IntPtr stream, out IntPtr image);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetImageInfo")]
		private static extern uint EdsGetImageInfo(IntPtr image, EdsImageSource imageSource, out EdsImageInfo imageInfo);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsCreateMemoryStreamFromPointer")]
		private static extern uint EdsCreateMemoryStreamFromPointer(IntPtr buffer, uint bufferSize, out IntPtr stream);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetImage")]
		private static extern uint EdsGetImage(IntPtr image, EdsImageSource imageSource, EdsTargetImageType imageType, EdsRect sourceRect, EdsSize destinationSize, IntPtr stream);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetPointer")]
		private static extern uint EdsGetPointer(IntPtr stream, out IntPtr pointer);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsDownloadThumbnail")]
		private static extern uint EdsDownloadThumbnail(IntPtr directoryItem, IntPtr stream);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetLength")]
		private static extern uint EdsGetLength(IntPtr stream, out uint length);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsCreateMemoryStream")]
		private static extern uint EdsCreateMemoryStream(uint bufferSize, out IntPtr stream);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsCreateEvfImageRef")]
		private static extern uint EdsCreateEvfImageRef(IntPtr stream, out IntPtr evfImage);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsDownloadEvfImage")]
		private static extern uint EdsDownloadEvfImage(IntPtr camera, IntPtr evfImage);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsDownloadCancel")]
		private static extern uint EdsDownloadCancel(IntPtr directoryItem);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsDownloadComplete")]
		private static extern uint EdsDownloadComplete(IntPtr directoryItem);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsSetCapacity")]
		private static extern uint EdsSetCapacity(IntPtr camera, EdsCapacity capacity);

		/// <summary>
		/// Unlike the other imports this one is public and drops the Eds prefix from its managed
		/// name; GetVolumeDetails forwards to it.
		/// </summary>
		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsGetVolumeInfo")]
		public static extern uint GetVolumeInfo(IntPtr volume, out EdsVolumeInfo volumeInfo);

		[DllImport("EDSDKDll2.15/EDSDK.dll", EntryPoint = "EdsDeleteDirectoryItem")]
		private static extern uint EdsDeleteDirectoryItem(IntPtr directoryItem);

		public override uint DeleteItem(IntPtr directoryItem)
		{
			return CanonSdk.EdsDeleteDirectoryItem(directoryItem);
		}

		public override uint Startup()
		{
			return CanonSdk.EdsInitializeSDK();
		}

		public override uint Shutdown()
		{
			return CanonSdk.EdsTerminateSDK();
		}

		public override uint SetCameraAdded(EdsCameraAddedHandler handler, IntPtr context)
		{
			return CanonSdk.EdsSetCameraAddedHandler(handler, IntPtr.Zero);
		}

		public override uint SetPropertyEvent(IntPtr camera, uint eventId, EdsPropertyEventHandler handler, IntPtr context)
		{
			return CanonSdk.EdsSetPropertyEventHandler(camera, eventId, handler, context);
		}

		public override uint SetObjectEvent(IntPtr camera, uint eventId, EdsObjectEventHandler handler, IntPtr context)
		{
			return CanonSdk.EdsSetObjectEventHandler(camera, eventId, handler, context);
		}

		public override uint SetStateEvent(IntPtr camera, uint eventId, EdsStateEventHandler handler, IntPtr context)
		{
			return CanonSdk.EdsSetCameraStateEventHandler(camera, eventId, handler, context);
		}

		/// <summary>
		/// The list handle returned here is the parent that CountChildren and GetChildAt enumerate,
		/// with indexes running from 0 to count minus 1.
		/// </summary>
		public override uint GetCameras(out IntPtr cameraList)
		{
			return CanonSdk.EdsGetCameraList(out cameraList);
		}

		public override uint CountChildren(IntPtr reference, out int count)
		{
			return CanonSdk.EdsGetChildCount(reference, out count);
		}

		public override uint GetChildAt(IntPtr reference, int index, out IntPtr child)
		{
			return CanonSdk.EdsGetChildAtIndex(reference, index, out child);
		}

		public override uint GetDevice(IntPtr camera, out EdsDeviceInfo deviceInfo)
		{
			return CanonSdk.EdsGetDeviceInfo(camera, out deviceInfo);
		}

		public override uint OpenCamera(IntPtr camera)
		{
			return CanonSdk.EdsOpenSession(camera);
		}

		public override uint CloseCamera(IntPtr camera)
		{
			return CanonSdk.EdsCloseSession(camera);
		}

		public override uint ReleaseRef(IntPtr reference)
		{
			return CanonSdk.EdsRelease(reference);
		}

		public override uint GetPropertySizeInfo(IntPtr reference, uint propertyId, int param, out EdsDataType dataType, out int size)
		{
			return CanonSdk.EdsGetPropertySize(reference, propertyId, param, out dataType, out size);
		}

		/// <summary>
		/// Reads a 32-bit property through a temporary unmanaged buffer and returns the status of
		/// the data call.
		/// </summary>
		public override uint GetUIntProperty(IntPtr reference, uint propertyId, int param, out uint value)
		{
			// Marshal.SizeOf<uint>() is 4, so the native call is told the buffer holds exactly 4
			// bytes.
			int num = Marshal.SizeOf<uint>();
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			uint result = CanonSdk.EdsGetPropertyData(reference, propertyId, param, num, intPtr);
			value = Marshal.PtrToStructure<uint>(intPtr);
			// The buffer is freed only after PtrToStructure has copied its contents, so the
			// returned value does not refer to unmanaged memory.
			Marshal.FreeHGlobal(intPtr);
			return result;
		}

		public override uint GetTimeProperty(IntPtr reference, uint propertyId, int param, out EdsTime value)
		{
			int num = Marshal.SizeOf<EdsTime>();
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			uint result = CanonSdk.EdsGetPropertyData(reference, propertyId, param, num, intPtr);
			value = Marshal.PtrToStructure<EdsTime>(intPtr);
			Marshal.FreeHGlobal(intPtr);
			return result;
		}

		/// <summary>
		/// Sizes the buffer with a size query that always passes 0 as its param, while the data
		/// read uses the caller's param. The status of the size query is overwritten, so only the
		/// data call's status is returned.
		/// </summary>
		public override uint GetStringProperty(IntPtr reference, uint propertyId, int param, out string value)
		{
			int num = 0;
			uint result = CanonSdk.EdsGetPropertySize(reference, propertyId, 0, out _, out num);
			if (num == 0)
			{
				// A reported size of 0 falls back to a 256-byte buffer. For example, a size query
				// that reports 0 still reads up to 256 bytes of string data.
				num = 256;
			}
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			result = CanonSdk.EdsGetPropertyData(reference, propertyId, param, num, intPtr);
			// PtrToStringAnsi stops at the first null byte, so the string length comes from the
			// terminator and not from num.
			value = Marshal.PtrToStringAnsi(intPtr);
			Marshal.FreeHGlobal(intPtr);
			return result;
		}

		/// <summary>
		/// Follows the same steps as GetStringProperty: a size query with param 0, the 256-byte
		/// fallback, and an ANSI decode up to the first null byte.
		/// </summary>
		public override uint GetAnsiStringProperty(IntPtr reference, uint propertyId, int param, out string value)
		{
			int num = 0;
			uint result = CanonSdk.EdsGetPropertySize(reference, propertyId, 0, out _, out num);
			if (num == 0)
			{
				num = 256;
			}
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			result = CanonSdk.EdsGetPropertyData(reference, propertyId, param, num, intPtr);
			value = Marshal.PtrToStringAnsi(intPtr);
			Marshal.FreeHGlobal(intPtr);
			return result;
		}

		/// <summary>
		/// Sizes the buffer from the property size query instead of Marshal.SizeOf, and only
		/// returns the data call's status.
		/// </summary>
		public override uint GetFocusProperty(IntPtr reference, uint propertyId, int param, out EdsFocusInfo value)
		{
			int size = 0;
			uint num = CanonSdk.EdsGetPropertySize(reference, propertyId, 0, out _, out size);
			IntPtr intPtr = Marshal.AllocHGlobal(size);
			num = CanonSdk.EdsGetPropertyData(reference, propertyId, param, size, intPtr);
			// Only a status of 0 marshals the buffer; any other status yields
			// default(EdsFocusInfo), so the caller gets a zeroed struct rather than buffer
			// contents.
			if (num == 0U)
			{
				value = Marshal.PtrToStructure<EdsFocusInfo>(intPtr);
			}
			else
			{
				value = default(EdsFocusInfo);
			}
			Marshal.FreeHGlobal(intPtr);
			return num;
		}

		public override uint GetRationalProperty(IntPtr reference, uint propertyId, int param, out EdsRational value)
		{
			int num = Marshal.SizeOf<EdsRational>();
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			uint result = CanonSdk.EdsGetPropertyData(reference, propertyId, param, num, intPtr);
			value = Marshal.PtrToStructure<EdsRational>(intPtr);
			Marshal.FreeHGlobal(intPtr);
			return result;
		}

		public override uint GetPointProperty(IntPtr reference, uint propertyId, int param, out EdsPoint value)
		{
			int num = Marshal.SizeOf<EdsPoint>();
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			uint result = CanonSdk.EdsGetPropertyData(reference, propertyId, param, num, intPtr);
			value = Marshal.PtrToStructure<EdsPoint>(intPtr);
			Marshal.FreeHGlobal(intPtr);
			return result;
		}

		public override uint GetRectProperty(IntPtr reference, uint propertyId, int param, out EdsRect value)
		{
			int num = Marshal.SizeOf<EdsRect>();
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			uint result = CanonSdk.EdsGetPropertyData(reference, propertyId, param, num, intPtr);
			value = Marshal.PtrToStructure<EdsRect>(intPtr);
			Marshal.FreeHGlobal(intPtr);
			return result;
		}

		public override uint GetSizeProperty(IntPtr reference, uint propertyId, int param, out EdsSize value)
		{
			int num = Marshal.SizeOf<EdsSize>();
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			uint result = CanonSdk.EdsGetPropertyData(reference, propertyId, param, num, intPtr);
			value = Marshal.PtrToStructure<EdsSize>(intPtr);
			Marshal.FreeHGlobal(intPtr);
			return result;
		}

		public override uint GetHistogramProperty(IntPtr reference, uint propertyId, int param, out EdsHistogram value)
		{
			// The buffer is sized to the managed EdsHistogram layout, so its marshalled size must
			// equal the size the native property writes.
			int num = Marshal.SizeOf<EdsHistogram>();
			IntPtr intPtr = Marshal.AllocHGlobal(num);
			uint result = CanonSdk.EdsGetPropertyData(reference, propertyId, param, num, intPtr);
			value = Marshal.PtrToStructure<EdsHistogram>(intPtr);
			Marshal.FreeHGlobal(intPtr);
			return result;
		}

		/// <summary>
		/// Translates the private native-layout struct into the EdsDirectoryItemInfo expected by
		/// callers, and returns the native status.
		/// </summary>
		public override uint GetDirectoryItem(IntPtr directoryItem, out EdsDirectoryItemInfo itemInfo)
		{
			CanonSdk.DirectoryItemInfo info;
			uint result = CanonSdk.EdsGetDirectoryItemInfo(directoryItem, out info);
			// The fields are copied one by one; Reserved has no counterpart and is dropped.
			itemInfo.Size = info.Size;
			itemInfo.isFolder = info.IsFolder;
			itemInfo.GroupID = info.GroupId;
			itemInfo.Option = info.Option;
			// The name comes from a 256-character inline buffer, so it holds at most 255
			// characters before the terminator.
			itemInfo.szFileName = info.FileName;
			return result;
		}

		public override uint SendCmd(IntPtr camera, uint command, int param)
		{
			return CanonSdk.EdsSendCommand(camera, command, param);
		}

		public override uint SendStatusCmd(IntPtr camera, uint command, int param)
		{
			return CanonSdk.EdsSendStatusCommand(camera, command, param);
		}

		/// <summary>
		/// The attributes here mirror the import so the declared marshalling is consistent; the
		/// object is passed through unchanged.
		/// </summary>
		public override uint SetPropData(IntPtr reference, uint propertyId, int param, int size, [In] [MarshalAs(UnmanagedType.AsAny)] object data)
		{
			return CanonSdk.EdsSetPropertyData(reference, propertyId, param, size, data);
		}

		public override uint GetPropDesc(IntPtr reference, uint propertyId, out EdsPropertyDesc propertyDesc)
		{
			return CanonSdk.EdsGetPropertyDesc(reference, propertyId, out propertyDesc);
		}

		public override uint OpenFileStream(string fileName, EdsFileCreateDisposition disposition, EdsAccess access, out IntPtr stream)
		{
			return CanonSdk.EdsCreateFileStream(fileName, disposition, access, out stream);
		}

		public override uint SetProgress(IntPtr reference, EdsProgressCallback callback, EdsProgressOption option, IntPtr context)
		{
			return CanonSdk.EdsSetProgressCallback(reference, callback, option, context);
		}

		/// <summary>
		/// readSize is handed to the native download unchanged and the data is written into the
		/// given stream handle.
		/// </summary>
		public override uint DownloadItem(IntPtr directoryItem, uint readSize, IntPtr stream)
		{
			return CanonSdk.EdsDownload(directoryItem, readSize, stream);
		}

		public override uint CreateImageReference(IntPtr stream, out IntPtr image)
		{
			return CanonSdk.EdsCreateImageRef(stream, out image);
		}

		public override uint GetImageDetails(IntPtr image, EdsImageSource imageSource, out EdsImageInfo imageInfo)
		{
			return CanonSdk.EdsGetImageInfo(image, imageSource, out imageInfo);
		}

		public override uint CreateMemoryStreamFromBuffer(IntPtr buffer, uint bufferSize, out IntPtr stream)
		{
			return CanonSdk.EdsCreateMemoryStreamFromPointer(buffer, bufferSize, out stream);
		}

		public override uint FetchImage(IntPtr image, EdsImageSource imageSource, EdsTargetImageType imageType, EdsRect sourceRect, EdsSize destinationSize, IntPtr stream)
		{
			return CanonSdk.EdsGetImage(image, imageSource, imageType, sourceRect, destinationSize, stream);
		}

		/// <summary>
		/// Returns the address of a stream's buffer; together with GetLengthOf it lets a caller
		/// read a memory stream's bytes directly.
		/// </summary>
		public override uint GetPointerOut(IntPtr stream, out IntPtr pointer)
		{
			return CanonSdk.EdsGetPointer(stream, out pointer);
		}

		public override uint DownloadThumb(IntPtr directoryItem, IntPtr stream)
		{
			return CanonSdk.EdsDownloadThumbnail(directoryItem, stream);
		}

		public override uint GetLengthOf(IntPtr stream, out uint length)
		{
			return CanonSdk.EdsGetLength(stream, out length);
		}

		public override uint CreateMemoryStreamOf(uint bufferSize, out IntPtr stream)
		{
			return CanonSdk.EdsCreateMemoryStream(bufferSize, out stream);
		}

		public override uint CreateEvfImage(IntPtr stream, out IntPtr evfImage)
		{
			return CanonSdk.EdsCreateEvfImageRef(stream, out evfImage);
		}

		public override uint DownloadEvfImageOf(IntPtr camera, IntPtr evfImage)
		{
			return CanonSdk.EdsDownloadEvfImage(camera, evfImage);
		}

		public override uint CancelDownload(IntPtr directoryItem)
		{
			return CanonSdk.EdsDownloadCancel(directoryItem);
		}

		public override uint CompleteDownload(IntPtr directoryItem)
		{
			return CanonSdk.EdsDownloadComplete(directoryItem);
		}

		public override uint SetCapacityOf(IntPtr camera, EdsCapacity capacity)
		{
			return CanonSdk.EdsSetCapacity(camera, capacity);
		}

		public override uint GetVolumeDetails(IntPtr volume, out EdsVolumeInfo volumeInfo)
		{
			return CanonSdk.GetVolumeInfo(volume, out volumeInfo);
		}

		/// <summary>
		/// Sets the inherited fields nn and no to the values shown; every instance gets the same
		/// values.
		/// </summary>
		public CanonSdk()
		{
			this.nn = "EDSDK 2.15";
			this.no = 3;
		}

		/// <summary>
		/// Redirects four image quality enum types to their Eds29 counterparts before the base
		/// class builds the name map. For example, passing typeof(EdsImageQuality) returns the map
		/// built from Eds29ImageQuality, while any other type is passed to the base unchanged.
		/// </summary>
		public override Dictionary<string, int> GetEnumNameMap(Type enumType)
		{
			if (enumType == typeof(EdsImageQuality))
			{
				enumType = typeof(Eds29ImageQuality);
			}
			else if (enumType == typeof(EdsImageQuality5D50D))
			{
				enumType = typeof(Eds29ImageQuality5D50D);
			}
			else if (enumType == typeof(EdsImageQuality1Dx))
			{
				enumType = typeof(Eds29ImageQuality1Dx);
			}
			else if (enumType == typeof(EdsImageQuality1DsMkIII))
			{
				enumType = typeof(Eds29ImageQuality1DsMkIII);
			}
			return base.GetEnumNameMap(enumType);
		}

		/// <summary>
		/// Applies the same four-way type substitution as GetEnumNameMap, so a single value
		/// resolves to the Eds29 name. For example, (typeof(EdsImageQuality1Dx), v) is looked up as
		/// (typeof(Eds29ImageQuality1Dx), v). The value itself is never changed.
		/// </summary>
		public override string GetEnumName(Type enumType, int value)
		{
			if (enumType == typeof(EdsImageQuality))
			{
				enumType = typeof(Eds29ImageQuality);
			}
			else if (enumType == typeof(EdsImageQuality5D50D))
			{
				enumType = typeof(Eds29ImageQuality5D50D);
			}
			else if (enumType == typeof(EdsImageQuality1Dx))
			{
				enumType = typeof(Eds29ImageQuality1Dx);
			}
			else if (enumType == typeof(EdsImageQuality1DsMkIII))
			{
				enumType = typeof(Eds29ImageQuality1DsMkIII);
			}
			return base.GetEnumName(enumType, value);
		}

		/// <summary>
		/// Managed mirror of the native directory item record. C# structs default to sequential
		/// layout, so the field order here fixes the offsets the native call writes to.
		/// </summary>
		public struct DirectoryItemInfo
		{
			public uint Size;

			/// <summary>
			/// Kept as an int to match the native field width; GetDirectoryItem copies it unchanged
			/// into isFolder.
			/// </summary>
			public int IsFolder;

			public uint GroupId;

			public uint Option;

			/// <summary>
			/// ByValTStr embeds a fixed 256-element character array inline in the struct, which is
			/// what places Reserved after it.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
			public string FileName;

			/// <summary>
			/// The trailing field keeps the struct as large as the native record, so the native
			/// call does not write past the end of the managed copy.
			/// </summary>
			public uint Reserved;
		}
	}
}
