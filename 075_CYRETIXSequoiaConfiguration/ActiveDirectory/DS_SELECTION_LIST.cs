/*
 * Interop layouts for the picker's result: one entry per chosen object with its name, path, class
 * and UPN strings, and a list header giving item and fetched-attribute counts.
 */
using System;
using System.Runtime.InteropServices;

namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region DS_SELECTION
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct DS_SELECTION
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzName;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzADsPath;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzClass;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwzUPN;

        /// <summary>
        /// Raw pointer to the fetched attribute values, whose count is given by cFetchedAttributes
        /// in the list header.
        /// </summary>
        public IntPtr pvarFetchedAttributes;

        public uint flScopeType;

    }
    #endregion

    #region DS_SELECTION_LIST
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct DS_SELECTION_LIST
    {
        public uint cItems;
        public uint cFetchedAttributes;
        public DS_SELECTION[] aDsSelection;
    }

    #endregion
}
