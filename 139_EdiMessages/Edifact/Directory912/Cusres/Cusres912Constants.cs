/*
 * Holds segment tags, qualifiers, element identifiers and an error text for directory 912 CUSRES
 * messages, the FBK response among them.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusres
{
    internal static class Cusres912Constants
    {
        internal const string EmptySegment = "Empty segment string passed";

        internal const string GisHeader = "GIS";

        internal const string GisCodeListQualifier = "120";

        internal const string GisCodeListAgency = "ZZZ";

        internal const string PacHeader = "PAC";

        internal const string RffHeader = "RFF";

        internal const string RffCodeListQualifier = "141";

        /// <summary>
        /// Has the same value, "102", as UkcinvConstants.Dtm102.
        /// </summary>
        internal const string RffDateTimeFormat = "102";

        internal const string LocHeader = "LOC";

        internal const string NadHeader = "NAD";

        internal const string PartyQualifier = "CB";

        internal const string BgmHeader = "BGM";

        internal const string FtxHeader = "FTX";

        internal const string AaaQualifier = "AAA";

        internal const string CatQualifier = "CAT";

        /// <summary>
        /// These are EDIFACT element identifiers kept as text, not segment tags.
        /// </summary>
        internal const string ElementC529 = "C529";

        internal const string Element3035 = "3035";

        internal const string ElementC507 = "C507";

        /// <summary>
        /// Has the same value as CusdecMessageConstants.MessageFbk.
        /// </summary>
        internal const string CusresFbkMessage = "FBK";
    }
}
