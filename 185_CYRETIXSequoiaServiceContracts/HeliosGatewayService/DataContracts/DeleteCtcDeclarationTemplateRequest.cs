/*
 * Request contract that names one TemplateName string, serialized by WCF and protobuf-net under
 * tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class DeleteCtcDeclarationTemplateRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public string TemplateName { get; set; }
    }
}
