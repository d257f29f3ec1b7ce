/*
 * Wraps a native camera SDK library behind the overridable members of a property-context base
 * class, so callers work through instance methods instead of calling the native entry points
 * directly. Most overrides forward straight to a private DllImport declaration and return its uint
 * result code unchanged. The property getters do more: they allocate an unmanaged buffer, let the
 * native call fill it, copy it into a managed value, and free the buffer before returning. A few
 * wrappers convert between 64-bit native sizes and the 32-bit values in the overridden signatures.
 * The enum helpers swap certain image-quality enum types for alternative ones before delegating to
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using System.Drawing;

namespace App.Events.Jobs
{
    /// <summary>
    /// Each public override here pairs with one native import below; the native calls are stateless
    /// from this class's point of view, since it keeps no handles or fields of its own beyond the
    /// version values set in the constructor.
    /// </summary>
    public class EdsdkAdapter : App.Events.Core.PropertyContext
    {
        /// <summary>
        /// Relative path of the native library shared by every DllImport below; the runtime loads
        /// it the first time any of these imports is called, not when the class is constructed.
        /// </summary>
        private const string EdsDll = "EDSDKDll3.5/EDSDK.dll";

        #region एक्सटर्नल
        #region initialization DLL functions

        /// <summary>
        /// Every import returns a uint result code; GetFocusInfo treats 0 as success, and the other
        /// wrappers hand the code back without inspecting it.
        /// </summary>
        [DllImport(EdsDll)]
        private static extern uint EdsInitializeSDK();
        [DllImport(EdsDll)]
        private static extern uint EdsTerminateSDK();

        /// <summary>
        /// The native side keeps the delegate passed here as a function pointer, so the caller must
        /// keep the delegate object referenced for as long as it stays registered, or the garbage
        /// collector may reclaim it while the library can still call it.
        /// </summary>
        [DllImport(EdsDll)]
        private static extern uint EdsSetCameraAddedHandler(SOLDAFEN.EDSDK.EdsCameraAddedHandler inHandler, IntPtr inContext);
        [DllImport(EdsDll)]
        private static extern uint EdsSetPropertyEventHandler(IntPtr inCameraRef, uint inEvent, SOLDAFEN.EDSDK.EdsPropertyEventHandler inPropertyEventHandler, IntPtr inContext);
        [DllImport(EdsDll)]
        private static extern uint EdsSetObjectEventHandler(IntPtr inCameraRef, uint inEvent, SOLDAFEN.EDSDK.EdsObjectEventHandler inObjectEventHandler, IntPtr inContext);
        [DllImport(EdsDll)]
        private static extern uint EdsSetCameraStateEventHandler(IntPtr inCameraRef, uint inEvent, SOLDAFEN.EDSDK.EdsStateEventHandler inStateEventHandler, IntPtr inContext);
        #endregion

        #region camera control functions

        /// <summary>
        /// Camera enumeration is a three-step sequence: fetch the list handle here, ask it for its
        /// count, then fetch each child by an index from 0 to count minus 1.
        /// </summary>
        [DllImport(EdsDll)]
        private static extern uint EdsGetCameraList(out IntPtr outCameraListRef);
        [DllImport(EdsDll)]
        private static extern uint EdsGetChildCount(IntPtr inListRef, out Int32 outCount);
        [DllImport(EdsDll)]
        private static extern uint EdsGetChildAtIndex(IntPtr inListRef, Int32 inIndex, out IntPtr outRef);
        [DllImport(EdsDll)]
        private static extern uint EdsGetDeviceInfo(IntPtr inCameraRef, out SOLDAFEN.EDSDK.EdsDeviceInfo outDeviceInfo);
        [DllImport(EdsDll)]
        private static extern uint EdsOpenSession(IntPtr inCameraRef);
        [DllImport(EdsDll)]
        private static extern uint EdsCloseSession(IntPtr inCameraRef);
        [DllImport(EdsDll)]
        private static extern uint EdsRelease(IntPtr inRef);

        /// <summary>
        /// Reports the data type and byte size of a property; the string and focus-info getters
        /// call this first so they know how large a buffer to allocate before reading the data.
        /// </summary>
        [DllImport(EdsDll)]
        private static extern uint EdsGetPropertySize(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out SOLDAFEN.EDSDK.EdsDataType outDataType, out Int32 outSize);
        /// <summary>
        /// Writes the property value into a caller-supplied unmanaged buffer of inPropertySize
        /// bytes; every typed getter below passes a buffer it allocated with AllocHGlobal.
        /// </summary>
        [DllImport(EdsDll)]
        private static extern uint EdsGetPropertyData(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, Int32 inPropertySize, IntPtr outPropertyData);
        /// <summary>
        /// Only the 64-bit form of the directory-item struct is imported; GetDirectoryItemInfo
        /// narrows it to the 32-bit struct its signature requires.
        /// </summary>
        [DllImport(EdsDll)]
        private static extern uint EdsGetDirectoryItemInfo(IntPtr inDirItemRef, out SOLDAFEN.EDSDK.EdsDirectoryItemInfo64 outDirItemInfo);
        [DllImport(EdsDll)]
        private static extern uint EdsSendCommand(IntPtr inCameraRef, uint inCommand, int inParam);
        [DllImport(EdsDll)]
        private static extern uint EdsSendStatusCommand(IntPtr inCameraRef, uint inCommand, Int32 inParam);
        /// <summary>
        /// AsAny lets any managed object be passed, with the marshaler choosing the native layout
        /// from the object's runtime type at the moment of the call.
        /// </summary>
        [DllImport(EdsDll)]
        private static extern uint EdsSetPropertyData(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, Int32 inPropertySize, [MarshalAs(UnmanagedType.AsAny), In] object inPropertyData);

        [DllImport(EdsDll)]
        private static extern uint EdsGetPropertyDesc(IntPtr inCameraRef, uint inPropertyID, out SOLDAFEN.EDSDK.EdsPropertyDesc outPropertyDesc);

        #endregion

        #region stream functions

        [DllImport(EdsDll)]
        private static extern uint EdsCreateFileStream(string fileName, SOLDAFEN.EDSDK.EdsFileCreateDisposition inCreateDisposition, SOLDAFEN.EDSDK.EdsAccess inDesiredAccess, out IntPtr outStream);

        #endregion

        #region Progress Callback

        /// <summary>
        /// As with the event handlers, the progress delegate must stay referenced by the caller
        /// while the native side may still invoke it.
        /// </summary>
        [DllImport(EdsDll)]
        private static extern uint EdsSetProgressCallback(IntPtr inRef, SOLDAFEN.EDSDK.EdsProgressCallback inProgressCallback, SOLDAFEN.EDSDK.EdsProgressOption inProgressOption, IntPtr inContext);

        #endregion

        #region  image handle functions

        [DllImport(EdsDll)]
        private static extern uint EdsCreateImageRef(IntPtr inStreamRef, out IntPtr outImageRef);
        [DllImport(EdsDll)]
        private static extern uint EdsGetImageInfo(IntPtr inImageRef, SOLDAFEN.EDSDK.EdsImageSource inImageSource, out SOLDAFEN.EDSDK.EdsImageInfo outImageInfo);
        [DllImport(EdsDll)]
        private static extern uint EdsGetImage(IntPtr inImageRef, SOLDAFEN.EDSDK.EdsImageSource inImageSource, SOLDAFEN.EDSDK.EdsTargetImageType inImageType, SOLDAFEN.EDSDK.EdsRect inSrcRect, SOLDAFEN.EDSDK.EdsSize inDstSize, IntPtr outStreamRef);
        /// <summary>
        /// Returns a pointer into a stream's own buffer, such as one made by EdsCreateMemoryStream.
        /// </summary>
        [DllImport(EdsDll)]
        private static extern uint EdsGetPointer(IntPtr inStreamRef, out IntPtr outPointer);

        [DllImport(EdsDll)]
        private static extern uint EdsDownloadThumbnail(IntPtr inDirItemRef, IntPtr outStreamRef);

        #endregion

        #region EVF (liveview) image handle functions

        [DllImport(EdsDll)]
        private static extern uint EdsCreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef);
        [DllImport(EdsDll)]
        private static extern uint EdsDownloadEvfImage(IntPtr inCameraRef, IntPtr outEvfImageRef);

        #endregion

        #region camera image transmission download functions

        [DllImport(EdsDll)]
        private static extern uint EdsDownloadCancel(IntPtr inRef);
        [DllImport(EdsDll)]
        private static extern uint EdsDownloadComplete(IntPtr inRef);

        #endregion

        #region Following are extended API for Version 3.0

        [DllImport(EdsDll)]
        private static extern uint EdsSetCapacity(IntPtr inCameraRef, SOLDAFEN.EDSDK.EdsCapacity inCapacity);

        /// <summary>
        /// Unlike the other imports this one is public, so it can also be called directly as
        /// EdsdkAdapter.EdsGetVolumeInfo without an instance; the GetVolumeInfo override forwards
        /// to it.
        /// </summary>
        [DllImport(EdsDll)]
        public static extern uint EdsGetVolumeInfo(IntPtr inVolumeRef, out SOLDAFEN.EDSDK.EdsVolumeInfo outVolumeInfo);

        [DllImport(EdsDll)]
        private static extern uint EdsDeleteDirectoryItem(IntPtr inDirItemRef);

        #endregion

        #region Following are extended API for Version 3.3

        /// <summary>
        /// The imports in this region use 64-bit sizes; the overrides that wrap them take or return
        /// UInt32 and convert at the boundary.
        /// </summary>
        [DllImport(EdsDll)]
        private static extern uint EdsDownload(IntPtr inDirItemRef, UInt64 inReadSize, IntPtr outStream);
        [DllImport(EdsDll)]
        private static extern uint EdsCreateMemoryStream(UInt64 inBufferSize, out IntPtr outStreamRef);
        [DllImport(EdsDll)]
        private static extern uint EdsCreateMemoryStreamFromPointer(IntPtr inUserBuffer, UInt64 inBufferSize, out IntPtr outStreamRef);
        [DllImport(EdsDll)]
        private static extern uint EdsGetLength(IntPtr inStreamRef, out UInt64 outLength);

        #endregion
        #endregion

        #region Dll public functions

        /// <summary>
        /// Must succeed before the other SDK calls are made, and TerminateSdk is its counterpart
        /// when the SDK is no longer needed.
        /// </summary>
        public override uint InitializeSdk()
        {
            var e = EdsdkAdapter.EdsInitializeSDK();
            return e;
        }

        public override uint TerminateSdk()
        {
            return EdsdkAdapter.EdsTerminateSDK();
        }

        /// <summary>
        /// The native call always receives IntPtr.Zero as its context; the inContext argument is
        /// not forwarded.
        /// </summary>
        public override uint SetCameraAddedHandler(SOLDAFEN.EDSDK.EdsCameraAddedHandler inHandler, IntPtr inContext)
        {
            return EdsdkAdapter.EdsSetCameraAddedHandler(inHandler, IntPtr.Zero);
        }

        public override uint SetPropertyEventHandler(IntPtr inCameraRef, uint inEvent, SOLDAFEN.EDSDK.EdsPropertyEventHandler inPropertyEventHandler, IntPtr inContext)
        {
            return EdsdkAdapter.EdsSetPropertyEventHandler(inCameraRef, inEvent, inPropertyEventHandler, inContext);
        }

        public override uint SetObjectEventHandler(IntPtr inCameraRef, uint inEvent, SOLDAFEN.EDSDK.EdsObjectEventHandler inObjectEventHandler, IntPtr inContext)
        {
            return EdsdkAdapter.EdsSetObjectEventHandler(inCameraRef, inEvent, inObjectEventHandler, inContext);
        }

        public override uint SetStateEventHandler(IntPtr inCameraRef, uint inEvent, SOLDAFEN.EDSDK.EdsStateEventHandler inStateEventHandler, IntPtr inContext)
        {
            return EdsdkAdapter.EdsSetCameraStateEventHandler(inCameraRef, inEvent, inStateEventHandler, inContext);
        }


        public override uint GetCameraList(out IntPtr outCameraListRef)
        {
            return EdsdkAdapter.EdsGetCameraList(out outCameraListRef);
        }

        public override uint GetChildCount(IntPtr inListRef, out Int32 outCount)
        {
            return EdsdkAdapter.EdsGetChildCount(inListRef, out outCount);
        }

        public override uint GetChildAtIndex(IntPtr inListRef, Int32 inIndex, out IntPtr outRef)
        {
            return EdsdkAdapter.EdsGetChildAtIndex(inListRef, inIndex, out outRef);
        }

        public override uint GetDeviceInfo(IntPtr inCameraRef, out SOLDAFEN.EDSDK.EdsDeviceInfo outDeviceInfo)
        {
            return EdsdkAdapter.EdsGetDeviceInfo(inCameraRef, out outDeviceInfo);
        }

        public override uint OpenSession(IntPtr inCameraRef)
        {
            return EdsdkAdapter.EdsOpenSession(inCameraRef);
        }

        public override uint CloseSession(IntPtr inCameraRef)
        {
            return EdsdkAdapter.EdsCloseSession(inCameraRef);
        }

        public override uint ReleaseHandle(IntPtr inRef)
        {
            return EdsdkAdapter.EdsRelease(inRef);
        }

        public override uint GetPropertySize(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out SOLDAFEN.EDSDK.EdsDataType outDataType, out Int32 outSize)
        {
            return EdsdkAdapter.EdsGetPropertySize(inCameraRef, inPropertyID, inParam, out outDataType, out outSize);
        }

        /// <summary>
        /// Fixed-size getter pattern used by this and the Time, Rational, Point, Rect, Size and
        /// Histogram getters: the buffer size comes from Marshal.SizeOf of the target type, and the
        /// buffer is freed before returning.
        /// </summary>
        public override uint GetPropertyUInt32(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out uint outPropertyData)
        {
            Int32 outDataSize = Marshal.SizeOf(typeof(UInt32));
            IntPtr outDataPtr = Marshal.AllocHGlobal(outDataSize);
            uint ret = EdsdkAdapter.EdsGetPropertyData(inCameraRef, inPropertyID, inParam, outDataSize, outDataPtr);
            // The buffer is read whatever ret holds, so callers should check the returned code
            // before trusting the out value.
            outPropertyData = (uint)Marshal.PtrToStructure(outDataPtr, typeof(UInt32));
            Marshal.FreeHGlobal(outDataPtr);
            return ret;
        }

        public override uint GetPropertyTime(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out SOLDAFEN.EDSDK.EdsTime outTime)
        {
            Int32 outDataSize = Marshal.SizeOf(typeof(SOLDAFEN.EDSDK.EdsTime));
            IntPtr outDataPtr = Marshal.AllocHGlobal(outDataSize);
            uint ret = EdsdkAdapter.EdsGetPropertyData(inCameraRef, inPropertyID, inParam, outDataSize, outDataPtr);
            outTime = (SOLDAFEN.EDSDK.EdsTime)Marshal.PtrToStructure(outDataPtr, typeof(SOLDAFEN.EDSDK.EdsTime));
            Marshal.FreeHGlobal(outDataPtr);
            return ret;
        }

        public override uint GetPropertyString(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out string outString)
        {
            Int32 outDataSize = 0;
            SOLDAFEN.EDSDK.EdsDataType outDataType;
            // Size is queried with parameter 0 and its result code is replaced by the data call's
            // code below, so only the second call's code reaches the caller.
            uint ret = EdsdkAdapter.EdsGetPropertySize(inCameraRef, inPropertyID, 0, out outDataType, out outDataSize);
            // When the size query reports 0 bytes, a 256-byte buffer is used instead, so the data
            // call still gets a non-empty buffer to write into.
            if (outDataSize == 0)
                outDataSize = 256;
            IntPtr outDataPtr = Marshal.AllocHGlobal(outDataSize);
            ret = EdsdkAdapter.EdsGetPropertyData(inCameraRef, inPropertyID, inParam, outDataSize, outDataPtr);
            // Copies bytes up to the first null byte and decodes them as ANSI text; the rest of
            // the buffer is ignored.
            outString = Marshal.PtrToStringAnsi(outDataPtr);
            Marshal.FreeHGlobal(outDataPtr);
            return ret;
        }

        /// <summary>
        /// Follows the same steps as GetPropertyString: size query, 256-byte fallback, data read,
        /// ANSI decode, free.
        /// </summary>
        public override uint GetPropertyText(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out string outString)
        {
            Int32 outDataSize = 0;
            SOLDAFEN.EDSDK.EdsDataType outDataType;
            uint ret = EdsdkAdapter.EdsGetPropertySize(inCameraRef, inPropertyID, 0, out outDataType, out outDataSize);
            if (outDataSize == 0)
                outDataSize = 256;
            IntPtr outDataPtr = Marshal.AllocHGlobal(outDataSize);
            ret = EdsdkAdapter.EdsGetPropertyData(inCameraRef, inPropertyID, inParam, outDataSize, outDataPtr);
            outString = Marshal.PtrToStringAnsi(outDataPtr);
            Marshal.FreeHGlobal(outDataPtr);
            return ret;
        }

        public override uint GetFocusInfo(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out SOLDAFEN.EDSDK.EdsFocusInfo outFocusInfo)
        {
            Int32 outDataSize = 0;
            SOLDAFEN.EDSDK.EdsDataType outDataType;
            uint ret = EdsdkAdapter.EdsGetPropertySize(inCameraRef, inPropertyID, 0, out outDataType, out outDataSize);
            // No fallback size here: the buffer is exactly what the size query reported, unlike
            // the string getters' 256-byte default.
            IntPtr outDataPtr = Marshal.AllocHGlobal(outDataSize);
            ret = EdsdkAdapter.EdsGetPropertyData(inCameraRef, inPropertyID, inParam, outDataSize, outDataPtr);
            // Unlike the other getters, the buffer is copied into the struct only on a zero
            // result; on any other code the caller receives a default-initialized EdsFocusInfo.
            if (ret == 0u)
                outFocusInfo = (SOLDAFEN.EDSDK.EdsFocusInfo)Marshal.PtrToStructure(outDataPtr, typeof(SOLDAFEN.EDSDK.EdsFocusInfo));
            else
                outFocusInfo = default(SOLDAFEN.EDSDK.EdsFocusInfo);
            Marshal.FreeHGlobal(outDataPtr);
            return ret;
        }

        public override uint GetRational(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out SOLDAFEN.EDSDK.EdsRational outRational)
        {
            Int32 outDataSize = Marshal.SizeOf(typeof(SOLDAFEN.EDSDK.EdsRational));
            IntPtr outDataPtr = Marshal.AllocHGlobal(outDataSize);
            uint ret = EdsdkAdapter.EdsGetPropertyData(inCameraRef, inPropertyID, inParam, outDataSize, outDataPtr);
            outRational = (SOLDAFEN.EDSDK.EdsRational)Marshal.PtrToStructure(outDataPtr, typeof(SOLDAFEN.EDSDK.EdsRational));
            Marshal.FreeHGlobal(outDataPtr);
            return ret;
        }

        public override uint GetPoint(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out SOLDAFEN.EDSDK.EdsPoint outPoint)
        {
            Int32 outDataSize = Marshal.SizeOf(typeof(SOLDAFEN.EDSDK.EdsPoint));
            IntPtr outDataPtr = Marshal.AllocHGlobal(outDataSize);
            uint ret = EdsdkAdapter.EdsGetPropertyData(inCameraRef, inPropertyID, inParam, outDataSize, outDataPtr);
            outPoint = (SOLDAFEN.EDSDK.EdsPoint)Marshal.PtrToStructure(outDataPtr, typeof(SOLDAFEN.EDSDK.EdsPoint));
            Marshal.FreeHGlobal(outDataPtr);
            return ret;
        }

        public override uint GetRect(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out SOLDAFEN.EDSDK.EdsRect outRect)
        {
            Int32 outDataSize = Marshal.SizeOf(typeof(SOLDAFEN.EDSDK.EdsRect));
            IntPtr outDataPtr = Marshal.AllocHGlobal(outDataSize);
            uint ret = EdsdkAdapter.EdsGetPropertyData(inCameraRef, inPropertyID, inParam, outDataSize, outDataPtr);
            outRect = (SOLDAFEN.EDSDK.EdsRect)Marshal.PtrToStructure(outDataPtr, typeof(SOLDAFEN.EDSDK.EdsRect));
            Marshal.FreeHGlobal(outDataPtr);
            return ret;
        }

        public override uint GetSize(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out SOLDAFEN.EDSDK.EdsSize outSize)
        {
            Int32 outDataSize = Marshal.SizeOf(typeof(SOLDAFEN.EDSDK.EdsSize));
            IntPtr outDataPtr = Marshal.AllocHGlobal(outDataSize);
            uint ret = EdsdkAdapter.EdsGetPropertyData(inCameraRef, inPropertyID, inParam, outDataSize, outDataPtr);
            outSize = (SOLDAFEN.EDSDK.EdsSize)Marshal.PtrToStructure(outDataPtr, typeof(SOLDAFEN.EDSDK.EdsSize));
            Marshal.FreeHGlobal(outDataPtr);
            return ret;
        }

        public override uint GetHistogram(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, out SOLDAFEN.EDSDK.EdsHistogram outHistogram)
        {
            Int32 outDataSize = Marshal.SizeOf(typeof(SOLDAFEN.EDSDK.EdsHistogram));
            IntPtr outDataPtr = Marshal.AllocHGlobal(outDataSize);
            uint ret = EdsdkAdapter.EdsGetPropertyData(inCameraRef, inPropertyID, inParam, outDataSize, outDataPtr);
            outHistogram = (SOLDAFEN.EDSDK.EdsHistogram)Marshal.PtrToStructure(outDataPtr, typeof(SOLDAFEN.EDSDK.EdsHistogram));
            Marshal.FreeHGlobal(outDataPtr);
            return ret;
        }

        /// <summary>
        /// Reads the 64-bit item info and copies its fields into the 32-bit struct, so callers see
        /// the older layout while the native call uses the 64-bit one.
        /// </summary>
        public override uint GetDirectoryItemInfo(IntPtr inDirItemRef, out SOLDAFEN.EDSDK.EdsDirectoryItemInfo outDirItemInfo)
        {
            SOLDAFEN.EDSDK.EdsDirectoryItemInfo64 outDirItemInfo64;
            uint res = EdsdkAdapter.EdsGetDirectoryItemInfo(inDirItemRef, out outDirItemInfo64);
            // The ulong size is cast to uint; in an unchecked context only the low 32 bits
            // survive, so a 5368709120-byte (5 GiB) item would be reported as 1073741824 bytes.
            outDirItemInfo.Size = (uint)outDirItemInfo64.Size;
            outDirItemInfo.isFolder = outDirItemInfo64.isFolder;
            outDirItemInfo.GroupID = outDirItemInfo64.GroupID;
            outDirItemInfo.Option = outDirItemInfo64.Option;
            outDirItemInfo.szFileName = outDirItemInfo64.szFileName;
            return res;
        }

        public override uint SendCommand(IntPtr inCameraRef, uint inCommand, int inParam)
        {
            return EdsdkAdapter.EdsSendCommand(inCameraRef, inCommand, inParam);
        }

        public override uint SendStatusCommand(IntPtr inCameraRef, uint inCommand, Int32 inParam)
        {
            return EdsdkAdapter.EdsSendStatusCommand(inCameraRef, inCommand, inParam);
        }

        /// <summary>
        /// The object is handed through with its AsAny marshaling, so its runtime type again
        /// decides the native layout; inPropertySize should match the size of that layout.
        /// </summary>
        public override uint SetPropertyData(IntPtr inCameraRef, uint inPropertyID, Int32 inParam, int inPropertySize, [MarshalAs(UnmanagedType.AsAny), In] object inPropertyData)
        {
            return EdsdkAdapter.EdsSetPropertyData(inCameraRef, inPropertyID, inParam, inPropertySize, inPropertyData);
        }

        public override uint GetPropertyDesc(IntPtr inCameraRef, uint inPropertyID, out SOLDAFEN.EDSDK.EdsPropertyDesc outPropertyDesc)
        {
            return EdsdkAdapter.EdsGetPropertyDesc(inCameraRef, inPropertyID, out outPropertyDesc);
        }

        public override uint CreateFileStream(string fileName, SOLDAFEN.EDSDK.EdsFileCreateDisposition inCreateDisposition, SOLDAFEN.EDSDK.EdsAccess inDesiredAccess, out IntPtr outStream)
        {
            return EdsdkAdapter.EdsCreateFileStream(fileName, inCreateDisposition, inDesiredAccess, out outStream);
        }

        public override uint SetProgressCallback(IntPtr inRef, SOLDAFEN.EDSDK.EdsProgressCallback inProgressCallback, SOLDAFEN.EDSDK.EdsProgressOption inProgressOption, IntPtr inContext)
        {
            return EdsdkAdapter.EdsSetProgressCallback(inRef, inProgressCallback, inProgressOption, inContext);
        }

        /// <summary>
        /// The 32-bit read size widens implicitly to the 64-bit native parameter, so no value is
        /// lost in this direction.
        /// </summary>
        public override uint Download(IntPtr inDirItemRef, UInt32 inReadSize, IntPtr outStream)
        {
            return EdsdkAdapter.EdsDownload(inDirItemRef, inReadSize, outStream);
        }

        public override uint CreateMemoryStream(UInt32 inBufferSize, out IntPtr outStreamRef)
        {
            return EdsdkAdapter.EdsCreateMemoryStream(inBufferSize, out outStreamRef);
        }

        public override uint CreateMemoryStreamFromPointer(IntPtr inUserBuffer, UInt32 inBufferSize, out IntPtr outStreamRef)
        {
            return EdsdkAdapter.EdsCreateMemoryStreamFromPointer(inUserBuffer, inBufferSize, out outStreamRef);
        }

        /// <summary>
        /// The native length is 64-bit, and the cast to uint keeps only the low 32 bits in an
        /// unchecked context, so lengths of 4294967296 bytes or more are reported modulo 2^32.
        /// </summary>
        public override uint GetLength(IntPtr inStreamRef, out UInt32 outLength)
        {
            UInt64 length = 0;
            var res = EdsdkAdapter.EdsGetLength(inStreamRef, out length);
            outLength = (uint)length;
            return res;
        }

        public override uint CreateImageRef(IntPtr inStreamRef, out IntPtr outImageRef)
        {
            return EdsdkAdapter.EdsCreateImageRef(inStreamRef, out outImageRef);
        }

        public override uint GetImageInfo(IntPtr inImageRef, SOLDAFEN.EDSDK.EdsImageSource inImageSource, out SOLDAFEN.EDSDK.EdsImageInfo outImageInfo)
        {
            return EdsdkAdapter.EdsGetImageInfo(inImageRef, inImageSource, out outImageInfo);
        }

        public override uint GetImage(IntPtr inImageRef, SOLDAFEN.EDSDK.EdsImageSource inImageSource, SOLDAFEN.EDSDK.EdsTargetImageType inImageType, SOLDAFEN.EDSDK.EdsRect inSrcRect, SOLDAFEN.EDSDK.EdsSize inDstSize, IntPtr outStreamRef)
        {
            return EdsdkAdapter.EdsGetImage(inImageRef, inImageSource, inImageType, inSrcRect, inDstSize, outStreamRef);
        }

        public override uint GetPointer(IntPtr inStreamRef, out IntPtr outPointer)
        {
            return EdsdkAdapter.EdsGetPointer(inStreamRef, out outPointer);
        }

        public override uint DownloadThumbnail(IntPtr inDirItemRef, IntPtr outStreamRef)
        {
            return EdsdkAdapter.EdsDownloadThumbnail(inDirItemRef, outStreamRef);
        }

        public override uint CreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef)
        {
            return EdsdkAdapter.EdsCreateEvfImageRef(inStreamRef, out outEvfImageRef);
        }

        public override uint DownloadEvfImage(IntPtr inCameraRef, IntPtr outEvfImageRef)
        {
            return EdsdkAdapter.EdsDownloadEvfImage(inCameraRef, outEvfImageRef);
        }

        public override uint DownloadCancel(IntPtr inRef)
        {
            return EdsdkAdapter.EdsDownloadCancel(inRef);
        }

        public override uint DownloadComplete(IntPtr inRef)
        {
            return EdsdkAdapter.EdsDownloadComplete(inRef);
        }

        public override uint SetCapacity(IntPtr inCameraRef, SOLDAFEN.EDSDK.EdsCapacity inCapacity)
        {
            return EdsdkAdapter.EdsSetCapacity(inCameraRef, inCapacity);
        }

        public override uint GetVolumeInfo(IntPtr inVolumeRef, out SOLDAFEN.EDSDK.EdsVolumeInfo outVolumeInfo)
        {
            return EdsdkAdapter.EdsGetVolumeInfo(inVolumeRef, out outVolumeInfo);
        }

        public override uint DeleteDirectoryItem(IntPtr inDirItemRef)
        {
            return EdsdkAdapter.EdsDeleteDirectoryItem(inDirItemRef);
        }

        #endregion

        /// <summary>
        /// Sets the base class's version label and numeric version so code elsewhere can tell which
        /// SDK this adapter targets.
        /// </summary>
        public EdsdkAdapter()
        {
            this.CanonEdsdkVersionText = "EDSDK 3.5";
            this.CanonEdsdkVersion = 3;
        }

        /// <summary>
        /// Four image-quality enum types are replaced by their Eds29-prefixed counterparts before
        /// the base lookup; any other type passes through unchanged.
        /// </summary>
        public override Dictionary<String, int> GetEnumValues(Type type)
        {
            if (type == typeof(SOLDAFEN.EDSDK.EdsImageQuality))
                type = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality);
            else if (type == typeof(SOLDAFEN.EDSDK.EdsImageQuality5D50D))
                type = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality5D50D);
            else if (type == typeof(SOLDAFEN.EDSDK.EdsImageQuality1Dx))
                type = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality1Dx);
            else if (type == typeof(SOLDAFEN.EDSDK.EdsImageQuality1DsMkIII))
                type = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality1DsMkIII);

            // The base method receives the substituted type, so callers asking about
            // EdsImageQuality get the names and values of Eds29ImageQuality.
            return base.GetEnumValues(type);
        }

        /// <summary>
        /// Uses the same four substitutions as GetEnumValues; the two lists must stay identical so
        /// that a value obtained from one method maps back to the same name in the other.
        /// </summary>
        public override string GetEnumName(Type type, int img)
        {
            if (type == typeof(SOLDAFEN.EDSDK.EdsImageQuality))
                type = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality);
            else if (type == typeof(SOLDAFEN.EDSDK.EdsImageQuality5D50D))
                type = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality5D50D);
            else if (type == typeof(SOLDAFEN.EDSDK.EdsImageQuality1Dx))
                type = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality1Dx);
            else if (type == typeof(SOLDAFEN.EDSDK.EdsImageQuality1DsMkIII))
                type = typeof(SOLDAFEN.EDSDK.Eds29ImageQuality1DsMkIII);

            // The numeric value img is looked up in the substituted type, so a value from the
            // Eds29 enums resolves to its Eds29 name.
            return base.GetEnumName(type, img);
        }
    }
}
