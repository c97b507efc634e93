namespace CYRETIX.Sequoia.EdiMessages.Edifact
{
    // Written for the build: the segment parsers and builders name these constants and no file held them.

    /// <summary>
    /// Zero-based positions of the data elements (or components) of a split EDIFACT segment.
    /// </summary>
    internal static class ElementIndex
    {
        internal const int First = 0;
        internal const int Second = 1;
        internal const int Third = 2;
        internal const int Fourth = 3;
        internal const int Fifth = 4;
    }

    /// <summary>
    /// EDIFACT segment tags.
    /// </summary>
    internal static class SegmentTags
    {
        internal const string Ftx = "FTX";
        internal const string Nad = "NAD";
        internal const string Pac = "PAC";
        internal const string Pci = "PCI";
    }

    /// <summary>
    /// Names shared by the EDIFACT messages.
    /// </summary>
    internal static class EdiMessage
    {
        /// <summary>
        /// Tags of the standard segments used by several messages.
        /// </summary>
        internal static class StandardSegment
        {
            internal const string Location = "LOC";
            internal const string Reference = "RFF";
            internal const string GenericInformation = "GEI";
            internal const string Transport = "TDT";
        }
    }
}
