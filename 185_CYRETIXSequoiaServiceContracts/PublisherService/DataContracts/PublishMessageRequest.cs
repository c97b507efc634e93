/*
 * Message to publish from a sender to a recipient, with arbitrary content, an event operation name
 * and a time to live. It is serializable by DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.PublisherService.DataContracts
{
    [DataContract]
    public class PublishMessageRequest
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Sender { get; set; }

        [DataMember]
        public string Recepient { get; set; }

        [DataMember]
        public object Content { get; set; }

        [DataMember]
        public string EventOperation { get; set; }

        [DataMember]
        public TimeSpan TimeToLive { get; set; }

        /// <summary>
        /// One minute is the default for instances built in code; DataContractSerializer does not
        /// call constructors, so a received request keeps whatever value was sent.
        /// </summary>
        public PublishMessageRequest()
        {
            TimeToLive = TimeSpan.FromMinutes(1);
        }
    }
}
