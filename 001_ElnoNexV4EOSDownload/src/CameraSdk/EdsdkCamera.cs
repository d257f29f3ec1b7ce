/*
 * Binds a camera access layer to the native EDSDK.dll: each extern entry point is declared
 * privately (one is public) and exposed through an override of PropertyContext. Most overrides
 * forward their arguments and return the native uint status unchanged, where 0 means success, as
 * GetFocusInfo's check shows. The typed property getters allocate an unmanaged buffer, let the
 * library fill it, copy the bytes into a managed value and free the buffer before returning.
 * Directory item info passes through a local struct that mirrors the native record, then is copied
 * into the shared EdsDirectoryItemInfo. Enum lookups for four image-quality types are swapped to
 * alternative tables before the base class handles them.
 */
namespace CameraSdk {
    using global::App.Events.Core;
    using global::GBEDSDK.EDSDK;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Holds no camera state of its own; every handle is an IntPtr supplied by the caller, so one
    /// instance can serve any number of cameras.
    /// </summary>
    public class EdsdkCamera : PropertyContext { //Canon
        #region EDSStuff
        /// <summary>
        /// The relative path is resolved through the normal DLL search when an extern is first
        /// called, so a missing library shows up as a DllNotFoundException at that call, not when
        /// the object is built.
        /// </summary>
        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsInitializeSDK();

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsTerminateSDK();

        /// <summary>
        /// The delegates passed to these registration functions are marshalled as native function
        /// pointers that the library may call later, so the caller must keep a reference to each
        /// delegate for as long as it stays registered, or the garbage collector may reclaim it.
        /// </summary>
        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsSetCameraAddedHandler(EdsCameraAddedHandler cameraAddedHandler, IntPtr context);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsSetPropertyEventHandler(IntPtr camera, uint events, EdsPropertyEventHandler propertyEventHandler, IntPtr context);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsSetObjectEventHandler(IntPtr camera, uint events, EdsObjectEventHandler objectEventHandler, IntPtr context);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsSetCameraStateEventHandler(IntPtr camera, uint networkEvents, EdsStateEventHandler stateEventHandler, IntPtr context);

        /// <summary>
        /// The list handle returned here is read with EdsGetChildCount and EdsGetChildAtIndex, with
        /// valid indexes running from 0 to count minus 1.
        /// </summary>
        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetCameraList(out IntPtr cameraList);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetChildCount(IntPtr cameraList, out int count);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetChildAtIndex(IntPtr cameraList, int index, out IntPtr camera);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetDeviceInfo(IntPtr camera, out EdsDeviceInfo deviceInfo);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsOpenSession(IntPtr camera);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsCloseSession(IntPtr camera);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsRelease(IntPtr reference);

        /// <summary>
        /// Reports both the data type and the byte size of a property, which the Alloc-style
        /// getters below use to size their buffers before reading.
        /// </summary>
        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetPropertySize(IntPtr camera, uint propertyID, int inParam, out EdsDataType dataType, out int size);

        /// <summary>
        /// Writes the property into memory the caller owns, so data must point to at least size
        /// bytes.
        /// </summary>
        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetPropertyData(IntPtr camera, uint propertyID, int inParam, int size, IntPtr data);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetDirectoryItemInfo(IntPtr directoryItem, out DirectoryItemInfoNative directoryItemInfo);
        /// <summary>
        /// The marshaller lays this struct out in declaration order, which must match the native
        /// record; reordering or retyping a field shifts every field after it. IsFolder is an int
        /// so it marshals as four bytes.
        /// </summary>
        public struct DirectoryItemInfoNative {
            public uint Size;
            public int IsFolder;
            public uint GroupId;
            public uint Option;
            /// <summary>
            /// Marshalled as an inline fixed buffer of 256 characters; with the default ANSI
            /// charset that is 256 bytes, and the string ends at the first zero.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string FileName;
            /// <summary>
            /// Keeps the struct the same size as the native record even though nothing here reads
            /// it.
            /// </summary>
            public uint Reserved;
        }

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsSendCommand(IntPtr camera, uint command, int parameter);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsSendStatusCommand(IntPtr camera, uint statusCommand, int parameter);

        /// <summary>
        /// AsAny marshals data according to its runtime type, so the size argument has to match the
        /// number of bytes that value produces.
        /// </summary>
        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsSetPropertyData(IntPtr camera, uint propertyID, int param, int size, [In, MarshalAs(UnmanagedType.AsAny)] object data);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetPropertyDesc(IntPtr camera, uint propertyID, out EdsPropertyDesc propertyDesc);

