/*
 * Wraps the native EDSDK library behind the overridable operations of PropertyContext. Most public
 * overrides pass their arguments straight to a private P/Invoke declaration and return the native
 * uint status code unchanged, so checking for success is left to the caller. The typed
 * Read...Property methods add a marshalling step: they allocate an unmanaged buffer, let
 * EdsGetPropertyData fill it, copy it into a managed value and free the buffer.
 * ReadDirectoryItemInfo copies a locally declared native layout into EdsDirectoryItemInfo. The two
 * enum lookups redirect four image-quality enum types to their Eds29 counterparts before deferring
 * to the base class.
 */
using System;
using System.Collections.Generic;
using SOLDAFEN.EDSDK;
using System.Runtime.InteropServices;
using App.Events.Core;

namespace App.Events.Items
{
    /// <summary>
    /// Binds PropertyContext's abstract camera operations to one specific native DLL, so another
    /// subclass can target a different library build while callers keep the same method set.
    /// </summary>
    public class CameraSdkApi : PropertyContext
    {
        /// <summary>
        /// The handle goes to the same native parameter slot that the import calls inCameraRef; the
        /// status code is returned unchecked.
        /// </summary>
        public override uint DeleteItem(IntPtr dirItemRef)
        {
            return EdsDeleteDirectoryItem(dirItemRef);
        }

        /// <summary>
        /// Calls the native library's global initialization, which has to succeed before the other
        /// native calls here are used. Pair it with Terminate once all handles are released.
        /// </summary>
        public override uint Initialize()
        {
            return EdsInitializeSDK();
        }

      
        public override uint Terminate()
        {
            return EdsTerminateSDK();
        }
        /// <summary>
        /// The DLL is found through this relative path and loaded on the first call to any import.
        /// ExactSpelling = false lets the runtime also probe A/W-suffixed entry names.
        /// </summary>
        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsInitializeSDK")]
        private static extern uint EdsInitializeSDK();
        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsTerminateSDK")]
        private static extern uint EdsTerminateSDK();
        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsSetCameraAddedHandler")]
        private static extern uint EdsSetCameraAddedHandler(EdsCameraAddedHandler inHandler, IntPtr inContext);

