/*
 * Data contract for a callback message: an event name paired with its string content, both
 * serialized as data members.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks
{
    using System.Runtime.Serialization;

    [DataContract]
    public class PublishedMessage
    {
        [DataMember]
        public string EventName { get; set; }

        [DataMember]
        public string Content { get; set; }
    }
}
