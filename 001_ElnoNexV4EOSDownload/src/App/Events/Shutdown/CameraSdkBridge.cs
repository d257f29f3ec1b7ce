/*
 * Wraps the native EDSDK library behind the overridable members of PropertyContext, so callers
 * reach the camera SDK only through this class. Each public override forwards to a matching
 * P/Invoke declaration and returns the SDK's uint result code unchanged, where 0 means success.
 * Property readers allocate an unmanaged buffer, let the SDK fill it, copy it into a managed value
 * and free the buffer. A few wrappers also convert between the 32-bit values of the base
 * signatures and the 64-bit values the native functions take. The two enum lookups swap some
 * image-quality enum types for substitute types before delegating to the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.Events.Core;
using SOLDAFEN.EDSDK;

namespace App.Events.Shutdown {
    /// <summary>
    /// Every SDK call after Initialize and before Terminate goes through an instance of this class;
    /// it keeps no camera or stream state of its own, so each reference passed in stays owned by
    /// the caller.
    /// </summary>
    public class CameraSdkBridge : PropertyContext {
        #region DLL Functions

        /// <summary>
        /// All DllImport attributes below share this relative path, so moving or renaming the
        /// native library needs a change here only; the path is resolved when the first import is
        /// called, not when the class loads.
        /// </summary>
        private const string EdsdkPath = "EDSDKDll3.6.1/EDSDK.dll";

        /// <summary>
        /// The extern declarations mirror the native entry points; their uint results are SDK error
        /// codes, and IntPtr parameters carry opaque SDK object references that the native side
        /// allocates.
        /// </summary>
        [DllImport(EdsdkPath, EntryPoint = "EdsInitializeSDK")]
        private static extern uint EdsInitializeSDK();

        [DllImport(EdsdkPath, EntryPoint = "EdsTerminateSDK")]
        private static extern uint EdsTerminateSDK();

        [DllImport(EdsdkPath, EntryPoint = "EdsSetCameraAddedHandler")]
        private static extern uint EdsSetCameraAddedHandler(EdsCameraAddedHandler p0, IntPtr p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsSetPropertyEventHandler")]
        private static extern uint EdsSetPropertyEventHandler(IntPtr p0, uint p1, EdsPropertyEventHandler p2, IntPtr p3);

        [DllImport(EdsdkPath, EntryPoint = "EdsSetObjectEventHandler")]
        private static extern uint EdsSetObjectEventHandler(IntPtr p0, uint p1, EdsObjectEventHandler p2, IntPtr p3);

        [DllImport(EdsdkPath, EntryPoint = "EdsSetCameraStateEventHandler")]
        private static extern uint EdsSetCameraStateEventHandler(IntPtr p0, uint p1, EdsStateEventHandler p2, IntPtr p3);

        [DllImport(EdsdkPath, EntryPoint = "EdsGetCameraList")]
        private static extern uint EdsGetCameraList(out IntPtr p0);

        [DllImport(EdsdkPath, EntryPoint = "EdsGetChildCount")]
        private static extern uint EdsGetChildCount(IntPtr p0, out int p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsGetChildAtIndex")]
        private static extern uint EdsGetChildAtIndex(IntPtr p0, int p1, out IntPtr p2);

        [DllImport(EdsdkPath, EntryPoint = "EdsGetDeviceInfo")]
        private static extern uint EdsGetDeviceInfo(IntPtr p0, out EdsDeviceInfo p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsOpenSession")]
        private static extern uint EdsOpenSession(IntPtr p0);

        [DllImport(EdsdkPath, EntryPoint = "EdsCloseSession")]
        private static extern uint EdsCloseSession(IntPtr p0);

        [DllImport(EdsdkPath, EntryPoint = "EdsRelease")]
        private static extern uint EdsRelease(IntPtr p0);

        /// <summary>
        /// Reports both the data type and the byte size of a property; the string and focus-info
        /// readers call this first to size their buffers.
        /// </summary>
        [DllImport(EdsdkPath, EntryPoint = "EdsGetPropertySize")]
        private static extern uint EdsGetPropertySize(IntPtr p0, uint p1, int p2, out EdsDataType p3, out int p4);

        /// <summary>
        /// Writes into a buffer the caller already allocated; the int before the pointer tells the
        /// SDK how many bytes that buffer can hold.
        /// </summary>
        [DllImport(EdsdkPath, EntryPoint = "EdsGetPropertyData")]
        private static extern uint EdsGetPropertyData(IntPtr p0, uint p1, int p2, int p3, IntPtr p4);

        [DllImport(EdsdkPath, EntryPoint = "EdsGetDirectoryItemInfo")]
        private static extern uint EdsGetDirectoryItemInfo(IntPtr p0, out EdsDirectoryItemInfo64 p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsSendCommand")]
        private static extern uint EdsSendCommand(IntPtr p0, uint p1, int p2);

        [DllImport(EdsdkPath, EntryPoint = "EdsSendStatusCommand")]
        private static extern uint EdsSendStatusCommand(IntPtr p0, uint p1, int p2);

        /// <summary>
        /// AsAny lets the marshaler pick the native layout from the runtime type of the object, so
        /// the size argument must match what that object marshals to.
        /// </summary>
        [DllImport(EdsdkPath, EntryPoint = "EdsSetPropertyData")]
        private static extern uint EdsSetPropertyData(IntPtr p0, uint p1, int p2, int p3, [In, MarshalAs(UnmanagedType.AsAny)] object p4);

        [DllImport(EdsdkPath, EntryPoint = "EdsGetPropertyDesc")]
        private static extern uint EdsGetPropertyDesc(IntPtr p0, uint p1, out EdsPropertyDesc p2);

        [DllImport(EdsdkPath, EntryPoint = "EdsCreateFileStream")]
        private static extern uint EdsCreateFileStream(
            string p0,
            EdsFileCreateDisposition p1,
            EdsAccess p2,
            out IntPtr p3);

        [DllImport(EdsdkPath, EntryPoint = "EdsSetProgressCallback")]
        private static extern uint EdsSetProgressCallback(IntPtr p0, EdsProgressCallback p1, EdsProgressOption p2, IntPtr p3);

        [DllImport(EdsdkPath, EntryPoint = "EdsCreateImageRef")]
        private static extern uint EdsCreateImageRef(IntPtr p0, out IntPtr p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsGetImageInfo")]
        private static extern uint EdsGetImageInfo(IntPtr p0, EdsImageSource p1, out EdsImageInfo p2);

        [DllImport(EdsdkPath, EntryPoint = "EdsGetImage")]
        private static extern uint EdsGetImage(
            IntPtr p0,
            EdsImageSource p1,
            EdsTargetImageType p2,
            EdsRect p3,
            EdsSize p4,
            IntPtr p5);

        [DllImport(EdsdkPath, EntryPoint = "EdsGetPointer")]
        private static extern uint EdsGetPointer(IntPtr p0, out IntPtr p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsDownloadThumbnail")]
        private static extern uint EdsDownloadThumbnail(IntPtr p0, IntPtr p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsCreateEvfImageRef")]
        private static extern uint EdsCreateEvfImageRef(IntPtr p0, out IntPtr p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsDownloadEvfImage")]
        private static extern uint EdsDownloadEvfImage(IntPtr p0, IntPtr p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsDownloadCancel")]
        private static extern uint EdsDownloadCancel(IntPtr p0);

        [DllImport(EdsdkPath, EntryPoint = "EdsDownloadComplete")]
        private static extern uint EdsDownloadComplete(IntPtr p0);

        [DllImport(EdsdkPath, EntryPoint = "EdsSetCapacity")]
        private static extern uint EdsSetCapacity(IntPtr p0, EdsCapacity p1);

        /// <summary>
        /// Unlike the other imports this one is public, so it can be called directly as well as
        /// through GetVolumeInfo.
        /// </summary>
        [DllImport(EdsdkPath, EntryPoint = "EdsGetVolumeInfo")]
        public static extern uint EdsGetVolumeInfo(IntPtr p0, out EdsVolumeInfo p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsDeleteDirectoryItem")]
        private static extern uint EdsDeleteDirectoryItem(IntPtr p0);

        /// <summary>
        /// The native offset is 64-bit; Download widens its uint argument to fit.
        /// </summary>
        [DllImport(EdsdkPath, EntryPoint = "EdsDownload")]
        private static extern uint EdsDownload(IntPtr p0, ulong p1, IntPtr p2);

        [DllImport(EdsdkPath, EntryPoint = "EdsCreateMemoryStream")]
        private static extern uint EdsCreateMemoryStream(ulong p0, out IntPtr p1);

        [DllImport(EdsdkPath, EntryPoint = "EdsCreateMemoryStreamFromPointer")]
        private static extern uint EdsCreateMemoryStreamFromPointer(IntPtr p0, ulong p1, out IntPtr p2);

        [DllImport(EdsdkPath, EntryPoint = "EdsGetLength")]
        private static extern uint EdsGetLength(IntPtr p0, out ulong p1);

        #endregion
        #region Public Functions

        // Initializes the EDSDK. Call this function at the beginning of the execution of an application.
        public override uint Initialize() {
            // Must succeed before any other member here is used; the result code is returned as
            // is, not checked.
            return EdsInitializeSDK();
        }

        // Terminates the EDSDK. Call this function at the end of an application.
        public override uint Terminate() {
            return EdsTerminateSDK();
        }

        // Registers a callback function to receive camera notifications.
        public override uint SetCameraAddedHandler(EdsCameraAddedHandler inHandler, IntPtr inContext) {
            return EdsSetCameraAddedHandler(inHandler, IntPtr.Zero);
        }

        // Registers a callback function to receive property event notifications.
        public override uint SetPropertyEventHandler(IntPtr inCameraRef, uint inEvent, EdsPropertyEventHandler inHandler, IntPtr inContext) {
            // The context pointer is handed back unchanged to the handler when the SDK raises the
            // event.
            return EdsSetPropertyEventHandler(inCameraRef, inEvent, inHandler, inContext);
        }

        // Registers a callback function to receive object event notifications.
        public override uint SetObjectEventHandler(IntPtr inCameraRef, uint inEvent, EdsObjectEventHandler inHandler, IntPtr inContext) {
            return EdsSetObjectEventHandler(inCameraRef, inEvent, inHandler, inContext);
        }

        // Registers a callback function to receive camera state event notifications.
        public override uint SetStateEventHandler(IntPtr inCameraRef, uint inEvent, EdsStateEventHandler inHandler, IntPtr inContext) {
            return EdsSetCameraStateEventHandler(inCameraRef, inEvent, inHandler, inContext);
        }

        // Acquires a camera list object.
        public override uint GetCameraList(out IntPtr outCameraListRef) {
            return EdsGetCameraList(out outCameraListRef);
        }

        // Acquires the number of objects contained in a camera list object.
        public override uint GetChildCount(IntPtr inListRef, out int outCount) {
            return EdsGetChildCount(inListRef, out outCount);
        }

        // Gets an indexed reference of a child object of a given object.
        public override uint GetChildAtIndex(IntPtr inRef, int inIndex, out IntPtr outRef) {
            return EdsGetChildAtIndex(inRef, inIndex, out outRef);
        }

        // Gets camera information.
        public override uint GetDeviceInfo(IntPtr inCameraRef, out EdsDeviceInfo outDeviceInfo) {
            return EdsGetDeviceInfo(inCameraRef, out outDeviceInfo);
        }

        // Opens a session with a remote camera object.
        public override uint OpenSession(IntPtr inCameraRef) {
            return EdsOpenSession(inCameraRef);
        }

        // Closes a session with a remote camera object.
        public override uint CloseSession(IntPtr inCameraRef) {
            return EdsCloseSession(inCameraRef);
        }

        // Releases the EDSDK object instance that is specified.
        public override uint Release(IntPtr inRef) {
            // Frees an SDK object reference such as a camera list, camera, stream or image ref;
            // the same IntPtr must not be used afterwards.
            return EdsRelease(inRef);
        }

        // Acquires the data type and data size of the designated property.
        public override uint GetPropertySize(IntPtr inRef, uint inPropertyID, int inParam, out EdsDataType outDataType, out int outSize) {
            return EdsGetPropertySize(inRef, inPropertyID, inParam, out outDataType, out outSize);
        }

        // Acquires uint property data.
        public override uint GetPropertyUInt(IntPtr inRef, uint inPropertyID, int inParam, out uint outPropertyData) {
            // The buffer size is the marshaled size of uint, 4 bytes, and the same value tells the
            // SDK how much it may write.
            var propertySize = Marshal.SizeOf(typeof(uint));
            // AllocHGlobal memory is not garbage collected, so it is freed below once the value
            // has been copied out.
            var ptr = Marshal.AllocHGlobal(propertySize);
            var err = EdsGetPropertyData(inRef, inPropertyID, inParam, propertySize, ptr);
            // The copy into a managed uint has to happen before FreeHGlobal, since after that the
            // pointer no longer refers to valid memory.
            outPropertyData = (uint)Marshal.PtrToStructure(ptr, typeof(uint));
            Marshal.FreeHGlobal(ptr);
            return err;
        }

        // Acquires EdsTime property data.
        public override uint GetPropertyTime(IntPtr inRef, uint inPropertyID, int inParam, out EdsTime outPropertyData) {
            // Same pattern as GetPropertyUInt, but the buffer matches the marshaled layout of
            // EdsTime.
            var propertySize = Marshal.SizeOf(typeof(EdsTime));
            var ptr = Marshal.AllocHGlobal(propertySize);
            var err = EdsGetPropertyData(inRef, inPropertyID, inParam, propertySize, ptr);
            outPropertyData = (EdsTime)Marshal.PtrToStructure(ptr, typeof(EdsTime));
            Marshal.FreeHGlobal(ptr);
            return err;
        }

        // Acquires String property data.
        public override uint GetPropertyString(IntPtr inRef, uint inPropertyID, int inParam, out string outPropertyData) {
            var propertySize = 0;
            EdsDataType dataType;
            // The size is fetched first so the buffer is big enough for the whole string,
            // including its terminator.
            var err = EdsGetPropertySize(inRef, inPropertyID, 0, out dataType, out propertySize); // To get the size to marshal
            // If the SDK reports a size of 0, a 256-byte buffer is used instead; a reported size
            // of 32 allocates 32 bytes.
            if (propertySize == 0) propertySize = 256;
            var ptr = Marshal.AllocHGlobal(propertySize);
            err = EdsGetPropertyData(inRef, inPropertyID, inParam, propertySize, ptr);
            // PtrToStringAnsi reads bytes up to the first null and decodes them with the system
            // ANSI code page, so anything after an embedded null is dropped.
            outPropertyData = Marshal.PtrToStringAnsi(ptr);
            Marshal.FreeHGlobal(ptr);
            return err;
        }

        // Acquires String property data.
        public override uint GetPropertyStringValue(IntPtr inRef, uint inPropertyID, int inParam, out string outPropertyData) {
            // Its body is identical to GetPropertyString; the two differ only in the base member
            // each one overrides.
            var propertySize = 0;
            EdsDataType dataType;
            var err = EdsGetPropertySize(inRef, inPropertyID, 0, out dataType, out propertySize); // To get the size to marshal
            if (propertySize == 0) propertySize = 256;
            var ptr = Marshal.AllocHGlobal(propertySize);
            err = EdsGetPropertyData(inRef, inPropertyID, inParam, propertySize, ptr);
            outPropertyData = Marshal.PtrToStringAnsi(ptr);
            Marshal.FreeHGlobal(ptr);
            return err;
        }

        // Acquires EdsFocusInfo property data.
        public override uint GetFocusInfo(IntPtr inRef, uint inPropertyID, int inParam, out EdsFocusInfo outPropertyData) {
            var propertySize = 0;
            EdsDataType dataType;
            // Unlike the fixed-size readers, the buffer size comes from the SDK's reported
            // property size and not from the marshaled size of EdsFocusInfo.
            var err = EdsGetPropertySize(inRef, inPropertyID, 0, out dataType, out propertySize); // To get the size to marshal
            var ptr = Marshal.AllocHGlobal(propertySize);
            err = EdsGetPropertyData(inRef, inPropertyID, inParam, propertySize, ptr);
            // The buffer is turned into a struct only when the SDK call succeeded; on any nonzero
            // code the caller gets a default EdsFocusInfo instead of uninitialized memory.
            if (err == 0) {
                outPropertyData = (EdsFocusInfo)Marshal.PtrToStructure(ptr, typeof(EdsFocusInfo));
            }
            else {
                outPropertyData = new EdsFocusInfo();
            }

            Marshal.FreeHGlobal(ptr);
            return err;
        }

        // Acquires EdsRational property data.
        public override uint GetRationalProperty(IntPtr inRef, uint inPropertyID, int inParam, out EdsRational outPropertyData) {
            // The rational, point, rect, size and histogram readers all size their buffer from the
            // managed struct layout, so that layout has to match the native one byte for byte.
            var propertySize = Marshal.SizeOf(typeof(EdsRational));
            var ptr = Marshal.AllocHGlobal(propertySize);
            var err = EdsGetPropertyData(inRef, inPropertyID, inParam, propertySize, ptr);
            outPropertyData = (EdsRational)Marshal.PtrToStructure(ptr, typeof(EdsRational));
            Marshal.FreeHGlobal(ptr);
            return err;
        }

        // Acquires EdsPoint property data.
        public override uint GetPointProperty(IntPtr inRef, uint inPropertyID, int inParam, out EdsPoint outPropertyData) {
            var propertySize = Marshal.SizeOf(typeof(EdsPoint));
            var ptr = Marshal.AllocHGlobal(propertySize);
            var err = EdsGetPropertyData(inRef, inPropertyID, inParam, propertySize, ptr);
            outPropertyData = (EdsPoint)Marshal.PtrToStructure(ptr, typeof(EdsPoint));
            Marshal.FreeHGlobal(ptr);
            return err;
        }

        // Acquires EdsRect property data.
        public override uint GetRectProperty(IntPtr inRef, uint inPropertyID, int inParam, out EdsRect outPropertyData) {
            var propertySize = Marshal.SizeOf(typeof(EdsRect));
            var ptr = Marshal.AllocHGlobal(propertySize);
            var err = EdsGetPropertyData(inRef, inPropertyID, inParam, propertySize, ptr);
            outPropertyData = (EdsRect)Marshal.PtrToStructure(ptr, typeof(EdsRect));
            Marshal.FreeHGlobal(ptr);
            return err;
        }

        // Acquires EdsSize property data.
        public override uint GetSizeProperty(IntPtr inRef, uint inPropertyID, int inParam, out EdsSize outPropertyData) {
            var propertySize = Marshal.SizeOf(typeof(EdsSize));
            var ptr = Marshal.AllocHGlobal(propertySize);
            var err = EdsGetPropertyData(inRef, inPropertyID, inParam, propertySize, ptr);
            outPropertyData = (EdsSize)Marshal.PtrToStructure(ptr, typeof(EdsSize));
            Marshal.FreeHGlobal(ptr);
            return err;
        }

        // Acquires EdsHistogram property data.
        public override uint GetHistogramProperty(IntPtr inRef, uint inPropertyID, int inParam, out EdsHistogram outPropertyData) {
            var propertySize = Marshal.SizeOf(typeof(EdsHistogram));
            var ptr = Marshal.AllocHGlobal(propertySize);
            var err = EdsGetPropertyData(inRef, inPropertyID, inParam, propertySize, ptr);
            outPropertyData = (EdsHistogram)Marshal.PtrToStructure(ptr, typeof(EdsHistogram));
            Marshal.FreeHGlobal(ptr);
            return err;
        }

        // Acquires information about the specified direcotry item
        public override uint GetDirectoryItemInfo(IntPtr inRef, out EdsDirectoryItemInfo outDirItemInfo) {
            // The native call fills a 64-bit-size variant, and its fields are copied one by one
            // into the struct the base signature exposes.
            EdsDirectoryItemInfo64 outDirItemInfo64;
            var err = EdsGetDirectoryItemInfo(inRef, out outDirItemInfo64);
            // The cast keeps only the low 32 bits of the size, so an item larger than
            // uint.MaxValue bytes is reported modulo 2^32; for example, 4,294,967,396 bytes
            // becomes 100.
            outDirItemInfo.Size = (uint)outDirItemInfo64.Size;
            outDirItemInfo.isFolder = outDirItemInfo64.isFolder;
            outDirItemInfo.GroupID = outDirItemInfo64.GroupID;
            outDirItemInfo.Option = outDirItemInfo64.Option;
            outDirItemInfo.szFileName = outDirItemInfo64.szFileName;
            return err;
        }

        // Sends a command such as "Shoot" to a device.
        public override uint SendCommand(IntPtr inCameraRef, uint inCommand, int inParam) {
            // The command ID and its parameter go to the SDK without any checks; what they mean
            // depends on the SDK's command constants.
            return EdsSendCommand(inCameraRef, inCommand, inParam);
        }

        // Sends status commands such as "Completion check of still image data transfer" to a device.
        public override uint SendStatusCommand(IntPtr inCameraRef, uint inStatusCommand, int inParam) {
            return EdsSendStatusCommand(inCameraRef, inStatusCommand, inParam);
        }

        // Sets data for property values.
        public override uint SetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize,
            [In, MarshalAs(UnmanagedType.AsAny)] object inPropertyData) {
            // The caller supplies both the object and its byte size; they are forwarded unchanged
            // to the AsAny import.
            return EdsSetPropertyData(inRef, inPropertyID, inParam, inPropertySize, inPropertyData);
        }

        // Use when getting a group of available values for a property such as "Autofocus mode" 
        // or "Macro".
        public override uint GetPropertyDesc(IntPtr inCameraRef, uint inPropertyID, out EdsPropertyDesc propdesc) {
            // Fills an EdsPropertyDesc that lists the values the camera currently accepts for the
            // property.
            return EdsGetPropertyDesc(inCameraRef, inPropertyID, out propdesc);
        }

        // Creates an empty file.
        public override uint CreateFileStream(string inFileName,
            EdsFileCreateDisposition inCreateDisposition,
            EdsAccess inDesiredAccess,
            out IntPtr outStream) {
            // The returned stream reference can serve as the destination for Download or
            // DownloadThumbnail, and it has to be released with Release when finished.
            return EdsCreateFileStream(inFileName, inCreateDisposition, inDesiredAccess, out outStream);
        }

        // Registers a callback function to get progress.
        public override uint SetProgressCallback(IntPtr inImageRef, EdsProgressCallback inProgressFunc, EdsProgressOption inProgressOption, IntPtr inContext) {
            return EdsSetProgressCallback(inImageRef, inProgressFunc, inProgressOption, inContext);
        }

        // Downloads the data of an image on the camera.
        public override uint Download(IntPtr inDirItemRef, uint inOffset, IntPtr outStream) {
            // Widening uint to ulong cannot lose information, so every offset the base signature
            // allows reaches the SDK intact.
            return EdsDownload(inDirItemRef, (ulong)inOffset, outStream);
        }

        public override uint CreateMemoryStream(uint inLength, out IntPtr outStream) {
            // The length is widened the same way; callers of this signature cannot ask for more
            // than uint.MaxValue bytes.
            return EdsCreateMemoryStream((ulong)inLength, out outStream);
        }

        public override uint CreateMemoryStreamFromPointer(IntPtr inStreamRef, uint inOffset, out IntPtr outStream) {
            return EdsCreateMemoryStreamFromPointer(inStreamRef, (ulong)inOffset, out outStream);
        }

        public override uint GetLength32(IntPtr inStreamRef, out uint outLength) {
            ulong outLength64;
            // The native length is 64-bit and is narrowed to fit the 32-bit out parameter.
            var err = EdsGetLength(inStreamRef, out outLength64);
            // As with directory item sizes, a stream longer than uint.MaxValue bytes is reported
            // modulo 2^32.
            outLength = (uint)outLength64;
            return err;
        }

        public override uint CreateImageRef(IntPtr inMemPointer, out IntPtr outStreamRef) {
            // Builds an image reference from a stream reference, which GetImageInfo and GetImage
            // then read.
            return EdsCreateImageRef(inMemPointer, out outStreamRef);
        }

        // Gets information about images on the camera.
        public override uint GetImageInfo(IntPtr inRef, EdsImageSource inImageSource, out EdsImageInfo outImageInfo) {
            return EdsGetImageInfo(inRef, inImageSource, out outImageInfo);
        }

        // Gets actual image data of an image on the camera.
        public override uint GetImage(IntPtr inImageRef, EdsImageSource inImageSource, EdsTargetImageType inImageType,
            EdsRect inSrcRect, EdsSize inDestSize, IntPtr inDataRef) {
            // EdsRect and EdsSize are passed by value, so their managed layouts must match the
            // native structs just as they do for the property readers.
            return EdsGetImage(inImageRef, inImageSource, inImageType, inSrcRect, inDestSize, inDataRef);
        }

        // Gets a pointer to the top of data.
        public override uint GetPointer(IntPtr inStreamRef, out IntPtr outPointer) {
            // The pointer refers to memory owned by the stream, so it is valid only while that
            // stream has not been released.
            return EdsGetPointer(inStreamRef, out outPointer);
        }

        // Downloads the thumbnail data of an image on the camera.
        public override uint DownloadThumbnail(IntPtr inDirItemRef, IntPtr outStream) {
            return EdsDownloadThumbnail(inDirItemRef, outStream);
        }

        public override uint CreateEvfImageRef(IntPtr inCameraRef, out IntPtr outEvfImageRef) {
            // The returned reference is then filled by DownloadEvfImage, which takes the camera
            // reference and this image reference together.
            return EdsCreateEvfImageRef(inCameraRef, out outEvfImageRef);
        }

        public override uint DownloadEvfImage(IntPtr inCameraRef, IntPtr inEvfImageRef) {
            return EdsDownloadEvfImage(inCameraRef, inEvfImageRef);
        }

        public override uint DownloadCancel(IntPtr inStreamRef) {
            // Takes the directory item reference that a download was started on, not the
            // destination stream.
            return EdsDownloadCancel(inStreamRef);
        }

        public override uint DownloadComplete(IntPtr inStreamRef) {
            // Like DownloadCancel, this acts on the directory item reference; it tells the SDK the
            // transfer of that item has finished.
            return EdsDownloadComplete(inStreamRef);
        }

        // Changes the remaining capacity on a host device.
        public override uint SetCapacity(IntPtr inCameraRef, EdsCapacity inCapacity) {
            // EdsCapacity is passed by value to the native side.
            return EdsSetCapacity(inCameraRef, inCapacity);
        }

        /// <summary>
        ///     Gets information about the volume.
        /// </summary>
        public override uint GetVolumeInfo(IntPtr inVolumeRef, out EdsVolumeInfo outVolumeInfo) {
            // Forwards to the public import declared above, so both routes give the same result.
            return EdsGetVolumeInfo(inVolumeRef, out outVolumeInfo);
        }

        public override uint DeleteDirectoryItem(IntPtr inRef) {
            // Removes the item the directory item reference points to and returns the SDK result
            // code.
            return EdsDeleteDirectoryItem(inRef);
        }

        /// <summary>
        /// No SDK call happens during construction; Initialize still has to be called before
        /// anything else.
        /// </summary>
        public CameraSdkBridge() {
            nn = "EDSDK 3.6.1";
            no = 3;
        }

        public override Dictionary<string, int> GetEnumValues(Type t) {
            // Four image-quality enum types are swapped for their Eds29-prefixed counterparts
            // before the lookup, so callers can pass either form and get the counterpart's names
            // and values; any other type goes through unchanged.
            if (t == typeof(EdsImageQuality)) t = typeof(Eds29ImageQuality);
            else if (t == typeof(EdsImageQuality5D50D)) t = typeof(Eds29ImageQuality5D50D);
            else if (t == typeof(EdsImageQuality1Dx)) t = typeof(Eds29ImageQuality1Dx);
            else if (t == typeof(EdsImageQuality1DsMkIII)) t = typeof(Eds29ImageQuality1DsMkIII);
            // Only the type may have been swapped by now; everything else about the lookup is left
            // to the base implementation.
            return base.GetEnumValues(t);
        }

        public override string GetEnumName(Type t, int i) {
            // The same swap as in GetEnumValues, so a name and a value looked up for the same type
            // always come from the same substitute enum.
            if (t == typeof(EdsImageQuality)) t = typeof(Eds29ImageQuality);
            else if (t == typeof(EdsImageQuality5D50D)) t = typeof(Eds29ImageQuality5D50D);
            else if (t == typeof(EdsImageQuality1Dx)) t = typeof(Eds29ImageQuality1Dx);
            else if (t == typeof(EdsImageQuality1DsMkIII)) t = typeof(Eds29ImageQuality1DsMkIII);
            return base.GetEnumName(t, i);
        }

        #endregion
    }

}
