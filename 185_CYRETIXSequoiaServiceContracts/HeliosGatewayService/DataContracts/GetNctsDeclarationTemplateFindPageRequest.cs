/*
 * Request contract that passes one HeliosQueryDetails string, serialized by WCF and protobuf-net
 * under protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetNctsDeclarationTemplateFindPageRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public string HeliosQueryDetails { get; set; }
    }
}
