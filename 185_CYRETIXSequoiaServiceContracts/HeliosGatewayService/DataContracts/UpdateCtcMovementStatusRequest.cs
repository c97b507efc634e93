/*
 * Request contract that pairs a TraderReference string (tag 10) with a Content string (tag 20) for
 * WCF and protobuf-net serialization.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class UpdateCtcMovementStatusRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public string TraderReference { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public string Content { get; set; }
    }
}