        /// <summary>
        /// The file name is marshalled as an ANSI string, the default charset for DllImport.
        /// </summary>
        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsCreateFileStream(string fileName, EdsFileCreateDisposition createDisposition, EdsAccess desiredAccess, out IntPtr stream);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsSetProgressCallback(IntPtr reference, EdsProgressCallback progressCallback, EdsProgressOption option, IntPtr context);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsDownload(IntPtr directoryItem, uint size, IntPtr stream);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsCreateImageRef(IntPtr stream, out IntPtr imageRef);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetImageInfo(IntPtr imageRef, EdsImageSource imageSource, out EdsImageInfo imageInfo);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsCreateMemoryStreamFromPointer(IntPtr buffer, uint bufferSize, out IntPtr stream);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetImage(IntPtr imageRef, EdsImageSource imageSource, EdsTargetImageType targetImageType, EdsRect srcRect, EdsSize destSize, IntPtr outStream);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetPointer(IntPtr stream, out IntPtr buffer);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsDownloadThumbnail(IntPtr directoryItem, IntPtr stream);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsGetLength(IntPtr stream, out uint length);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsCreateMemoryStream(uint bufferSize, out IntPtr stream);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsCreateEvfImageRef(IntPtr stream, out IntPtr evfImageRef);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsDownloadEvfImage(IntPtr camera, IntPtr evfImageRef);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsDownloadCancel(IntPtr directoryItem);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsDownloadComplete(IntPtr directoryItem);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsSetCapacity(IntPtr camera, EdsCapacity capacity);

        /// <summary>
        /// Public, unlike the other imports, so it can be called directly without an instance; the
        /// GetVolumeInfo override below wraps the same call.
        /// </summary>
        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        public static extern uint EdsGetVolumeInfo(IntPtr volume, out EdsVolumeInfo volumeInfo);

        [DllImport("EDSDKDll2.11/EDSDK.dll")]
        private static extern uint EdsDeleteDirectoryItem(IntPtr directoryItem); 
        #endregion
        public override uint DeleteDirectoryItem(IntPtr directoryItem) => EdsDeleteDirectoryItem(directoryItem);

        #region EDS translations 1st layer
        /// <summary>
        /// The other calls go to the same library, so this one is expected to come before them, and
        /// Terminate after the last.
        /// </summary>
        public override uint Initialize() => EdsInitializeSDK();

        public override uint Terminate() => EdsTerminateSDK();

        public override uint SetCameraAddedHandler(EdsCameraAddedHandler cameraAddedHandler, IntPtr context) => EdsSetCameraAddedHandler(cameraAddedHandler, IntPtr.Zero);

        public override uint SetPropertyEventHandler(IntPtr camera, uint events, EdsPropertyEventHandler propertyEventHandler, IntPtr context) => EdsSetPropertyEventHandler(camera, events, propertyEventHandler, context);

        public override uint SetObjectEventHandler(IntPtr camera, uint events, EdsObjectEventHandler objectEventHandler, IntPtr context) => EdsSetObjectEventHandler(camera, events, objectEventHandler, context);

        public override uint SetCameraStateEventHandler(IntPtr camera, uint networkEvents, EdsStateEventHandler stateEventHandler, IntPtr context) => EdsSetCameraStateEventHandler(camera, networkEvents, stateEventHandler, context);

        /// <summary>
        /// Camera and list handles from these calls are plain IntPtr values; nothing here releases
        /// them, so that is left to the caller through Release.
        /// </summary>
        public override uint GetCameraList(out IntPtr cameraList) => EdsGetCameraList(out cameraList);

        public override uint GetChildCount(IntPtr cameraList, out int count) => EdsGetChildCount(cameraList, out count);

        public override uint GetChildAtIndex(IntPtr cameraList, int index, out IntPtr camera) => EdsGetChildAtIndex(cameraList, index, out camera);

        public override uint GetDeviceInfo(IntPtr camera, out EdsDeviceInfo deviceInfo) => EdsGetDeviceInfo(camera, out deviceInfo);

        public override uint OpenSession(IntPtr camera) => EdsOpenSession(camera);

        public override uint CloseSession(IntPtr camera) => EdsCloseSession(camera);

        /// <summary>
        /// Hands back a reference obtained from the other calls (list, camera, stream or image
        /// ref); after this the IntPtr must not be used again.
        /// </summary>
        public override uint Release(IntPtr reference) => EdsRelease(reference);
        #endregion

        #region EDS translations 2nd layer
        public override uint GetPropertySize(IntPtr camera, uint propertyID, int inParam, out EdsDataType dataType, out int size) => EdsGetPropertySize(camera, propertyID, inParam, out dataType, out size);

