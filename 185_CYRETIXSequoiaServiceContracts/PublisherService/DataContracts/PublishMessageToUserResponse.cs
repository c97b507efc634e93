/*
 * Response reporting whether a message to a user was published.
 */
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.PublisherService.DataContracts
{
    [DataContract]
    public class PublishMessageToUserResponse
    {
        [DataMember]
        public bool WasPublished { get; set; }
    }
}
