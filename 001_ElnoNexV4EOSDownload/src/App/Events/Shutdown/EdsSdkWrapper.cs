/*
 * Passes camera, property, stream and image calls of the PropertyContext contract to the native
 * EDSDK library in the EDSDKDll3.2 subfolder, returning the library's uint status unchanged. Most
 * overrides forward their arguments straight to a matching private extern. The property readers
 * instead allocate an unmanaged buffer, let the library fill it, copy it into a managed value and
 * free it. Directory item info is read into a local struct and copied field by field into EDSDK's
 * type. The two enum-lookup overrides swap four image quality enum types for their Eds29
 * counterparts before deferring to the base class. No state is kept apart from what the
 * constructor sets, so references and sessions obtained here stay the caller's to close and
 * release.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SOLDAFEN;
using App.Events.Core;

namespace App.Events.Shutdown
{
    /// <summary>
    ///     Facade for all SDK function calls of EDSDK 3.2.
    /// </summary>
    public class EdsSdkWrapper : PropertyContext
    {
        #region Imports

        #region sdk

        /// <summary>
        /// Each import names the DLL by a relative path, so the library is expected in an
        /// EDSDKDll3.2 subfolder. It is loaded on the first call to any extern, not when the class
        /// is created, so a missing file shows up as a DllNotFoundException at that first call.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsInitializeSDK();

        /// <summary>
        /// The wrapper tracks no open references or sessions, so anything that has to be closed or
        /// released must be handed to CloseSession or Release by the caller before this call.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsTerminateSDK();

        #endregion sdk

        #region event

        /// <summary>
        /// The handler delegates are handed to native code, and no field in this class keeps them.
        /// The caller must hold a reference for as long as a handler stays registered, or the
        /// garbage collector may reclaim the delegate while the library can still call it.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetCameraAddedHandler(EDSDK.EdsCameraAddedHandler inHandler,
                                                            IntPtr inContext);

        /// <summary>
        /// inEvent selects which property events reach the handler, and inContext is given back to
        /// each callback.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetPropertyEventHandler(IntPtr inCamera, uint inEvent,
                                                                 EDSDK.EdsPropertyEventHandler inHandler,
                                                                 IntPtr inContext);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetObjectEventHandler(IntPtr inCamera, uint inEvent,
                                                            EDSDK.EdsObjectEventHandler inHandler,
                                                            IntPtr inContext);

        /// <summary>
        /// Same pattern for camera state events; the uint event id is passed through without any
        /// check here.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetCameraStateEventHandler(IntPtr inCamera, uint inEvent,
                                                                 EDSDK.EdsStateEventHandler inHandler,
                                                                 IntPtr inContext);

        #endregion event

        #region list

        /// <summary>
        /// The returned list is itself a reference. Its entries are walked with EdsGetChildCount
        /// and EdsGetChildAtIndex, and the list goes back to EdsRelease when done.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetCameraList(out IntPtr outCameraList);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetChildCount(IntPtr inRef, out Int32 outCount);

        /// <summary>
        /// Valid indexes run from 0 to one less than the count returned by EdsGetChildCount.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetChildAtIndex(IntPtr inRef, Int32 inIndex, out IntPtr outRef);

        #endregion list

        #region property

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetDeviceInfo(IntPtr inCamera, out EDSDK.EdsDeviceInfo outDeviceInfo);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsOpenSession(IntPtr inCameraRef);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCloseSession(IntPtr inCameraRef);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsRelease(IntPtr inRef);

        /// <summary>
        /// Reports the data type and byte size of a property. The string and focus-info readers use
        /// this size to allocate their unmanaged buffer.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetPropertySize(IntPtr inCamera, uint inPropertyID, Int32 inParam,
                                                         out EDSDK.EdsDataType outDataType,
                                                         out Int32 outSize);

        /// <summary>
        /// The buffer belongs to the caller: each reader below allocates it with AllocHGlobal,
        /// passes its size in inPropertySize, and frees it afterwards.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetPropertyData(IntPtr inCamera, uint inPropertyID, Int32 inParam,
                                                         Int32 inPropertySize, IntPtr outPropertyData);

        /// <summary>
        /// Fills the local DirectoryItemRecord layout rather than EDSDK's type;
        /// GetDirectoryItemInfo converts the result.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetDirectoryItemInfo(IntPtr inDirItemRef,
                                                              out DirectoryItemRecord
                                                                  outDirItemInfo);

        #endregion property

        #region control

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSendCommand(IntPtr inCameraRef, uint inCommand, int inParam);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSendStatusCommand(IntPtr inCameraRef, uint inCommand, int inParam);

        /// <summary>
        /// AsAny marshals the object's raw bytes as a pointer, whether it is a boxed primitive, a
        /// blittable struct or an array. inPropertySize must match the byte size of that value.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam,
                                                      int inPropertySize, [In, MarshalAs(UnmanagedType.AsAny)] object inPropertyData);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetPropertyDesc(IntPtr inCameraRef, uint inPropertyID,
                                                      out EDSDK.EdsPropertyDesc outPropertyDesc);

        /// <summary>
        /// No CharSet is given, so the file name is marshalled as an ANSI string, and characters
        /// outside the system code page are not kept.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCreateFileStream(string inFileName,
                                                       EDSDK.EdsFileCreateDisposition inCreateDisposition,
                                                       EDSDK.EdsAccess inDesiredAccess,
                                                       out IntPtr outStream);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetProgressCallback(IntPtr inRef, EDSDK.EdsProgressCallback inProgressFunc,
                                                             EDSDK.EdsProgressOption inProgressOption,
                                                              IntPtr inContext);

        /// <summary>
        /// inReadSize is the number of bytes of the directory item to copy into outStream.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDownload(IntPtr inDirItemRef, UInt32 inReadSize, IntPtr outStream);

        #endregion control

        #region image

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCreateImageRef(IntPtr inStreamRef, out IntPtr outImageRef);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetImageInfo(IntPtr inImageRef, EDSDK.EdsImageSource inImageSource,
                                                   out EDSDK.EdsImageInfo outImageInfo);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCreateMemoryStreamFromPointer(IntPtr inMemoryPointer, UInt32 inLength,
                                                                    out IntPtr outStreamRef);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetImage(IntPtr inImageRef, EDSDK.EdsImageSource inImageSource,
                                               EDSDK.EdsTargetImageType inImageType,
                                               EDSDK.EdsRect inSrcRect, EDSDK.EdsSize inDstSize,
                                               IntPtr outStreamRef);

        /// <summary>
        /// Returns the address of a memory stream's buffer; EdsGetLength gives how many bytes there
        /// are to read.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetPointer(IntPtr inStreamRef, out IntPtr outPointer);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDownloadThumbnail(IntPtr inDirItemRef, IntPtr outStreamRef);

        #endregion image

        #region stream

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetLength(IntPtr inStreamRef, out UInt32 outLength);

        /// <summary>
        /// inBufferSize is the buffer size requested for the new memory stream.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCreateMemoryStream(UInt32 inBufferSize, out IntPtr outStreamRef);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef);

        /// <summary>
        /// Takes a camera and a stream; the stream is what EdsCreateEvfImageRef wraps to read one
        /// live-view frame.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDownloadEvfImage(IntPtr inCameraRef, IntPtr outStreamRef);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDownloadCancel(IntPtr inStreamRef);

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDownloadComplete(IntPtr inRef);

        #endregion stream

        #region volume

        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetCapacity(IntPtr inCameraRef, EDSDK.EdsCapacity inCapacity);

        /// <summary>
        /// Unlike the other imports this one is public, so it can be called on the class directly
        /// as well as through GetVolumeInfo.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern uint EdsGetVolumeInfo(IntPtr inVolumeRef, out EDSDK.EdsVolumeInfo outVolumeInfo);

        #endregion volume

        #region file

        /// <summary>
        ///     Deletes specific folders or files from the memory card inside the camera.
        /// </summary>
        [DllImport("EDSDKDll3.2/EDSDK.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDeleteDirectoryItem(IntPtr directoryItem);

        #endregion

        #endregion Imports

        #region Functions

        #region Image

        /// <summary>
        ///     Deletes the given directory item from the memory card.
        /// </summary>
        public override uint DeleteDirectoryItem(IntPtr ImageRef)
        {
            // The status is passed back unchanged; the item reference itself is not released here.
            return EdsDeleteDirectoryItem(ImageRef);
        }

        #endregion

        #region sdk

        /// <summary>
        /// The result is not checked here. Callers test for 0 before making other calls, since the
        /// rest of this class assumes the library is ready.
        /// </summary>
        public override uint InitializeSdk()
        {
            return EdsInitializeSDK();
        }

        public override uint TerminateSdk()
        {
            return EdsTerminateSDK();
        }

        #endregion sdk

        #region event

        public override uint SetCameraAddedHandler(EDSDK.EdsCameraAddedHandler handler, IntPtr context)
        {
            return EdsSetCameraAddedHandler(handler, IntPtr.Zero);
        }

        public override uint SetPropertyEventHandler(IntPtr camera, uint propEvent, EDSDK.EdsPropertyEventHandler handler, IntPtr context)
        {
            return EdsSetPropertyEventHandler(camera, propEvent, handler, context);
        }

        public override uint SetObjectEventHandler(IntPtr camera, uint objEvent, EDSDK.EdsObjectEventHandler handler, IntPtr context)
        {
            return EdsSetObjectEventHandler(camera, objEvent, handler, context);
        }

        public override uint SetCameraStateEventHandler(IntPtr camera, uint stateEvent, EDSDK.EdsStateEventHandler handler, IntPtr context)
        {
            return EdsSetCameraStateEventHandler(camera, stateEvent, handler, context);
        }

        #endregion event

        #region list

        /// <summary>
        /// The list and any children taken from it are references the caller later passes to
        /// Release.
        /// </summary>
        public override uint GetCameraList(out IntPtr list)
        {
            return EdsGetCameraList(out list);
        }

        public override uint GetChildCount(IntPtr camera, out int count)
        {
            return EdsGetChildCount(camera, out count);
        }

        public override uint GetChildAtIndex(IntPtr camera, int index, out IntPtr reference)
        {
            return EdsGetChildAtIndex(camera, index, out reference);
        }

        public override uint GetDeviceInfo(IntPtr camera, out EDSDK.EdsDeviceInfo info)
        {
            return EdsGetDeviceInfo(camera, out info);
        }

        /// <summary>
        /// OpenSession and CloseSession are paired per camera reference; this class does not track
        /// which cameras have a session open.
        /// </summary>
        public override uint OpenSession(IntPtr camera)
        {
            return EdsOpenSession(camera);
        }

        public override uint CloseSession(IntPtr camera)
        {
            return EdsCloseSession(camera);
        }

        /// <summary>
        /// Takes any reference returned by the calls here: camera lists, cameras, directory items,
        /// streams or image references.
        /// </summary>
        public override uint Release(IntPtr reference)
        {
            return EdsRelease(reference);
        }

        public override uint GetPropertySize(IntPtr camera, uint propID, int param, out EDSDK.EdsDataType type, out int size)
        {
            return EdsGetPropertySize(camera, propID, param, out type, out size);
        }

        public override uint GetPropertyData(IntPtr camera, uint propID, int param, out uint property)
        {
            // A uint takes 4 bytes, so a 4-byte unmanaged block is allocated for the library to
            // fill.
            var size = Marshal.SizeOf(typeof(uint));
            var ptr = Marshal.AllocHGlobal(size);
            // The size argument caps what the library may write: 4 bytes for this overload,
            // whatever the property's own size.
            var result = EdsGetPropertyData(camera, propID, param, size, ptr);
            property = (uint)Marshal.PtrToStructure(ptr, typeof(uint));
            // The value has already been copied into property, so freeing the block leaves the
            // result intact.
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public override uint GetPropertyData(IntPtr camera, uint propID, int param, out EDSDK.EdsTime property)
        {
            // Same allocate, fill, copy and free sequence as the uint reader, sized by the
            // marshalled layout of EdsTime.
            var size = Marshal.SizeOf(typeof(EDSDK.EdsTime));
            var ptr = Marshal.AllocHGlobal(size);
            var result = EdsGetPropertyData(camera, propID, param, size, ptr);
            property = (EDSDK.EdsTime)Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsTime));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public override uint GetPropertyString(IntPtr camera, uint propID, int param, out string property)
        {
            var size = 0;
            EDSDK.EdsDataType type;
            // The size is asked for with parameter 0 whatever param is, and only its size output
            // is used.
            var sizeFirst = EdsGetPropertySize(camera, propID, 0, out type, out size);
            // A reported size of 0 becomes a 256-byte buffer. A property reported as 32 bytes gets
            // a 32-byte buffer, and one reported as 0 gets 256.
            if (size == 0) size = 256;
            var ptr = Marshal.AllocHGlobal(size);
            var result = EdsGetPropertyData(camera, propID, param, size, ptr);
            // The buffer is read as an ANSI string up to its first zero byte.
            property = Marshal.PtrToStringAnsi(ptr);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// Takes the same steps as GetPropertyString, with the same 256-byte fallback when the
        /// reported size is 0.
        /// </summary>
        public override uint GetPropertyStringAlloc(IntPtr camera, uint propID, int param, out string property)
        {
            var size = 0;
            EDSDK.EdsDataType type;
            var sizeFirst = EdsGetPropertySize(camera, propID, 0, out type, out size);
            if (size == 0) size = 256;
            var ptr = Marshal.AllocHGlobal(size);
            var result = EdsGetPropertyData(camera, propID, param, size, ptr);
            property = Marshal.PtrToStringAnsi(ptr);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public override uint GetPropertyData(IntPtr camera, uint propID, int param, out EDSDK.EdsFocusInfo property)
        {
            var size = 0;
            EDSDK.EdsDataType type;
            // The buffer is sized from what the library reports for this property, not from
            // Marshal.SizeOf, and there is no fallback when it reports 0.
            var sizeFirst = EdsGetPropertySize(camera, propID, 0, out type, out size);
            var ptr = Marshal.AllocHGlobal(size);
            var result = EdsGetPropertyData(camera, propID, param, size, ptr);
            // The buffer is read back into the struct only when the result is 0. Any other status
            // yields a default EdsFocusInfo, so the caller gets zeroed fields rather than whatever
            // the buffer held.
            if (result == 0u) property = (EDSDK.EdsFocusInfo)Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsFocusInfo));
            else property = new EDSDK.EdsFocusInfo();
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public override uint GetPropertyData(IntPtr camera, uint propID, int param, out EDSDK.EdsRational property)
        {
            // Fixed-size struct, so the size comes from Marshal.SizeOf rather than a size query.
            // The EdsPoint, EdsRect, EdsSize and EdsHistogram readers below follow the same steps.
            var size = Marshal.SizeOf(typeof(EDSDK.EdsRational));
            var ptr = Marshal.AllocHGlobal(size);
            var result = EdsGetPropertyData(camera, propID, param, size, ptr);
            property = (EDSDK.EdsRational)Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsRational));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public override uint GetPropertyData(IntPtr camera, uint propID, int param, out EDSDK.EdsPoint property)
        {
            var size = Marshal.SizeOf(typeof(EDSDK.EdsPoint));
            var ptr = Marshal.AllocHGlobal(size);
            var result = EdsGetPropertyData(camera, propID, param, size, ptr);
            property = (EDSDK.EdsPoint)Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsPoint));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public override uint GetPropertyData(IntPtr camera, uint propID, int param, out EDSDK.EdsRect property)
        {
            var size = Marshal.SizeOf(typeof(EDSDK.EdsRect));
            var ptr = Marshal.AllocHGlobal(size);
            var result = EdsGetPropertyData(camera, propID, param, size, ptr);
            property = (EDSDK.EdsRect)Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsRect));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public override uint GetPropertyData(IntPtr camera, uint propID, int param, out EDSDK.EdsSize property)
        {
            var size = Marshal.SizeOf(typeof(EDSDK.EdsSize));
            var ptr = Marshal.AllocHGlobal(size);
            var result = EdsGetPropertyData(camera, propID, param, size, ptr);
            property = (EDSDK.EdsSize)Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsSize));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public override uint GetPropertyData(IntPtr camera, uint propID, int param, out EDSDK.EdsHistogram property)
        {
            var size = Marshal.SizeOf(typeof(EDSDK.EdsHistogram));
            var ptr = Marshal.AllocHGlobal(size);
            var result = EdsGetPropertyData(camera, propID, param, size, ptr);
            property = (EDSDK.EdsHistogram)Marshal.PtrToStructure(ptr, typeof(EDSDK.EdsHistogram));
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public override uint GetDirectoryItemInfo(IntPtr camera, out EDSDK.EdsDirectoryItemInfo info)
        {
            DirectoryItemRecord info2;
            // The native call fills the local layout. The lines after it copy Size, IsFolder,
            // GroupId, Option and FileName into EDSDK's EdsDirectoryItemInfo, and Format is not
            // carried over.
            var result = EdsGetDirectoryItemInfo(camera, out info2);
            info.Size = info2.Size;
            info.isFolder = info2.IsFolder;
            info.GroupID = info2.GroupId;
            info.Option = info2.Option;
            info.szFileName = info2.FileName;
            return result;
        }

        public override uint SendCommand(IntPtr camera, uint propID, int param)
        {
            return EdsSendCommand(camera, propID, param);
        }

        public override uint SendStatusCommand(IntPtr camera, uint propID, int param)
        {
            return EdsSendStatusCommand(camera, propID, param);
        }

        public override uint SetPropertyData(IntPtr camera, uint propID, int param, int size, [In, MarshalAs(UnmanagedType.AsAny)] object value)
        {
            // value goes unchanged to the extern, where AsAny decides how it is marshalled. size
            // must equal that value's byte count, for example 4 for a boxed uint.
            return EdsSetPropertyData(camera, propID, param, size, value);
        }

        public override uint GetPropertyDesc(IntPtr camera, uint propID, out EDSDK.EdsPropertyDesc desc)
        {
            return EdsGetPropertyDesc(camera, propID, out desc);
        }

        public override uint CreateFileStream(string file, EDSDK.EdsFileCreateDisposition disposition,
                                                       EDSDK.EdsAccess access,
                                                       out IntPtr stream)
        {
            return EdsCreateFileStream(file, disposition, access, out stream);
        }

        public override uint SetProgressCallback(IntPtr stream, EDSDK.EdsProgressCallback callback,
                                                             EDSDK.EdsProgressOption option,
                                                              IntPtr context)
        {
            return EdsSetProgressCallback(stream, callback, option, context);
        }

        /// <summary>
        /// size is the byte count to copy; passing the Size from GetDirectoryItemInfo for the same
        /// item asks for the whole file.
        /// </summary>
        public override uint Download(IntPtr item, uint size, IntPtr stream)
        {
            return EdsDownload(item, size, stream);
        }

        public override uint CreateImageRef(IntPtr memref, out IntPtr imgref)
        {
            return EdsCreateImageRef(memref, out imgref);
        }

        public override uint GetImageInfo(IntPtr imgref, EDSDK.EdsImageSource src, out EDSDK.EdsImageInfo info)
        {
            return EdsGetImageInfo(imgref, src, out info);
        }

        public override uint CreateMemoryStreamFromPointer(IntPtr vptr, uint size, out IntPtr stream)
        {
            // Forwards a caller-supplied pointer and length. This class neither allocates nor
            // frees that memory.
            return EdsCreateMemoryStreamFromPointer(vptr, size, out stream);
        }

        public override uint GetImage(IntPtr imgref, EDSDK.EdsImageSource src,
                                               EDSDK.EdsTargetImageType imgtype,
                                               EDSDK.EdsRect rct, EDSDK.EdsSize size,
                                               IntPtr stream)
        {
            return EdsGetImage(imgref, src, imgtype, rct, size, stream);
        }

        public override uint GetPointer(IntPtr stream, out IntPtr ptr)
        {
            // Together with GetLength, gives the address and byte count needed to copy a memory
            // stream's contents into managed memory.
            return EdsGetPointer(stream, out ptr);
        }

        public override uint DownloadThumbnail(IntPtr imgref, IntPtr stream)
        {
            return EdsDownloadThumbnail(imgref, stream);
        }

        public override uint GetLength(IntPtr imgref, out uint length)
        {
            return EdsGetLength(imgref, out length);
        }

        public override uint CreateMemoryStream(uint buffer, out IntPtr stream)
        {
            return EdsCreateMemoryStream(buffer, out stream);
        }

        public override uint CreateEvfImageRef(IntPtr imgref, out IntPtr stream)
        {
            return EdsCreateEvfImageRef(imgref, out stream);
        }

        public override uint DownloadEvfImage(IntPtr imgref, IntPtr stream)
        {
            return EdsDownloadEvfImage(imgref, stream);
        }

        public override uint DownloadCancel(IntPtr stream)
        {
            // DownloadCancel and DownloadComplete both take the reference from the earlier
            // Download; this class keeps no record of which downloads are still open.
            return EdsDownloadCancel(stream);
        }

        public override uint DownloadComplete(IntPtr stream)
        {
            return EdsDownloadComplete(stream);
        }

        public override uint SetCapacity(IntPtr camera, EDSDK.EdsCapacity cap)
        {
            return EdsSetCapacity(camera, cap);
        }

        public override uint GetVolumeInfo(IntPtr camera, out EDSDK.EdsVolumeInfo info)
        {
            return EdsGetVolumeInfo(camera, out info);
        }

        #endregion list

        #endregion Functions

        #region definitions

        /// <summary>
        /// Mirrors the native directory item record with default sequential layout. Field order
        /// matters, because the library writes the fields at fixed offsets.
        /// </summary>
        public struct DirectoryItemRecord
        {
            public uint Size;
            public int IsFolder;
            public uint GroupId;
            public uint Option;
            /// <summary>
            /// ByValTStr with SizeConst 256 embeds the name as a fixed 256-character array inside
            /// the struct. The managed string ends at the first null in that array.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string FileName;

            public uint Format;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Sets the inherited nn and no fields; nn holds the SDK version text matching the library
        /// these imports load.
        /// </summary>
        public EdsSdkWrapper()
        {
            nn = "EDSDK 3.2";
            no = 3;
        }

        #endregion Constructor


        #region Overrides

        /// <inheritdoc />
        public override Dictionary<string, int> GetEnumMap(Type EnumType)
        {
            // Each of these four image quality enum types is replaced by its Eds29 counterpart
            // before the base lookup, and any other type reaches the base unchanged. For example,
            // a request for EdsImageQuality1Dx builds its map from Eds29ImageQuality1Dx.
            if (EnumType == typeof(EDSDK.EdsImageQuality))
                EnumType = typeof(EDSDK.Eds29ImageQuality);
            else if (EnumType == typeof(EDSDK.EdsImageQuality5D50D))
                EnumType = typeof(EDSDK.Eds29ImageQuality5D50D);
            else if (EnumType == typeof(EDSDK.EdsImageQuality1Dx))
                EnumType = typeof(EDSDK.Eds29ImageQuality1Dx);
            else if (EnumType == typeof(EDSDK.EdsImageQuality1DsMkIII))
                EnumType = typeof(EDSDK.Eds29ImageQuality1DsMkIII);

            return base.GetEnumMap(EnumType);
        }

        /// <inheritdoc />
        public override string GetEnumName(Type t, int Val)
        {
            // Uses the same four substitutions as GetEnumMap, so a value's name and its map entry
            // come from the same enum. Val is passed through unchanged.
            if (t == typeof(EDSDK.EdsImageQuality))
                t = typeof(EDSDK.Eds29ImageQuality);
            else if (t == typeof(EDSDK.EdsImageQuality5D50D))
                t = typeof(EDSDK.Eds29ImageQuality5D50D);
            else if (t == typeof(EDSDK.EdsImageQuality1Dx))
                t = typeof(EDSDK.Eds29ImageQuality1Dx);
            else if (t == typeof(EDSDK.EdsImageQuality1DsMkIII))
                t = typeof(EDSDK.Eds29ImageQuality1DsMkIII);

            return base.GetEnumName(t, Val);
        }

        #endregion
    }
}
