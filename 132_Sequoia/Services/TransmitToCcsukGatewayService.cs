/*
 * Sends text messages to a named message queue for the CCSUK gateway. Each body is wrapped
 * together with its message id in a CcsukMessage. Sending happens only when the queue is not
 * faulted; otherwise SendMessage throws.
 */
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using System.ServiceModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.Services
{
    public class TransmitToCcsukGatewayService : ICcsukGatewayService, IDisposable
    {
        public void Dispose()
        {
            
        }

        public void SendMessage(string messageToSend, string messageId, string messageQueueName)
        {
            
            // A new queue wrapper is created on every call, so no queue is held between sends.
            MessageQueueWrapper<CcsukMessage> queue = CreatePostingQueue(messageQueueName);
            if (queue.Status != MessageQueueStatusEnum.Faulted)
            {
                queue.Send(CcsukMessage.Create(messageToSend, messageId));
            }
            else
            {
                // A faulted queue raises the faulted-communication exception rather than sending.
                throw new CommunicationObjectFaultedException(Properties.Resources.MessageQueueisInFaultedStateExceptionMessage);
            }

        }

        public MessageQueueWrapper<CcsukMessage> CreatePostingQueue(string messageQueueName)
        {
            return MessageQueueWrapper<CcsukMessage>.CreatePostingQueue(messageQueueName);
        }
    }
}
