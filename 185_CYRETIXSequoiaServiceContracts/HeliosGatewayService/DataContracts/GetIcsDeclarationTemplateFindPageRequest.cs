/*
 * Request whose query details travel as one string in protobuf field 10; nothing here parses them.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationTemplateFindPageRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public String HeliosQueryDetails { get; set; }
    }
}
