/*
 * Shared single-character string constants for building and splitting text.
 */
namespace CYRETIX.Common
{
    public static class CyretixCommonStrings
    {
        public const string CarriageReturn = "\r";
        public const string Space = " ";
        public const string Period = ".";
        public const string Backslash = "\\";
        public const string Comma = ",";
        public const string Hyphen = "-";
        public const string Forwardslash = "/";
        /// <summary>
        /// Char form of Comma, for APIs such as string.Split that take chars.
        /// </summary>
        public const char CommaChar = ',';
    }
}
