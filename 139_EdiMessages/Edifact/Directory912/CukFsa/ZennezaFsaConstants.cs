/*
 * Holds the string constants shared by the FSA parsers: three-letter segment tags, component
 * identifiers and location and transport qualifier codes. The CST group parser compares the first
 * three characters of each raw segment against these tags to pick a handler. The element and
 * amount parsers insert the component and segment identifiers into their formatted error messages,
 * so an exception names the part that failed.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    /// <summary>
    /// Segment tags, component identifiers and qualifiers used by the FSA message
    /// </summary>
    internal class CukFsaConstants
    {
        /// <summary>
        /// The CST group parser matches tags against Substring(0, 3) of each segment, so a tag only
        /// matches if it is exactly three characters; for example "CST+..." selects CstSegment.
        /// </summary>
        public const string BgmSegment = "BGM";
        public const string BgmComponent1000 = "1000";
        public const string BgmComponent1004 = "1004";
        public const string BgmComponent1153 = "1153";
        public const string ComSegment = "COM";
        public const string ComComponentC076 = "C076";
        public const string CstSegment = "CST";
        public const string CstComponentC246 = "C246";
        public const string DocSegment = "DOC";
        public const string DocComponentC002 = "C002";
        public const string DocComponent1004 = "1004";
        public const string DocComponentC507 = "C507";
        public const string DtmSegment = "DTM";
        public const string FtxSegment = "FTX";
        public const string FtxComponent4451 = "4451";
        public const string FtxComponentC108 = "C108";
        public const string GdsSegment = "GDS";
        public const string GdsComponentC511 = "C511";
        public const string GisSegment = "GIS";
        public const string GisComponent7365 = "7365";
        /// <summary>
        /// Unlike the other identifiers, this value joins two component identifiers and an
        /// ampersand in one string, so it reads as a label rather than a single code.
        /// </summary>
        public const string GisComponent1131And3055 = "1131 & 3055";
        public const string GisComponentC529 = "C529";
        public const string LocSegment = "LOC";
        public const string LocQualifierAirportOfOrigin = "84";
        public const string LocQualifierAirportOfDestination = "85";
        public const string LocQualifierCountryOfOrigin = "27";
        public const string LocQualifierCountryOfDestination = "28";
        public const string LocQualifierAirportOfArrival = "11";
        public const string LocQualifierPortOfShipment = "5";
        public const string LocComponent3225 = "3225";
        public const string LocComponent3227 = "3227";
        public const string LocComponent3055 = "3055";
        public const string LocComponentC517 = "C517";
        public const string MeaSegment = "MEA";
        public const string MeaComponent6311 = "6311";
        public const string MeaComponentC174 = "C174";
        public const string MoaSegment = "MOA";
        public const string MoaComponent5007 = "5007";
        public const string MoaComponentC516 = "C516";
        public const string NadSegment = "NAD";
        public const string NadComponentC082 = "C082";
        public const string NadComponent3035 = "3035";
        public const string QtySegment = "QTY";
        public const string QtyComponentC186 = "C186";
        public const string RffSegment = "RFF";
        /// <summary>
        /// The same "C507" value appears under the DOC, RFF and TDT prefixes, so each parser can
        /// refer to its own segment's copy.
        /// </summary>
        public const string RffComponentC507 = "C507";
        public const string RffComponentC506 = "C506";
        public const string TdtSegment = "TDT";
        public const string TdtComponent8051 = "8051";
        public const string TdtComponentC040 = "C040";
        public const string TdtComponentC507 = "C507";
        public const string InboundTransportQualifier = "20";
        public const string OnwardTransportQualifier = "12";

        /// <summary>
        /// The class is not static, so this private constructor is what stops instances and
        /// subclasses from being created.
        /// </summary>
        private CukFsaConstants()
        {
        }
    }
}
