/*
 * Declares a callback type that receives debug text as one string.
 */
namespace TordeVex
{
    public delegate void DebugWriteCallback(string n);
}
