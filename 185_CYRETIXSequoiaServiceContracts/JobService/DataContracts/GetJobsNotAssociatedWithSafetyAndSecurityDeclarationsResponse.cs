using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    /// <summary>
    /// Response contract for GetJobsNotAssociatedWithSafetyAndSecurityDeclarations operation.
    /// </summary>
    [ProtoContract, DataContract]
    public class GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse" /> class.
        /// </summary>
        public GetJobsNotAssociatedWithSafetyAndSecurityDeclarationsResponse()
        {
            UnassignedJobHeaders = new List<UnassignedJobBySafetyAndSecurityDeclarationDto>();
        }

        /// <summary>
        /// Gets or sets the unassigned job headers.
        /// </summary>
        [ProtoMember(20), DataMember]
        public IList<UnassignedJobBySafetyAndSecurityDeclarationDto> UnassignedJobHeaders { get; set; }
    }
}
