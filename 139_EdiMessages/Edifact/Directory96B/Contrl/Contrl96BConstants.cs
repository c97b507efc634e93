namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Contrl
{
    internal static class Contrl96BConstants
    {
        internal const string SegmentUcd = "UCD";
        internal const string SegmentUcs = "UCS";
        internal const string SegmentUcm = "UCM";
        internal const string SegmentUci = "UCI";
        internal const string MessageUcd = "UCD";

        // Note: Data elements are sometimes referred to by the component they're in as well as by an element name so both are
        // covered in the below section.
        internal const string Component0085 = "0085";
        internal const string ComponentS011 = "S011";
        internal const string Component0062 = "0062";
        internal const string ComponentS009 = "S009";
        internal const string Component0083 = "0083";
        internal const string Component0020 = "0020";
        internal const string ComponentS002 = "S002";
        internal const string ComponentS003 = "S003";
    }
}
