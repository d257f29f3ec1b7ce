using System.IO; // Directory, etc
using System.Runtime.InteropServices; // Marshal, etc


namespace StatusCodes
{
    public enum OperationStatus
    {
        /// <summary>
        /// Explicit numbers fix each value, and keep Success as zero, the enum default.
        /// </summary>
        Success = 0,
        Warning = 1,
        Error = 2,
    };

} // namespace StatusCodes
