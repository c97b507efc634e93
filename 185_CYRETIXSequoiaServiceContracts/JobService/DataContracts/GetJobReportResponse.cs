/*
 * Response returning a list of job report DTOs at protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetJobReportResponse
    {
        /// <summary>
        /// Initializes the list so that a freshly constructed response has an empty JobReports
        /// rather than a null one.
        /// </summary>
        public GetJobReportResponse()
        {
            JobReports = new List<JobReportDto>();
        }

        [DataMember, ProtoMember(10)]
        public IList<JobReportDto> JobReports { get; set; }
    }
}
