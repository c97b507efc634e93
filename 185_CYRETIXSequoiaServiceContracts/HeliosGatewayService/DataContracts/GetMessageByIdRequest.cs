/*
 * Request contract that looks up by a Guid MessageLogId (tag 10) plus a TraderReferenceNumber
 * string (tag 20), for WCF and protobuf-net serialization.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    [ProtoBuf.ProtoContract]
    public class GetMessageByIdRequest
    {
        [DataMember]
        [ProtoBuf.ProtoMember(10)]
        public Guid MessageLogId { get; set; }

        [DataMember]
        [ProtoBuf.ProtoMember(20)]
        public string TraderReferenceNumber { get; set; }
    }
}