        /// <summary>
        /// The result is read from the buffer whatever the status, so callers use value only when
        /// the returned code is 0. Marshal.SizeOf gives 4 bytes for a uint.
        /// </summary>
        public override uint GetPropertyUInt32(IntPtr camera, uint propertyID, int inParam, out uint value) {
            int size = Marshal.SizeOf(typeof(uint));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(camera, propertyID, inParam, size, ptr);
            value = (uint)Marshal.PtrToStructure(ptr, typeof(uint));
            // Freeing has to come after the copy on the line above; PtrToStructure copies into a
            // managed value, so nothing still points at the freed block.
            Marshal.FreeHGlobal(ptr);

            return err;
        }

        /// <summary>
        /// Same buffer-read-copy-free sequence as the uint getter, with the buffer sized from
        /// EdsTime's marshalled layout.
        /// </summary>
        public override uint GetPropertyTime(IntPtr camera, uint propertyID, int inParam, out EdsTime value) {
            int size = Marshal.SizeOf(typeof(EdsTime));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(camera, propertyID, inParam, size, ptr);
            value = (EdsTime)Marshal.PtrToStructure(ptr, typeof(EdsTime));
            Marshal.FreeHGlobal(ptr);

            return err;
        }

        /// <summary>
        /// Uses a fixed 256-byte buffer without asking the library for the size; PtrToStringAnsi
        /// stops at the first zero byte, so a 10-character value with its terminator gives a
        /// 10-character string.
        /// </summary>
        public override uint GetPropertyString(IntPtr camera, uint propertyID, int inParam, out string value) {
            IntPtr ptr = Marshal.AllocHGlobal(256);
            uint err = EdsGetPropertyData(camera, propertyID, inParam, 256, ptr);
            value = Marshal.PtrToStringAnsi(ptr);
            Marshal.FreeHGlobal(ptr);

            return err;
        }

        /// <summary>
        /// Sizes the buffer from the library instead of a fixed 256: a reported size of 40 gives a
        /// 40-byte buffer, and the text is read up to its first zero byte. The status returned is
        /// that of the data read.
        /// </summary>
        public override uint GetPropertyStringAlloc(IntPtr camera, uint propertyID, int inParam, out string value) {
            int size = 0;
            EdsDataType dataType;

            uint err = EdsGetPropertySize(camera, propertyID, 0, out dataType, out size);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            err = EdsGetPropertyData(camera, propertyID, inParam, size, ptr);
            value = Marshal.PtrToStringAnsi(ptr);
            Marshal.FreeHGlobal(ptr);

            return err;
        }

        /// <summary>
        /// Queries the size first because the focus info struct is read at whatever length the
        /// library reports, then converts only if the read succeeded.
        /// </summary>
        public override uint GetFocusInfo(IntPtr camera, uint propertyID, int inParam, out EdsFocusInfo value) {
            int size = 0;
            EdsDataType dataType;

            uint err = EdsGetPropertySize(camera, propertyID, 0, out dataType, out size);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            err = EdsGetPropertyData(camera, propertyID, inParam, size, ptr);
            // On a non-zero status the buffer contents are not converted; value becomes the
            // default struct with all fields zeroed.
            if (err == 0u)
                value = (EdsFocusInfo)Marshal.PtrToStructure(ptr, typeof(EdsFocusInfo));
            else
                value = default(EdsFocusInfo);

            Marshal.FreeHGlobal(ptr);

            return err;
        }

        /// <summary>
        /// Each of these fixed-layout getters (rational, point, rect, size, histogram) differs only
        /// in the struct type, which determines both the buffer size and how the bytes are read
        /// back.
        /// </summary>
        public override uint GetRational(IntPtr camera, uint propertyID, int inParam, out EdsRational value) {
            int size = Marshal.SizeOf(typeof(EdsRational));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(camera, propertyID, inParam, size, ptr);
            value = (EdsRational)Marshal.PtrToStructure(ptr, typeof(EdsRational));
            Marshal.FreeHGlobal(ptr);

            return err;
        }

        public override uint GetPoint(IntPtr camera, uint propertyID, int inParam, out EdsPoint value) {
            int size = Marshal.SizeOf(typeof(EdsPoint));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(camera, propertyID, inParam, size, ptr);
            value = (EdsPoint)Marshal.PtrToStructure(ptr, typeof(EdsPoint));
            Marshal.FreeHGlobal(ptr);

            return err;
        }

