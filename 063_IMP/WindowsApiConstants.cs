/*
 * Library and entry point names for calling LockWindowUpdate in user32.dll.
 */
namespace CYRETIX.Common
{
    internal static class WindowsApiConstants
    {
        internal const string User32Dll = "user32.dll";
        internal const string LockWindowUpdate = "LockWindowUpdate";
    }
}
