/*
 * Sequential, serializable interop layout describing one search scope for the object picker; the
 * scope pointer in the init block addresses an array of these.
 */
using System;
using System.Runtime.InteropServices;


namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region DSOP_SCOPE_INIT_INFO
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    [Serializable]
    internal struct DSOP_SCOPE_INIT_INFO
    {
        public uint cbSize;
        public uint flType;
        public uint flScope;
        public DSOP_FILTER_FLAGS FilterFlags;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzDcName;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzADsPath;

        public uint hr;
    }

    #endregion
}
