/*
 * Binds the EDSDK native library in the EDSDKDll3.4 folder through P/Invoke and supplies it as the
 * implementation behind the abstract operations of PropertyContext, so callers work against the
 * base class while this subclass decides which DLL answers. Most overrides forward their arguments
 * unchanged and return the native uint status as is. The typed property getters allocate an
 * unmanaged buffer, let the SDK fill it, marshal it into a managed value and free it. Where the
 * SDK uses 64-bit sizes or lengths, the wrappers widen or narrow them to fit the uint signatures
 * of the base class. The enum lookups swap four image-quality enum types for their Eds29
 * counterparts before deferring to the base implementation.
 */
using App.Events.Core;
using GBEDSDK;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static GBEDSDK.EDSDK;

namespace App.Camera
{
	/// <summary>
	/// Keeps no per-camera state of its own; every camera, item, stream or image is an IntPtr
	/// handle owned by the SDK and passed in by the caller, who must release it through ReleaseRef.
	/// </summary>
	public class CameraSdk2 : PropertyContext
    {
        #region 实现
        #region 接口

        /// <summary>
        /// Every import below repeats the same relative DLL path, so relocating or renaming the
        /// library means changing all of them together.
        /// </summary>
        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsInitializeSDK")]
        static extern uint EdsInitializeSDK();

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsTerminateSDK")]
        static extern uint EdsTerminateSDK();

        /// <summary>
        /// The native handler types come from GBEDSDK.EDSDK, so the delegate signatures here must
        /// match the ones the base class declares for its overrides.
        /// </summary>
        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsSetCameraAddedHandler")]
        static extern uint EdsSetCameraAddedHandler(EDSDK.EdsCameraAddedHandler handler, IntPtr context);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsSetPropertyEventHandler")]
        static extern uint EdsSetPropertyEventHandler(IntPtr camera, uint eventId, EDSDK.EdsPropertyEventHandler handler, IntPtr context);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsSetObjectEventHandler")]
        static extern uint EdsSetObjectEventHandler(IntPtr camera, uint eventId, EDSDK.EdsObjectEventHandler handler, IntPtr context);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsSetCameraStateEventHandler")]
        static extern uint EdsSetCameraStateEventHandler(IntPtr camera, uint eventId, EDSDK.EdsStateEventHandler handler, IntPtr context);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetCameraList")]
        static extern uint EdsGetCameraList(out IntPtr cameraList);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetChildCount")]
        static extern uint EdsGetChildCount(IntPtr parent, out int count);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetChildAtIndex")]
        static extern uint EdsGetChildAtIndex(IntPtr parent, int index, out IntPtr child);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetDeviceInfo")]
        static extern uint EdsGetDeviceInfo(IntPtr camera, out EDSDK.EdsDeviceInfo deviceInfo);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsOpenSession")]
        static extern uint EdsOpenSession(IntPtr camera);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsCloseSession")]
        static extern uint EdsCloseSession(IntPtr camera);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsRelease")]
        static extern uint EdsRelease(IntPtr reference);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetPropertySize")]
        static extern uint EdsGetPropertySize(IntPtr reference, uint propertyId, int param, out EDSDK.EdsDataType dataType, out int size);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetPropertyData")]
        static extern uint EdsGetPropertyData(IntPtr reference, uint propertyId, int param, int size, IntPtr data);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetDirectoryItemInfo")]
        static extern uint EdsGetDirectoryItemInfo(IntPtr item, out EDSDK.EdsDirectoryItemInfo64 info);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsSendCommand")]
        static extern uint EdsSendCommand(IntPtr camera, uint command, int param);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsSendStatusCommand")]
        static extern uint EdsSendStatusCommand(IntPtr camera, uint command, int param);