        /// <summary>
        /// Native code holds on to the delegate, but the garbage collector cannot see that
        /// reference, so the caller must keep inHandler reachable for as long as it stays
        /// registered.
        /// </summary>
        public override uint SubscribeCameraAdded(EdsCameraAddedHandler inHandler, IntPtr context)
        {
            return
                EdsSetCameraAddedHandler(inHandler, IntPtr.Zero
                    );
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsSetPropertyEventHandler")]
        private static extern uint EdsSetPropertyEventHandler(IntPtr inCameraRef, uint inEvent,
            EdsPropertyEventHandler inHandler, IntPtr inContext);

        /// <summary>
        /// Registers handler for the property event class eventId on one camera handle; context is
        /// handed back unchanged to each callback. The delegate must stay reachable as long as it
        /// is registered.
        /// </summary>
        public override uint SubscribePropertyEvents(IntPtr cameraRef, uint eventId, EdsPropertyEventHandler handler, IntPtr context)
        {
            return EdsSetPropertyEventHandler(cameraRef, eventId, handler, context);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsSetObjectEventHandler")]
        private static extern uint EdsSetObjectEventHandler(IntPtr inCameraRef, uint inEvent,
            EdsObjectEventHandler inHandler, IntPtr inContext);

        /// <summary>
        /// Same registration pattern as SubscribePropertyEvents, but for object events such as
        /// newly created directory items.
        /// </summary>
        public override uint SubscribeObjectEvents(IntPtr cameraRef, uint eventId, EdsObjectEventHandler handler, IntPtr context)
        {
            return EdsSetObjectEventHandler(cameraRef, eventId, handler, context);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsSetCameraStateEventHandler")]
        private static extern uint EdsSetCameraStateEventHandler(IntPtr inCameraRef, uint inEvent,
            EdsStateEventHandler inHandler, IntPtr inContext);


        /// <summary>
        /// Registers a camera state callback for eventId. As with the other subscriptions, the
        /// delegate's lifetime is the caller's responsibility.
        /// </summary>
        public override uint SubscribeStateEvents(IntPtr cameraRef, uint eventId, EdsStateEventHandler handler, IntPtr context)
        {
            return EdsSetCameraStateEventHandler(cameraRef, eventId, handler, context);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetCameraList")]
        private static extern uint EdsGetCameraList(out IntPtr outCameraListRef);

      
        /// <summary>
        /// Returns a list handle. Callers walk it with CountChildren and then GetChildAt for
        /// indexes 0 to count - 1, and release each handle through ReleaseReference.
        /// </summary>
        public override uint GetCameras(out IntPtr cameraListRef)
        {
            return EdsGetCameraList(out cameraListRef);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetChildCount")]
        private static extern uint EdsGetChildCount(IntPtr inListRef, out int outCount);

      
        /// <summary>
        /// Works on any list-like handle (camera list, volume, folder), not only cameras. With
        /// count 3, the valid indexes for GetChildAt are 0, 1 and 2.
        /// </summary>
        public override uint CountChildren(IntPtr listRef, out int count)
        {
            return EdsGetChildCount(listRef,out count);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetChildAtIndex")]
        private static extern uint EdsGetChildAtIndex(IntPtr inListRef, int inIndex, out IntPtr outRef);


        /// <summary>
        /// childRef is a new handle owned by the caller, separate from listRef.
        /// </summary>
        public override uint GetChildAt(IntPtr listRef, int index, out IntPtr childRef)
        {
            return EdsGetChildAtIndex(listRef,index,out childRef);
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetDeviceInfo")]
        private static extern uint EdsGetDeviceInfo(IntPtr inCameraRef, out EdsDeviceInfo outDeviceInfo);

       
        /// <summary>
        /// EdsDeviceInfo is filled by value through the out parameter, so its managed layout must
        /// match the native struct exactly.
        /// </summary>
        public override uint ReadDeviceInfo(IntPtr cameraRef, out EdsDeviceInfo deviceInfo)
        {
            return EdsGetDeviceInfo(cameraRef,out deviceInfo);
        }
        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsOpenSession")]
        private static extern uint EdsOpenSession(IntPtr inCameraRef);

        
        /// <summary>
        /// Commands and property reads on a camera handle need an open session. EndSession closes
        /// it again.
        /// </summary>
        public override uint StartSession(IntPtr cameraRef)
        {
            return EdsOpenSession(cameraRef);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsCloseSession")]
        private static extern uint EdsCloseSession(IntPtr inCameraRef);

       
        public override uint EndSession(IntPtr cameraRef)
        {
            return EdsCloseSession(cameraRef);
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsRelease")]
        private static extern uint EdsRelease(IntPtr inRef);


        /// <summary>
        /// Releases one reference to any handle the library gave out: cameras, lists, directory
        /// items, streams or image refs.
        /// </summary>
        public override uint ReleaseReference(IntPtr reference)
        {
            return EdsRelease(reference);
        }

       
        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetPropertySize")]
        private static extern uint EdsGetPropertySize(IntPtr inCameraRef, uint inPropertyID,
            int inParam, out EdsDataType outDataType, out int outSize);

        /// <summary>
        /// Reports the data type and the byte count a property occupies. ReadFocusInfo uses this to
        /// size its buffer when a fixed managed size is not suitable.
        /// </summary>
        public override uint ReadPropertySize(IntPtr cameraRef, uint propertyId, int param, out EdsDataType dataType, out int size)
        {
            return EdsGetPropertySize(cameraRef, propertyId, param, out dataType, out size);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetPropertyData")]
        private static extern uint EdsGetPropertyData(IntPtr inCameraRef, uint inPropertyID, int inParam, int inPropertySize,
                    IntPtr outPropertyData);

        /// <summary>
        /// Asks the library for exactly Marshal.SizeOf(uint) = 4 bytes, then copies them into
        /// value. The buffer is freed before the status code is returned.
        /// </summary>
        public override uint ReadUintProperty(IntPtr cameraRef, uint propertyId, int param, out uint value)
        {
            int s = Marshal.SizeOf(typeof (uint));
            var p = Marshal.AllocHGlobal(s);
            var retVal = EdsGetPropertyData(cameraRef, propertyId, param, s, p);
            value = (uint) Marshal.PtrToStructure(p, typeof (uint));
            Marshal.FreeHGlobal(p);
            return retVal;
        }


        /// <summary>
        /// Same allocate, read, copy and free sequence as ReadUintProperty. Here the buffer size
        /// comes from the marshalled layout of EdsTime.
        /// </summary>
        public override uint ReadTimeProperty(IntPtr cameraRef, uint propertyId, int param, out EdsTime value)
        {
            int s = Marshal.SizeOf(typeof (EdsTime));
            var p = Marshal.AllocHGlobal(s);
            var retVal = EdsGetPropertyData(cameraRef, propertyId, param, s, p);
            value = (EdsTime) Marshal.PtrToStructure(p, typeof (EdsTime));
            Marshal.FreeHGlobal(p);
            return retVal;
        }


        /// <summary>
        /// Uses a fixed 256-byte buffer instead of a size query. PtrToStringAnsi stops at the first
        /// NUL, so value holds the ANSI text up to that terminator.
        /// </summary>
        public override uint ReadStringProperty(IntPtr cameraRef, uint propertyId, int param, out string value)
        {
            var p = Marshal.AllocHGlobal(256);
            var retVal = EdsGetPropertyData(cameraRef, propertyId, param, 256, p);
            value = Marshal.PtrToStringAnsi(p);
            Marshal.FreeHGlobal(p);
            return retVal;
        }


        /// <summary>
        /// Unlike the fixed-size readers, this one sizes the buffer from the native property size,
        /// because the focus info payload is not taken from Marshal.SizeOf.
        /// </summary>
        public override uint ReadFocusInfo(IntPtr cameraRef, uint propertyId, int param, out EdsFocusInfo value)
        {
            int s;
            EdsDataType dt;
            EdsGetPropertySize(cameraRef, propertyId, 0, out dt, out s);
            var p = Marshal.AllocHGlobal(s);
            uint rt = EdsGetPropertyData(cameraRef, propertyId, param, s, p);
            // The buffer is unmarshalled only on EDS_ERR_OK. On any other code, value becomes a
            // default EdsFocusInfo with all fields zero, and the failing code is returned.
            if (rt == EdsErrors.EDS_ERR_OK)
                value = (EdsFocusInfo) Marshal.PtrToStructure(p, typeof (EdsFocusInfo));
            else
                value = new EdsFocusInfo();
            Marshal.FreeHGlobal(p);
            return rt;
        }


        /// <summary>
        /// Same pattern as ReadUintProperty; EdsRational's marshalled size determines the byte
        /// count asked for.
        /// </summary>
        public override uint ReadRationalProperty(IntPtr cameraRef, uint propertyId, int param, out EdsRational value)
        {
            int s = Marshal.SizeOf(typeof (EdsRational));
            var p = Marshal.AllocHGlobal(s);
            var retVal = EdsGetPropertyData(cameraRef, propertyId, param, s, p);
            value = (EdsRational) Marshal.PtrToStructure(p, typeof (EdsRational));
            Marshal.FreeHGlobal(p);
            return retVal;
        }


        /// <summary>
        /// Same pattern, sized by EdsPoint.
        /// </summary>
        public override uint ReadPointProperty(IntPtr cameraRef, uint propertyId, int param, out EdsPoint value)
        {
            int s = Marshal.SizeOf(typeof (EdsPoint));
            var p = Marshal.AllocHGlobal(s);
            var retVal = EdsGetPropertyData(cameraRef, propertyId, param, s, p);
            value = (EdsPoint) Marshal.PtrToStructure(p, typeof (EdsPoint));
            Marshal.FreeHGlobal(p);
            return retVal;
        }


        /// <summary>
        /// Same pattern, sized by EdsRect.
        /// </summary>
        public override uint ReadRectProperty(IntPtr cameraRef, uint propertyId, int param, out EdsRect value)
        {
            int s = Marshal.SizeOf(typeof (EdsRect));
            var p = Marshal.AllocHGlobal(s);
            var retVal = EdsGetPropertyData(cameraRef, propertyId, param, s, p);
            value = (EdsRect) Marshal.PtrToStructure(p, typeof (EdsRect));
            Marshal.FreeHGlobal(p);
            return retVal;
        }


        /// <summary>
        /// Same pattern, sized by EdsSize.
        /// </summary>
        public override uint ReadSizeProperty(IntPtr cameraRef, uint propertyId, int param, out EdsSize value)
        {
            int s = Marshal.SizeOf(typeof (EdsSize));
            var p = Marshal.AllocHGlobal(s);
            var retVal = EdsGetPropertyData(cameraRef, propertyId, param, s, p);
            value = (EdsSize) Marshal.PtrToStructure(p, typeof (EdsSize));
            Marshal.FreeHGlobal(p);
            return retVal;
        }


        /// <summary>
        /// Same pattern, sized by EdsHistogram. Any fixed-length arrays inside that struct add to
        /// the byte count that Marshal.SizeOf reports.
        /// </summary>
        public override uint ReadHistogramProperty(IntPtr cameraRef, uint propertyId, int param, out EdsHistogram value)
        {
            int s = Marshal.SizeOf(typeof (EdsHistogram));
            var p = Marshal.AllocHGlobal(s);
            var retVal = EdsGetPropertyData(cameraRef, propertyId, param, s, p);
            value = (EdsHistogram) Marshal.PtrToStructure(p, typeof (EdsHistogram));
            Marshal.FreeHGlobal(p);
            return retVal;
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetDirectoryItemInfo")]
        private static extern uint EdsGetDirectoryItemInfo(IntPtr inDirItemRef, out DirectoryItemInfo outDirItemInfo);

        /// <summary>
        /// The native call fills the local DirectoryItemInfo layout, which is then copied field by
        /// field into EdsDirectoryItemInfo. Reserved is not carried over, and IsFolder is copied as
        /// its raw int.
        /// </summary>
        public override uint ReadDirectoryItemInfo(IntPtr dirItemRef, out EdsDirectoryItemInfo itemInfo)
        {
            DirectoryItemInfo rawInfo;
            var result = EdsGetDirectoryItemInfo(dirItemRef, out rawInfo);
            itemInfo.Size = rawInfo.Size;
            itemInfo.isFolder = rawInfo.IsFolder;
            itemInfo.GroupID = rawInfo.GroupId;
            itemInfo.Option = rawInfo.Option;
            itemInfo.szFileName = rawInfo.FileName;
            return result;
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsSendCommand")]
        private static extern uint EdsSendCommand(IntPtr inCameraRef, uint inCommand, int inParam);

      
        /// <summary>
        /// command and param go to the native call unchanged. The result is the native status, not
        /// the outcome of the camera action.
        /// </summary>
        public override uint IssueCommand(IntPtr cameraRef, uint command, int param)
        {
            return EdsSendCommand(cameraRef,command,param);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsSendStatusCommand")]
        private static extern uint EdsSendStatusCommand(IntPtr inCameraRef, uint inStatusCommand, int inParam);


        public override uint IssueStatusCommand(IntPtr cameraRef, uint statusCommand, int param)
        {
            return EdsSendStatusCommand(cameraRef,statusCommand,param);
        }

        /// <summary>
        /// UnmanagedType.AsAny marshals data according to its runtime type (array, string or
        /// blittable struct), so one import can write any property.
        /// </summary>
        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsSetPropertyData")]
        private static extern uint EdsSetPropertyData(IntPtr inCameraRef, uint inPropertyID, int inParam, int inPropertySize,
            [MarshalAs(UnmanagedType.AsAny), In()] object inPropertyData);

        /// <summary>
        /// size is passed through untouched, so the caller must make it equal the byte length that
        /// data marshals to. A 4-byte uint property, for example, needs size 4.
        /// </summary>
        public override uint WriteProperty(IntPtr cameraRef, uint propertyId, int param, int size, [MarshalAs(UnmanagedType.AsAny), In()] object data)
        {
            return EdsSetPropertyData(cameraRef, propertyId, param, size, data);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetPropertyDesc")]
        private static extern uint EdsGetPropertyDesc(IntPtr inCameraRef, uint inPropertyID, out EdsPropertyDesc outPropertyDesc);

        public override uint ReadPropertyDescriptor(IntPtr cameraRef, uint propertyId, out EdsPropertyDesc propertyDesc)
        {
            return EdsGetPropertyDesc(cameraRef, propertyId, out propertyDesc);
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsCreateFileStream")]
        private static extern uint EdsCreateFileStream(string inFileName, EdsFileCreateDisposition inCreateDisposition,
            EdsAccess inDesiredAccess, out IntPtr outStream);

        /// <summary>
        /// The C# DllImport default CharSet is Ansi, so fileName reaches native code as an ANSI
        /// string. stream is a new handle for ReleaseReference.
        /// </summary>
        public override uint OpenFileStream(string fileName, EdsFileCreateDisposition disposition, EdsAccess access, out IntPtr stream)
        {
            return EdsCreateFileStream(fileName, disposition, access, out stream);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsSetProgressCallback")]
        private static extern uint EdsSetProgressCallback(IntPtr inRef, EdsProgressCallback inProgressFunc,
            EdsProgressOption inProgressOption, IntPtr inContext);


        /// <summary>
        /// The callback is invoked from native code, so it must stay reachable while the download
        /// or operation on reference is running.
        /// </summary>
        public override uint RegisterProgressCallback(IntPtr reference, EdsProgressCallback callback, EdsProgressOption option, IntPtr context)
        {
            return EdsSetProgressCallback(reference, callback, option, context);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsDownload")]
        private static extern uint EdsDownload(IntPtr inDirItemRef, uint inReadSize, IntPtr outStream);

        /// <summary>
        /// Transfers readSize bytes of the directory item into stream. The download is then
        /// finished with CompleteDownload or abandoned with CancelDownload on the same item.
        /// </summary>
        public override uint StartDownload(IntPtr dirItemRef, uint readSize, IntPtr stream)
        {
            return EdsDownload(dirItemRef, readSize, stream);
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsCreateImageRef")]
        private static extern uint EdsCreateImageRef(IntPtr inStreamRef, out IntPtr outImageRef);

        /// <summary>
        /// Builds an image handle over an existing stream; ReadImageInfo and ReadImage then work on
        /// that handle.
        /// </summary>
        public override uint CreateImageReference(IntPtr streamRef, out IntPtr imageRef)
        {
            return EdsCreateImageRef(streamRef, out imageRef);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetImageInfo")]
        private static extern uint EdsGetImageInfo(IntPtr inImageRef, EdsImageSource inImageSource,
            out EdsImageInfo outImageInfo);

        public override uint ReadImageInfo(IntPtr imageRef, EdsImageSource imageSource, out EdsImageInfo imageInfo)
        {
            return EdsGetImageInfo(imageRef, imageSource, out imageInfo);
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsCreateMemoryStreamFromPointer")]
        private static extern uint EdsCreateMemoryStreamFromPointer(IntPtr inUserBuffer, uint inBufferSize,
            out IntPtr outStream);

        /// <summary>
        /// The stream wraps the caller's memory instead of copying it, so buffer must remain
        /// allocated and at least bufferSize bytes long while stream is in use.
        /// </summary>
        public override uint OpenMemoryStream(IntPtr buffer, uint bufferSize, out IntPtr stream)
        {
            return EdsCreateMemoryStreamFromPointer(buffer, bufferSize, out stream);
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetImage")]
        private static extern uint EdsGetImage(IntPtr inImageRef, EdsImageSource inImageSource,
            EdsTargetImageType inImageType, EdsRect inSrcRect, EdsSize inDstRect, IntPtr outStream);

        /// <summary>
        /// EdsRect and EdsSize are passed by value, and the decoded image is written into stream.
        /// </summary>
        public override uint ReadImage(IntPtr imageRef, EdsImageSource imageSource, EdsTargetImageType imageType, EdsRect sourceRect, EdsSize destinationSize, IntPtr stream)
        {
            return EdsGetImage(imageRef, imageSource, imageType, sourceRect, destinationSize, stream);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetPointer")]
        private static extern uint EdsGetPointer(IntPtr inStreamRef, out IntPtr outPointer);

       
        /// <summary>
        /// Returns the start of a memory stream's data. Together with ReadLength, it lets managed
        /// code copy the bytes out.
        /// </summary>
        public override uint ReadPointer(IntPtr streamRef, out IntPtr pointer)
        {
            return EdsGetPointer(streamRef, out pointer);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsDownloadThumbnail")]
        private static extern uint EdsDownloadThumbnail(IntPtr inDirItemRef, IntPtr outStream);

        /// <summary>
        /// Writes only the item's thumbnail into stream, not the full file.
        /// </summary>
        public override uint FetchThumbnail(IntPtr dirItemRef, IntPtr stream)
        {
            return EdsDownloadThumbnail(dirItemRef, stream);
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetLength")]
        private static extern uint EdsGetLength(IntPtr inStreamRef, out uint outLength);


        /// <summary>
        /// Gives the stream's current byte length as a uint, for example the size of a thumbnail
        /// just written.
        /// </summary>
        public override uint ReadLength(IntPtr streamRef, out uint length)
        {
            return EdsGetLength(streamRef, out length);
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsCreateMemoryStream")]
        private static extern uint EdsCreateMemoryStream(uint inBufferSize, out IntPtr outStream);

        /// <summary>
        /// The library allocates and owns this buffer, unlike OpenMemoryStream. A bufferSize of 0
        /// leaves the growth to the native side.
        /// </summary>
        public override uint CreateBufferStream(uint bufferSize, out IntPtr stream)
        {
            return EdsCreateMemoryStream(bufferSize, out stream);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsCreateEvfImageRef")]
        private static extern uint EdsCreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef);

        /// <summary>
        /// Live view needs a memory stream first, then this live-view image ref over it, then
        /// DownloadLiveViewImage to fill it.
        /// </summary>
        public override uint CreateLiveViewImageRef(IntPtr streamRef, out IntPtr evfImageRef)
        {
            return EdsCreateEvfImageRef(streamRef, out evfImageRef);
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsDownloadEvfImage")]
        private static extern uint EdsDownloadEvfImage(IntPtr inCameraRef, IntPtr outEvfImageRef);

        /// <summary>
        /// Each call fetches one live-view frame from the camera into the stream behind
        /// evfImageRef.
        /// </summary>
        public override uint DownloadLiveViewImage(IntPtr cameraRef, IntPtr evfImageRef)
        {
            return EdsDownloadEvfImage(cameraRef, evfImageRef);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsDownloadCancel")]
        private static extern uint EdsDownloadCancel(IntPtr inDirItemRef);

        public override uint CancelDownload(IntPtr dirItemRef)
        {
            return EdsDownloadCancel(dirItemRef);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsDownloadComplete")]
        private static extern uint EdsDownloadComplete(IntPtr inDirItemRef);

        public override uint CompleteDownload(IntPtr dirItemRef)
        {
            return EdsDownloadComplete(dirItemRef);
        }


        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsSetCapacity")]
        private static extern uint EdsSetCapacity(IntPtr inCameraRef, EdsCapacity inCapacity);

        /// <summary>
        /// EdsCapacity is passed by value to the native call.
        /// </summary>
        public override uint SetStorageCapacity(IntPtr cameraRef, EdsCapacity capacity)
        {
            return EdsSetCapacity(cameraRef,capacity);
        }

        /// <summary>
        /// Unlike the other imports, this one is public and static, so it can be called without a
        /// CameraSdkApi instance.
        /// </summary>
        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsGetVolumeInfo")]
        public static extern uint GetVolumeInfo(IntPtr inVolumeRef, out EdsVolumeInfo outVolumeInfo);

        public override uint ReadVolumeInfo(IntPtr volumeRef, out EdsVolumeInfo volumeInfo)
        {
            return GetVolumeInfo(volumeRef, out volumeInfo);
        }

        [DllImport("EDSDKDll2.9/EDSDK.dll", ExactSpelling = false, EntryPoint = "EdsDeleteDirectoryItem")]
        private static extern uint EdsDeleteDirectoryItem(IntPtr inCameraRef);

        /// <summary>
        /// Sequential by default, so the fields follow declaration order. With the struct's default
        /// Ansi charset, the layout is 4 + 4 + 4 + 4 + 256 + 4 = 276 bytes, and it must match the
        /// native directory item info exactly.
        /// </summary>
        public struct DirectoryItemInfo
        {
            public uint Size;
            public int IsFolder;
            public uint GroupId;
            public uint Option;
            /// <summary>
            /// ByValTStr embeds the name inline as 256 ANSI bytes rather than as a pointer. Text
            /// longer than 255 characters is cut to leave room for the terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string FileName;
            public uint Reserved;
        }

      
        /// <summary>
        /// Identifies this binding through the base properties Name and Version.
        /// </summary>
        public CameraSdkApi() { Name = "EDSDK 2.9"; Version = 2; }

        /// <summary>
        /// Four image-quality enum types are swapped for their Eds29 variants before the base
        /// lookup. A request for EdsImageQuality, for example, is answered from Eds29ImageQuality,
        /// and any other type passes through unchanged.
        /// </summary>
        public override Dictionary<string,int> GetEnumValueMap(Type enumType)
        {
            if (enumType == typeof (EdsImageQuality)) enumType = typeof (Eds29ImageQuality);
            else if (enumType == typeof (EdsImageQuality5D50D)) enumType = typeof (Eds29ImageQuality5D50D);
            else if (enumType == typeof (EdsImageQuality1Dx)) enumType = typeof (Eds29ImageQuality1Dx);
            else if (enumType == typeof (EdsImageQuality1DsMkIII)) enumType = typeof (Eds29ImageQuality1DsMkIII);
            return base.GetEnumValueMap(enumType);
        }

        /// <summary>
        /// Applies the same four type substitutions as GetEnumValueMap, so names and value maps
        /// stay consistent for a given enum.
        /// </summary>
        public override string GetEnumName(Type enumType, int value)
        {
            if (enumType == typeof (EdsImageQuality)) enumType = typeof (Eds29ImageQuality);
            else if (enumType == typeof (EdsImageQuality5D50D)) enumType = typeof (Eds29ImageQuality5D50D);
            else if (enumType == typeof (EdsImageQuality1Dx)) enumType = typeof (Eds29ImageQuality1Dx);
            else if (enumType == typeof (EdsImageQuality1DsMkIII)) enumType = typeof (Eds29ImageQuality1DsMkIII);
            return base.GetEnumName(enumType, value);
        }
    }
}
