/*
 * Groups the sender party, the recipient party and the MessageSender.SendAction for one send.
 * EdiMessageSendOptions flattens these into separate code, code-type and action properties.
 */
namespace CYRETIX.Sequoia.Mpe.Common.Messages
{
    public class EdiMessageSendInformation
    {
        public EdiMessagePartyInformation SenderInfo { get; set; }
        public EdiMessagePartyInformation RecipientInfo { get; set; }
        public MessageSender.SendAction SendAction { get; set; }

        public EdiMessageSendInformation(EdiMessagePartyInformation senderInfo, EdiMessagePartyInformation recipientInfo, MessageSender.SendAction sendAction)
        {
            SenderInfo = senderInfo;
            RecipientInfo = recipientInfo;
            SendAction = sendAction;
        }
    }
}