        /// <summary>
        /// MarshalAs AsAny lets this single import accept whatever boxed value, struct or array the
        /// caller passes; its marshalled layout and the size argument must agree, because the
        /// native side copies size bytes from it.
        /// </summary>
        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsSetPropertyData")]
        static extern uint EdsSetPropertyData(IntPtr reference, uint propertyId, int param, int size, [In, MarshalAs(UnmanagedType.AsAny)] object data);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetPropertyDesc")]
        static extern uint EdsGetPropertyDesc(IntPtr reference, uint propertyId, out EDSDK.EdsPropertyDesc desc);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsCreateFileStream")]
        static extern uint EdsCreateFileStream(string fileName, EDSDK.EdsFileCreateDisposition disposition, EDSDK.EdsAccess access, out IntPtr stream);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsSetProgressCallback")]
        static extern uint EdsSetProgressCallback(IntPtr reference, EDSDK.EdsProgressCallback callback, EDSDK.EdsProgressOption option, IntPtr context);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsCreateImageRef")]
        static extern uint EdsCreateImageRef(IntPtr stream, out IntPtr image);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetImageInfo")]
        static extern uint EdsGetImageInfo(IntPtr image, EDSDK.EdsImageSource source, out EDSDK.EdsImageInfo info);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetImage")]
        static extern uint EdsGetImage(IntPtr image, EDSDK.EdsImageSource source, EDSDK.EdsTargetImageType targetType, EDSDK.EdsRect sourceRect, EDSDK.EdsSize destSize, IntPtr stream);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetPointer")]
        static extern uint EdsGetPointer(IntPtr stream, out IntPtr pointer);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsDownloadThumbnail")]
        static extern uint EdsDownloadThumbnail(IntPtr item, IntPtr stream);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsCreateEvfImageRef")]
        static extern uint EdsCreateEvfImageRef(IntPtr stream, out IntPtr evfImage);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsDownloadEvfImage")]
        static extern uint EdsDownloadEvfImage(IntPtr camera, IntPtr evfImage);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsDownloadCancel")]
        static extern uint EdsDownloadCancel(IntPtr item);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsDownloadComplete")]
        static extern uint EdsDownloadComplete(IntPtr item);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsSetCapacity")]
        static extern uint EdsSetCapacity(IntPtr camera, EDSDK.EdsCapacity capacity);

        /// <summary>
        /// This is the only import declared public, so outside code can reach it directly without
        /// going through an instance or the GetVolumeInfo override.
        /// </summary>
        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetVolumeInfo")]
        public static extern uint EdsGetVolumeInfo(IntPtr volume, out EDSDK.EdsVolumeInfo info);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsDeleteDirectoryItem")]
        static extern uint EdsDeleteDirectoryItem(IntPtr item);

        /// <summary>
        /// The size parameter is 64-bit here, while the Download override takes a uint; the
        /// widening is implicit and cannot lose data.
        /// </summary>
        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsDownload")]
        static extern uint EdsDownload(IntPtr item, ulong size, IntPtr stream);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsCreateMemoryStream")]
        static extern uint EdsCreateMemoryStream(ulong size, out IntPtr stream);

        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsCreateMemoryStreamFromPointer")]
        static extern uint EdsCreateMemoryStreamFromPointer(IntPtr buffer, ulong size, out IntPtr stream);

        /// <summary>
        /// Reports the stream length as a 64-bit value; GetLengthAsUInt is the only caller and
        /// narrows it.
        /// </summary>
        [DllImport("EDSDKDll3.4/EDSDK.dll", EntryPoint = "EdsGetLength")]
        static extern uint EdsGetLength(IntPtr stream, out ulong length);
        /// <summary>
        /// Returns the raw SDK status; 0 is the value GetFocusInfo treats as success, and the other
        /// wrappers leave that check to their callers.
        /// </summary>
        public override uint InitializeSdk()
        {
            return EdsInitializeSDK();
        }
        public override uint TerminateSdk()
        {
            return EdsTerminateSDK();
        }
        public override uint SetCameraAddedHandler(EdsCameraAddedHandler handler, IntPtr context)
        {
            // The caller's context argument is not forwarded: the native handler is always
            // registered with IntPtr.Zero as its context, whatever value is passed in.
            return EdsSetCameraAddedHandler(handler, IntPtr.Zero);
        }
        /// <summary>
        /// Registration wrappers pass the camera handle and context through unchanged, so the
        /// handler receives exactly the context given here.
        /// </summary>
        public override uint SetPropertyEventHandler(IntPtr camera, uint eventId, EdsPropertyEventHandler handler, IntPtr context)
        {
            return EdsSetPropertyEventHandler(camera, eventId, handler, context);
        }
        public override uint SetObjectEventHandler(IntPtr camera, uint eventId, EdsObjectEventHandler handler, IntPtr context)
        {
            return EdsSetObjectEventHandler(camera, eventId, handler, context);
        }
        public override uint SetStateEventHandler(IntPtr camera, uint eventId, EdsStateEventHandler handler, IntPtr context)
        {
            return EdsSetCameraStateEventHandler(camera, eventId, handler, context);
        }

