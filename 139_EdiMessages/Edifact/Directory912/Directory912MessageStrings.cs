/*
 * Holds segment tags shared across directory 912 messages, including the CONTRL-style UC segments,
 * plus LOC qualifiers and LOC component identifiers.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912
{
    public static class Directory912MessageStrings
    {
        public const string BgmHeader = "BGM";

        public const string RffHeader = "RFF";

        public const string LocHeader = "LOC";

        public const string TdtHeader = "TDT";

        public const string GisHeader = "GIS";

        public const string MoaHeader = "MOA";

        public const string UnsHeader = "UNS";

        public const string CntHeader = "CNT";

        public const string FtxHeader = "FTX";

        public const string UciHeader = "UCI";

        public const string UcmHeader = "UCM";

        public const string UcxHeader = "UCX";

        public const string UcrHeader = "UCR";

        public const string UcdHeader = "UCD";

        /// <summary>
        /// "AAA" is also the FTX qualifier in CuscarConstants, Cusres912Constants and
        /// GenralConstants.
        /// </summary>
        public const string ControlFtxQualifier = "AAA";

        /// <summary>
        /// LOC qualifiers are numeric codes; "11" also appears as
        /// CuscarConstants.DischargePlaceQualifier11.
        /// </summary>
        public const string LocQualifierAirportOfOrigin = "84";

        public const string LocQualifierAirportOfDestination = "85";

        public const string LocQualifierCountryOfOrigin = "27";

        public const string LocQualifierCountryOfDestination = "28";

        public const string LocQualifierAirportOfArrival = "11";

        public const string LocQualifierPortOfShipment = "5";

        /// <summary>
        /// These are element identifiers inside LOC, kept as text, not qualifier values.
        /// </summary>
        public const string LocComponent3225 = "3225";

        public const string LocComponent3227 = "3227";

        public const string LocComponent3055 = "3055";

        public const string LocComponentC517 = "C517";
    }
}
