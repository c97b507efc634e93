/*
 * Response contract that returns one DeclarationState string, serialized by WCF and protobuf-net
 * under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetDeclarationStateFromHeliosResponse
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public string DeclarationState { get; set; }
    }
}