        /// <summary>
        /// The list handle comes back through the out parameter; GetChildCount and GetChildAtIndex
        /// walk it, and each handle obtained this way is the caller's to release.
        /// </summary>
        public override uint GetCameraList(out IntPtr cameraList)
        {
            return EdsGetCameraList(out cameraList);
        }
        public override uint GetChildCount(IntPtr parent, out int count)
        {
            return EdsGetChildCount(parent, out count);
        }
        public override uint GetChildAtIndex(IntPtr parent, int index, out IntPtr child)
        {
            return EdsGetChildAtIndex(parent, index, out child);
        }
        public override uint GetDeviceInfo(IntPtr camera, out EdsDeviceInfo deviceInfo)
        {
            return EdsGetDeviceInfo(camera, out deviceInfo);
        }
        public override uint OpenSession(IntPtr camera)
        {
            return EdsOpenSession(camera);
        }
        public override uint CloseSession(IntPtr camera)
        {
            return EdsCloseSession(camera);
        }
        public override uint ReleaseRef(IntPtr reference)
        {
            return EdsRelease(reference);
        }
        public override uint GetPropertySize(IntPtr reference, uint propertyId, int param, out EdsDataType dataType, out int size)
        {
            return EdsGetPropertySize(reference, propertyId, param, out dataType, out size);
        }
        /// <summary>
        /// Allocates exactly sizeof(uint), which is 4 bytes, lets the SDK write the property into
        /// it and copies it out before freeing. The buffer is read back whatever ret says, so
        /// callers must check the returned status before trusting value.
        /// </summary>
        public override uint GetPropertyUInt(IntPtr reference, uint propertyId, int param, out uint value)
        {
            int size = Marshal.SizeOf(typeof(uint));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint ret = EdsGetPropertyData(reference, propertyId, param, size, ptr);
            value = (uint)Marshal.PtrToStructure(ptr, typeof(uint));
            Marshal.FreeHGlobal(ptr);
            return ret;
        }
        /// <summary>
        /// Same buffer pattern as GetPropertyUInt, but sized by the marshalled layout of EdsTime,
        /// so that struct's layout decides how many bytes the SDK may write.
        /// </summary>
        public override uint GetPropertyTime(IntPtr reference, uint propertyId, int param, out EdsTime value)
        {
            int size = Marshal.SizeOf(typeof(EdsTime));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint ret = EdsGetPropertyData(reference, propertyId, param, size, ptr);
            value = (EdsTime)Marshal.PtrToStructure(ptr, typeof(EdsTime));
            Marshal.FreeHGlobal(ptr);
            return ret;
        }
        /// <summary>
        /// Asks the SDK for the property size first, always with param 0 rather than the caller's
        /// param, and falls back to a 256-byte buffer when it reports 0. For example, a reported
        /// size of 0 gives AllocHGlobal(256). The status of the size query is overwritten by the
        /// data query, so only the second call's result is returned.
        /// </summary>
        public override uint GetPropertyString(IntPtr reference, uint propertyId, int param, out string value)
        {
            int size = 0;
            EdsDataType type;
            uint ret = EdsGetPropertySize(reference, propertyId, 0, out type, out size);
            if (size == 0)
                size = 256;
            var ptr = Marshal.AllocHGlobal(size);
            ret = EdsGetPropertyData(reference, propertyId, param, size, ptr);
            // PtrToStringAnsi stops at the first zero byte, so the string ends at the SDK's
            // terminator and not at the end of the buffer.
            value = Marshal.PtrToStringAnsi(ptr);
            Marshal.FreeHGlobal(ptr);
            return ret;
        }
        /// <summary>
        /// Has the same body as GetPropertyString: size query with param 0, 256-byte fallback, ANSI
        /// decode, and only the data call's status returned.
        /// </summary>
        public override uint GetPropertyStringAnsi(IntPtr reference, uint propertyId, int param, out string value)
        {
            int size = 0;
            EdsDataType type;
            uint ret = EdsGetPropertySize(reference, propertyId, 0, out type, out size);
            if (size == 0)
                size = 256;
            var ptr = Marshal.AllocHGlobal(size);
            ret = EdsGetPropertyData(reference, propertyId, param, size, ptr);
            value = Marshal.PtrToStringAnsi(ptr);
            Marshal.FreeHGlobal(ptr);
            return ret;
        }
        /// <summary>
        /// Unlike the string getters, there is no fallback size here: the buffer is exactly what
        /// the SDK reports. The struct is only marshalled when the data call returns 0; on any
        /// other status the caller gets a default EdsFocusInfo.
        /// </summary>
        public override uint GetFocusInfo(IntPtr reference, uint propertyId, int param, out EdsFocusInfo value)
        {
            int size = 0;
            EdsDataType type;
            uint ret = EdsGetPropertySize(reference, propertyId, 0, out type, out size);
            var ptr = Marshal.AllocHGlobal(size);
            ret = EdsGetPropertyData(reference, propertyId, param, size, ptr);
            if (ret == 0)
                value = (EdsFocusInfo)Marshal.PtrToStructure(ptr, typeof(EdsFocusInfo));
            else
                value = new EdsFocusInfo();
            Marshal.FreeHGlobal(ptr);
            return ret;
        }
        /// <summary>
        /// Fixed-size getter: the buffer is sized from the managed EdsRational layout, filled by
        /// the SDK, copied out and freed. The caller must check ret, as in GetPropertyUInt.
        /// </summary>
        public override uint GetRational(IntPtr reference, uint propertyId, int param, out EdsRational value)
        {
            int size = Marshal.SizeOf(typeof(EdsRational));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint ret = EdsGetPropertyData(reference, propertyId, param, size, ptr);
            value = (EdsRational)Marshal.PtrToStructure(ptr, typeof(EdsRational));
            Marshal.FreeHGlobal(ptr);
            return ret;
        }
        /// <summary>
        /// Same fixed-size pattern with the buffer sized by EdsPoint.
        /// </summary>
        public override uint GetPoint(IntPtr reference, uint propertyId, int param, out EdsPoint value)
        {
            int size = Marshal.SizeOf(typeof(EdsPoint));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint ret = EdsGetPropertyData(reference, propertyId, param, size, ptr);
            value = (EdsPoint)Marshal.PtrToStructure(ptr, typeof(EdsPoint));
            Marshal.FreeHGlobal(ptr);
            return ret;
        }
        /// <summary>
        /// Same fixed-size pattern with the buffer sized by EdsRect.
        /// </summary>
        public override uint GetRect(IntPtr reference, uint propertyId, int param, out EdsRect value)
        {
            int size = Marshal.SizeOf(typeof(EdsRect));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint ret = EdsGetPropertyData(reference, propertyId, param, size, ptr);
            value = (EdsRect)Marshal.PtrToStructure(ptr, typeof(EdsRect));
            Marshal.FreeHGlobal(ptr);
            return ret;
        }
        /// <summary>
        /// Same fixed-size pattern with the buffer sized by EdsSize.
        /// </summary>
        public override uint GetSize(IntPtr reference, uint propertyId, int param, out EdsSize value)
        {
            int size = Marshal.SizeOf(typeof(EdsSize));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint ret = EdsGetPropertyData(reference, propertyId, param, size, ptr);
            value = (EdsSize)Marshal.PtrToStructure(ptr, typeof(EdsSize));
            Marshal.FreeHGlobal(ptr);
            return ret;
        }
        /// <summary>
        /// Same fixed-size pattern. The buffer follows the full marshalled size of EdsHistogram, so
        /// it is only as large as that struct's declared layout.
        /// </summary>
        public override uint GetHistogram(IntPtr reference, uint propertyId, int param, out EdsHistogram value)
        {
            int size = Marshal.SizeOf(typeof(EdsHistogram));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint ret = EdsGetPropertyData(reference, propertyId, param, size, ptr);
            value = (EdsHistogram)Marshal.PtrToStructure(ptr, typeof(EdsHistogram));
            Marshal.FreeHGlobal(ptr);
            return ret;
        }
        /// <summary>
        /// Reads the 64-bit directory info and copies it field by field into the 32-bit struct the
        /// base class exposes. The variable named ptr holds the native status, not a pointer.
        /// </summary>
        public override uint GetDirectoryItemInfo(IntPtr item, out EdsDirectoryItemInfo itemInfo)
        {
            EdsDirectoryItemInfo64 info;
            var ptr = EdsGetDirectoryItemInfo(item, out info);
            // Size is cast to uint, so unless the project enables overflow checking only the low
            // 32 bits survive: 5,000,000,000 bytes becomes 705,032,704.
            itemInfo.Size = (uint)info.Size;
            itemInfo.isFolder = info.isFolder;
            itemInfo.GroupID = info.GroupID;
            itemInfo.Option = info.Option;
            itemInfo.szFileName = info.szFileName;
            return ptr;
        }
        public override uint SendCommand(IntPtr camera, uint command, int param)
        {
            return EdsSendCommand(camera, command, param);
        }
        public override uint SendStatusCommand(IntPtr camera, uint command, int param)
        {
            return EdsSendStatusCommand(camera, command, param);
        }
        /// <summary>
        /// The AsAny attribute is repeated on the override so the object is marshalled the same way
        /// when it reaches the native import.
        /// </summary>
        public override uint SetPropertyData(IntPtr reference, uint propertyId, int param, int size, [In, MarshalAs(UnmanagedType.AsAny)] object data)
        {
            return EdsSetPropertyData(reference, propertyId, param, size, data);
        }
        public override uint GetPropertyDesc(IntPtr reference, uint propertyId, out EdsPropertyDesc desc)
        {
            return EdsGetPropertyDesc(reference, propertyId, out desc);
        }
        public override uint CreateFileStream(string fileName, EdsFileCreateDisposition disposition, EdsAccess access, out IntPtr stream)
        {
            return EdsCreateFileStream(fileName, disposition, access, out stream);
        }
        public override uint SetProgressCallback(IntPtr reference, EdsProgressCallback callback, EdsProgressOption option, IntPtr context)
        {
            return EdsSetProgressCallback(reference, callback, option, context);
        }
        /// <summary>
        /// The uint size widens implicitly to the ulong the native call expects, so any 32-bit
        /// value passes through intact. Sizes above uint.MaxValue cannot be expressed through this
        /// override.
        /// </summary>
        public override uint Download(IntPtr item, uint size, IntPtr stream)
        {
            return EdsDownload(item, size, stream);
        }
        /// <summary>
        /// Same implicit widening as Download, here for the buffer size of the new memory stream.
        /// </summary>
        public override uint CreateMemoryStream(uint size, out IntPtr stream)
        {
            return EdsCreateMemoryStream(size, out stream);
        }
        /// <summary>
        /// Wraps an existing caller-owned buffer; the size is widened to ulong, and the buffer must
        /// stay valid for as long as the stream is used.
        /// </summary>
        public override uint CreateMemoryStreamFromPointer(IntPtr buffer, uint size, out IntPtr stream)
        {
            return EdsCreateMemoryStreamFromPointer(buffer, size, out stream);
        }
        /// <summary>
        /// Narrows the 64-bit stream length to uint. A length of 4,294,967,296 bytes, for example,
        /// wraps to 0 when overflow checking is off, so callers relying on this length can only
        /// handle streams under 4 GiB.
        /// </summary>
        public override uint GetLengthAsUInt(IntPtr stream, out uint length)
        {
            ulong len;
            var ret = EdsGetLength(stream, out len);
            length = (uint)len;
            return ret;
        }
        /// <summary>
        /// The image handle returned here is needed by GetImageInfo and GetImage, and the caller
        /// releases it through ReleaseRef.
        /// </summary>
        public override uint CreateImageRef(IntPtr stream, out IntPtr image)
        {
            return EdsCreateImageRef(stream, out image);
        }
        public override uint GetImageInfo(IntPtr image, EdsImageSource source, out EdsImageInfo info)
        {
            return EdsGetImageInfo(image, source, out info);
        }
        /// <summary>
        /// Passes the source rectangle and destination size by value straight through; the output
        /// goes into the stream the caller supplies.
        /// </summary>
        public override uint GetImage(IntPtr image, EdsImageSource source, EdsTargetImageType targetType, EdsRect sourceRect, EdsSize destSize, IntPtr stream)
        {
            return EdsGetImage(image, source, targetType, sourceRect, destSize, stream);
        }
        /// <summary>
        /// Gives the address of the stream's own data; it is only meaningful while that stream
        /// handle is still alive.
        /// </summary>
        public override uint GetPointer(IntPtr stream, out IntPtr pointer)
        {
            return EdsGetPointer(stream, out pointer);
        }
        public override uint DownloadThumbnail(IntPtr item, IntPtr stream)
        {
            return EdsDownloadThumbnail(item, stream);
        }
        public override uint CreateEvfImageRef(IntPtr stream, out IntPtr evfImage)
        {
            return EdsCreateEvfImageRef(stream, out evfImage);
        }
        /// <summary>
        /// Fills an evf image reference created earlier by CreateEvfImageRef on a stream, so the
        /// two calls must run in that order.
        /// </summary>
        public override uint DownloadEvfImage(IntPtr camera, IntPtr evfImage)
        {
            return EdsDownloadEvfImage(camera, evfImage);
        }
        /// <summary>
        /// DownloadCancel and DownloadComplete both end a transfer on the same item handle; which
        /// one is called decides how the SDK closes that transfer.
        /// </summary>
        public override uint DownloadCancel(IntPtr item)
        {
            return EdsDownloadCancel(item);
        }
        public override uint DownloadComplete(IntPtr item)
        {
            return EdsDownloadComplete(item);
        }
        public override uint SetCapacity(IntPtr camera, EdsCapacity capacity)
        {
            return EdsSetCapacity(camera, capacity);
        }
        public override uint GetVolumeInfo(IntPtr volume, out EdsVolumeInfo info)
        {
            return EdsGetVolumeInfo(volume, out info);
        }
        public override uint DeleteDirectoryItem(IntPtr item)
        {
            return EdsDeleteDirectoryItem(item);
        }
        #endregion

