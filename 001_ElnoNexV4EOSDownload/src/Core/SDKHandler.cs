using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using App.Events.Core;
using GBEDSDK;
using EDSDK = GBEDSDK.EDSDK;

namespace CameraSdk
{
    public class EdsSdkApi : PropertyContext
    {
        private const string SdkDllName = "EDSDKDll2.13/EDSDK.dll";

        /// <summary>
        /// Initiates the SDK. This API should be called before accessing camera.
        /// </summary>
        /// <returns>Camera Access Result.</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsInitializeSDK();

        /// <summary>Terminates use of the SDK. This API should be called the last. </summary>
        /// <returns>Camera Access Result</returns> 
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsTerminateSDK();

        /// <summary>
        /// Registers a callback function for catching the event reporting that a camera has been directly detected from the EOS Digital camera.
        /// </summary>
        /// <param name="cameraAddedHandler">Callback function for catching the event reporting that a camera has been added.</param>
        /// <param name="inContext">Specify application-defined data to be used in a callback function. Any data can be specified.
        /// This API stores the specified value as a void pointer. The stored value is then passed to the specified callback function.</param>
        /// <returns>Camera Access Result</returns> 
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetCameraAddedHandler(EDSDK.EdsCameraAddedHandler cameraAddedHandler, IntPtr inContext);

        /// <summary>Adds a callback function when a property event occurs.</summary>
        /// <param name="camera">The reference for the camera object for which you want to receive property event notifications.<br/></param>
        /// <param name="inEvent">The property event for which you want the reporting callback function to be called. For information about property events <br/></param>
        /// <param name="propertyEventHandler">The pointer for the callback function to call in order to report events.<br/></param>
        /// <param name="inContext">An application-defined data variable for use in the callback function. Can specify any data. This function
        /// stores the specified value as a void * pointer variable. The stored value is then passed to the specified callback function.<br/></param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetPropertyEventHandler(IntPtr camera, uint inEvent, EDSDK.EdsPropertyEventHandler propertyEventHandler, IntPtr inContext);

        /// <summary>Registers a callback function for catching object events.</summary>
        /// <param name="camera">Camera object reference for which you wish to receive object event notifications.<br/></param>
        /// <param name="inEvent">The object event you wish to catch.<br/></param>
        /// <param name="objectEventHandler">Callback function in which the events specified above shall be reported.<br/></param>
        /// <param name="inContext">Specify application-defined data to be used in a callback function. Any data can be specified.
        /// This API stores the specified value as a void pointer. The stored value is then passed to the specified callback function.<br/></param>
        ///<returns>Camera Access Result</returns> 
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetObjectEventHandler(IntPtr camera, uint inEvent, EDSDK.EdsObjectEventHandler objectEventHandler, IntPtr inContext);

        /// <summary>Adds a callback function for when a status change event for the camera is issued.</summary>
        /// <param name="camera">The camera object reference.<br/></param>
        /// <param name="inEvent">The status event that you want to catch.<br/></param>
        /// <param name="stateEventHandler">Callback function for catching the event notification that the camera status has changed.<br/></param>
        /// <param name="inContext">An application-defined data variable for use in the callback function. Can specify any data.
        /// This function stores the specified value as a void pointer variable. The stored value is then passed to the specified callback function.<br/></param> 
        /// <returns>Camera Access Result</returns> 
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetCameraStateEventHandler(IntPtr camera, uint inEvent, EDSDK.EdsStateEventHandler stateEventHandler, IntPtr inContext);

        /// <summary>Returns a camera list.</summary>
        /// <param name="outCameraList">Returns the reference for the camera list object.<br/></param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetCameraList(out IntPtr outCameraList);

        /// <summary>
        /// Gets the number of elements located under the specified object. 
        /// If the object is a volume object (memory card), camera object, or directory object, the total number of direct child items is returned.
        /// </summary>
        /// <param name="inRef">
        /// The reference for the list object to be acquired.<br/>
        /// Specify a camera list object, volume object, or directory object reference.
        /// </param>
        /// <param name="outCount">Total number of members in the lower level.<br/></param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetChildCount(IntPtr inRef, out int outCount);

