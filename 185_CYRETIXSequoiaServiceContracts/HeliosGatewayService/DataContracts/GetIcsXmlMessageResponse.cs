/*
 * Response returning an XmlMessage string in protobuf field 10; nothing here parses it.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetIcsXmlMessageResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public String XmlMessage { get; set; }
    }
}
