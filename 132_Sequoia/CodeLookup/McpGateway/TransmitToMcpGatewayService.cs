/*
 * Posts cargo messages to a named message queue for the MCP gateway. SendMessage opens a posting
 * queue through CreatePostingQueue and sends only when that queue is not faulted; otherwise it
 * throws.
 */
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.OrchestrationEngine.Common.Services;
using System.ServiceModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Common.CodeLookup.McpGateway
{
    public class TransmitToMcpGatewayService : IMcpGatewayService, IDisposable
    {
        public void Dispose()
        {

        }

        public void SendMessage(CargoMessage messageToSend, string messageId, string messageQueueName)
        {
            // A new queue wrapper is created on every call, so no queue is held between sends.
            var queue = CreatePostingQueue(messageQueueName);
            if (queue.Status != MessageQueueStatusEnum.Faulted)
            {
                queue.Send(messageToSend);
            }
            else
            {
                // A faulted queue raises the faulted-communication exception rather than sending.
                throw new CommunicationObjectFaultedException(Properties.Resources.MessageQueueisInFaultedStateExceptionMessage);
            }
        }

        public MessageQueueWrapper<CargoMessage> CreatePostingQueue(string messageQueueName)
        {
            return MessageQueueWrapper<CargoMessage>.CreatePostingQueue(messageQueueName);
        }
    }
}
