/*
 * Three 32-bit filter masks in native order, for scopes in both domain modes, in mixed mode only
 * and in native mode only.
 */
using System.Runtime.InteropServices;


namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region DSOP_UPLEVEL_FILTER_FLAGS
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct DSOP_UPLEVEL_FILTER_FLAGS
    {
        public uint flBothModes;
        public uint flMixedModeOnly;
        public uint flNativeModeOnly;

    }
    #endregion
}
