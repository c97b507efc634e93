/*
 * Request for one logged message by its id, scoped by trader reference number. Here the id comes
 * first, at tag 10.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    [DataContract, ProtoContract]
    public class GetMessageByIdRequest
    {
        [DataMember, ProtoMember(10)]
        public Guid MessageLogId { get; set; }

        [DataMember, ProtoMember(20)]
        public string TraderReferenceNumber { get; set; }
    }
}
