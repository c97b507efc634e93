/*
 * COM view of a 64-bit value held as signed 32-bit high and low halves, combined as HighPart << 32
 * | (uint)LowPart.
 */
using System;
using System.Runtime.InteropServices;


namespace CYRETIX.Sequoia.Configuration.ActiveDirectory
{
    #region IAdsLargeInteger
    [ComImport()]
    [Guid("9068270b-0939-11d1-8be1-00c04fd8d503")]
    internal interface IAdsLargeInteger
    {
        Int32 HighPart { get; set; }
        Int32 LowPart { get; set; }
    }
    #endregion
}