        /// <summary>Gets an indexed child object of a designated list object.</summary>
        /// <param name="inRef">
        /// The reference for the list object to be acquired.<br/>
        /// Specify a camera list object, volume object, or directory object reference.
        /// </param>
        /// <param name="inIndex">The index number of the objects to get. <br/></param>
        /// <param name="outRef">The reference corresponding to the specified index number.<br/></param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetChildAtIndex(IntPtr inRef, int inIndex, out IntPtr outRef);

        /// <summary>Acquires device information, such as the port name and camera name.</summary>
        /// <param name="camera">The reference for the camera object.<br/></param>
        /// <param name="outDeviceInfo">Contains port name and camera name.<br/></param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetDeviceInfo(IntPtr camera, out EDSDK.EdsDeviceInfo outDeviceInfo);

        /// <summary>Establishes a logical connection with a remote camera. When you want to make communications with a camera, 
        /// you must use this API to establish a local connection with the target camera before sending commands.</summary>
        /// <remarks>
        /// This API can be used to establish a logical connection with a camera in a proxy application for a camera, 
        /// and also, when there are multiple applications running, to exchange messages using the EDSDK.dll in order to operate the same camera.
        /// </remarks>
        /// <param name="camera">Specify the camera object which connect.<br/></param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsOpenSession(IntPtr camera);

        /// <summary>Closes a logical connection with a camera.</summary>
        /// <param name="camera">Specify the camera object for terminating a connection with a camera.<br/></param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCloseSession(IntPtr camera);

        /// <summary>Decrements an object's reference counter. When the reference counter reaches 0, the object is released.</summary>
        /// <param name="inRef">The reference for the object to release.<br/></param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsRelease(IntPtr inRef);

        /// <summary>Gets property information. According to the designated property ID (PROPID),
        /// gets associated information such as the byte size of property in camera, data type and access permissions.</summary>
        /// <param name="inRef">The reference for the camera object.</param>
        /// <param name="inPropertyID">Specify the property ID for the information you wish to receive, as a base.
        /// Get the available PropertyIDs in the form returned in outPropertyDesc by EdsGetPropertyDesc().</param>
        /// <param name="inParam">Specify additional information relevant to inPropertyID. Normally specify 0.</param>
        /// <param name="outDataType">The buffer's pointer for receiving the data type.</param>
        /// <param name="outSize">The buffer's pointer for receiving the data byte size.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetPropertySize(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsDataType outDataType, out int outSize);

        /// <summary>Gets property information. According to the specified property ID (PROPID), 
        /// gets the values associated with the camera's properties such as setting information, and information on shooting conditions, etc.</summary>
        /// <remarks>
        /// When you specify kEdsPropID_UTCTimel and acquire a property value, the UTC time universal synchronized with the time the camera is displaying, 
        /// including the time difference specified in kEdsPropID_TimeZone, is acquired. 
        /// In order to modify the camera time, specify the value by adjusting kEdsPropID_UTCTimel to absolute Coordinated Universal Time.
        /// </remarks>
        /// <param name="inRef">The reference for the camera object.</param>
        /// <param name="inPropertyID">Specify the property ID for the information you wish to receive, as a base.
        /// Get the available PropertyIDs in the form returned in outPropertyDesc by EdsGetPropertyDesc().</param>
        /// <param name="inParam">Specify additional information relevant to inPropertyID. Normally specify 0.</param>
        /// <param name="inPropertySize">Specify the byte size of the buffer for receiving information.</param>
        /// <param name="outPropertyData">Returns the value of the designated property ID as a pointer.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, IntPtr outPropertyData);

        /// <summary>Get the directory item of the camera media</summary>
        /// <param name="dirItemRef">Reference to Directory Item </param>
        /// <param name="dirItemInfo">Attribute information for the directory item.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetDirectoryItemInfo(IntPtr dirItemRef, out DirectoryItem dirItemInfo);

        /// <summary>Issues a command to a remote camera. </summary>
        /// <param name="cameraRef">Reference to camera</param>
        /// <param name="inCommandID">Command ID. All remote release API can be used by specifying the following.</param>
        /// <param name="inParam">Specify additional command-specific information.</param>
        /// <returns>success</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSendCommand(IntPtr cameraRef, uint inCommandID, int inParam);

        /// <summary>Notifies the camera whether the PC is ready to receive image data transferred from the camera. 
        /// Always specify kEdsSendStatus_OK. If you specify kEdsSendStatus_OK and image data resides in the camera, 
        /// the image data will be sent by a kEdsStateEvent_DirItemRequestTransfer event.</summary>
        /// <param name="cameraRef">Reference to camera</param>
        /// <param name="inStatusID">Specify kEdsSendStatus_OK.</param>
        /// <param name="inParam">Not used. Specify 0.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSendStatusCommand(IntPtr cameraRef, uint inStatusID, int inParam);

