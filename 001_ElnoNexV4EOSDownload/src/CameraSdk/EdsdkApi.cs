/*
 * Adapts the native camera SDK library to the PropertyContext base class. Most overrides pass
 * their arguments to a P/Invoke entry point and return its uint status code unchanged. The typed
 * property getters work in four steps: allocate an unmanaged buffer, let the native property read
 * fill it, copy it into a managed value, then free the buffer. The string getters and the focus
 * getter first ask the library how large the property is, and the other getters size the buffer
 * from the target type. Directory item info is read into a private struct and copied field by
 * field into the shared type, and four image-quality enum types are swapped for their Eds29
 * counterparts before the base class maps or formats them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.Events.Core;
using GBEDSDK;

namespace CameraSdk
{
    /// <summary>
    /// Derives from PropertyContext and overrides its SDK-facing members, so callers reach the
    /// native library only through this instance's methods.
    /// </summary>
    public class EdsdkApi : PropertyContext
    {
        /// <summary>
        /// Each import loads the native library from an EDSDKDll2.14 subfolder path and names its
        /// entry point explicitly, so the C# method names could differ from the exported names
        /// without breaking the binding.
        /// </summary>
        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsInitializeSDK")]
        private static extern uint EdsInitializeSDK();

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsTerminateSDK")]
        private static extern uint EdsTerminateSDK();

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsSetCameraAddedHandler")]
        private static extern uint EdsSetCameraAddedHandler(EDSDK.EdsCameraAddedHandler handler, IntPtr context);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsSetPropertyEventHandler")]
        private static extern uint EdsSetPropertyEventHandler(IntPtr camera, uint eventId, EDSDK.EdsPropertyEventHandler handler, IntPtr context);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsSetObjectEventHandler")]
        private static extern uint EdsSetObjectEventHandler(IntPtr camera, uint eventId, EDSDK.EdsObjectEventHandler handler, IntPtr context);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsSetCameraStateEventHandler")]
        private static extern uint EdsSetCameraStateEventHandler(IntPtr camera, uint eventId, EDSDK.EdsStateEventHandler handler, IntPtr context);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetCameraList")]
        private static extern uint EdsGetCameraList(out IntPtr cameraList);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetChildCount")]
        private static extern uint EdsGetChildCount(IntPtr parent, out int count);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetChildAtIndex")]
        private static extern uint EdsGetChildAtIndex(IntPtr parent, int index, out IntPtr child);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetDeviceInfo")]
        private static extern uint EdsGetDeviceInfo(IntPtr camera, out EDSDK.EdsDeviceInfo deviceInfo);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsOpenSession")]
        private static extern uint EdsOpenSession(IntPtr camera);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsCloseSession")]
        private static extern uint EdsCloseSession(IntPtr camera);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsRelease")]
        private static extern uint EdsRelease(IntPtr inRef);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetPropertySize")]
        private static extern uint EdsGetPropertySize(IntPtr inRef, uint propertyId, int param, out EDSDK.EdsDataType dataType, out int size);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetPropertyData")]
        private static extern uint EdsGetPropertyData(IntPtr inRef, uint propertyId, int param, int size, IntPtr data);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetDirectoryItemInfo")]
        private static extern uint EdsGetDirectoryItemInfo(IntPtr item, out EdsdkApi.DirectoryItemData itemInfo);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsSendCommand")]
        private static extern uint EdsSendCommand(IntPtr camera, uint command, int param);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsSendStatusCommand")]
        private static extern uint EdsSendStatusCommand(IntPtr camera, uint statusCommand, int param);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsSetPropertyData")]
        private static extern uint EdsSetPropertyData(IntPtr inRef, uint propertyId, int param, int size, [In, MarshalAs(UnmanagedType.AsAny)] Object data);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetPropertyDesc")]
        private static extern uint EdsGetPropertyDesc(IntPtr inRef, uint propertyId, out EDSDK.EdsPropertyDesc propertyDesc);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsCreateFileStream")]
        private static extern uint EdsCreateFileStream(string fileName, EDSDK.EdsFileCreateDisposition disposition, EDSDK.EdsAccess access, out IntPtr stream);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsSetProgressCallback")]
        private static extern uint EdsSetProgressCallback(IntPtr inRef, EDSDK.EdsProgressCallback callback, EDSDK.EdsProgressOption option, IntPtr context);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsDownload")]
        private static extern uint EdsDownload(IntPtr item, uint readSize, IntPtr stream);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsCreateImageRef")]
        private static extern uint EdsCreateImageRef(IntPtr stream, out IntPtr image);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetImageInfo")]
        private static extern uint EdsGetImageInfo(IntPtr image, EDSDK.EdsImageSource imageSource, out EDSDK.EdsImageInfo imageInfo);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsCreateMemoryStreamFromPointer")]
        private static extern uint EdsCreateMemoryStreamFromPointer(IntPtr userBuffer, uint bufferSize, out IntPtr stream);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetImage")]
        private static extern uint EdsGetImage(IntPtr image, EDSDK.EdsImageSource imageSource, EDSDK.EdsTargetImageType imageType, EDSDK.EdsRect sourceRect, EDSDK.EdsSize destSize, IntPtr destStream);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetPointer")]
        private static extern uint EdsGetPointer(IntPtr stream, out IntPtr pointer);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsDownloadThumbnail")]
        private static extern uint EdsDownloadThumbnail(IntPtr item, IntPtr stream);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetLength")]
        private static extern uint EdsGetLength(IntPtr stream, out uint length);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsCreateMemoryStream")]
        private static extern uint EdsCreateMemoryStream(uint bufferSize, out IntPtr stream);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsCreateEvfImageRef")]
        private static extern uint EdsCreateEvfImageRef(IntPtr stream, out IntPtr evfImage);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsDownloadEvfImage")]
        private static extern uint EdsDownloadEvfImage(IntPtr camera, IntPtr evfImage);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsDownloadCancel")]
        private static extern uint EdsDownloadCancel(IntPtr item);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsDownloadComplete")]
        private static extern uint EdsDownloadComplete(IntPtr item);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsSetCapacity")]
        private static extern uint EdsSetCapacity(IntPtr camera, EDSDK.EdsCapacity capacity);

        /// <summary>
        /// This is the only public extern in the class, so callers can reach the native volume-info
        /// call without going through GetVolumeInfo.
        /// </summary>
        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsGetVolumeInfo")]
        public static extern uint EdsGetVolumeInfo(IntPtr volume, out EDSDK.EdsVolumeInfo volumeInfo);

        [DllImport("EDSDKDll2.14/EDSDK.dll", EntryPoint = "EdsDeleteDirectoryItem")]
        private static extern uint EdsDeleteDirectoryItem(IntPtr item);

        /// <summary>
        /// Deletes the remote directory item (file) on the memory of camera specified in the argument. 
        /// </summary>
        ///  
        /// <param name="item">
        /// [IN] Reference of the object to be deleted (item referenced with an EdsDirectoryItemRef)
        /// </param> 
        public override uint DeleteDirectoryItem(IntPtr item)
        {
            return EdsDeleteDirectoryItem(item);
        }
        public override uint InitializeSdk()
        {
            return EdsInitializeSDK();
        }

        public override uint TerminateSdk()
        {
            return EdsTerminateSDK();
        }

        public override uint SetCameraAddedHandler(EDSDK.EdsCameraAddedHandler handler, IntPtr context)
        {
            return EdsSetCameraAddedHandler(handler, IntPtr.Zero);
        }

        public override uint SetPropertyEventHandler(IntPtr camera, uint eventId, EDSDK.EdsPropertyEventHandler handler, IntPtr context)
        {
            return EdsSetPropertyEventHandler(camera, eventId, handler, context);
        }

        public override uint SetObjectEventHandler(IntPtr camera, uint eventId, EDSDK.EdsObjectEventHandler handler, IntPtr context)
        {
            return EdsSetObjectEventHandler(camera, eventId, handler, context);
        }

        public override uint SetStateEventHandler(IntPtr camera, uint eventId, EDSDK.EdsStateEventHandler handler, IntPtr context)
        {
            return EdsSetCameraStateEventHandler(camera, eventId, handler, context);
        }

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

        public override uint GetDeviceInfo(IntPtr camera, out EDSDK.EdsDeviceInfo deviceInfo)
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

        public override uint ReleaseCamera(IntPtr inRef)
        {
            return EdsRelease(inRef);
        }

        public override uint GetPropertySize(IntPtr inRef, uint propertyId, int param, out EDSDK.EdsDataType dataType, out int size)
        {
            return EdsGetPropertySize(inRef, propertyId, param, out dataType, out size);
        }

        /// <summary>
        /// Reads a 32-bit property value. The buffer is sized with Marshal.SizeOf(typeof(uint)),
        /// which is 4 bytes, and that same 4 is passed as the size argument to the native read.
        /// </summary>
        public override uint GetUIntProperty(IntPtr inRef, uint propertyId, int param, out uint value)
        {
            int size = Marshal.SizeOf(typeof(uint));
            IntPtr tmp = Marshal.AllocHGlobal(size);
            // The native call writes into the unmanaged buffer rather than into a managed
            // variable, so the result must be copied out before the buffer is freed.
            uint err = EdsGetPropertyData(inRef, propertyId, param, size, tmp);

            // The value is copied out whatever err holds, so callers should check the returned
            // code before trusting value.
            value = (uint)Marshal.PtrToStructure(tmp, typeof(uint));

            // The buffer is freed only after PtrToStructure has made a managed copy, so value
            // stays valid after this line.
            Marshal.FreeHGlobal(tmp);

            return err;
        }

        /// <summary>
        /// Follows the same allocate, read, copy, free steps as GetUIntProperty, with the buffer
        /// sized to the marshalled layout of EDSDK.EdsTime.
        /// </summary>
        public override uint GetTimeProperty(IntPtr inRef, uint propertyId, int param, out EDSDK.EdsTime value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsTime));
            IntPtr tmp = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(inRef, propertyId, param, size, tmp);

            value = (EDSDK.EdsTime)Marshal.PtrToStructure(tmp, typeof(EDSDK.EdsTime));

            Marshal.FreeHGlobal(tmp);

            return err;
        }

        /// <summary>
        /// Reads a text property in two native calls: one asks for the size, and one reads that
        /// many bytes into a buffer that is then decoded as an ANSI string.
        /// </summary>
        public override uint GetAnsiStringProperty(IntPtr inRef, uint propertyId, int param, out string value)
        {
            // Get the size of the data
            int size = 0;
            EDSDK.EdsDataType dataUnit;
            // The size query always passes 0 as its param argument, while the data read below uses
            // the caller's param.
            uint err = EdsGetPropertySize(inRef, propertyId, 0, out dataUnit, out size);

            // If the size is still 0 create a 256 long buffer
            if (size == 0) size = 256;

            IntPtr pnt = Marshal.AllocHGlobal(size);
            // err is reassigned here, so the code from the size query is dropped and only the data
            // read's code is returned. For example, a reported size of 32 gives a 32-byte buffer,
            // and a reported size of 0 gives 256 bytes.
            err = EdsGetPropertyData(inRef, propertyId, param, size, pnt);

            // PtrToStringAnsi stops at the first null byte, so any bytes in the buffer after the
            // terminator are ignored.
            value = Marshal.PtrToStringAnsi(pnt);

            Marshal.FreeHGlobal(pnt);

            return err;
        }

        /// <summary>
        /// Performs the same size query, 256-byte fallback, read and ANSI decode as
        /// GetAnsiStringProperty, step for step.
        /// </summary>
        public override uint GetAnsiStringPropertyAlt(IntPtr inRef, uint propertyId, int param, out string value)
        {
            // Get the size of the data
            int size = 0;
            EDSDK.EdsDataType dataUnit;
            uint err = EdsGetPropertySize(inRef, propertyId, 0, out dataUnit, out size);

            // If the size is still 0 create a 256 long buffer
            if (size == 0) size = 256;

            IntPtr pnt = Marshal.AllocHGlobal(size);
            err = EdsGetPropertyData(inRef, propertyId, param, size, pnt);

            value = Marshal.PtrToStringAnsi(pnt);

            Marshal.FreeHGlobal(pnt);
            return err;
        }

        /// <summary>
        /// Reads the focus information struct using the size the library reports, rather than the
        /// size of the managed struct.
        /// </summary>
        public override uint GetFocusInfo(IntPtr inRef, uint propertyId, int param, out EDSDK.EdsFocusInfo value)
        {
            int size = 0;
            EDSDK.EdsDataType dataUnit;
            uint err = EdsGetPropertySize(inRef, propertyId, 0, out dataUnit, out size);
            // There is no fallback here, so the buffer is exactly the size the query reported.
            IntPtr pnt = Marshal.AllocHGlobal(size);

            err = EdsGetPropertyData(inRef, propertyId, param, size, pnt);

            // The struct is decoded only when the read returns 0. Any other code yields a
            // default-constructed EdsFocusInfo, so callers never see buffer contents from a failed
            // read.
            if (err == 0u)
                value = (EDSDK.EdsFocusInfo)Marshal.PtrToStructure(pnt, typeof(EDSDK.EdsFocusInfo));
            else
                value = new EDSDK.EdsFocusInfo();

            Marshal.FreeHGlobal(pnt);

            return err;
        }

        /// <summary>
        /// Reads a rational property into a buffer sized to the marshalled EdsRational. Like the
        /// other fixed-size getters, it copies the value out regardless of the status code.
        /// </summary>
        public override uint GetRational(IntPtr inRef, uint propertyId, int param, out EDSDK.EdsRational value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsRational));
            IntPtr pnt = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(inRef, propertyId, param, size, pnt);

            value = (EDSDK.EdsRational)Marshal.PtrToStructure(pnt, typeof(EDSDK.EdsRational));

            Marshal.FreeHGlobal(pnt);

            return err;
        }

        /// <summary>
        /// Reads a point property using the same fixed-size allocate, read, copy, free sequence.
        /// </summary>
        public override uint GetPoint(IntPtr inRef, uint propertyId, int param, out EDSDK.EdsPoint value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsPoint));
            IntPtr pnt = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(inRef, propertyId, param, size, pnt);

            value = (EDSDK.EdsPoint)Marshal.PtrToStructure(pnt, typeof(EDSDK.EdsPoint));

            Marshal.FreeHGlobal(pnt);

            return err;
        }

        /// <summary>
        /// Reads a rectangle property, with the buffer sized to the marshalled EdsRect.
        /// </summary>
        public override uint GetRect(IntPtr inRef, uint propertyId, int param, out EDSDK.EdsRect value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsRect));
            IntPtr pnt = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(inRef, propertyId, param, size, pnt);

            value = (EDSDK.EdsRect)Marshal.PtrToStructure(pnt, typeof(EDSDK.EdsRect));

            Marshal.FreeHGlobal(pnt);

            return err;
        }

        /// <summary>
        /// Reads a size property, with the buffer sized to the marshalled EdsSize.
        /// </summary>
        public override uint GetSize(IntPtr inRef, uint propertyId, int param, out EDSDK.EdsSize value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsSize));
            IntPtr pnt = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(inRef, propertyId, param, size, pnt);

            value = (EDSDK.EdsSize)Marshal.PtrToStructure(pnt, typeof(EDSDK.EdsSize));

            Marshal.FreeHGlobal(pnt);

            return err;
        }

        /// <summary>
        /// Reads a histogram property. The buffer size comes from Marshal.SizeOf of the
        /// EdsHistogram struct, so its layout fixes how many bytes the native call may write.
        /// </summary>
        public override uint GetHistogram(IntPtr inRef, uint propertyId, int param, out EDSDK.EdsHistogram value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsHistogram));
            IntPtr pnt = Marshal.AllocHGlobal(size);
            uint err = EdsGetPropertyData(inRef, propertyId, param, size, pnt);

            value = (EDSDK.EdsHistogram)Marshal.PtrToStructure(pnt, typeof(EDSDK.EdsHistogram));

            Marshal.FreeHGlobal(pnt);

            return err;
        }

        /// <summary>
        /// Fetches directory item info through the private DirectoryItemData layout and then fills
        /// the shared EDSDK.EdsDirectoryItemInfo from it.
        /// </summary>
        public override uint GetDirectoryItemInfo(IntPtr item, out EDSDK.EdsDirectoryItemInfo itemInfo)
        {
            EdsdkApi.DirectoryItemData data; 
            // The native call fills data directly through the out parameter, so no unmanaged
            // buffer is allocated here.
            var err = EdsGetDirectoryItemInfo(item, out data);

            // Every field is copied even when err is nonzero, so the returned code decides whether
            // itemInfo is meaningful.
            itemInfo.Size = data.Size;
            itemInfo.isFolder = data.IsFolder;       // bool as int
            itemInfo.GroupID = data.GroupId;
            itemInfo.Option = data.Option;
            // The file name arrives as a managed string that the ByValTStr marshalling has already
            // converted, and the Reserved field is not carried over.
            itemInfo.szFileName = data.FileName;

            return err;
        }

        public override uint SendCommand(IntPtr camera, uint command, int param)
        {
            return EdsSendCommand(camera, command, param);
        }

        public override uint SendStatusCommand(IntPtr camera, uint statusCommand, int param)
        {
            return EdsSendStatusCommand(camera, statusCommand, param);
        }

        /// <summary>
        /// With MarshalAs AsAny, the object is marshalled according to its runtime type, and size
        /// tells the library how many bytes to read from it.
        /// </summary>
        public override uint SetPropertyData(IntPtr inRef, uint propertyId, int param, int size, [In, MarshalAs(UnmanagedType.AsAny)] object data)
        {
            return EdsSetPropertyData(inRef, propertyId, param, size, data);
        }

        public override uint GetPropertyDesc(IntPtr inRef, uint propertyId, out EDSDK.EdsPropertyDesc propertyDesc)
        {
            return EdsGetPropertyDesc(inRef, propertyId, out propertyDesc);
        }

        public override uint CreateFileStream(string fileName, EDSDK.EdsFileCreateDisposition disposition, EDSDK.EdsAccess access, out IntPtr stream)
        {
            return EdsCreateFileStream(fileName, disposition, access, out stream);
        }

        public override uint SetProgressCallback(IntPtr inRef, EDSDK.EdsProgressCallback callback, EDSDK.EdsProgressOption option, IntPtr context)
        {
            return EdsSetProgressCallback(inRef, callback, option, context);
        }

        public override uint Download(IntPtr item, uint readSize, IntPtr stream)
        {
            return EdsDownload(item, readSize, stream);
        }

        public override uint CreateImageRef(IntPtr stream, out IntPtr image)
        {
            return EdsCreateImageRef(stream, out image);
        }

        public override uint GetImageInfo(IntPtr image, EDSDK.EdsImageSource imageSource, out EDSDK.EdsImageInfo imageInfo)
        {
            return EdsGetImageInfo(image, imageSource, out imageInfo);
        }

        public override uint CreateMemoryStreamFromPointer(IntPtr userBuffer, uint bufferSize, out IntPtr stream)
        {
            return EdsCreateMemoryStreamFromPointer(userBuffer, bufferSize, out stream);
        }

        public override uint GetImage(IntPtr image, EDSDK.EdsImageSource imageSource, EDSDK.EdsTargetImageType imageType, EDSDK.EdsRect sourceRect, EDSDK.EdsSize destSize, IntPtr destStream)
        {
            return EdsGetImage(image, imageSource, imageType, sourceRect, destSize, destStream);
        }

        public override uint GetPointer(IntPtr stream, out IntPtr pointer)
        {
            return EdsGetPointer(stream, out pointer);
        }

        public override uint DownloadThumbnail(IntPtr item, IntPtr stream)
        {
            return EdsDownloadThumbnail(item, stream);
        }

        public override uint GetLength(IntPtr stream, out uint length)
        {
            return EdsGetLength(stream, out length);
        }

        public override uint CreateMemoryStream(uint bufferSize, out IntPtr stream)
        {
            return EdsCreateMemoryStream(bufferSize, out stream);
        }

        public override uint CreateEvfImageRef(IntPtr stream, out IntPtr evfImage)
        {
            return EdsCreateEvfImageRef(stream, out evfImage);
        }

        public override uint DownloadEvfImage(IntPtr camera, IntPtr evfImage)
        {
            return EdsDownloadEvfImage(camera, evfImage);
        }

        public override uint DownloadCancel(IntPtr item)
        {
            return EdsDownloadCancel(item);
        }

        public override uint DownloadComplete(IntPtr item)
        {
            return EdsDownloadComplete(item);
        }

        /// <summary>
        /// Sets the available capacity (in bytes) and the amount of free space after JPEG/RAW shoot
        /// process (bytes).  
        /// </summary>
        ///  
        /// <param name="camera">[IN] Reference of the volume.</param> 
        /// 
        /// <param name="capacity">
        /// [IN] Setting values for the available capacity and amount of free space after JPEG/RAW shoot.
        /// </param>
        /// 
        /// <returns>
        /// <para>If this function succeeds, it returns EDS_ERR_OK.</para>
        /// 
        /// <para>If this function fails, it returns one of the following error codes.</para>
        /// 
        /// <para>
        /// Refer to the basic error codes for error codes that can be returned by this API: 
        /// See "Standard SDK API Return Values", P.131
        /// </para>
        /// </returns> 
        public override uint SetCapacity(IntPtr camera, EDSDK.EdsCapacity capacity)
        {
            return EdsSetCapacity(camera, capacity);
        }

        /// <summary>
        /// Get information about CF card capacity and volume labels
        /// </summary>
        /// 
        /// <param name="volume">[IN] Volume reference</param>
        /// <param name="volumeInfo">[OUT] Volume information</param>
        /// 
        /// <returns>
        /// <para>If this function succeeds, it returns EDS_ERR_OK.</para>
        /// 
        /// <para>If this function fails, it returns one of the following error codes.</para>
        /// 
        /// <para>
        /// Refer to the basic error codes for error codes that can be returned by this API: 
        /// See "Standard SDK API Return Values", P.131
        /// </para>
        /// </returns>
        public override uint GetVolumeInfo(IntPtr volume, out EDSDK.EdsVolumeInfo volumeInfo)
        {
            return EdsGetVolumeInfo(volume, out volumeInfo);
        }

        /// <summary>
        /// Sets the identifying name and API version that the base class exposes. Both are fixed,
        /// so every instance reports the same values.
        /// </summary>
        public EdsdkApi()
        {
            this.SdkName = "EDSDK 2.14";
            ApiVersion = 3;
        }

        /// <summary>
        /// Replaces four image-quality enum types with their Eds29 equivalents before the base
        /// class builds its column map. For example, EdsImageQuality1Dx becomes
        /// Eds29ImageQuality1Dx, and any other type is passed through unchanged.
        /// </summary>
        public override Dictionary<string, int> GetEnumColumnMap(Type enumType)
        {
            if (enumType == typeof(EDSDK.EdsImageQuality))
                enumType = typeof(EDSDK.Eds29ImageQuality);
            else if (enumType == typeof(EDSDK.EdsImageQuality5D50D))
                enumType = typeof(EDSDK.Eds29ImageQuality5D50D);
            else if (enumType == typeof(EDSDK.EdsImageQuality1Dx))
                enumType = typeof(EDSDK.Eds29ImageQuality1Dx);
            else if (enumType == typeof(EDSDK.EdsImageQuality1DsMkIII))
                enumType = typeof(EDSDK.Eds29ImageQuality1DsMkIII);

            // The base class receives the possibly replaced type, so map keys come from the Eds29
            // enum whenever one of the four types was passed in.
            return base.GetEnumColumnMap(enumType);
        }

        /// <summary>
        /// Applies the same four type replacements as GetEnumColumnMap, so formatting and column
        /// mapping agree for image-quality values.
        /// </summary>
        public override string FormatEnumValue(Type enumType, int value)
        {
            if (enumType == typeof(EDSDK.EdsImageQuality))
                enumType = typeof(EDSDK.Eds29ImageQuality);
            else if (enumType == typeof(EDSDK.EdsImageQuality5D50D))
                enumType = typeof(EDSDK.Eds29ImageQuality5D50D);
            else if (enumType == typeof(EDSDK.EdsImageQuality1Dx))
                enumType = typeof(EDSDK.Eds29ImageQuality1Dx);
            else if (enumType == typeof(EDSDK.EdsImageQuality1DsMkIII))
                enumType = typeof(EDSDK.Eds29ImageQuality1DsMkIII);

            // The integer value is not changed; only the enum type used to name it is swapped
            // before the base formats it.
            return base.FormatEnumValue(enumType, value);
        }

        /// <summary>
        /// Mirrors the native directory item record field for field, so field order and types must
        /// match the layout the library writes.
        /// </summary>
        public struct DirectoryItemData
        {
            public uint Size;
            /// <summary>
            /// The folder flag is an int here rather than a bool, so the native value is read as a
            /// full 4-byte field.
            /// </summary>
            public int IsFolder;
            public uint GroupId;
            public uint Option;
            /// <summary>
            /// ByValTStr makes FileName a fixed inline buffer of 256 characters, and that buffer
            /// counts toward the struct's marshalled size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string FileName;
            /// <summary>
            /// Reserved is needed to keep the marshalled size matching the native record, even
            /// though GetDirectoryItemInfo does not copy it.
            /// </summary>
            public uint Reserved;
        }
    }
}
