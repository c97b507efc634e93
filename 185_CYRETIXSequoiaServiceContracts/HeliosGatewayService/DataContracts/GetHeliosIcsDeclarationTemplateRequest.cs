/*
 * Request holding one TemplateName string, encoded as protobuf field 10 and by
 * DataContractSerializer under that name.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetHeliosIcsDeclarationTemplateRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public String TemplateName { get; set; }
    }
}