        /// <summary>Sets property information for a camera object.</summary>
        /// <param name="inRef">The reference for the object.</param>
        /// <param name="inPropertyID">Specify the property ID.</param>
        /// <param name="inParam">Specify additional information relevant to inPropertyID. Normally specify 0.</param>
        /// <param name="inPropertySize">Specify the data size here (byte size)</param>
        /// <param name="inPropertyData">Specify the structure where the setting value is stored.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, [In][MarshalAs(UnmanagedType.AsAny)]object inPropertyData);

        /// <summary>Gets a list of property IDs and the possible setting values for a device property that can be set.</summary>
        /// <param name="inRef">The reference for the camera object.</param>
        /// <param name="inPropertyID">Specify the property ID for the property you want to get. Property IDs can be specified using
        /// all property ID.</param>
        /// <param name="outPropertyDesc">List the property IDs the property description list.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetPropertyDesc(IntPtr inRef, uint inPropertyID, out EDSDK.EdsPropertyDesc outPropertyDesc);

        /// <summary>Creates a file or folder on a host computer (PC). The application must create objects for data 
        /// such as for images that it will obtain newly from a camera or for images in a camera.</summary>
        /// <param name="inFileName">Specify the full path for the file or folder you want to create. To access the host's hard disk drive, 
        /// specify the absolute path.</param>
        /// <param name="inCreateDisposition">Specify one member from EdsFileCreateDisposition.</param>
        /// <param name="inDesiredAccess">Specify one or a combination of the values from EdsAccess.</param>
        /// <param name="outStream">The reference of the generated file.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCreateFileStream(string inFileName,
                                                       EDSDK.EdsFileCreateDisposition inCreateDisposition,
                                                       EDSDK.EdsAccess inDesiredAccess, out IntPtr outStream);

