/*
 * Request carrying a template as one string in protobuf field 10, the same shape as the create
 * request.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UpdateHeliosIcsDeclarationTemplateRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public String DeclarationTemplate { get; set; }
    }
}
