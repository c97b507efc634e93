/*
 * The FSU message tag and the version string 6 as constants.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fsu
{
    [Serializable]
    internal static class FsuConstants
    {
        internal const string MessageFsu = "FSU";

        internal const string FsuMessageVersion6 = "6";
    }
}
