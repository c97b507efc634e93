/*
 * Sequential interop layouts and constants for OLE data transfer: a format descriptor, a storage
 * medium, and the aspect and medium-type values used with them.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region STGMEDIUM
    internal struct STGMEDIUM
    {
        public uint tymed;
        /// <summary>
        /// Only the handle slot of the native union is declared; it is pointer-sized, so it fits
        /// whichever member tymed selects.
        /// </summary>
        public IntPtr hGlobal;
        public IntPtr pUnkForRelease;
    }
    #endregion

    #region FORMATETC
    internal struct FORMATETC
    {
        public int cfFormat;
        public IntPtr ptd;
        public uint dwAspect;
        public int lindex;
        public uint tymed;
    }
    #endregion

    internal enum DVASPECT
    {
        DVASPECT_CONTENT = 1,
        DVASPECT_THUMBNAIL = 2,
        DVASPECT_ICON = 4,
        DVASPECT_DOCPRINT = 8
    }

    internal enum TYMED
    {
        TYMED_HGLOBAL = 1,
        TYMED_FILE = 2,
        TYMED_ISTREAM = 4,
        TYMED_ISTORAGE = 8,
        TYMED_GDI = 16,
        TYMED_MFPICT = 32,
        TYMED_ENHMF = 64,
        TYMED_NULL = 0
    }
}
