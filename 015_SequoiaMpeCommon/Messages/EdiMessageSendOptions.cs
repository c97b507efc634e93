/*
 * Flattens an EdiMessageTypeInformation and an EdiMessageSendInformation into one set of plain
 * properties, which EdiMessageSender reads when it creates, addresses and sends a message.
 */
using CYRETIX.Sequoia.EdiMessages.CodeLookup;

namespace CYRETIX.Sequoia.Mpe.Common.Messages
{
    public class EdiMessageSendOptions
    {
        public string MessageType { get; set; }
        public string MessageSubType { get; set; }
        public string Gateway { get; set; }
        public string SenderCode { get; set; }
        public CodeType SenderCodeType { get; set; }
        public string RecipientCode { get; set; }
        public CodeType RecipientCodeType { get; set; }
        public MessageSender.SendAction SendAction { get; set; }

        /// <summary>
        /// Values are copied once here, so later changes to typeInfo or sendInfo are not seen. A
        /// null argument, SenderInfo or RecipientInfo throws NullReferenceException.
        /// </summary>
        public EdiMessageSendOptions(EdiMessageTypeInformation typeInfo, EdiMessageSendInformation sendInfo)
        {
            MessageType = typeInfo.Type;
            MessageSubType = typeInfo.SubType;
            Gateway = typeInfo.Gateway;
            SenderCode = sendInfo.SenderInfo.Code;
            SenderCodeType = sendInfo.SenderInfo.CodeType;
            RecipientCode = sendInfo.RecipientInfo.Code;
            RecipientCodeType = sendInfo.RecipientInfo.CodeType;
            SendAction = sendInfo.SendAction;
        }
    }
}
