/*
 * Carries the data for one message send and records which kind of target it names: a gateway with
 * a message type, a gateway with a type and subtype, or a process URI. Each public constructor
 * stores its arguments and sets SendMessageRequestType through the private constructor, so a
 * consumer can tell which properties are filled; the others stay null.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Service.Common.Services;

namespace CYRETIX.Sequoia.Service.Common.Session.FensaFen
{
    public class SendMessageRequest
    {
        /// <summary>
        /// All properties have public setters, so changing GatewayName, MessageSubType or
        /// ProcessUri afterwards does not update this kind.
        /// </summary>
        public SendMessageRequestType SendMessageRequestType { get; set; }
        public ISendMessageService SendMessageService { get; set; }
        public CYRETIXBusinessObject BusinessObject { get; set; }
        public string GatewayName { get; set; }
        public string MessageType { get; set; }
        public string MessageSubType { get; set; }
        public string ProcessUri { get; set; }

        /// <summary>
        /// Only place the kind is set; every public constructor chains here first and then fills
        /// its own fields.
        /// </summary>
        private SendMessageRequest(SendMessageRequestType sendMessageRequestType)
        {
            SendMessageRequestType = sendMessageRequestType;
        }

        /// <summary>
        /// Without a subtype argument, MessageSubType and ProcessUri remain null.
        /// </summary>
        public SendMessageRequest(ISendMessageService sendMessageService,
            CYRETIXBusinessObject businessObject,
            string gatewayName,
            string messageType)
            : this(SendMessageRequestType.GatewayNoMessageSubType)
        {
            SendMessageService = sendMessageService;
            BusinessObject = businessObject;
            GatewayName = gatewayName;
            MessageType = messageType;
        }

        public SendMessageRequest(ISendMessageService sendMessageService,
            CYRETIXBusinessObject businessObject,
            string gatewayName,
            string messageType,
            string messageSubType)
            : this(CYRETIX.Sequoia.Service.Common.Session.FensaFen.SendMessageRequestType.Gateway)
        {
            SendMessageService = sendMessageService;
            BusinessObject = businessObject;
            GatewayName = gatewayName;
            MessageType = messageType;
            MessageSubType = messageSubType;
        }

        public SendMessageRequest(ISendMessageService sendMessageService,
            CYRETIXBusinessObject businessObject,
            string processUri)
            : this(CYRETIX.Sequoia.Service.Common.Session.FensaFen.SendMessageRequestType.ProcessUri)
        {
            SendMessageService = sendMessageService;
            BusinessObject = businessObject;
            ProcessUri = processUri;
        }
    }
}
