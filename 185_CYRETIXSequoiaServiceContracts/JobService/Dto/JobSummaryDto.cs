/*
 * Pairs a job header's Guid with its reference text, serializable by both protobuf and data
 * contract serializers.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    /// <summary>
    /// This is a job service dto.
    /// </summary>
    [ProtoContract, DataContract]
    public class JobSummaryDto
    {
        /// <summary>
        /// Protobuf tag 10 identifies this field on the wire, so changing it breaks existing
        /// clients.
        /// </summary>
        [ProtoMember(10), DataMember]
        public Guid JobHeaderId { get; set; }

        [ProtoMember(20), DataMember]
        public string JobReference { get; set; }
    }
}
