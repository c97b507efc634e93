using System;
using System.Messaging;
using System.ServiceModel;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.Server.Client.MsmqService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ReportingCommunicationServiceClient : ISubmitMessage
    {
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        public ReportingCommunicationServiceClient(string clientUri)
        {
            string clientQueuePath = MsmqConstants.CurrentMachneStem + clientUri;
            
            if (!MessageQueue.Exists(clientQueuePath))
            {
                MessageQueue.Create(clientQueuePath, true);
            }
        }

        /// <summary>
        /// Ensures the client queue exists on the given print server.
        /// </summary>
        /// <param name="printServerName">Name of the print server.</param>
        /// <param name="clientUri">The client URI.</param>
        public ReportingCommunicationServiceClient(string printServerName, string clientUri)
        {
            string clientQueuePath = printServerName + MsmqConstants.PrivateQueueStem + clientUri;

            if (!MessageQueue.Exists(clientQueuePath))
            {
                MessageQueue.Create(clientQueuePath, true);
            }
        }

        /// <summary>
        /// All clients use the default queue for reporting
        /// </summary>
        public ReportingCommunicationServiceClient()
        {
            if (!MessageQueue.Exists(MsmqConstants.DefaultQueueName))
            {
                MessageQueue.Create(MsmqConstants.DefaultQueueName, true);
            }
        }


        public void SendMessage(PublicationMessage reportMessage)
        {
            MessageReceivedEventArgs messageReceivedArgs = new MessageReceivedEventArgs(reportMessage);
            ReportMessageReceived(messageReceivedArgs);
        }

        private void ReportMessageReceived(object state)
        {
            MessageReceivedEventArgs args = state as MessageReceivedEventArgs;

            if (args != null)
            {
                OnMessageReceived(args);
            }
        }

        /// <summary>
        /// Raises the <see cref="MessageReceived"/> event.
        /// </summary>
        /// <param name="args">The <see cref="MessageReceivedEventArgs"/> instance containing the event data.</param>
        private void OnMessageReceived(MessageReceivedEventArgs args)
        {
            if (MessageReceived != null)
            {
                MessageReceived(this, args);
            }
        }
    }
}
