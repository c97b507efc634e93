/*
 * Holds fixed prefixes, lengths and address-book file names for building or recognising PIMA
 * addresses for several gateways. Every member is a compile-time constant, so referencing code
 * gets the values copied in when it is compiled.
 */
namespace CYRETIX.Sequoia.EdiMessages.CodeLookup
{
    public static class Constants
    {
        internal const string CcsukExportPimaAddressStart = "CUKFFW98NDT";
        internal const string CcsukImportPimaAddressStart = "CUKFFW98000";
        /// <summary>
        /// ERTS and DEP use the same prefix, "CUKAIR98", so a prefix check alone cannot tell those
        /// two address kinds apart.
        /// </summary>
        internal const string CcsukErtsPimaAddressStart = "CUKAIR98";
        internal const string CcsukDepPimaAddressStart = "CUKAIR98";
        internal const int CcsukBadgeCodeAndAirportCodeLength = 6;
        internal const int CcsukErtsCodeAndAirportCodeLength = 6;
        internal const int CcsukDepCodeAndAirportCodeLength = 6;

        internal const string CnsCodeDictionaryFileName = "CnsAddressBook.xml";
        /// <summary>
        /// For CNS, and for MCP below, the export and import prefixes are equal, so direction
        /// cannot be read from the prefix.
        /// </summary>
        internal const string CnsExportPimaAddressStart = "CNS";
        internal const string CnsImportPimaAddressStart = "CNS";
        internal const int CnsBadgeCodeAndAirportCodeLength = 6;
        internal const int CnsBadgeCodeLength = 3;
        internal const int CnsPimaCodeLength = 6;

        internal const string McpCodeDictionaryFileName = "McpAddressBook.xml";
        internal const string McpExportPimaAddressStart = "FCP";
        internal const string McpImportPimaAddressStart = "FCP";
        internal const int McpBadgeCodeAndAirportCodeLength = 6;
        internal const int McpBadgeCodeLength = 3;
        internal const int McpPimaCodeLength = 6;

        internal const string NctsCodeDictionaryFileName = "NctsAddressBook.xml";
        internal const string DrabenixCodeDictionaryFileName = "DrabenixAddressBook.xml";
        internal const string DrabenixPimaAddressStart = "PEN";
        internal const string DrabenixPimaAddressEndInR = "R";
        internal const string DrabenixPimaAddressEndInS = "S";
        /// <summary>
        /// A composite format string built from the constants above. The placeholder takes the
        /// inserted code, so formatting with "123" gives "PEN123S". The R-ending constant is not
        /// part of it.
        /// </summary>
        internal const string DrabenixPimaAddressFormat = DrabenixPimaAddressStart + "{0}" + DrabenixPimaAddressEndInS;
    }
}
