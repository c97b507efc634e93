/*
 * Request listing the jobs to report on as entity identifier DTOs at protobuf tag 10; the list is
 * null unless the caller sets it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetJobReportRequest
    {
        [DataMember, ProtoMember(10)]
        public IList<EntityIdentifierDto> JobIdentifiers { get; set; }
    }
}
