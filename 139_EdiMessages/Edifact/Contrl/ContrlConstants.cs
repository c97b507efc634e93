/*
 * Holds the segment tags of the EDIFACT CONTRL acknowledgement (UCI, UCM, UCS, UCD) plus fixed
 * text values for UCI elements. Each value constant is named after the UCI element number it
 * relates to.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Contrl
{
    internal static class ContrlConstants
    {
        internal const string UciSegmentHeader = "UCI";

        internal const string UcmSegmentHeader = "UCM";

        internal const string UcsSegmentHeader = "UCS";

        internal const string UcdSegmentHeader = "UCD";

        internal const string UciEdcsRecipientId = "EDRCHIEF";

        internal const string Uci0020Element = "DTICHIEFEDI";

        internal const string UciS003Element = "CHIEF";

        internal const string Uci0083Element = "4";
    }
}