        public override uint GetRect(IntPtr camera, uint propertyID, int inParam, out EdsRect value) {
            int size = Marshal.SizeOf(typeof(EdsRect));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(camera, propertyID, inParam, size, ptr);
            value = (EdsRect)Marshal.PtrToStructure(ptr, typeof(EdsRect));
            Marshal.FreeHGlobal(ptr);

            return err;
        }

        public override uint GetSize(IntPtr camera, uint propertyID, int inParam, out EdsSize value) {
            int size = Marshal.SizeOf(typeof(EdsSize));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(camera, propertyID, inParam, size, ptr);
            value = (EdsSize)Marshal.PtrToStructure(ptr, typeof(EdsSize));
            Marshal.FreeHGlobal(ptr);

            return err;
        }

        /// <summary>
        /// The histogram struct is copied whole, so its managed declaration must match the native
        /// size exactly or the copy reads past what the library wrote.
        /// </summary>
        public override uint GetHistogram(IntPtr camera, uint propertyID, int inParam, out EdsHistogram value) {
            int size = Marshal.SizeOf(typeof(EdsHistogram));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(camera, propertyID, inParam, size, ptr);
            value = (EdsHistogram)Marshal.PtrToStructure(ptr, typeof(EdsHistogram));
            Marshal.FreeHGlobal(ptr);

            return err;
        }

        /// <summary>
        /// Bridges the marshalled native layout to the EdsDirectoryItemInfo used elsewhere. Fields
        /// are copied even if the call failed, and Reserved is not carried over.
        /// </summary>
        public override uint GetDirectoryItemInfo(IntPtr directoryItem, out EdsDirectoryItemInfo directoryItemInfo) {
            DirectoryItemInfoNative directoryItemInfoNative;
            var err = EdsGetDirectoryItemInfo(directoryItem, out directoryItemInfoNative);
            directoryItemInfo.Size = directoryItemInfoNative.Size;
            directoryItemInfo.isFolder = directoryItemInfoNative.IsFolder;
            directoryItemInfo.GroupID = directoryItemInfoNative.GroupId;
            directoryItemInfo.Option = directoryItemInfoNative.Option;
            // The name has already been converted from the fixed 256-character buffer, so it ends
            // at the first zero byte.
            directoryItemInfo.szFileName = directoryItemInfoNative.FileName;
            return err;
        }

        /// <summary>
        /// Commands and status commands are separate entry points; the parameter meaning depends on
        /// the command code the caller passes.
        /// </summary>
        public override uint SendCommand(IntPtr camera, uint command, int parameter) => EdsSendCommand(camera, command, parameter);

        public override uint SendStatusCommand(IntPtr camera, uint statusCommand, int parameter) => EdsSendStatusCommand(camera, statusCommand, parameter);
        #endregion

        #region EDS translations 3rd layer
        /// <summary>
        /// Passes data straight to the AsAny-marshalled import, so the caller chooses both the
        /// object and the matching byte size.
        /// </summary>
        public override uint SetPropertyData(IntPtr camera, uint propertyID, int param, int size, object data) => EdsSetPropertyData(camera, propertyID, param, size, data);

        public override uint GetPropertyDesc(IntPtr camera, uint propertyID, out EdsPropertyDesc propertyDesc) => EdsGetPropertyDesc(camera, propertyID, out propertyDesc);

        /// <summary>
        /// Produces a stream handle that Download can write into; the disposition and access flags
        /// are forwarded unchanged.
        /// </summary>
        public override uint CreateFileStream(string fileName, EdsFileCreateDisposition createDisposition, EdsAccess desiredAccess, out IntPtr stream) => EdsCreateFileStream(fileName, createDisposition, desiredAccess, out stream);

        public override uint SetProgressCallback(IntPtr reference, EdsProgressCallback progressCallback, EdsProgressOption option, IntPtr context) => EdsSetProgressCallback(reference, progressCallback, option, context);

        /// <summary>
        /// Writes size bytes of the directory item into the given stream; the item's size normally
        /// comes from GetDirectoryItemInfo.
        /// </summary>
        public override uint Download(IntPtr directoryItem, uint size, IntPtr stream) => EdsDownload(directoryItem, size, stream);

        public override uint CreateImageRef(IntPtr stream, out IntPtr imageRef) => EdsCreateImageRef(stream, out imageRef);

        public override uint GetImageInfo(IntPtr imageRef, EdsImageSource imageSource, out EdsImageInfo imageInfo) => EdsGetImageInfo(imageRef, imageSource, out imageInfo);

        public override uint CreateMemoryStreamFromPointer(IntPtr buffer, uint bufferSize, out IntPtr stream) => EdsCreateMemoryStreamFromPointer(buffer, bufferSize, out stream);

