using System;

namespace CYRETIX.Sequoia.Server.Client.PublicationService
{
    /// <summary>
    /// The event arguments for a received publication message
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs 
    {
        /// <summary>
        /// The recipient of the message
        /// </summary>
        public string Recipient { get; private set; }

        /// <summary>
        /// The content of the message received
        /// </summary>
        public object Content { get; private set; }

        /// <summary>
        /// The time the message was sent
        /// </summary>
        public DateTime Sent { get; private set; }

        /// <summary>
        /// The sender of the message
        /// </summary>
        public string Sender { get; private set; }

        /// <summary>
        /// The operation contained in the message.
        /// </summary>
        public string EventOperation { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public MessageReceivedEventArgs(IPublicationMessage message)
        {
            Content = message.Content;
            Recipient = message.Recepient;
            Sender = message.Sender;
            Sent = message.Sent;
            EventOperation = message.EventOperation;
        }
    }
}
