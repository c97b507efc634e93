/*
 * Holds the message type, sub-type and gateway name that EdiMessageSendOptions copies into
 * MessageType, MessageSubType and Gateway.
 */
namespace CYRETIX.Sequoia.Mpe.Common.Messages
{
    public class EdiMessageTypeInformation
    {
        public string Type { get; set; }
        public string SubType { get; set; }
        public string Gateway { get; set; }

        public EdiMessageTypeInformation(string type, string subType, string gateway)
        {
            Type = type;
            SubType = subType;
            Gateway = gateway;
        }
    }
}
