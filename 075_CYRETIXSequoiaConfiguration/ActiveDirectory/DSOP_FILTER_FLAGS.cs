/*
 * Sequential interop layout holding an uplevel filter-flags struct followed by one 32-bit
 * downlevel flag mask; field order must match the native layout.
 */
using System.Runtime.InteropServices;

namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region DSOP_FILTER_FLAGS
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct DSOP_FILTER_FLAGS
    {
        public DSOP_UPLEVEL_FILTER_FLAGS Uplevel;
        public uint flDownlevel;

    }
    #endregion
}
