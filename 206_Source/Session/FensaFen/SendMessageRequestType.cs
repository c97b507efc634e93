/*
 * Kinds of send-message request: gateway, process URI, or gateway without a message subtype.
 */
namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
    public enum SendMessageRequestType
    {
        Gateway,
        ProcessUri,
        GatewayNoMessageSubType
    }
}
