/*
 * Request identifying the job header whose report is to be printed, under protobuf tag 10.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class PrintJobReportRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public EntityIdentifierDto JobHeaderIdentifier { get; set; }
    }
}
