using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SOLDAFEN;
using App.Camera;
using App.Events.Commands;
using App.Events.Jobs;
using App.Events.Shutdown;
using TalmeVio.Properties;

namespace App.Events.Core
{
    /// <summary>
    ///     Facade for all SDK function calls of the default EDSDK, and the base of the facades of the other
    ///     EDSDK versions: camera list, SDK life cycle, and the labels and values of the settings.
    /// </summary>
    public partial class PropertyContext
    {
        #region Imports

        /// <summary>
        ///     The default EDSDK.
        /// </summary>
        private static class Native
        {
            [DllImport("EDSDK.dll")]
            public static extern uint EdsInitializeSDK();

            [DllImport("EDSDK.dll")]
            public static extern uint EdsTerminateSDK();

            [DllImport("EDSDK.dll")]
            public static extern uint EdsSetCameraAddedHandler(EDSDK.EdsCameraAddedHandler inHandler, IntPtr inContext);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsSetPropertyEventHandler(IntPtr inCamera, uint inEvent, EDSDK.EdsPropertyEventHandler inHandler, IntPtr inContext);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsSetObjectEventHandler(IntPtr inCamera, uint inEvent, EDSDK.EdsObjectEventHandler inHandler, IntPtr inContext);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsSetCameraStateEventHandler(IntPtr inCamera, uint inEvent, EDSDK.EdsStateEventHandler inHandler, IntPtr inContext);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetCameraList(out IntPtr outCameraList);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetChildCount(IntPtr inRef, out int outCount);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetChildAtIndex(IntPtr inRef, int inIndex, out IntPtr outRef);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetDeviceInfo(IntPtr inCamera, out EDSDK.EdsDeviceInfo outDeviceInfo);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsOpenSession(IntPtr inCameraRef);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsCloseSession(IntPtr inCameraRef);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsRelease(IntPtr inRef);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetPropertySize(IntPtr inRef, uint inPropertyID, int inParam, out EDSDK.EdsDataType outDataType, out int outSize);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, IntPtr outPropertyData);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, [In, MarshalAs(UnmanagedType.AsAny)] object inPropertyData);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetPropertyDesc(IntPtr inRef, uint inPropertyID, out EDSDK.EdsPropertyDesc outPropertyDesc);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetDirectoryItemInfo(IntPtr inDirItemRef, out DirectoryItemRecord outDirItemInfo);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsDeleteDirectoryItem(IntPtr inDirItemRef);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsSendCommand(IntPtr inCameraRef, uint inCommand, int inParam);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsSendStatusCommand(IntPtr inCameraRef, uint inStatusCommand, int inParam);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsSetCapacity(IntPtr inCameraRef, EDSDK.EdsCapacity inCapacity);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetVolumeInfo(IntPtr inVolumeRef, out EDSDK.EdsVolumeInfo outVolumeInfo);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsCreateFileStream(string inFileName, EDSDK.EdsFileCreateDisposition inCreateDisposition, EDSDK.EdsAccess inDesiredAccess, out IntPtr outStream);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsSetProgressCallback(IntPtr inRef, EDSDK.EdsProgressCallback inProgressFunc, EDSDK.EdsProgressOption inProgressOption, IntPtr inContext);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsDownload(IntPtr inDirItemRef, uint inReadSize, IntPtr outStream);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsDownloadComplete(IntPtr inDirItemRef);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsDownloadCancel(IntPtr inDirItemRef);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsDownloadThumbnail(IntPtr inDirItemRef, IntPtr outStream);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsCreateMemoryStream(uint inBufferSize, out IntPtr outStream);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsCreateMemoryStreamFromPointer(IntPtr inUserBuffer, uint inBufferSize, out IntPtr outStream);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetPointer(IntPtr inStreamRef, out IntPtr outPointer);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetLength(IntPtr inStreamRef, out uint outLength);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsCreateImageRef(IntPtr inStreamRef, out IntPtr outImageRef);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetImageInfo(IntPtr inImageRef, EDSDK.EdsImageSource inImageSource, out EDSDK.EdsImageInfo outImageInfo);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsGetImage(IntPtr inImageRef, EDSDK.EdsImageSource inImageSource, EDSDK.EdsTargetImageType inImageType, EDSDK.EdsRect inSrcRect, EDSDK.EdsSize inDstSize, IntPtr outStreamRef);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsCreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef);

            [DllImport("EDSDK.dll")]
            public static extern uint EdsDownloadEvfImage(IntPtr inCameraRef, IntPtr outEvfImageRef);
        }

        /// <summary>
        ///     Directory item as EDSDK 2 lays it out.
        /// </summary>
        private struct DirectoryItemRecord
        {
            public uint Size;
            public int IsFolder;
            public uint GroupId;
            public uint Option;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string FileName;
            public uint Reserved;
        }

        #endregion Imports

        #region SDK functions, as the facades override them

        public virtual uint DeleteDirectoryItem(IntPtr item) { return Native.EdsDeleteDirectoryItem(item); }

        public virtual uint InitializeSdk() { return Native.EdsInitializeSDK(); }

        public virtual uint TerminateSdk() { return Native.EdsTerminateSDK(); }

        public virtual uint SetCameraAddedHandler(EDSDK.EdsCameraAddedHandler handler, IntPtr context) { return Native.EdsSetCameraAddedHandler(handler, IntPtr.Zero); }

        public virtual uint SetPropertyEventHandler(IntPtr camera, uint propEvent, EDSDK.EdsPropertyEventHandler handler, IntPtr context) { return Native.EdsSetPropertyEventHandler(camera, propEvent, handler, context); }

        public virtual uint SetObjectEventHandler(IntPtr camera, uint objEvent, EDSDK.EdsObjectEventHandler handler, IntPtr context) { return Native.EdsSetObjectEventHandler(camera, objEvent, handler, context); }

        public virtual uint SetCameraStateEventHandler(IntPtr camera, uint stateEvent, EDSDK.EdsStateEventHandler handler, IntPtr context) { return Native.EdsSetCameraStateEventHandler(camera, stateEvent, handler, context); }

        public virtual uint GetCameraList(out IntPtr list) { return Native.EdsGetCameraList(out list); }

        public virtual uint GetChildCount(IntPtr reference, out int count) { return Native.EdsGetChildCount(reference, out count); }

        public virtual uint GetChildAtIndex(IntPtr reference, int index, out IntPtr child) { return Native.EdsGetChildAtIndex(reference, index, out child); }

        public virtual uint GetDeviceInfo(IntPtr camera, out EDSDK.EdsDeviceInfo info) { return Native.EdsGetDeviceInfo(camera, out info); }

        public virtual uint OpenSession(IntPtr camera) { return Native.EdsOpenSession(camera); }

        public virtual uint CloseSession(IntPtr camera) { return Native.EdsCloseSession(camera); }

        /// <summary>
        ///     Releases a reference; returns the remaining reference count.
        /// </summary>
        public virtual uint Release(IntPtr reference) { return Native.EdsRelease(reference); }

        public virtual uint GetPropertySize(IntPtr reference, uint propID, int param, out EDSDK.EdsDataType type, out int size) { return Native.EdsGetPropertySize(reference, propID, param, out type, out size); }

        public virtual uint GetPropertyData(IntPtr reference, uint propID, int param, out uint property) { return Read(reference, propID, param, out property); }

        public virtual uint GetPropertyData(IntPtr reference, uint propID, int param, out EDSDK.EdsTime property) { return Read(reference, propID, param, out property); }

        public virtual uint GetPropertyString(IntPtr reference, uint propID, int param, out string property)
        {
            EDSDK.EdsDataType type;
            int size;
            Native.EdsGetPropertySize(reference, propID, 0, out type, out size);
            if (size == 0) size = 256;
            var ptr = Marshal.AllocHGlobal(size);
            var result = Native.EdsGetPropertyData(reference, propID, param, size, ptr);
            property = Marshal.PtrToStringAnsi(ptr);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        public virtual uint GetPropertyStringAlloc(IntPtr reference, uint propID, int param, out string property) { return GetPropertyString(reference, propID, param, out property); }

        public virtual uint GetPropertyData(IntPtr reference, uint propID, int param, out EDSDK.EdsFocusInfo property) { return Read(reference, propID, param, out property); }

        /// <summary>
        ///     Focus information of EDSDK 2.10, with 128 focus points.
        /// </summary>
        public virtual uint GetFocusInfo(IntPtr reference, uint propID, int param, out EDSDK.EdsFocusInfo210 property) { return Read(reference, propID, param, out property); }

        public virtual uint GetPropertyData(IntPtr reference, uint propID, int param, out EDSDK.EdsRational property) { return Read(reference, propID, param, out property); }

        public virtual uint GetPropertyData(IntPtr reference, uint propID, int param, out EDSDK.EdsPoint property) { return Read(reference, propID, param, out property); }

        public virtual uint GetPropertyData(IntPtr reference, uint propID, int param, out EDSDK.EdsRect property) { return Read(reference, propID, param, out property); }

        public virtual uint GetPropertyData(IntPtr reference, uint propID, int param, out EDSDK.EdsSize property) { return Read(reference, propID, param, out property); }

        public virtual uint GetPropertyData(IntPtr reference, uint propID, int param, out EDSDK.EdsHistogram property) { return Read(reference, propID, param, out property); }

        public virtual uint GetDirectoryItemInfo(IntPtr item, out EDSDK.EdsDirectoryItemInfo info)
        {
            DirectoryItemRecord record;
            var result = Native.EdsGetDirectoryItemInfo(item, out record);
            info.Size = record.Size;
            info.isFolder = record.IsFolder;
            info.GroupID = record.GroupId;
            info.Option = record.Option;
            info.szFileName = record.FileName;
            return result;
        }

        public virtual uint SendCommand(IntPtr camera, uint command, int param) { return Native.EdsSendCommand(camera, command, param); }

        public virtual uint SendStatusCommand(IntPtr camera, uint command, int param) { return Native.EdsSendStatusCommand(camera, command, param); }

        public virtual uint SetPropertyData(IntPtr reference, uint propID, int param, int size, [In, MarshalAs(UnmanagedType.AsAny)] object value) { return Native.EdsSetPropertyData(reference, propID, param, size, value); }

        public virtual uint GetPropertyDesc(IntPtr reference, uint propID, out EDSDK.EdsPropertyDesc desc) { return Native.EdsGetPropertyDesc(reference, propID, out desc); }

        public virtual uint CreateFileStream(string file, EDSDK.EdsFileCreateDisposition disposition, EDSDK.EdsAccess access, out IntPtr stream) { return Native.EdsCreateFileStream(file, disposition, access, out stream); }

        public virtual uint SetProgressCallback(IntPtr reference, EDSDK.EdsProgressCallback callback, EDSDK.EdsProgressOption option, IntPtr context) { return Native.EdsSetProgressCallback(reference, callback, option, context); }

        public virtual uint Download(IntPtr item, uint size, IntPtr stream) { return Native.EdsDownload(item, size, stream); }

        public virtual uint CreateImageRef(IntPtr stream, out IntPtr image) { return Native.EdsCreateImageRef(stream, out image); }

        public virtual uint GetImageInfo(IntPtr image, EDSDK.EdsImageSource source, out EDSDK.EdsImageInfo info) { return Native.EdsGetImageInfo(image, source, out info); }

        public virtual uint CreateMemoryStreamFromPointer(IntPtr buffer, uint size, out IntPtr stream) { return Native.EdsCreateMemoryStreamFromPointer(buffer, size, out stream); }

        public virtual uint GetImage(IntPtr image, EDSDK.EdsImageSource source, EDSDK.EdsTargetImageType type, EDSDK.EdsRect rect, EDSDK.EdsSize size, IntPtr stream) { return Native.EdsGetImage(image, source, type, rect, size, stream); }

        public virtual uint GetPointer(IntPtr stream, out IntPtr pointer) { return Native.EdsGetPointer(stream, out pointer); }

        public virtual uint DownloadThumbnail(IntPtr item, IntPtr stream) { return Native.EdsDownloadThumbnail(item, stream); }

        public virtual uint GetLength(IntPtr stream, out uint length) { return Native.EdsGetLength(stream, out length); }

        public virtual uint CreateMemoryStream(uint size, out IntPtr stream) { return Native.EdsCreateMemoryStream(size, out stream); }

        public virtual uint CreateEvfImageRef(IntPtr stream, out IntPtr evfImage) { return Native.EdsCreateEvfImageRef(stream, out evfImage); }

        public virtual uint DownloadEvfImage(IntPtr camera, IntPtr evfImage) { return Native.EdsDownloadEvfImage(camera, evfImage); }

        public virtual uint DownloadCancel(IntPtr item) { return Native.EdsDownloadCancel(item); }

        public virtual uint DownloadComplete(IntPtr item) { return Native.EdsDownloadComplete(item); }

        public virtual uint SetCapacity(IntPtr camera, EDSDK.EdsCapacity capacity) { return Native.EdsSetCapacity(camera, capacity); }

        public virtual uint GetVolumeInfo(IntPtr volume, out EDSDK.EdsVolumeInfo info) { return Native.EdsGetVolumeInfo(volume, out info); }

        private static uint Read<T>(IntPtr reference, uint propID, int param, out T property)
        {
            var size = Marshal.SizeOf(typeof(T));
            var ptr = Marshal.AllocHGlobal(size);
            var result = Native.EdsGetPropertyData(reference, propID, param, size, ptr);
            property = result == EDSDK.EDS_ERR_OK ? (T)Marshal.PtrToStructure(ptr, typeof(T)) : default(T);
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        #endregion

        #region The same functions under the names the controller, the storage browser and the property types use

        public uint Initialize() { return InitializeSdk(); }
        public uint GetPropertyUInt(IntPtr reference, uint propID, int param, out uint value) { return GetPropertyData(reference, propID, param, out value); }
        public uint SetPropertyValue(IntPtr reference, uint propID, int param, int size, object value) { return SetPropertyData(reference, propID, param, size, value); }
        public uint ReleaseRef(IntPtr reference) { return Release(reference); }

        public uint EdsGetChildCount(IntPtr reference, out int count) { return GetChildCount(reference, out count); }
        public uint EdsGetChildAtIndex(IntPtr reference, int index, out IntPtr child) { return GetChildAtIndex(reference, index, out child); }
        public uint EdsRelease(IntPtr reference) { return Release(reference); }
        public uint EdsGetVolumeInfo(IntPtr volume, out EDSDK.EdsVolumeInfo info) { return GetVolumeInfo(volume, out info); }
        public uint EdsGetDirectoryItemInfo(IntPtr item, out EDSDK.EdsDirectoryItemInfo info) { return GetDirectoryItemInfo(item, out info); }

        public uint GetPropertyData(IntPtr reference, uint propID, int param, out EDSDK.EdsFocusInfo210 value) { return GetFocusInfo(reference, propID, param, out value); }

        #endregion

        #region Configuration

        /// <summary>SDK label and generation, set by each facade.</summary>
        protected string nn = "EDSDK";
        protected int no = 1;

        /// <summary>Display name of a camera: model, then serial number.</summary>
        public static string nm = "{0} SN{1}";

        /// <summary>Cameras share the SDK object that connected them instead of getting one of their own.</summary>
        public static bool nk;

        /// <summary>The controller keeps the SDK object it is given.</summary>
        public static bool UseExistingInstance;

        /// <summary>The controller's worker thread runs at the highest priority.</summary>
        public static bool UseHighPriority;

        /// <summary>The window that the controller posts its results to.</summary>
        public static Form OwnerForm;

        public static bool IsUnlicensed;

        /// <summary>The cameras found by the last scan, as CameraDescriptor.</summary>
        public static ArrayList Cameras = new ArrayList();

        #endregion

        #region Camera list

        /// <summary>
        ///     A camera as a session is opened for it: model name, port and serial number.
        /// </summary>
        public class CameraInfo
        {
            public string Name = "";
            public string b = "";
            public string B = "";
            public IntPtr Handle;

            // the names the main window's camera list uses
            public string GetName() { return string.Format(nm, Name, B); }
            public string Displayname { get { return GetName(); } }
            public string GetDescription() { return Name; }
            public bool HasGenericName() { return string.IsNullOrEmpty(B); }
        }

        /// <summary>
        ///     A camera found by a scan.
        /// </summary>
        public class CameraDescriptor : CameraInfo
        {
            public bool IsAvailable = true;
            public CameraSession Session;
        }

        #endregion

        #region SDK life cycle

        private EDSDK.EdsCameraAddedHandler cameraAddedHandler;

        /// <summary>
        ///     Registers for cameras that are plugged in; after Initialize.
        /// </summary>
        public void Start()
        {
            cameraAddedHandler = new EDSDK.EdsCameraAddedHandler(OnCameraAdded);
            uint error = SetCameraAddedHandler(cameraAddedHandler, IntPtr.Zero);
            if (error != EDSDK.EDS_ERR_OK)
                throw new CameraException(Resources.EDSDK_InitializeFailed + Resources.EDSDK_CameraAddedHandler, error);
        }

        private uint OnCameraAdded(IntPtr context)
        {
            return EDSDK.EDS_ERR_OK;
        }

        public void Stop()
        {
            uint error = TerminateSdk();
            if (error != EDSDK.EDS_ERR_OK)
                throw new CameraException(Resources.EDSDK_TerminateFailed, error);
        }

        /// <summary>
        ///     Refills Cameras with the cameras the SDK lists; those with an open session stay as they are.
        /// </summary>
        public void ScanForCameras()
        {
            IntPtr list;
            int count;
            uint error = GetCameraList(out list);
            if (error != EDSDK.EDS_ERR_OK)
                throw new CameraException(string.Format(Resources.EDSDK_NoCameraList, error), error);
            try
            {
                error = GetChildCount(list, out count);
                if (error != EDSDK.EDS_ERR_OK)
                    throw new CameraException(string.Format(Resources.EDSDK_CantGetCameraCount, error), error);
                var found = new ArrayList();
                for (int index = 0; index < count; index++)
                {
                    IntPtr camera;
                    EDSDK.EdsDeviceInfo info;
                    error = GetChildAtIndex(list, index, out camera);
                    if (error == EDSDK.EDS_ERR_OK)
                        error = GetDeviceInfo(camera, out info);
                    else
                        info = new EDSDK.EdsDeviceInfo();
                    if (error != EDSDK.EDS_ERR_OK)
                        throw new CameraException(string.Format(Resources.EDSDK_CantGetDeviceAtIndex, index, error), error);
                    CameraDescriptor known = null;
                    lock (Cameras)
                        foreach (CameraDescriptor descriptor in Cameras)
                            if (!descriptor.IsAvailable && descriptor.b == info.szPortName && descriptor.Name == info.szDeviceDescription)
                                known = descriptor;
                    if (known != null)
                    {
                        Release(camera);
                        found.Add(known);
                    }
                    else
                        found.Add(new CameraDescriptor { Name = info.szDeviceDescription, b = info.szPortName, Handle = camera });
                }
                lock (Cameras)
                {
                    foreach (CameraDescriptor descriptor in Cameras)
                        if (descriptor.IsAvailable && !found.Contains(descriptor))
                            Release(descriptor.Handle);
                    Cameras.Clear();
                    Cameras.AddRange(found);
                }
                if (count == 0)
                    throw new CameraException(string.Format(Resources.EDSDK_NoCamerasDetected, error), error);
            }
            finally
            {
                Release(list);
            }
        }

        /// <summary>
        ///     Opens a session with a scanned camera and connects a CameraSession to it.
        /// </summary>
        public bool Connect(CameraDescriptor info)
        {
            uint error = OpenSession(info.Handle);
            if (error != EDSDK.EDS_ERR_OK)
                throw new CameraException(string.Format(Resources.EDSDK_CantGetCameraAtIndex, Cameras.IndexOf(info), error), error);
            string serial;
            if (GetPropertyString(info.Handle, 0x15, 0, out serial) == EDSDK.EDS_ERR_OK)
                info.B = serial;
            var session = new CameraSession(this, info);
            if (!session.Open(info.Handle, OwnerForm, no))
                throw new CameraException(Resources.EDSDK_CantConnect, error);
            info.Session = session;
            info.IsAvailable = false;
            return true;
        }

        public void Disconnect(CameraSession session)
        {
            session.Disconnect();
            uint error = CloseSession(session.cameraHandle);
            lock (Cameras)
                foreach (CameraDescriptor descriptor in Cameras)
                    if (descriptor.Session == session)
                    {
                        descriptor.Session = null;
                        descriptor.IsAvailable = true;
                    }
            if (error != EDSDK.EDS_ERR_OK)
                throw new SdkFailure("Can't close the camera's session", error);
        }

        #endregion

        #region Images

        /// <summary>
        ///     Downloads the image that the camera asks to transfer into the session's folder (the temp
        ///     folder where it has none); Rating is EDS_ERR_DEVICE_BUSY when the camera is busy.
        /// </summary>
        public ImageFile DownloadImage(IntPtr item, CameraSession session)
        {
            var image = new ImageFile();
            EDSDK.EdsDirectoryItemInfo info;
            uint error = GetDirectoryItemInfo(item, out info);
            if (error == EDSDK.EDS_ERR_OK)
            {
                string folder = string.IsNullOrEmpty(session.lastFolderName) ? Path.GetTempPath() : session.lastFolderName;
                string path = Path.Combine(folder, info.szFileName);
                IntPtr stream;
                error = CreateFileStream(path, EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.ReadWrite, out stream);
                if (error == EDSDK.EDS_ERR_OK)
                {
                    error = Download(item, info.Size, stream);
                    if (error == EDSDK.EDS_ERR_OK)
                        error = DownloadComplete(item);
                    else
                        DownloadCancel(item);
                    Release(stream);
                }
                image.Name = info.szFileName;
                image.Size = info.Size;
                image.GroupID = info.GroupID;
                image.FullPathName = path;
                image.IsRawFile = !info.szFileName.ToUpper().EndsWith(".JPG");
                session.lastFileName = path;
            }
            if (error == EDSDK.EDS_ERR_DEVICE_BUSY)
                image.Rating = EDSDK.EDS_ERR_DEVICE_BUSY;
            else if (error != EDSDK.EDS_ERR_OK)
                throw new SdkFailure(string.Format("Can't download {0}", image.Name), error);
            return image;
        }

        /// <summary>
        ///     Downloads an image that was saved on the card.
        /// </summary>
        public ImageFile DownloadCameraItem(IntPtr item, CameraSession session)
        {
            return DownloadImage(item, session);
        }

        /// <summary>
        ///     Downloads an image found by browsing the card.
        /// </summary>
        public ImageFile DownloadCameraStorageItem(IntPtr item, CameraSession session)
        {
            return DownloadImage(item, session);
        }

        /// <summary>
        ///     Fetches a live view frame with its settings; null while the camera has none ready.
        /// </summary>
        public ImageFile GetEvfImage(CameraSession session)
        {
            IntPtr stream, evf, pointer;
            uint length;
            ImageFile image = null;
            uint error = CreateMemoryStream(0, out stream);
            if (error != EDSDK.EDS_ERR_OK)
                throw new SdkFailure("Can't create a live view stream", error);
            error = CreateEvfImageRef(stream, out evf);
            if (error == EDSDK.EDS_ERR_OK)
            {
                if (DownloadEvfImage(session.cameraHandle, evf) == EDSDK.EDS_ERR_OK && GetPointer(stream, out pointer) == EDSDK.EDS_ERR_OK
                    && GetLength(stream, out length) == EDSDK.EDS_ERR_OK)
                {
                    image = new ImageFile(this);
                    var bytes = new byte[length];
                    Marshal.Copy(pointer, bytes, 0, (int)length);
                    image.Image = bytes;
                    image.Size = length;
                    image.Preview = new Bitmap(new MemoryStream(bytes));
                    image.Dimensions = new ImageSize(image.Preview.Width, image.Preview.Height);
                    foreach (CameraSdk.PropertyBase property in image.EvfSettings)
                        property.ReadValue(evf);
                }
                Release(evf);
            }
            Release(stream);
            return image;
        }

        #endregion

        #region Labels and values

        /// <summary>
        ///     Member names and values of a value table; empty for a type that is not an enum.
        /// </summary>
        public virtual Dictionary<string, int> GetEnumMap(Type enumType)
        {
            var map = new Dictionary<string, int>();
            if (enumType != null && enumType.IsEnum)
                foreach (object value in Enum.GetValues(enumType))
                    map[Enum.GetName(enumType, value)] = unchecked((int)Convert.ToInt64(value));
            return map;
        }

        /// <summary>
        ///     Member name of a raw value, or null when the table has none.
        /// </summary>
        public virtual string GetEnumName(Type t, int value)
        {
            if (t == null || !t.IsEnum)
                return null;
            object member = Enum.ToObject(t, Enum.GetUnderlyingType(t) == typeof(uint) ? (object)unchecked((uint)value) : value);
            return Enum.IsDefined(t, member) ? Enum.GetName(t, member) : null;
        }

        /// <summary>
        ///     The label of a member name: T1_125 is "1/125", T0s3 is 0"3, f5_6 is "f5.6", ISO_100 is "100",
        ///     M1_1_3 is "-1 1/3"; a half-stop name (_1_2) has the label of its third-stop twin. Labels and
        ///     other names are returned as they are.
        /// </summary>
        public static string LabelOf(Type t, string name)
        {
            if (name == null || name.Length < 2 || !char.IsDigit(name[1]) && !name.StartsWith("ISO_"))
                return name;
            if (t == typeof(EDSDK.EdsTv) && name[0] == 'T')
            {
                string body = HalfStopless(name.Substring(1));
                return body.Contains("s") ? body.Replace('s', '"') : body.Replace('_', '/');
            }
            if (t == typeof(EDSDK.EdsAv) && name[0] == 'f')
                return HalfStopless(name).Replace('_', '.');
            if (t == typeof(EDSDK.EdsISO) && name.StartsWith("ISO_"))
                return name.Substring(4);
            if (t == typeof(EDSDK.EdsExposureCompensation) && (name[0] == 'P' || name[0] == 'M'))
            {
                string sign = name[0] == 'M' ? "-" : "";
                string[] parts = name.Substring(1).Split('_');
                if (parts.Length == 3)
                    return string.Format("{0}{1} {2}/{3}", sign, parts[0], parts[1], parts[2]);
                if (parts.Length == 2)
                    return string.Format("{0}{1}/{2}", sign.Length > 0 ? "- " : "", parts[0], parts[1]);
                return sign + parts[0];
            }
            return name;
        }

        private static string HalfStopless(string name)
        {
            return name.EndsWith("_1_2") && name.Length > 4 ? name.Substring(0, name.Length - 4) : name;
        }

        /// <summary>
        ///     The number behind a member name or label: Tv in seconds, Av as an f-number, ISO, exposure
        ///     compensation in EV. dflt where there is none ("Bulb", "Auto", "").
        /// </summary>
        public static double ValueOf(Type t, string nameOrLabel, double dflt)
        {
            string label = LabelOf(t, nameOrLabel);
            if (label == null)
                return dflt;
            if (string.Compare(label, "Zero", true) == 0)
                return 0.0;
            label = label.TrimStart('f').Replace('"', '.').Replace("- ", "-");
            double sign = label.StartsWith("-") ? -1.0 : 1.0;
            double value = 0.0;
            foreach (string part in label.TrimStart('-').Split(' '))
            {
                string[] fraction = part.Split('/');
                double numerator, denominator = 1.0;
                if (!double.TryParse(fraction[0], NumberStyles.Float, CultureInfo.InvariantCulture, out numerator)
                    || fraction.Length > 1 && !double.TryParse(fraction[1], NumberStyles.Float, CultureInfo.InvariantCulture, out denominator))
                    return dflt;
                value += numerator / denominator;
            }
            return sign * value;
        }

        #endregion
    }
}
