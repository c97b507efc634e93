/*
 * Fixed strings for the gateway's wire protocol: composite format templates that ProtocolMessages
 * fills to build requests, and the identifiers, message types and response codes its validators
 * compare against.
 */
namespace CYRETIX.Sequoia.Gateways.Dormelio
{
    #region Using Directives
    #endregion

    internal class ProtocolConstants
    {
        /// <summary>
        /// Alignments such as {0, -10} left-justify and pad with spaces to that width but do not
        /// shorten longer values; {2:00000} zero-pads a number to five digits.
        /// </summary>
        internal const string HandshakeMessageRequestFormat = "***Hand Shake***0001{0, -10}{1,-15}{2:00000}";
        internal const string LogonRequestFormat = "SM01{0, -10}{1,-14}";
        internal const string LogoffRequestFormat = "SM03{0, -10}";
        internal const string CargoResponseFormat = "SM08{0, -10}0000";
        internal const string PollRequestFormat = "SM09{0, -10}0000";
        internal const string HandshakeMessageId = "***Hand Shake***";
        internal const string HandshakeMessageType = "0002";
        internal const string HandshakeMessageResponseCodeOk = "0000";
        internal const string ResponseCodeOk = "00";
        internal const string LogOnMessageType = "SM02";
        internal const string LogOffMessageType = "SM04";
        internal const string PasswordChangeMessageType = "SM07";
        internal const string CargoResponseeMessageType = "SM08";
    }
}
