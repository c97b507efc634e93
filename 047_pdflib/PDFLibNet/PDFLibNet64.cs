/*
 * Turns an integer status code into a matching .NET exception, and returns quietly when the code
 * is zero or negative.
 */
#pragma warning disable 1591

namespace PDFLibNet
{
    using System;

    internal class NativeErrors
    {
        internal static void ThrowIfError(System.Int32 errCode)
        {
            // Zero and any negative code pass without throwing.
            if (errCode <= 0)
            {
                return;
            }
            // Codes 1 and 10 both raise an IOException with no message.
            if ((errCode == 1))
            {
                throw new System.IO.IOException();
            }
            if ((errCode == 10))
            {
                throw new System.IO.IOException();
            }
            if ((errCode == 2))
            {
                throw new System.IO.InvalidDataException("The catalog of the files is damaged");
            }
            if ((errCode == 3))
            {
                throw new System.IO.InvalidDataException("File is damaged or it is not a PDF File");
            }
            if ((errCode == 4))
            {
                throw new System.Security.SecurityException();
            }
            // Any other positive code, such as 5 or 11, ends up as a generic Exception.
            throw new System.Exception("Unexpected exception");
        }
    }
}

#pragma warning restore 1591
