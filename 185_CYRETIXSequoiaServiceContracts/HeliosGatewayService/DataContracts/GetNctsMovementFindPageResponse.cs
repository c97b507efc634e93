/*
 * Response contract that returns one MovementFindPage string, serialized by WCF and protobuf-net
 * under tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetNctsMovementFindPageResponse
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public string MovementFindPage { get; set; }
    }
}
