/*
 * Wraps the native EDSDK.dll camera library behind the PropertyContext overrides. Each override
 * passes its arguments to a matching P/Invoke entry point and returns the library's uint status
 * code unchanged. Most calls are one-line passthroughs. The property readers add marshalling: they
 * allocate an unmanaged buffer sized for the expected type, let the library fill it, copy the
 * bytes into a managed value and free the buffer. A few methods adapt shapes, narrowing 64-bit
 * sizes and lengths to uint. The enum lookups swap four image-quality types for their Eds29
 * counterparts before deferring to the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SOLDAFEN;
using static SOLDAFEN.EDSDK;
using App.Events.Core;
#pragma warning disable 1591

namespace App.Events.Items
{
    /// <summary>
    /// Concrete PropertyContext whose members all resolve to the same native DLL, so it can stand
    /// in wherever the base context is used.
    /// </summary>
    public class CameraSdk2 : PropertyContext
    {
        /// <summary>
        /// All imports share one relative DLL path; the runtime loads that library lazily, on the
        /// first call to any of these entry points, so a missing file surfaces then rather than at
        /// construction.
        /// </summary>
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsInitializeSDK();
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsTerminateSDK();
        /// <summary>
        /// Native registration takes a delegate; the managed delegate passed here must stay
        /// referenced by the caller while the library can still invoke it, or it may be
        /// garbage-collected.
        /// </summary>
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsSetCameraAddedHandler(
            EDSDK.EdsCameraAddedHandler inHandler,
            IntPtr inContext);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsSetPropertyEventHandler(
            IntPtr inRef,
            uint inEvent,
            EDSDK.EdsPropertyEventHandler inHandler,
            IntPtr inContext);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsSetObjectEventHandler(
            IntPtr inRef,
            uint inEvent,
            EDSDK.EdsObjectEventHandler inHandler,
            IntPtr inContext);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsSetCameraStateEventHandler(
            IntPtr inRef,
            uint inEvent,
            EDSDK.EdsStateEventHandler inHandler,
            IntPtr inContext);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetCameraList(
            out IntPtr outCameraListRef);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetChildCount(
            IntPtr inListRef,
            out int outCount);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetChildAtIndex(
            IntPtr inListRef,
            int inIndex,
            out IntPtr outRef);


        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetDeviceInfo(
            IntPtr inCameraRef,
            out EDSDK.EdsDeviceInfo outDeviceInfo);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsOpenSession(
            IntPtr inCameraRef);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsCloseSession(
            IntPtr inCameraRef);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsRelease(
            IntPtr inRef);

        /// <summary>
        /// Reports the byte size and data type of a property; the string and focus-info readers
        /// below use it to size their buffers.
        /// </summary>
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetPropertySize(
            IntPtr inRef,
            uint inPropertyID,
            int inParam,
            out EDSDK.EdsDataType outDataType,
            out int outSize);

        /// <summary>
        /// Fills a caller-allocated unmanaged block of inPropertySize bytes; every GetPropertyData
        /// overload supplies that block and its size.
        /// </summary>
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetPropertyData(
            IntPtr inRef,
            uint inPropertyID,
            int inParam,
            int inPropertySize,
            IntPtr outPropertyData);

        /// <summary>
        /// Uses the 64-bit directory item record; GetDirectoryItemInfo converts it to the narrower
        /// shape its callers receive.
        /// </summary>
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetDirectoryItemInfo(
            IntPtr inDirItemRef,
            out EDSDK.EdsDirectoryItemInfo64 outDirItemInfo);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsSendCommand(
            IntPtr inCameraRef,
            uint inCommand,
            int inParam);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsSendStatusCommand(
            IntPtr inCameraRef,
            uint inCommand,
            int inParam);

        /// <summary>
        /// AsAny lets the marshaller pick the native layout from the runtime type of the object, so
        /// a boxed struct, a primitive or an array can all be sent through one signature.
        /// </summary>
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsSetPropertyData(
            IntPtr inRef,
            uint inPropertyID,
            int inParam,
            int inPropertySize,
            [MarshalAs(UnmanagedType.AsAny), In] object inPropertyData);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetPropertyDesc(
            IntPtr inRef,
            uint inPropertyID,
            out EDSDK.EdsPropertyDesc outPropertyDesc);

        /// <summary>
        /// The file name is marshalled with the default string conversion for DllImport, since no
        /// CharSet is given.
        /// </summary>
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsCreateFileStream(
            string inFileName,
            EDSDK.EdsFileCreateDisposition inCreateDisposition,
            EDSDK.EdsAccess inDesiredAccess,
            out IntPtr outStream);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsSetProgressCallback(
            IntPtr inRef,
            EDSDK.EdsProgressCallback inProgressCallback,
            EDSDK.EdsProgressOption inProgressOption,
            IntPtr inContext);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsCreateImageRef(
            IntPtr inStreamRef,
            out IntPtr outImageRef);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetImageInfo(
            IntPtr inImageRef,
            EDSDK.EdsImageSource inImageSource,
            out EDSDK.EdsImageInfo outImageInfo);


        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetImage(
            IntPtr inImageRef,
            EDSDK.EdsImageSource inImageSource,
            EDSDK.EdsTargetImageType inImageType,
            EDSDK.EdsRect inSrcRect,
            EDSDK.EdsSize inDstSize,
            IntPtr outStreamRef);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetPointer(
            IntPtr inStreamRef,
            out IntPtr outPointer);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsDownloadThumbnail(
            IntPtr inDirItemRef,
            IntPtr outStream);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsCreateEvfImageRef(
            IntPtr inStreamRef,
            out IntPtr outEvfImageRef);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsDownloadEvfImage(
            IntPtr inCameraRef,
            IntPtr inEvfImageRef);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsDownloadCancel(
            IntPtr inRef);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsDownloadComplete(
            IntPtr inRef);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsSetCapacity(
            IntPtr inCameraRef,
            EDSDK.EdsCapacity inCapacity);
        /// <summary>
        /// Unlike the other imports this one is public, so code outside the class can call the
        /// native function directly.
        /// </summary>
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        public static extern uint EdsGetVolumeInfo(
            IntPtr inVolumeRef,
            out EDSDK.EdsVolumeInfo outVolumeInfo);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsDeleteDirectoryItem(
            IntPtr inDirItemRef);

        /// <summary>
        /// The read size is 64-bit here; the Download override widens its uint argument to fit.
        /// </summary>
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsDownload(
            IntPtr inDirItemRef,
            ulong inReadSize,
            IntPtr outStream);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsCreateMemoryStream(
             ulong inBufferSize,
             out IntPtr outStream);

        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsCreateMemoryStreamFromPointer(
            IntPtr inBuffer,
            ulong inBufferSize,
            out IntPtr outStream);

        /// <summary>
        /// Returns a 64-bit length; GetLength narrows it for its uint out parameter.
        /// </summary>
        [DllImport("EDSDKDll3.11.0/EDSDK.dll")]
        private static extern uint EdsGetLength(
            IntPtr inStreamRef,
            out ulong outLength);
        // EDSDK Instance init
        public override uint InitializeSdk()
        {
            // Status code is returned raw; callers compare it against the EDS error constants.
            return EdsInitializeSDK();
        }
        // EDSDK instance Terminate
        public override uint TerminateSdk()
        {
            return EdsTerminateSDK();
        }
        // set detection event handler of camera
        public override uint SetCameraAddedHandler(EdsCameraAddedHandler handler, IntPtr context)
        {
            return EdsSetCameraAddedHandler(handler, IntPtr.Zero);
        }
        // property event handler
        public override uint SetPropertyEventHandler(IntPtr cameraRef, uint inEvent, EDSDK.EdsPropertyEventHandler handler, IntPtr context)
        {
            return EdsSetPropertyEventHandler(cameraRef, inEvent, handler, context);
        }
        // object event handler
        public override uint SetObjectEventHandler(IntPtr cameraRef, uint inEvent, EdsObjectEventHandler handler, IntPtr context)
        {
            return EdsSetObjectEventHandler(cameraRef, inEvent, handler, context);
        }
        // state event handler
        public override uint SetCameraStateEventHandler(IntPtr cameraRef, uint inEvent, EdsStateEventHandler handler, IntPtr context)
        {
            return EdsSetCameraStateEventHandler(cameraRef, inEvent, handler, context);
        }
        public override uint GetCameraList(out IntPtr cameraListPtr)
        {
            return EdsGetCameraList(out cameraListPtr);
        }
        public override uint GetChildCount(IntPtr listPtr, out int count)
        {
            return EdsGetChildCount(listPtr, out count);
        }
        public override uint GetChildAtIndex(IntPtr listPtr, int index, out IntPtr cameraPtr)
        {
            return EdsGetChildAtIndex(listPtr, index, out cameraPtr);
        }
        // get the camera information
        public override uint GetDeviceInfo(IntPtr cameraRef, out EDSDK.EdsDeviceInfo deviceInfo)
        {
            return EdsGetDeviceInfo(cameraRef, out deviceInfo);
        }
        // to open a session with the camera
        public override uint OpenSession(IntPtr cameraRef)
        {
            return EdsOpenSession(cameraRef);
        }
        // close the session with the camera
        public override uint CloseSession(IntPtr cameraRef)
        {
            return EdsCloseSession(cameraRef);
        }
        // free the object
        public override uint Release(IntPtr reference)
        {
            return EdsRelease(reference);
        }
        /// <summary>
        /// Direct size query, for callers that need the data type before choosing which
        /// GetPropertyData overload to call.
        /// </summary>
        public override uint GetPropertySize(IntPtr cameraRef, uint propertyID, Int32 param, out EDSDK.EdsDataType dataType, out Int32 size)
        {
            return EdsGetPropertySize(cameraRef, propertyID, param, out dataType, out size);

        }
        public override uint GetPropertyData(IntPtr cameraRef, uint propertyID, Int32 param, out uint data)
        {
            // Marshal.SizeOf(typeof(uint)) is 4, so a 4-byte unmanaged block receives the property
            // value.
            Int32 size = Marshal.SizeOf(typeof(uint));
            IntPtr IntPtrdata = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(cameraRef, propertyID, param, size, IntPtrdata);
            // PtrToStructure copies the unmanaged bytes into a managed value, so the result stays
            // valid after the buffer is freed on the next line.
            data = ((uint)Marshal.PtrToStructure(IntPtrdata, typeof(uint)));
            // AllocHGlobal memory is not garbage-collected; each overload frees its block before
            // returning.
            Marshal.FreeHGlobal(IntPtrdata);
            return err;
        }
        /// <summary>
        /// Same allocate, fill, copy and free sequence as the uint overload, with the block sized
        /// to the marshalled EdsTime layout.
        /// </summary>
        public override uint GetPropertyData(IntPtr cameraRef, uint propertyID, Int32 param, out EdsTime dateTime)
        {
            Int32 size = Marshal.SizeOf(typeof(EdsTime));
            IntPtr IntPtrdata = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(cameraRef, propertyID, param, size, IntPtrdata);
            dateTime = ((EdsTime)Marshal.PtrToStructure(IntPtrdata, typeof(EdsTime)));
            Marshal.FreeHGlobal(IntPtrdata);
            return err;
        }
        public override uint GetPropertyString(IntPtr cameraRef, uint propertyID, Int32 param, out string data)
        {
            int size = 0;
            EdsDataType dataType;
            // Asks the library how many bytes the string property occupies, querying with
            // parameter 0.
            uint err = EdsGetPropertySize(cameraRef, propertyID, 0, out dataType, out size);
            // A reported size of 0 is replaced by a 256-byte buffer, so the allocation and the
            // data call below always get a non-empty block.
            if (size == 0)
                size = 256;
            // With a reported size of 32, for example, a 32-byte block is allocated and passed as
            // the property size.
            IntPtr propertyData = Marshal.AllocHGlobal(size);
            err = EdsGetPropertyData(cameraRef, propertyID, param, size, propertyData);
            // PtrToStringAnsi reads single-byte characters up to the first null byte in the
            // buffer.
            data = Marshal.PtrToStringAnsi(propertyData);
            Marshal.FreeHGlobal(propertyData);
            return err;
        }
        /// <summary>
        /// Follows the same steps as GetPropertyString, including the 256-byte fallback, and
        /// returns the text through name.
        /// </summary>
        public override uint GetPropertyStringAlloc(IntPtr cameraRef, uint propertyID, Int32 param, out String name)
        {

            int size = 0;
            EdsDataType dataType;
            uint err = EdsGetPropertySize(cameraRef, propertyID, 0, out dataType, out size);
            if (size == 0)
                size = 256;  
            IntPtr propertyData = Marshal.AllocHGlobal(size);
            err = EdsGetPropertyData(cameraRef, propertyID, param, size, propertyData);
            name = Marshal.PtrToStringAnsi(propertyData);
            Marshal.FreeHGlobal(propertyData);
            return err;
        }
        public override uint GetPropertyData(IntPtr cameraRef, uint propertyID, Int32 param, out EdsFocusInfo focusInfo)
        {
            int size = 0;
            EdsDataType dataType;
            // The buffer size comes from the library's reported size rather than Marshal.SizeOf.
            uint err = EdsGetPropertySize(cameraRef, propertyID, 0, out dataType, out size);
            IntPtr propertyData = Marshal.AllocHGlobal(size);
            err = EdsGetPropertyData(cameraRef, propertyID, param, size, propertyData);
            // The structure is copied out only when the data call returns EDS_ERR_OK; otherwise a
            // default EdsFocusInfo is returned with the error code.
            if (err == EDS_ERR_OK)
                focusInfo = (EDSDK.EdsFocusInfo)Marshal.PtrToStructure(propertyData, typeof(EDSDK.EdsFocusInfo));
            else
                focusInfo = new EDSDK.EdsFocusInfo();
            Marshal.FreeHGlobal(propertyData);
            return err;
        }
        /// <summary>
        /// The rational, point, rect, size and histogram readers all repeat the fixed-size pattern:
        /// the block is sized by Marshal.SizeOf of the target struct, filled, copied and freed.
        /// </summary>
        public override uint GetPropertyData(IntPtr cameraRef, uint propertyID, Int32 param, out EdsRational rational)
        {
            Int32 size = Marshal.SizeOf(typeof(EdsRational)); ;
            IntPtr IntPtrdata = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(cameraRef, propertyID, param, size, IntPtrdata);
            rational = ((EdsRational)Marshal.PtrToStructure(IntPtrdata, typeof(EdsRational)));
            Marshal.FreeHGlobal(IntPtrdata);
            return err;
        }
        public override uint GetPropertyData(IntPtr cameraRef, uint propertyID, Int32 param, out EdsPoint point)
        {
            Int32 size = Marshal.SizeOf(typeof(EdsPoint)); ;
            IntPtr IntPtrdata = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(cameraRef, propertyID, param, size, IntPtrdata);
            point = ((EdsPoint)Marshal.PtrToStructure(IntPtrdata, typeof(EdsPoint)));
            Marshal.FreeHGlobal(IntPtrdata);
            return err;
        }
        public override uint GetPropertyData(IntPtr cameraRef, uint propertyID, Int32 param, out EdsRect rect)
        {
            Int32 size = Marshal.SizeOf(typeof(EdsRect)); ;
            IntPtr IntPtrdata = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(cameraRef, propertyID, param, size, IntPtrdata);
            rect = ((EdsRect)Marshal.PtrToStructure(IntPtrdata, typeof(EdsRect)));
            Marshal.FreeHGlobal(IntPtrdata);
            return err;
        }
        public override uint GetPropertyData(IntPtr cameraRef, uint propertyID, Int32 param, out EdsSize size)
        {
            // The local is named sizeSt because the out parameter is already called size.
            Int32 sizeSt = Marshal.SizeOf(typeof(EdsSize)); ;
            IntPtr IntPtrdata = Marshal.AllocHGlobal(sizeSt);
            uint err = EdsGetPropertyData(cameraRef, propertyID, param, sizeSt, IntPtrdata);
           size= ((EdsSize)Marshal.PtrToStructure(IntPtrdata, typeof(EdsSize)));
            Marshal.FreeHGlobal(IntPtrdata);
            return err;
        }
        /// <summary>
        /// Blocks for array-bearing structs are sized from their marshalled layout, so any
        /// fixed-length arrays in the struct are included in the byte count.
        /// </summary>
        public override uint GetPropertyData(IntPtr cameraRef, uint propertyID, Int32 param, out EdsHistogram histogram)
        {
            Int32 size = Marshal.SizeOf(typeof(EdsHistogram));
            IntPtr IntPtrdata = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(cameraRef, propertyID, param, size, IntPtrdata);
            histogram = ((EdsHistogram)Marshal.PtrToStructure(IntPtrdata, typeof(EdsHistogram)));
            Marshal.FreeHGlobal(IntPtrdata);
            return err;
        }
        /// <summary>
        /// Reads the 64-bit record from the library and copies it field by field into the
        /// EdsDirectoryItemInfo shape that the base signature exposes.
        /// </summary>
        public override uint GetDirectoryItemInfo(IntPtr directoryItem, out EdsDirectoryItemInfo dirItemInfo)
        {
            EdsDirectoryItemInfo64 info64;
            uint err = EdsGetDirectoryItemInfo(directoryItem, out info64);
            // The 64-bit size is cast to uint.
            dirItemInfo.Size= (uint)info64.Size;
            dirItemInfo.isFolder = info64.isFolder;
            dirItemInfo.GroupID = info64.GroupID;
            dirItemInfo.Option = info64.Option;
            // The file name is assigned straight from the 64-bit record into the returned struct.
            dirItemInfo.szFileName = info64.szFileName;
            return err;
        }
        // send a command to the camera
        public override uint SendCommand(IntPtr cameraRef, uint inCommand, int inParam)
        {
            return EdsSendCommand(cameraRef, inCommand, inParam);
        }
        // send a status command to the camera
        public override uint SendStatusCommand(IntPtr cameraRef, uint inCommand, int inParam)
        {
            return EdsSendStatusCommand(cameraRef, inCommand, inParam);
        }
         /// <summary>
         /// The attributes on this parameter match the import, so the object keeps AsAny
         /// marshalling when forwarded.
         /// </summary>
         public override uint SetPropertyData(IntPtr cameraRef, uint propertyID, Int32 param, Int32 propertySize, [In, MarshalAs(UnmanagedType.AsAny)] object propertyData)
        {
            return EdsSetPropertyData(cameraRef, propertyID, param, propertySize, propertyData);
        }

         public override uint GetPropertyDesc(IntPtr cameraRef, uint propertyID, out EDSDK.EdsPropertyDesc pd)
                  {
            return EdsGetPropertyDesc(cameraRef, propertyID, out pd);
        }

        // File Stream creation
        public override uint CreateFileStream(string fileName, EDSDK.EdsFileCreateDisposition fileCreateDisposition, EDSDK.EdsAccess desiredAccess, out IntPtr stream)
        {
            return EdsCreateFileStream(fileName, fileCreateDisposition, desiredAccess, out stream);
        }

        /// <summary>
        /// The delegate is handed to native code, so it must outlive the stream's use, just as with
        /// the event handlers.
        /// </summary>
        public override uint SetProgressCallback(IntPtr streamRef, EDSDK.EdsProgressCallback callback, EDSDK.EdsProgressOption option, IntPtr context)
        {
            return EdsSetProgressCallback(streamRef, callback, option, context);
        }
        // image ref creation
        public override uint CreateImageRef(IntPtr streamRef, out IntPtr imageRef)
        {
            return EdsCreateImageRef(streamRef, out imageRef);
        }
        // Getting image information
        public override uint GetImageInfo(IntPtr inImageRef, EDSDK.EdsImageSource inImageSource, out EDSDK.EdsImageInfo imageInfo)
        {
            return EdsGetImageInfo(inImageRef, inImageSource, out imageInfo);
        }

        /// <summary>
        /// The source rectangle and destination size are passed by value as structs.
        /// </summary>
        public override uint GetImage(IntPtr inImageRef, EDSDK.EdsImageSource inImageSource, EDSDK.EdsTargetImageType inImageType, EDSDK.EdsRect inSrcRect, EDSDK.EdsSize inDstSize, IntPtr outStreamRef)
        {
            return EdsGetImage(inImageRef, inImageSource, inImageType, inSrcRect, inDstSize, outStreamRef);
        }
        // Get the data pointer of the stream
        public override uint GetPointer(IntPtr streamRef, out IntPtr pointer)
        {
            return EdsGetPointer(streamRef, out pointer);
        }

        // Thumbnail download

        public override uint DownloadThumbnail(IntPtr inDirItemRef, IntPtr outStream)
        {
            return EdsDownloadThumbnail(inDirItemRef, outStream);
        }


        // live view image ref creation
        public override uint CreateEvfImageRef(IntPtr streamRef, out IntPtr evfImageRef)
        {
            return EdsCreateEvfImageRef(streamRef, out evfImageRef);
        }

        // live view image download
        public override uint DownloadEvfImage(IntPtr streamRef, IntPtr evfImageRef)
        {
            return EdsDownloadEvfImage(streamRef, evfImageRef);
        }
        public override uint DownloadCancel(IntPtr reference)
        {
            return EdsDownloadCancel(reference);
        }

        public override uint DownloadComplete(IntPtr reference)
        {
            return EdsDownloadComplete(reference);
        }

        public override uint SetCapacity(IntPtr cameraRef, EDSDK.EdsCapacity capacity)
        {
            return EdsSetCapacity(cameraRef, capacity);
        }

        // get volume information
        public override uint GetVolumeInfo(IntPtr volumeRef, out EDSDK.EdsVolumeInfo volumeInfo)
        {
            return EdsGetVolumeInfo(volumeRef, out volumeInfo);
        }
        public override uint DeleteDirectoryItem(IntPtr directoryItemRef)
        {
            return EdsDeleteDirectoryItem(directoryItemRef);
        }

        /// <summary>
        /// The uint size widens implicitly to the ulong the native call takes.
        /// </summary>
        public override uint Download(IntPtr dirItemRef, uint size, IntPtr stream)
        {
            return EdsDownload(dirItemRef, size, stream);
        }

        /// <summary>
        /// The uint buffer size widens implicitly to ulong for the native call.
        /// </summary>
        public override uint CreateMemoryStream(uint bufferSize, out IntPtr stream)
        {
            return EdsCreateMemoryStream(bufferSize, out stream);
        }

        public override uint CreateMemoryStreamFromPointer(IntPtr buffer, uint bufferSize, out IntPtr stream)
        {
            return EdsCreateMemoryStreamFromPointer(buffer, bufferSize, out stream);
        }


        public override uint GetLength(IntPtr sreamRef, out uint length)
        {
            // Receives the library's 64-bit stream length before it is narrowed.
            ulong l = 0L;
            uint err = EdsGetLength(sreamRef, out l);
            // The cast to uint keeps the low 32 bits of the 64-bit length.
            length = (uint)l;
            return err;
        }

        public CameraSdk2()
            : base()
        {
            nn = "EDSDK 3.11.0";
            no = 3;
        }
        /// <summary>
        /// Before the base lookup, four image-quality enum types are remapped to their Eds29
        /// counterparts. For example, a request for EdsImageQuality1Dx builds its map from
        /// Eds29ImageQuality1Dx; any other type passes through unchanged.
        /// </summary>
        public override Dictionary<string, int> GetEnumMap(Type t)
        {
            if (t == typeof(EdsImageQuality))
                t = typeof(Eds29ImageQuality);
            else if (t == typeof(EdsImageQuality5D50D))
                t = typeof(Eds29ImageQuality5D50D);
            else if (t == typeof(EdsImageQuality1Dx))
                t = typeof(Eds29ImageQuality1Dx);
            else if (t == typeof(EdsImageQuality1DsMkIII))
                t = typeof(Eds29ImageQuality1DsMkIII);

			// The base class builds the name-to-value map from whichever type t now holds.
			return base.GetEnumMap(t);
        }

        /// <summary>
        /// Applies the same four type substitutions as GetEnumMap, so names and maps are resolved
        /// from the same enum.
        /// </summary>
        public override string GetEnumName(Type t, int value)
        {
            if (t == typeof(EdsImageQuality))
                t = typeof(Eds29ImageQuality);
            else if (t == typeof(EdsImageQuality5D50D))
                t = typeof(Eds29ImageQuality5D50D);
            else if (t == typeof(EdsImageQuality1Dx))
                t = typeof(Eds29ImageQuality1Dx);
            else if (t == typeof(EdsImageQuality1DsMkIII))
                t = typeof(Eds29ImageQuality1DsMkIII);

			// Resolves the integer against the substituted type, so a value is named from the
			// Eds29 enum when one of the four image-quality types was requested.
			return base.GetEnumName(t, value);
        }
    }
}
