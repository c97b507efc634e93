/*
 * Holds the FTX, BGM and MSG tags, codes and limits for directory 912 GENRAL messages.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral
{
    public static class GenralConstants
    {
        public const string FtxSegmentHeader = "FTX";

        public const string FtxSubjectQualifier = "AAA";

        /// <summary>
        /// Paired with the error text below, so going past five FTX elements has a matching
        /// message.
        /// </summary>
        public const int MaximumNumberOfFtxElements = 5;

        public const string MaximumNumberOfFtxElementsError = "The maximum number of FTX elements has been exceeded";

        public const string BgmSegmentHeader = "BGM";

        public const string BgmDocumentNameBroadcastCode = "BCM";

        public const string BgmDocumentNameCode = "TXT";

        public const string BgmCodeListQualifier = "ZZZ";

        public const string BgmControllingAgency = "109";

        public const string MsgSegmentHeader = "MSG";

        public const string MsgOriginUserCode = "USER";

        /// <summary>
        /// Message origin codes; "CCS-UK" contains a hyphen, unlike the others.
        /// </summary>
        public const string MsgOriginChiefCode = "CHIEF";

        public const string MsgOriginCcsukCode = "CCS-UK";
    }
}