        /// <summary>
        /// Renders from an image ref (made by CreateImageRef over a stream) into outStream, using
        /// the source rectangle and destination size given.
        /// </summary>
        public override uint GetImage(IntPtr imageRef, EdsImageSource imageSource, EdsTargetImageType targetImageType, EdsRect srcRect, EdsSize destSize, IntPtr outStream) => EdsGetImage(imageRef, imageSource, targetImageType, srcRect, destSize, outStream);

        /// <summary>
        /// Returns the address of a stream's data, which GetLength pairs with to know how many
        /// bytes are valid there.
        /// </summary>
        public override uint GetPointer(IntPtr stream, out IntPtr buffer) => EdsGetPointer(stream, out buffer);

        public override uint DownloadThumbnail(IntPtr directoryItem, IntPtr stream) => EdsDownloadThumbnail(directoryItem, stream);

        public override uint GetLength(IntPtr stream, out uint length) => EdsGetLength(stream, out length);

        public override uint CreateMemoryStream(uint bufferSize, out IntPtr stream) => EdsCreateMemoryStream(bufferSize, out stream);

        /// <summary>
        /// The live-view image ref wraps a stream, so the stream is created first, then the ref,
        /// and DownloadEvfImage fills that ref from the camera.
        /// </summary>
        public override uint CreateEvfImageRef(IntPtr stream, out IntPtr evfImageRef) => EdsCreateEvfImageRef(stream, out evfImageRef);

        public override uint DownloadEvfImage(IntPtr camera, IntPtr evfImageRef) => EdsDownloadEvfImage(camera, evfImageRef);
        /// <summary>
        /// Cancel and Complete both take the directory item used in the download, to end that
        /// transfer either way.
        /// </summary>
        public override uint DownloadCancel(IntPtr directoryItem) => EdsDownloadCancel(directoryItem);

        public override uint DownloadComplete(IntPtr directoryItem) => EdsDownloadComplete(directoryItem);

        /// <summary>
        /// Forwards the capacity struct by value to the camera.
        /// </summary>
        public override uint SetCapacity(IntPtr camera, EdsCapacity capacity) => EdsSetCapacity(camera, capacity);

        public override uint GetVolumeInfo(IntPtr volume, out EdsVolumeInfo volumeInfo) => EdsGetVolumeInfo(volume, out volumeInfo);
        #endregion

        /// <summary>
        /// Only sets the identifying Name and Version values inherited from PropertyContext; no
        /// native call is made here, so Initialize still has to run separately.
        /// </summary>
        public EdsdkCamera(): base() {
            Name = "EDSDK 2.11";
            Version = 3;
        }

        /// <summary>
        /// At most one substitution happens: EdsImageQuality becomes Eds29ImageQuality, and so on
        /// for the other three; any other type reaches the base class unchanged.
        /// </summary>
        public override Dictionary<string, int> GetEnumMap(Type EnumType) {
            //compatibility for EDSDK 2.9
            if (EnumType == typeof(EdsImageQuality))
                EnumType = typeof(Eds29ImageQuality);
            else if (EnumType == typeof(EdsImageQuality5D50D))
                EnumType = typeof(Eds29ImageQuality5D50D);
            else if (EnumType == typeof(EdsImageQuality1Dx))
                EnumType = typeof(Eds29ImageQuality1Dx);
            else if (EnumType == typeof(EdsImageQuality1DsMkIII))
                EnumType = typeof(Eds29ImageQuality1DsMkIII);
            // The base class builds the name-to-value map from whichever type remains after the
            // swap.
            return base.GetEnumMap(EnumType);
        }

        /// <summary>
        /// Must stay in step with GetEnumMap; if one swapped a type the other did not, the same
        /// value could map to different names in the two lookups.
        /// </summary>
        public override string GetEnumName(Type EnumType, int value) {
            //compatibility for EDSDK 2.9
            if (EnumType == typeof(EdsImageQuality))
                EnumType = typeof(Eds29ImageQuality);
            else if (EnumType == typeof(EdsImageQuality5D50D))
                EnumType = typeof(Eds29ImageQuality5D50D);
            else if (EnumType == typeof(EdsImageQuality1Dx))
                EnumType = typeof(Eds29ImageQuality1Dx);
            else if (EnumType == typeof(EdsImageQuality1DsMkIII))
                EnumType = typeof(Eds29ImageQuality1DsMkIII);
            // With EdsImageQuality passed in, the name is looked up in Eds29ImageQuality by the
            // base class.
            return base.GetEnumName(EnumType, value);
        }
    }
}
