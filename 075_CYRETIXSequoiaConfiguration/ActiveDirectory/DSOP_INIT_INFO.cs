/*
 * Sequential interop layout of the object picker's initialization block, passed by reference to
 * Initialize; field order and widths must match the native layout.
 */
using System;
using System.Runtime.InteropServices;

namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region DSOP_INIT_INFO
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct DSOP_INIT_INFO
    {
        public uint cbSize;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzTargetComputer;

        public uint cDsScopeInfos;
        /// <summary>
        /// Raw pointer, so the marshaller does not manage it, and cDsScopeInfos must match the
        /// number of structures it addresses.
        /// </summary>
        public IntPtr aDsScopeInfos;

        public uint flOptions;

        public uint cAttributesToFetch;
        public IntPtr apwzAttributeNames;

    }
    #endregion
}
