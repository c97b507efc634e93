using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Server.Client.PublicationService
{
    /// <summary>
    /// A publication message
    /// </summary>
    [DataContract]
    public class PublicationMessage : IPublicationMessage
    {
        /// <summary>
        /// The sender of the message
        /// </summary>
        [DataMember]
        public string Sender { get; set; }

        /// <summary>
        /// The recipient of the message
        /// </summary>
        [DataMember]
        public string Recepient { get; set; }

        /// <summary>
        /// The content of the message
        /// </summary>
        [DataMember]
        public object Content { get; set; }

        /// <summary>
        /// The time the message was sent
        /// </summary>
        [DataMember]
        public DateTime Sent { get; set; }

        /// <summary>
        /// The operation contained in the message
        /// </summary>
        [DataMember]
        public string EventOperation { get; set; }

        /// <summary>
        /// Overrides the string representation of message format
        /// </summary>
        /// <returns>A message formatted in a string</returns>
        public override string ToString()
        {
            return string.Format("Message:[Event:[{0}] Sender:[{1}] Recipient:[{2}] Sent:[{3}] Content[{4}]]", 
                EventOperation, Sender, Recepient, Sent.ToLocalTime(), Content);
        }
    }
}