        /// <summary>Registers a callback function for progress on downloading image data during download.</summary>
        /// <param name="inRef">Reference to camera</param>
        /// <param name="progressCallback">Callback function for progress during download.</param>
        /// <param name="inProgressOption">Specify whether or not to execute the progress callback function.</param>
        /// <param name="inContext">Specify application-defined data to be used in a callback function. Any data can be specified.
        /// This API stores the specified value as a void pointer. The stored value is then passed to the specified callback function.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetProgressCallback(IntPtr inRef, EDSDK.EdsProgressCallback progressCallback,
                                                          EDSDK.EdsProgressOption inProgressOption, IntPtr inContext);

        /// <summary>Downloads a directory item from a camera to a host computer (PC).
        /// Please use the EdsDownload API for downloading data such as image files or movie files, from the camera to the host computer (PC).</summary>
        /// <param name="dirItemRef">Reference to directory item</param>
        /// <param name="downloadItemSize">Specify the number of bytes to read from the camera to the host computer (PC).</param>
        /// <param name="stream">Reference to the stream of the destination</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDownload(IntPtr dirItemRef, uint downloadItemSize, IntPtr stream);

        /// <summary>Creates an image object from an image file within a host computer (PC).</summary>
        /// <param name="inStreamRef">Reference to stream</param>
        /// <param name="outImageRef">Image data within the designated stream</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCreateImageRef(IntPtr inStreamRef, out IntPtr outImageRef);

        /// <summary> Gets image information from an image file.</summary>
        /// <param name="inImageRef">Reference to image</param> 
        /// <param name="inImageSource">Image data acquisition target image type</param>
        /// <param name="outImageInfo">Sets the acquired image information</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetImageInfo(IntPtr inImageRef, EDSDK.EdsImageSource inImageSource, out EDSDK.EdsImageInfo outImageInfo);

        /// <summary>Creates memory stream</summary>
        /// <param name="inBuffer">Specifies the starting address of the memory area used for the memory stream.</param>
        /// <param name="inBufferSize">Specify the byte count of the memory area used for the memory stream.</param>
        /// <param name="outStream">Returns the generated stream reference.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCreateMemoryStreamFromPointer(IntPtr inBuffer, uint inBufferSize, out IntPtr outStream);

        /// <summary>Creates an image object for performing image processing from an image file in a host computer (PC).
        /// You can acquire JPEG and TIFF image information, the image data for a Thumbnail, a Preview image, and the equivalent of about one strip of a full-sized image.</summary>
        /// <param name="inImageRef">Reference to image</param>
        /// <param name="inImageSource">Image-acquisition source</param>
        /// <param name="inImageType">Type of image to acquire</param>
        /// <param name="inSrcRect">Coordinates and size for extracting the image to acquire from the source image</param>
        /// <param name="inDstSize">Size to resize (resolution conversion function is used) the image to acquire</param>
        /// <param name="outStreamRef">Reference to the stream used to save the acquired image</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetImage(IntPtr inImageRef, EDSDK.EdsImageSource inImageSource, EDSDK.EdsTargetImageType inImageType,
                                               EDSDK.EdsRect inSrcRect, EDSDK.EdsSize inDstSize, IntPtr outStreamRef);

        /// <summary> Gets the starting address of the memory managed by Stream.</summary>
        /// <remarks>
        /// This API is effective when Memory Stream is used.
        /// This API cannot be used when the stream is locked.
        /// </remarks>
        /// <param name="inStreamRef">Reference to stream</param>
        /// <param name="outPointer">Starting address of memory for the stream</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetPointer(IntPtr inStreamRef, out IntPtr outPointer);

        /// <summary> Downloads a thumbnail</summary>
        /// <param name="inImageRef">Reference to the image</param>
        /// <param name="outStreamRef">Reference to the stream to which the image is output.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDownloadThumbnail(IntPtr inImageRef, IntPtr outStreamRef);

        /// <summary>Gets the size of memory managed by Stream.</summary>
        /// <remarks>Cannot be used when the stream is locked.</remarks>
        /// <param name="inStreamRef">Reference to stream</param>
        /// <param name="outLength">Size of memory in stream</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsGetLength(IntPtr inStreamRef, out uint outLength);

        /// <summary>Creates memory stream. Stream is expanded dynamically.</summary>
        /// <remarks>
        /// This API only creates memory allocating managed dynamically by the SDK internal.
        /// You cannot specify the memory for use with a stream as with an API named EdsCreateMemoryStreamFromPointer.
        /// </remarks>
        /// <param name="inBufferSize">Initial buffer size</param>
        /// <param name="outStream">Returns the generated stream reference.</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCreateMemoryStream(uint inBufferSize, out IntPtr outStream);

        /// <summary> Creates an EVF image object for saving EVF images and obtaining associated information.</summary>
        /// <param name="inStreamRef">Reference to stream</param>
        /// <param name="outEvfImageRef">Reference to the EVF image</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsCreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef);

        /// <summary> Downloads EVF images and EVF image associated information.</summary>
        /// <remarks>
        /// Owing to the automatic resizing function of the EDSDK, when you request an image of once the size of
        /// the evf JPEG image obtained from the camera or greater, the image that was acquired will basically be automatically resized.
        /// So when you want to acquire a large evf image, you should acquire it at a size designated equal to or greater than a D5 camera's LiveView image size (1024x640).
        /// When using an evf image that was automatically resized to create such a large image, there may be quality degeneration so this should be note.
        /// </remarks>
        /// <param name="inImageRef">Reference to the stream in which the EVF image object has been generated.</param>
        /// <param name="outStreamRef">Reference to the EVF image</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDownloadEvfImage(IntPtr inImageRef, IntPtr outStreamRef);

        /// <summary>Releases a suspended download instruction</summary>
        /// <remarks>
        /// When you perform memory allocation yourself You will need to initialize the stream when retrying a download.
        /// In such cases, if the stream is locked you will not be able to initialize it so you must unlock it before retrying the transfer.
        /// </remarks>
        /// <param name="inStreamRef">Reference to a stream in a download that has failed due to causes such as insufficient memory</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDownloadCancel(IntPtr inStreamRef);

        /// <summary> Releases the suspended download instruction status of the designated object.</summary>
        /// <remarks>
        /// If a download did not complete normally and download cancellation processing has not been executed, 
        /// you can use this API to put the object back in the download instruction wait state.
        /// When the settings are for unlocking the stream at the time the successful transfer complete event is called, 
        /// this API does the stream unlocking.
        /// </remarks>
        /// <param name="inStreamRef">Reference to a stream in a download that has failed due to causes such as insufficient memory</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDownloadComplete(IntPtr inStreamRef);

        /// <summary> Notifies the camera of free space on the host computer (PC) </summary>
        /// <remarks> 
        /// Normally, after receiving a download request,
        /// the camera checks the remaining memory in the host computer and determines whether it sends the data.
        /// This particular API is used in cases such as specifying to the host computer (PC) a drive for download, or to perform cancel determination when 
        /// the host computer starts receiving images.
        /// Using this function, the camera checks the free memory capacity of a host computer supplied in this API by pre-calculating dictionaries. 
        /// As a result the camera can pre-determine that a download cannot be done due to a lack of free memory in the host computer before a download is issued.
        /// </remarks>
        /// <param name="inRef">Reference to camera</param>
        /// <param name="inFreeBytes">Free space on the host computer (PC)</param>
        /// <returns>Camera Access Result</returns>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsSetCapacity(IntPtr inRef, EDSDK.EdsCapacity inFreeBytes);

        /// <summary>Acquires volume information (the status, name and attribute of a recording medium in the camera) of the camera.</summary>
        /// <param name="inVolumeRef">Camera media volume object</param>
        /// <param name="outVolumeInfo">Status information of the media</param>
        /// <returns>Camera Access Result</returns>
        /// <seealso cref="EDSDK.EdsVolumeInfo"/>
        [DllImport(SdkDllName, EntryPoint = "EdsGetVolumeInfo", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern uint GetVolumeInfo(IntPtr inVolumeRef, out EDSDK.EdsVolumeInfo outVolumeInfo);

        /// <summary>Deletes all files and folders on the media of the designated volume object(for long time)</summary>
        /// <param name="inVolumeRef">Camera media volume object</param>
        /// <returns>Camera Access Result</returns>
        /// <seealso cref="EDSDK.EdsVolumeInfo"/>
        [DllImport(SdkDllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint EdsDeleteDirectoryItem(IntPtr inVolumeRef);

        public override uint RemoveItem(IntPtr inVolumeRef)
        {
            return EdsSdkApi.EdsDeleteDirectoryItem(inVolumeRef);
        }

        public override uint Initialize()
        {
            return EdsSdkApi.EdsInitializeSDK();
        }

        public override uint Terminate()
        {
            return EdsSdkApi.EdsTerminateSDK();
        }

        public override uint AddCameraHandler(EDSDK.EdsCameraAddedHandler cameraAddedHandler, IntPtr inContext)
        {
            return EdsSdkApi.EdsSetCameraAddedHandler(cameraAddedHandler, IntPtr.Zero);
        }

        public override uint AddPropertyEventHandler(IntPtr camera, uint inEvent, EDSDK.EdsPropertyEventHandler propertyEventHandler, IntPtr inContext)
        {
            return EdsSdkApi.EdsSetPropertyEventHandler(camera, inEvent, propertyEventHandler, inContext);
        }

        public override uint AddObjectEventHandler(IntPtr camera, uint inEvent, EDSDK.EdsObjectEventHandler objectEventHandler, IntPtr inContext)
        {
            return EdsSdkApi.EdsSetObjectEventHandler(camera, inEvent, objectEventHandler, inContext);
        }

        public override uint AddStateEventHandler(IntPtr camera, uint inEvent, EDSDK.EdsStateEventHandler stateEventHandler, IntPtr inContext)
        {
            return EdsSdkApi.EdsSetCameraStateEventHandler(camera, inEvent, stateEventHandler, inContext);
        }

        public override uint GetCameras(out IntPtr outCameraList)
        {
            return EdsSdkApi.EdsGetCameraList(out outCameraList);
        }

        public override uint GetChildCountValue(IntPtr inRef, out int outCount)
        {
            return EdsSdkApi.EdsGetChildCount(inRef, out outCount);
        }

        public override uint GetChildAt(IntPtr inRef, int inIndex, out IntPtr outRef)
        {
            return EdsSdkApi.EdsGetChildAtIndex(inRef, inIndex, out outRef);
        }

        public override uint GetDeviceInfoValue(IntPtr camera, out EDSDK.EdsDeviceInfo outDeviceInfo)
        {
            return EdsSdkApi.EdsGetDeviceInfo(camera, out outDeviceInfo);
        }

        public override uint OpenCameraSession(IntPtr camera)
        {
            return EdsSdkApi.EdsOpenSession(camera);
        }

        public override uint CloseCameraSession(IntPtr camera)
        {
            return EdsSdkApi.EdsCloseSession(camera);
        }

        public override uint ReleaseReference(IntPtr inRef)
        {
            return EdsSdkApi.EdsRelease(inRef);
        }

        public override uint GetPropertySizeInfo(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsDataType outDataType, out int outSize)
        {
            return EdsSdkApi.EdsGetPropertySize(inRef, inPropertyID, inParam, out outDataType, out outSize);
        }

        public override uint GetUInt32Property(IntPtr inRef, uint inPropertyID, int inParam, out uint value)
        {
            int size = Marshal.SizeOf(typeof(uint));
            IntPtr i = Marshal.AllocHGlobal(size);
            uint err = EdsSdkApi.EdsGetPropertyData(inRef, inPropertyID, inParam, size, i);
            value = (uint)Marshal.PtrToStructure(i, typeof(uint));
            Marshal.FreeHGlobal(i);
            return err;
        }

        public override uint GetTimeProperty(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsTime value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsTime));
            IntPtr i = Marshal.AllocHGlobal(size);
            uint err = EdsSdkApi.EdsGetPropertyData(inRef, inPropertyID, inParam, size, i);
            value = (EDSDK.EdsTime)Marshal.PtrToStructure(i, typeof(EDSDK.EdsTime));
            Marshal.FreeHGlobal(i);
            return err;
        }

        public override uint GetStringProperty(IntPtr inRef, uint inPropertyID, int inParam, out string data)
        {
            int size = 0;
            EDSDK.EdsDataType t;
            uint err = EdsSdkApi.EdsGetPropertySize(inRef, inPropertyID, 0, out t, out size);
            if (size == 0) size = 256;
            if (inPropertyID == 21u)
            {
                size = 32;
            }
            IntPtr i = Marshal.AllocHGlobal(size);
            err = EdsSdkApi.EdsGetPropertyData(inRef, inPropertyID, inParam, size, i);
            data = Marshal.PtrToStringAnsi(i);
            Marshal.FreeHGlobal(i);
            return err;
        }

        public override uint GetStringPropertyValue(IntPtr inRef, uint inPropertyID, int inParam, out string data)
        {
            int size = 0;
            EDSDK.EdsDataType t;
            uint err = EdsSdkApi.EdsGetPropertySize(inRef, inPropertyID, 0, out t, out size);
            if (size == 0) size = 256;
            IntPtr i = Marshal.AllocHGlobal(size);
            err = EdsSdkApi.EdsGetPropertyData(inRef, inPropertyID, inParam, size, i);
            data = Marshal.PtrToStringAnsi(i);
            Marshal.FreeHGlobal(i);
            return err;
        }

        public override uint GetFocusInfo(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsFocusInfo value)
        {
            int size = 0;
            EDSDK.EdsDataType t;
            uint err = EdsSdkApi.EdsGetPropertySize(inRef, inPropertyID, 0, out t, out size);
            IntPtr i = Marshal.AllocHGlobal(size);
            err = EdsSdkApi.EdsGetPropertyData(inRef, inPropertyID, inParam, size, i);
            if (err == EDSDK.EDS_ERR_OK)
                value = (EDSDK.EdsFocusInfo)Marshal.PtrToStructure(i, typeof(EDSDK.EdsFocusInfo));
            else
                value = new EDSDK.EdsFocusInfo();
            Marshal.FreeHGlobal(i);
            return err;
        }

        public override uint GetRationalProperty(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsRational value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsRational));
            IntPtr i = Marshal.AllocHGlobal(size);
            uint err = EdsSdkApi.EdsGetPropertyData(inRef, inPropertyID, inParam, size, i);
            value = (EDSDK.EdsRational)Marshal.PtrToStructure(i, typeof(EDSDK.EdsRational));
            Marshal.FreeHGlobal(i);
            return err;
        }

        public override uint GetPointProperty(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsPoint value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsPoint));
            IntPtr i = Marshal.AllocHGlobal(size);
            uint err = EdsSdkApi.EdsGetPropertyData(inRef, inPropertyID, inParam, size, i);
            value = (EDSDK.EdsPoint)Marshal.PtrToStructure(i, typeof(EDSDK.EdsPoint));
            Marshal.FreeHGlobal(i);
            return err;
        }

        public override uint GetRectProperty(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsRect value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsRect));
            IntPtr i = Marshal.AllocHGlobal(size);
            uint err = EdsSdkApi.EdsGetPropertyData(inRef, inPropertyID, inParam, size, i);
            value = (EDSDK.EdsRect)Marshal.PtrToStructure(i, typeof(EDSDK.EdsRect));
            Marshal.FreeHGlobal(i);
            return err;
        }

        public override uint GetSizeProperty(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsSize value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsSize));
            IntPtr i = Marshal.AllocHGlobal(size);
            uint err = EdsSdkApi.EdsGetPropertyData(inRef, inPropertyID, inParam, size, i);
            value = (EDSDK.EdsSize)Marshal.PtrToStructure(i, typeof(EDSDK.EdsSize));
            Marshal.FreeHGlobal(i);
            return err;
        }

        public override uint GetHistogramProperty(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsHistogram value)
        {
            int size = Marshal.SizeOf(typeof(EDSDK.EdsHistogram));
            IntPtr i = Marshal.AllocHGlobal(size);
            uint err = EdsSdkApi.EdsGetPropertyData(inRef, inPropertyID, inParam, size, i);
            value = (EDSDK.EdsHistogram)Marshal.PtrToStructure(i, typeof(EDSDK.EdsHistogram));
            Marshal.FreeHGlobal(i);
            return err;
        }

        public override uint GetDirectoryItem(IntPtr dirItemRef, out EDSDK.EdsDirectoryItemInfo dirItemInfo)
        {
            DirectoryItem dii;
            uint err = EdsSdkApi.EdsGetDirectoryItemInfo(dirItemRef, out dii);
            dirItemInfo.Size = dii.Size;
            dirItemInfo.isFolder = dii.IsFolder;
            dirItemInfo.GroupID = dii.GroupId;
            dirItemInfo.Option = dii.Option;
            dirItemInfo.szFileName = dii.FileName;
            return err;
        }

        public override uint SendCommandValue(IntPtr cameraRef, uint inCommandID, int inParam)
        {
            return EdsSdkApi.EdsSendCommand(cameraRef, inCommandID, inParam);
        }

        public override uint SendStatusCommandValue(IntPtr cameraRef, uint inStatusID, int inParam)
        {
            return EdsSdkApi.EdsSendStatusCommand(cameraRef, inStatusID, inParam);
        }

        public override uint SetPropertyValue(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, [In][MarshalAs(UnmanagedType.AsAny)] object inPropertyData)
        {
            return EdsSdkApi.EdsSetPropertyData(inRef, inPropertyID, inParam, inPropertySize, inPropertyData);
        }

        public override uint GetPropertyDescription(IntPtr inRef, uint inPropertyID, out EDSDK.EdsPropertyDesc outPropertyDesc)
        {
            return EdsSdkApi.EdsGetPropertyDesc(inRef, inPropertyID, out outPropertyDesc);
        }

        public override uint CreateFileStreamFor(string inFileName, EDSDK.EdsFileCreateDisposition inCreateDisposition, EDSDK.EdsAccess inDesiredAccess, out IntPtr outStream)
        {
            return EdsSdkApi.EdsCreateFileStream(inFileName, inCreateDisposition, inDesiredAccess, out outStream);
        }

        public override uint SetProgressHandler(IntPtr inRef, EDSDK.EdsProgressCallback progressCallback, EDSDK.EdsProgressOption inProgressOption, IntPtr inContext)
        {
            return EdsSdkApi.EdsSetProgressCallback(inRef, progressCallback, inProgressOption, inContext);
        }

        public override uint DownloadItem(IntPtr dirItemRef, uint downloadItemSize, IntPtr stream)
        {
            return EdsSdkApi.EdsDownload(dirItemRef, downloadItemSize, stream);
        }

        public override uint CreateImageReference(IntPtr inStreamRef, out IntPtr outImageRef)
        {
            return EdsSdkApi.EdsCreateImageRef(inStreamRef, out outImageRef);
        }

        public override uint GetImageInformation(IntPtr inImageRef, EDSDK.EdsImageSource inImageSource, out EDSDK.EdsImageInfo outImageInfo)
        {
            return EdsSdkApi.EdsGetImageInfo(inImageRef, inImageSource, out outImageInfo);
        }

        public override uint CreatePointerStream(IntPtr inBuffer, uint inBufferSize, out IntPtr outStream)
        {
            return EdsSdkApi.EdsCreateMemoryStreamFromPointer(inBuffer, inBufferSize, out outStream);
        }

        public override uint GetImageBitmap(IntPtr inImageRef, EDSDK.EdsImageSource inImageSource, EDSDK.EdsTargetImageType inImageType, EDSDK.EdsRect inSrcRect, EDSDK.EdsSize inDstSize, IntPtr outStreamRef)
        {
            return EdsSdkApi.EdsGetImage(inImageRef, inImageSource, inImageType, inSrcRect, inDstSize, outStreamRef);
        }

        public override uint GetPointerValue(IntPtr inStreamRef, out IntPtr outPointer)
        {
            return EdsSdkApi.EdsGetPointer(inStreamRef, out outPointer);
        }

        public override uint DownloadThumbnailData(IntPtr inImageRef, IntPtr outStreamRef)
        {
            return EdsSdkApi.EdsDownloadThumbnail(inImageRef, outStreamRef);
        }

        public override uint GetLengthValue(IntPtr inStreamRef, out uint outLength)
        {
            return EdsSdkApi.EdsGetLength(inStreamRef, out outLength);
        }

        public override uint CreateMemoryStreamValue(uint inBufferSize, out IntPtr outStream)
        {
            return EdsSdkApi.EdsCreateMemoryStream(inBufferSize, out outStream);
        }

        public override uint CreateEvfImageReference(IntPtr inStreamRef, out IntPtr outEvfImageRef)
        {
            return EdsSdkApi.EdsCreateEvfImageRef(inStreamRef, out outEvfImageRef);
        }

        public override uint DownloadEvfImageData(IntPtr inImageRef, IntPtr outStreamRef)
        {
            return EdsSdkApi.EdsDownloadEvfImage(inImageRef, outStreamRef);
        }

        public override uint CancelDownload(IntPtr inStreamRef)
        {
            return EdsSdkApi.EdsDownloadCancel(inStreamRef);
        }

        public override uint CompleteDownload(IntPtr inStreamRef)
        {
            return EdsSdkApi.EdsDownloadComplete(inStreamRef);
        }

        public override uint SetCapacityValue(IntPtr inRef, EDSDK.EdsCapacity inFreeBytes)
        {
            return EdsSdkApi.EdsSetCapacity(inRef, inFreeBytes);
        }

        public override uint GetVolumeInformation(IntPtr inVolumeRef, out EDSDK.EdsVolumeInfo outVolumeInfo)
        {
            return EdsSdkApi.GetVolumeInfo(inVolumeRef, out outVolumeInfo);
        }

        public EdsSdkApi()
        {
            m_libName = "EDSDK 2.13";
            m_dllvsn = 3;
        }

        public override Dictionary<string, int> GetEnumValueMap(Type type)
        {
            if (type == typeof(EDSDK.EdsImageQuality))
                type = typeof(EDSDK.Eds29ImageQuality);
            else if (type == typeof(EDSDK.EdsImageQuality5D50D))
                type = typeof(EDSDK.Eds29ImageQuality5D50D);
            else if (type == typeof(EDSDK.EdsImageQuality1Dx))
                type = typeof(EDSDK.Eds29ImageQuality1Dx);
            else if (type == typeof(EDSDK.EdsImageQuality1DsMkIII))
                type = typeof(EDSDK.Eds29ImageQuality1DsMkIII);

            return base.GetEnumValueMap(type);
        }

        public override string GetEnumName(Type type, int code)
        {
            if (type == typeof(EDSDK.EdsImageQuality))
                type = typeof(EDSDK.Eds29ImageQuality);
            else if (type == typeof(EDSDK.EdsImageQuality5D50D))
                type = typeof(EDSDK.Eds29ImageQuality5D50D);
            else if (type == typeof(EDSDK.EdsImageQuality1Dx))
                type = typeof(EDSDK.Eds29ImageQuality1Dx);
            else if (type == typeof(EDSDK.EdsImageQuality1DsMkIII))
                type = typeof(EDSDK.Eds29ImageQuality1DsMkIII);

            return base.GetEnumName(type, code);
        }

        public struct DirectoryItem
        {
            public uint Size;
            public int IsFolder;
            public uint GroupId;
            public uint Option;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string FileName;
            public uint Reserved;
        }
    }
}
