namespace CYRETIX.Sequoia.Server.Client.PublicationService
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    /// <summary>
    /// Defines the publication message
    /// </summary>
    public interface IPublicationMessage
    {
        /// <summary>
        /// Gets or sets the sender.
        /// </summary>
        [DataMember]
        string Sender { get; set; }

        /// <summary>
        /// Gets or sets the recepient.
        /// </summary>
        [DataMember]
        string Recepient { get; set; }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        [DataMember]
        object Content { get; set; }

        /// <summary>
        /// Gets or sets when the message was sent.
        /// </summary>
        [DataMember]
        DateTime Sent { get; set; }

        /// <summary>
        /// Gets or sets the event operation.
        /// </summary>
        [DataMember]
        string EventOperation { get; set; }
    }
}
