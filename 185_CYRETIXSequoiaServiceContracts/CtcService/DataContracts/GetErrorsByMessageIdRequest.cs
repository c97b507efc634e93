/*
 * Request for the errors recorded against one message, scoped by trader reference number and
 * identified by message id.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetErrorsByMessageIdRequest
    {
        [DataMember, ProtoMember(10)]
        public string TraderReferenceNumber { get; set; }

        [DataMember, ProtoMember(20)]
        public Guid MessageId { get; set; }
    }
}
