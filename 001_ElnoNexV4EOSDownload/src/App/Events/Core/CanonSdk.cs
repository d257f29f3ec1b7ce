/*
 * Wraps the native EDSDK library loaded from the EDSDKDll2.10 folder and exposes its operations as
 * overrides of PropertyContext, so callers talk to the camera only through the base type. Almost
 * every override forwards its arguments to the matching P/Invoke declaration and returns the
 * native uint status code unchanged; success is taken as 0, as the focus-info getter shows. The
 * typed property getters copy native data through a temporary unmanaged buffer into a managed
 * value. The directory-item getter converts a local marshalling struct into the SDK's item info.
 * The enum lookups swap four image-quality enum types for their Eds29 counterparts before
 * deferring to the base class. The wrapper keeps no per-call state and enforces no call order, so
 * initialization, sessions and reference releases are left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static SOLDAFEN.EDSDK;

namespace App.Events.Core
{
    /// <summary>
    /// Camera wrapper with EDSDK function declarations
    /// </summary>
    public class CanonSdk : PropertyContext
    {
        #region DLL Imports

        /// <summary>
        /// Initialize EDSDK library
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsInitializeSDK();

        /// <summary>
        /// Terminate EDSDK library
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsTerminateSDK();

        /// <summary>
        /// Register camera added event handler
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsSetCameraAddedHandler(EdsCameraAddedHandler inHandler, IntPtr inContext);

        /// <summary>
        /// Register property event handler
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsSetPropertyEventHandler(IntPtr inCameraRef, uint inEvent,
            EdsPropertyEventHandler inHandler, IntPtr inContext);

        /// <summary>
        /// Register object event handler
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsSetObjectEventHandler(IntPtr inCameraRef, uint inEvent,
            EdsObjectEventHandler inHandler, IntPtr inContext);

        /// <summary>
        /// Register camera state event handler
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsSetCameraStateEventHandler(IntPtr inCameraRef, uint inEvent,
            EdsStateEventHandler inHandler, IntPtr inContext);

        /// <summary>
        /// Get camera list
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetCameraList(out IntPtr outCameraList);

        /// <summary>
        /// Get child count
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetChildCount(IntPtr inRef, out int outCount);

        /// <summary>
        /// Get child at index
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetChildAtIndex(IntPtr inRef, int inIndex, out IntPtr outRef);

        /// <summary>
        /// Get device info
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetDeviceInfo(IntPtr inCameraRef, out EdsDeviceInfo outDeviceInfo);

        /// <summary>
        /// Open session
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsOpenSession(IntPtr inCameraRef);

        /// <summary>
        /// Close session
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsCloseSession(IntPtr inCameraRef);

        /// <summary>
        /// Release reference
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsRelease(IntPtr inRef);

        /// <summary>
        /// Get property size
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetPropertySize(IntPtr inRef, uint inPropertyID, int inParam,
            out EdsDataType outDataType, out int outSize);

        /// <summary>
        /// Get property data
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, IntPtr outPropertyData);

        /// <summary>
        /// Get directory item info
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetDirectoryItemInfo(IntPtr inDirItemRef, out DirectoryItemRecord outDirItemInfo);

        /// <summary>
        /// Send command
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsSendCommand(IntPtr inCameraRef, uint inCommand, int inParam);

        /// <summary>
        /// Send status command
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsSendStatusCommand(IntPtr inCameraRef, uint inStatusCommand, int inParam);

        /// <summary>
        /// Set property data
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam,
            int inPropertySize, [In, MarshalAs(UnmanagedType.AsAny)] object inPropertyData);

        /// <summary>
        /// Get property description
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetPropertyDesc(IntPtr inRef, uint inPropertyID, out EdsPropertyDesc outPropertyDesc);

        /// <summary>
        /// Create file stream
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsCreateFileStream(string inFileName, EdsFileCreateDisposition inCreateDisposition,
            EdsAccess inDesiredAccess, out IntPtr outStream);

        /// <summary>
        /// Set progress callback
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsSetProgressCallback(IntPtr inRef, EdsProgressCallback inProgressCallback,
            EdsProgressOption inProgressOption, IntPtr inContext);

        /// <summary>
        /// Download
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsDownload(IntPtr inDirItemRef, uint inReadSize, IntPtr outStream);

        /// <summary>
        /// Create image reference
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsCreateImageRef(IntPtr inStreamRef, out IntPtr outImageRef);

        /// <summary>
        /// Get image info
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetImageInfo(IntPtr inImageRef, EdsImageSource inImageSource,
            out EdsImageInfo outImageInfo);

        /// <summary>
        /// Create memory stream from pointer
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsCreateMemoryStreamFromPointer(IntPtr inUserBuffer, uint inBufferSize,
            out IntPtr outStream);

        /// <summary>
        /// Get image
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetImage(IntPtr inImageRef, EdsImageSource inImageSource,
            EdsTargetImageType inImageType, EdsRect inSrcRect, EdsSize inDstImageSize, IntPtr outStream);

        /// <summary>
        /// Get pointer
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetPointer(IntPtr inStreamRef, out IntPtr outPointer);

        /// <summary>
        /// Download thumbnail
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsDownloadThumbnail(IntPtr inDirItemRef, IntPtr outStream);

        /// <summary>
        /// Get length
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsGetLength(IntPtr inStreamRef, out UInt32 pLength);

        /// <summary>
        /// Create memory stream
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsCreateMemoryStream(uint inBufferSize, out IntPtr outStream);

        /// <summary>
        /// Create evf image reference
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsCreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef);

        /// <summary>
        /// Download evf image
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsDownloadEvfImage(IntPtr inCameraRef, IntPtr outEvfImageRef);

        /// <summary>
        /// Download cancel
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsDownloadCancel(IntPtr inDirItemRef);

        /// <summary>
        /// Download complete
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsDownloadComplete(IntPtr inDirItemRef);

        /// <summary>
        /// Set capacity
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsSetCapacity(IntPtr inCameraRef, EdsCapacity inCapacity);

        /// <summary>
        /// Get volume info
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        public static extern uint EdsGetVolumeInfo(IntPtr inVolumeRef, out EdsVolumeInfo outVolumeInfo);

        /// <summary>
        /// Delete directory item
        /// </summary>
        [DllImport("EDSDKDll2.10/EDSDK.dll")]
        private static extern uint EdsDeleteDirectoryItem(IntPtr inDirItemRef);

        #endregion

        #region SDK Overrides

        /// <summary>
        /// Delete directory item
        /// </summary>
        public override uint DeleteDirectoryItem(IntPtr inDirItemRef)
        {
            // Forwards the directory item ref untouched; the item is the one named by a ref from
            // GetChildAtIndex, and the native status is returned without interpretation.
            return EdsDeleteDirectoryItem(inDirItemRef);
        }

        /// <summary>
        /// Initialize EDSDK library
        /// </summary>
        public override uint InitializeSdk()
        {
            // Returns the native status as is; callers should check it for 0 before making any
            // other call through this wrapper.
            return EdsInitializeSDK();
        }

        /// <summary>
        /// Terminate EDSDK library
        /// </summary>
        public override uint TerminateSdk()
        {
            // Pairs with InitializeSdk; references and sessions obtained earlier should already be
            // released or closed by the caller before this runs.
            return EdsTerminateSDK();
        }

        /// <summary>
        /// Register camera added event handler
        /// </summary>
        public override uint SetCameraAddedHandler(EdsCameraAddedHandler inHandler, IntPtr inContext)
        {
            return EdsSetCameraAddedHandler(inHandler, IntPtr.Zero);
        }

        /// <summary>
        /// Register property event handler
        /// </summary>
        public override uint SetPropertyEventHandler(IntPtr inCameraRef, uint inEvent,
            EdsPropertyEventHandler inHandler, IntPtr inContext)
        {
            // Registers inHandler for inEvent on the given camera ref and passes inContext through
            // to the native side. The delegate must stay referenced on the managed side for as
            // long as it is registered, since the native code holds only a function pointer.
            return EdsSetPropertyEventHandler(inCameraRef, inEvent, inHandler, inContext);
        }

        /// <summary>
        /// Register object event handler
        /// </summary>
        public override uint SetObjectEventHandler(IntPtr inCameraRef, uint inEvent,
            EdsObjectEventHandler inHandler, IntPtr inContext)
        {
            // Same pattern as the property handler: inContext goes through unchanged, and the
            // delegate must outlive its registration.
            return EdsSetObjectEventHandler(inCameraRef, inEvent, inHandler, inContext);
        }

        /// <summary>
        /// Register camera state event handler
        /// </summary>
        public override uint SetCameraStateEventHandler(IntPtr inCameraRef, uint inEvent,
            EdsStateEventHandler inHandler, IntPtr inContext)
        {
            // Same forwarding as the other handler registrations; the returned status is the
            // caller's only sign that registration failed.
            return EdsSetCameraStateEventHandler(inCameraRef, inEvent, inHandler, inContext);
        }

        /// <summary>
        /// Get camera list
        /// </summary>
        public override uint GetCameraList(out IntPtr outCameraList)
        {
            // The list ref returned here is a container. Cameras are read from it with
            // GetChildCount and GetChildAtIndex, and the list itself is given back with Release.
            return EdsGetCameraList(out outCameraList);
        }

        /// <summary>
        /// Get child count
        /// </summary>
        public override uint GetChildCount(IntPtr inRef, out int outCount)
        {
            // For a camera list the count is the number of cameras. For a volume or folder ref it
            // is the number of entries below it, and it bounds the index used with
            // GetChildAtIndex.
            return EdsGetChildCount(inRef, out outCount);
        }

        /// <summary>
        /// Get child at index
        /// </summary>
        public override uint GetChildAtIndex(IntPtr inRef, int inIndex, out IntPtr outRef)
        {
            // inIndex should lie between 0 and one less than the count from GetChildCount. Each
            // child ref returned is a separate reference for the caller to Release.
            return EdsGetChildAtIndex(inRef, inIndex, out outRef);
        }

        /// <summary>
        /// Get device info
        /// </summary>
        public override uint GetDeviceInfo(IntPtr inCameraRef, out EdsDeviceInfo outDeviceInfo)
        {
            // The native call fills EdsDeviceInfo directly through out-parameter marshalling, so
            // no buffer handling is needed here, unlike the typed property getters below.
            return EdsGetDeviceInfo(inCameraRef, out outDeviceInfo);
        }

        /// <summary>
        /// Open session
        /// </summary>
        public override uint OpenSession(IntPtr inCameraRef)
        {
            // Property reads, commands and downloads on this camera ref go through an open
            // session, and CloseSession with the same ref ends it.
            return EdsOpenSession(inCameraRef);
        }

        /// <summary>
        /// Close session
        /// </summary>
        public override uint CloseSession(IntPtr inCameraRef)
        {
            // Closes the session begun by OpenSession. The camera ref itself is not released here;
            // that still needs Release.
            return EdsCloseSession(inCameraRef);
        }

        /// <summary>
        /// Release reference
        /// </summary>
        public override uint Release(IntPtr inRef)
        {
            // Used for every ref this wrapper hands out, including camera lists, cameras,
            // directory items, streams and image refs. Each ref obtained should be released
            // exactly once.
            return EdsRelease(inRef);
        }

        /// <summary>
        /// Get property size
        /// </summary>
        public override uint GetPropertySize(IntPtr inRef, uint inPropertyID, int inParam,
            out EdsDataType outDataType, out int outSize)
        {
            // Reports both the native data type and the byte size of a property. GetFocusInfo uses
            // it to size its buffer, because that structure's size is not taken from the managed
            // type.
            return EdsGetPropertySize(inRef, inPropertyID, inParam, out outDataType, out outSize);
        }

        /// <summary>
        /// Get property (uint)
        /// </summary>
        public override uint GetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out uint outProperty)
        {
            // Buffer size comes from the managed type, so a uint getter asks for 4 bytes. The same
            // allocate, fill, copy, free pattern repeats in each fixed-size typed getter below.
            int size = Marshal.SizeOf(typeof(uint));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            // The native call writes at most size bytes into ptr. Its status is kept and returned
            // after the copy and the free, so the caller sees the native outcome.
            uint result = EdsGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
            // Copies the 4 bytes out of unmanaged memory into the managed out value before the
            // buffer is freed on the next line.
            outProperty = (uint)Marshal.PtrToStructure(ptr, typeof(uint));
            // Frees the buffer from AllocHGlobal. Because the managed value was copied first,
            // outProperty stays valid after the free.
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Get property (EdsTime)
        /// </summary>
        public override uint GetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsTime outProperty)
        {
            // The size is the marshalled size of EdsTime, so the native side fills exactly one
            // time structure.
            int size = Marshal.SizeOf(typeof(EdsTime));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint result = EdsGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
            // PtrToStructure builds a new EdsTime from the buffer field by field, using the
            // struct's marshalling layout.
            outProperty = (EdsTime)Marshal.PtrToStructure(ptr, typeof(EdsTime));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Get property (string)
        /// </summary>
        public override uint GetPropertyString(IntPtr inRef, uint inPropertyID, int inParam, out string outProperty)
        {
            // Strings use a fixed 256-byte buffer rather than the property size from
            // GetPropertySize, so the native side can write at most 256 bytes.
            int size = 256;
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint result = EdsGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
            // Reads ANSI characters up to the first zero byte. For example, a buffer starting with
            // the bytes for "EOS" followed by 0 gives the string "EOS", and whatever comes after
            // the terminator is ignored.
            outProperty = Marshal.PtrToStringAnsi(ptr);
            // The string was already copied into managed memory by PtrToStringAnsi, so freeing the
            // buffer does not affect outProperty.
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Get property (EdsFocusInfo)
        /// </summary>
        public override uint GetFocusInfo(IntPtr inRef, uint inPropertyID, int inParam, out EdsFocusInfo210 outProperty)
        {
            // Unlike the other getters, the focus info buffer is sized from the camera's reported
            // property size, read with parameter 0, instead of from Marshal.SizeOf.
            int Datasize = 0;
            SOLDAFEN.EDSDK.EdsDataType dataType;
            uint result = EdsGetPropertySize(inRef, inPropertyID, 0, out dataType, out Datasize);
            // Allocates exactly the number of bytes the camera reported, then asks for the
            // property data into that buffer using the caller's inParam.
            IntPtr ptr = Marshal.AllocHGlobal(Datasize);
            result = EdsGetPropertyData(inRef, inPropertyID, inParam, Datasize, ptr);
            try
            {
                // The structure is decoded only when the data call returned 0 and the reported
                // size was positive. Otherwise the caller gets a default EdsFocusInfo210, so
                // outProperty is always assigned whatever the outcome.
                if (result == 0u && Datasize > 0)
                    outProperty = (EdsFocusInfo210)Marshal.PtrToStructure(ptr, typeof(EdsFocusInfo210));
                else
                    outProperty = new EdsFocusInfo210();
            }
            catch (Exception)
            {
                // Any exception while decoding the buffer is swallowed and replaced with a default
                // structure. The caller can still tell success from the returned status code.
                outProperty = new EdsFocusInfo210();
            }
            // Because the catch handles every exception, execution always reaches this free,
            // whether decoding succeeded or not.
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Get property (EdsRational)
        /// </summary>
        public override uint GetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsRational outProperty)
        {
            // Same buffer pattern, sized for one EdsRational, which is read back as a single
            // structure.
            int size = Marshal.SizeOf(typeof(EdsRational));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint result = EdsGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
            outProperty = (EdsRational)Marshal.PtrToStructure(ptr, typeof(EdsRational));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Get property (EdsPoint)
        /// </summary>
        public override uint GetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsPoint outProperty)
        {
            // Same pattern for EdsPoint; the buffer holds exactly one point's marshalled bytes.
            int size = Marshal.SizeOf(typeof(EdsPoint));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint result = EdsGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
            outProperty = (EdsPoint)Marshal.PtrToStructure(ptr, typeof(EdsPoint));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Get property (EdsRect)
        /// </summary>
        public override uint GetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsRect outProperty)
        {
            // Same pattern for EdsRect; the size includes every field of the rectangle's
            // marshalled layout.
            int size = Marshal.SizeOf(typeof(EdsRect));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint result = EdsGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
            outProperty = (EdsRect)Marshal.PtrToStructure(ptr, typeof(EdsRect));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Get property (EdsSize)
        /// </summary>
        public override uint GetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsSize outProperty)
        {
            // Same pattern for EdsSize, which is also the type GetImage takes as its destination
            // size.
            int size = Marshal.SizeOf(typeof(EdsSize));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint result = EdsGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
            outProperty = (EdsSize)Marshal.PtrToStructure(ptr, typeof(EdsSize));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Get property (EdsHistogram)
        /// </summary>
        public override uint GetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsHistogram outProperty)
        {
            // Same pattern for EdsHistogram. Its marshalled size, including any fixed arrays it
            // declares, sets how many bytes the native call may write.
            int size = Marshal.SizeOf(typeof(EdsHistogram));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint result = EdsGetPropertyData(inRef, inPropertyID, inParam, size, ptr);
            outProperty = (EdsHistogram)Marshal.PtrToStructure(ptr, typeof(EdsHistogram));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Get directory item info
        /// </summary>
        public override uint GetDirectoryItemInfo(IntPtr inDirItemRef, out EdsDirectoryItemInfo outDirItemInfo)
        {
            // The native call fills the local DirectoryItemRecord, whose layout matches the native
            // item info. Its fields are then copied into the SDK's EdsDirectoryItemInfo one by
            // one.
            DirectoryItemRecord outDirItemRecord;
            uint result = EdsGetDirectoryItemInfo(inDirItemRef, out outDirItemRecord);
            // Size is the item's byte count. It is the natural value to pass as inReadSize to
            // Download for the same item.
            outDirItemInfo.Size = outDirItemRecord.Size;
            // IsFolder is copied as the native integer, so any nonzero value means a folder and 0
            // means a file.
            outDirItemInfo.isFolder = outDirItemRecord.IsFolder;
            outDirItemInfo.GroupID = outDirItemRecord.GroupId;
            outDirItemInfo.Option = outDirItemRecord.Option;
            // FileName has already been turned into a managed string by the ByValTStr marshalling,
            // so this assignment just hands over the reference.
            outDirItemInfo.szFileName = outDirItemRecord.FileName;
            // Reserved is not copied to the out value. The native status is returned even though
            // the copying above ran regardless of it.
            return result;
        }

        /// <summary>
        /// Send command
        /// </summary>
        public override uint SendCommand(IntPtr inCameraRef, uint inCommand, int inParam)
        {
            // inParam means something different for each inCommand, so this wrapper passes it
            // through without checking.
            return EdsSendCommand(inCameraRef, inCommand, inParam);
        }

        /// <summary>
        /// Send status command
        /// </summary>
        public override uint SendStatusCommand(IntPtr inCameraRef, uint inStatusCommand, int inParam)
        {
            // Same pass-through as SendCommand; the status command and its parameter are not
            // checked here.
            return EdsSendStatusCommand(inCameraRef, inStatusCommand, inParam);
        }

        /// <summary>
        /// Set property data
        /// </summary>
        public override uint SetPropertyData(IntPtr inRef, uint inPropertyID, int inParam,
            int inPropertySize, [In, MarshalAs(UnmanagedType.AsAny)] object inPropertyData)
        {
            // AsAny marshals inPropertyData according to its runtime type. inPropertySize must be
            // the byte size of that marshalled form; for example, 4 for a boxed uint.
            return EdsSetPropertyData(inRef, inPropertyID, inParam, inPropertySize, inPropertyData);
        }

        /// <summary>
        /// Get property description
        /// </summary>
        public override uint GetPropertyDesc(IntPtr inRef, uint inPropertyID, out EdsPropertyDesc outPropertyDesc)
        {
            // The description is filled straight into EdsPropertyDesc by out marshalling, with no
            // buffer step.
            return EdsGetPropertyDesc(inRef, inPropertyID, out outPropertyDesc);
        }

        /// <summary>
        /// Create file stream
        /// </summary>
        public override uint CreateFileStream(string inFileName, EdsFileCreateDisposition inCreateDisposition,
            EdsAccess inDesiredAccess, out IntPtr outStream)
        {
            // The stream ref returned here is the usual outStream for Download or
            // DownloadThumbnail, and it needs Release afterwards.
            return EdsCreateFileStream(inFileName, inCreateDisposition, inDesiredAccess, out outStream);
        }

        /// <summary>
        /// Set progress callback
        /// </summary>
        public override uint SetProgressCallback(IntPtr inRef, EdsProgressCallback inProgressCallback,
            EdsProgressOption inProgressOption, IntPtr inContext)
        {
            // inContext reaches the callback unchanged, and the callback delegate must stay
            // referenced while progress may still be reported.
            return EdsSetProgressCallback(inRef, inProgressCallback, inProgressOption, inContext);
        }

        /// <summary>
        /// Download
        /// </summary>
        public override uint Download(IntPtr inDirItemRef, uint inReadSize, IntPtr outStream)
        {
            // Writes inReadSize bytes of the item into outStream. Afterwards the item is finished
            // with DownloadComplete, or abandoned with DownloadCancel.
            return EdsDownload(inDirItemRef, inReadSize, outStream);
        }

        /// <summary>
        /// Create image reference
        /// </summary>
        public override uint CreateImageRef(IntPtr inStreamRef, out IntPtr outImageRef)
        {
            // The image ref reads from the given stream, so the stream should stay alive while the
            // image ref is in use. Both refs need Release.
            return EdsCreateImageRef(inStreamRef, out outImageRef);
        }

        /// <summary>
        /// Get image info
        /// </summary>
        public override uint GetImageInfo(IntPtr inImageRef, EdsImageSource inImageSource,
            out EdsImageInfo outImageInfo)
        {
            // inImageSource selects which part of the image the info describes, and the native
            // call fills EdsImageInfo directly.
            return EdsGetImageInfo(inImageRef, inImageSource, out outImageInfo);
        }

        /// <summary>
        /// Create memory stream from pointer
        /// </summary>
        public override uint CreateMemoryStreamFromPointer(IntPtr inUserBuffer, uint inBufferSize,
            out IntPtr outStream)
        {
            // The stream reads and writes the caller's own buffer of inBufferSize bytes, so that
            // buffer must stay allocated and unmoved until the stream is released.
            return EdsCreateMemoryStreamFromPointer(inUserBuffer, inBufferSize, out outStream);
        }

        /// <summary>
        /// Get image
        /// </summary>
        public override uint GetImage(IntPtr inImageRef, EdsImageSource inImageSource,
            EdsTargetImageType inImageType, EdsRect inSrcRect, EdsSize inDstImageSize, IntPtr outStream)
        {
            // Renders the inSrcRect region of the selected source, scaled to inDstImageSize, into
            // outStream in the requested target format.
            return EdsGetImage(inImageRef, inImageSource, inImageType, inSrcRect, inDstImageSize, outStream);
        }

        /// <summary>
        /// Get pointer
        /// </summary>
        public override uint GetPointer(IntPtr inStreamRef, out IntPtr outPointer)
        {
            // The pointer refers to the stream's own data. It is valid only while the stream
            // exists, and its readable length comes from GetLength.
            return EdsGetPointer(inStreamRef, out outPointer);
        }

        /// <summary>
        /// Download thumbnail
        /// </summary>
        public override uint DownloadThumbnail(IntPtr inDirItemRef, IntPtr outStream)
        {
            // Writes the item's thumbnail into outStream, typically a memory stream, which is then
            // read with GetPointer and GetLength.
            return EdsDownloadThumbnail(inDirItemRef, outStream);
        }

        /// <summary>
        /// Get length
        /// </summary>
        public override uint GetLength(IntPtr inStreamRef, out UInt32 pLength)
        {
            // Gives the number of bytes in the stream, which bounds how far the pointer from
            // GetPointer may be read.
            return EdsGetLength(inStreamRef, out pLength);
        }

        /// <summary>
        /// Create memory stream
        /// </summary>
        public override uint CreateMemoryStream(uint inBufferSize, out IntPtr outStream)
        {
            // The returned memory stream ref needs Release once its contents have been read.
            return EdsCreateMemoryStream(inBufferSize, out outStream);
        }

        /// <summary>
        /// Create evf image reference
        /// </summary>
        public override uint CreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef)
        {
            // The live-view image ref wraps the given stream, so each frame fetched with
            // DownloadEvfImage lands in that stream.
            return EdsCreateEvfImageRef(inStreamRef, out outEvfImageRef);
        }

        /// <summary>
        /// Download evf image
        /// </summary>
        public override uint DownloadEvfImage(IntPtr inCameraRef, IntPtr outEvfImageRef)
        {
            // Fills the given live-view image ref with a frame from the camera. The frame bytes
            // are then read through the wrapped stream with GetPointer and GetLength.
            return EdsDownloadEvfImage(inCameraRef, outEvfImageRef);
        }

        /// <summary>
        /// Download cancel
        /// </summary>
        public override uint DownloadCancel(IntPtr inDirItemRef)
        {
            // Abandons an item begun with Download. It is an alternative to DownloadComplete for
            // the same item, not something to call as well.
            return EdsDownloadCancel(inDirItemRef);
        }

        /// <summary>
        /// Download complete
        /// </summary>
        public override uint DownloadComplete(IntPtr inDirItemRef)
        {
            // Marks the item's transfer as finished. Call it after a successful Download of that
            // item.
            return EdsDownloadComplete(inDirItemRef);
        }

        /// <summary>
        /// Set capacity
        /// </summary>
        public override uint SetCapacity(IntPtr inCameraRef, EdsCapacity inCapacity)
        {
            // Passes the capacity structure through unchanged; the caller fills it in before
            // calling.
            return EdsSetCapacity(inCameraRef, inCapacity);
        }

        /// <summary>
        /// Get volume info
        /// </summary>
        public override uint GetVolumeInfo(IntPtr inVolumeRef, out EdsVolumeInfo outVolumeInfo)
        {
            // Forwards to the one public extern declaration, so this call can also be made
            // statically on the class without an instance.
            return EdsGetVolumeInfo(inVolumeRef, out outVolumeInfo);
        }

        #endregion
        #region Structure Definitions
        /// <summary>
        /// Directory item information
        /// </summary>
        public struct DirectoryItemRecord
        {
            /// <summary>
            /// The field order and types follow the native item info layout, since C# structs
            /// default to sequential layout. Reordering or retyping any field would misplace every
            /// field after it.
            /// </summary>
            public uint Size;
            /// <summary>
            /// Kept as an int to match the native field's width; a C# bool would marshal to a
            /// different size by default.
            /// </summary>
            public int IsFolder;
            public uint GroupId;
            public uint Option;
            /// <summary>
            /// ByValTStr with SizeConst 256 marshals a fixed inline character array. A name that
            /// fills all 256 slots is cut to 255 characters plus the terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string FileName;
            /// <summary>
            /// Present only to keep the struct the same size as the native record. It is never
            /// copied out.
            /// </summary>
            public uint Reserved;
        }

        #endregion
        /// <summary>
        /// Creates the EDSDK 2.10 wrapper
        /// </summary>
        public CanonSdk()
        {
            // Assigns the inherited nn and no values. No other instance state exists, because
            // every override forwards straight to a static native call.
            nn = "EDSDK 2.10";
            no = 2;
        }

        /// <summary>
        /// Get supported values
        /// </summary>
        public override Dictionary<string, int> GetEnumMap(Type type)
        {

            // For example, a request for typeof(EdsImageQuality) reaches the base as
            // typeof(Eds29ImageQuality). Any type outside these four passes through unchanged.
            if (type == typeof(EdsImageQuality))
                type = typeof(Eds29ImageQuality);
            else if (type == typeof(EdsImageQuality5D50D))
                type = typeof(Eds29ImageQuality5D50D);
            else if (type == typeof(EdsImageQuality1Dx))
                type = typeof(Eds29ImageQuality1Dx);
            else if (type == typeof(EdsImageQuality1DsMkIII))
                type = typeof(Eds29ImageQuality1DsMkIII);

            // The base class builds the map from whichever type results from the swap above.
            return base.GetEnumMap(type);
        }

        /// <summary>
        /// Get string for property value
        /// </summary>
        public override string GetEnumName(Type type, int value)
        {

            // Must mirror the remapping in GetEnumMap. Otherwise a value picked from the map would
            // be named from a different enum type.
            if (type == typeof(EdsImageQuality))
                type = typeof(Eds29ImageQuality);
            else if (type == typeof(EdsImageQuality5D50D))
                type = typeof(Eds29ImageQuality5D50D);
            else if (type == typeof(EdsImageQuality1Dx))
                type = typeof(Eds29ImageQuality1Dx);
            else if (type == typeof(EdsImageQuality1DsMkIII))
                type = typeof(Eds29ImageQuality1DsMkIII);

            // The base class resolves the value's name against the remapped type, so names and
            // maps come from the same enum.
            return base.GetEnumName(type, value);
        }

    }
}