        /// <summary>
        /// Sets the identification fields inherited from the base class, which describe this
        /// subclass as the 3.4 SDK binding.
        /// </summary>
        public CameraSdk2()
        {
            name = "EDSDK 3.4";
            model = 3;
        }
        /// <summary>
        /// Swaps four image-quality enum types for their Eds29 counterparts before the base lookup;
        /// any other type passes through unchanged. For example, typeof(EdsImageQuality1Dx) reaches
        /// the base as typeof(Eds29ImageQuality1Dx).
        /// </summary>
        public override Dictionary<string, int> GetEnumValues(Type enumType)
        {
            if (enumType == typeof(EdsImageQuality))
                enumType = typeof(Eds29ImageQuality);
            else if (enumType == typeof(EdsImageQuality5D50D))
                enumType = typeof(Eds29ImageQuality5D50D);
            else if (enumType == typeof(EdsImageQuality1Dx))
                enumType = typeof(Eds29ImageQuality1Dx);
            else if (enumType == typeof(EdsImageQuality1DsMkIII))
                enumType = typeof(Eds29ImageQuality1DsMkIII);
            return base.GetEnumValues(enumType);
        }
        /// <summary>
        /// Uses the same four remappings as GetEnumValues. The two lists must stay identical, or a
        /// value taken from one enum's value list would be named from a different enum.
        /// </summary>
        public override string GetEnumName(Type enumType, int val)
        {
            if (enumType == typeof(EdsImageQuality))
                enumType = typeof(Eds29ImageQuality);
            else if (enumType == typeof(EdsImageQuality5D50D))
                enumType = typeof(Eds29ImageQuality5D50D);
            else if (enumType == typeof(EdsImageQuality1Dx))
                enumType = typeof(Eds29ImageQuality1Dx);
            else if (enumType == typeof(EdsImageQuality1DsMkIII))
                enumType = typeof(Eds29ImageQuality1DsMkIII);
            return base.GetEnumName(enumType, val);
        }
        #endregion
    }

}
