/*
 * Request contract that carries one TraderReference string, serialized by WCF and protobuf-net
 * under tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetCtcMovementStateRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public string TraderReference { get; set; }
    }
}
