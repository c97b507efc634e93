/*
 * Request contract that identifies a message by one Guid HeliosMessageId, serialized by WCF and
 * protobuf-net under tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetXmlMessageForExportRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public System.Guid HeliosMessageId { get; set; }
    }
}
