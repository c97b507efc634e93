/*
 * Holds the FSR header text as a constant inside this assembly.
 */
using System;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fsr
{
    [Serializable]
    internal class FsrConstants
    {
        public const string FsrHeader = "FSR";
    }
}
