/*
 * Response holding one content string, serialized as protobuf field 10 and a same-named data
 * member.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationTemplateFindPageResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public String ResponseContent { get; set; }
    }
}
