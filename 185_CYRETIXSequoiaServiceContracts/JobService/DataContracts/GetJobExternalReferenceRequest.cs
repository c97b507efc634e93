/*
 * Request identifying a job header by a Guid at protobuf tag 10; as a non-nullable Guid it cannot
 * be null when unset.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetJobExternalReferenceRequest
    {
        [DataMember, ProtoMember(10)]
        public Guid JobHeaderId { get; set; }
    }
}
