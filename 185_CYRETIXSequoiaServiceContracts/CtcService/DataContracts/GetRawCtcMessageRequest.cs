/*
 * Request for the raw message with a given id and trader reference number. It has the same field
 * types and tags as GetMessageByIdRequest.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetRawCtcMessageRequest
    {
        [DataMember, ProtoMember(10)]
        public Guid MessageId { get; set; }

        [DataMember, ProtoMember(20)]
        public string TraderReferenceNumber { get; set; }
    }
}
