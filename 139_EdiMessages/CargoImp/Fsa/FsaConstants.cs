/*
 * The FSA message tag and the version string 6 as constants.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa
{
    [Serializable]
    internal static class FsaConstants
    {
        internal const string MessageFsa = "FSA";

        internal const string FsaMessageVersion6 = "6";
    }
}
