/*
 * Request contract that identifies a message by a Guid HeliosMessageId (tag 10) together with a
 * TraderReferenceNumber string (tag 20).
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetCtcXmlMessageRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public System.Guid HeliosMessageId { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public string TraderReferenceNumber { get; set; }
    }
}
