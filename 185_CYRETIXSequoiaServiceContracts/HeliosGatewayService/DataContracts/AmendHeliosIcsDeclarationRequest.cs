/*
 * Request contract that carries a single Declaration string under protobuf tag 10 for WCF and
 * protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class AmendHeliosIcsDeclarationRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public string Declaration { get; set; }
    }
}
