/*
 * Three string fields, each marshalled as a pointer to a null-terminated UTF-16 string for calls
 * into unmanaged code.
 */
using System.Runtime.InteropServices;

namespace CYRETIX.Sequoia.Reporting.Common
{
    internal struct DOCINFO
    {
        [MarshalAs(UnmanagedType.LPWStr)] internal string DocumentName;
        [MarshalAs(UnmanagedType.LPWStr)] internal string OutputFile;
        [MarshalAs(UnmanagedType.LPWStr)] internal string DataType;
    }
}
