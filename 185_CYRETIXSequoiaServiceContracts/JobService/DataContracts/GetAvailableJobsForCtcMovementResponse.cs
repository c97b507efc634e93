using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using Dto;

    [ProtoContract, DataContract]
    public class GetAvailableJobsForCtcMovementResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetAvailableJobsForCtcMovementResponse" /> class.
        /// </summary>
        public GetAvailableJobsForCtcMovementResponse()
        {
            UnassignedJobHeaders = new List<JobHeaderForCtcMovementDto>();
        }

        /// <summary>
        /// Gets or sets flag indicating whether last page.
        /// </summary>
        [ProtoMember(10), DataMember]
        public bool IsLastPage { get; set; }

        /// <summary>
        /// Gets or sets the unassigned job headers.
        /// </summary>
        [ProtoMember(20), DataMember]
        public IList<JobHeaderForCtcMovementDto> UnassignedJobHeaders { get; set; }
    }

    
}
