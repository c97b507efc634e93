/*
 * Response listing the identifiers of declarations associated with a job.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetFrontierTypeDeclarationsAssociatedToJobResponse
    {
        /// <summary>
        /// Starting with an empty list means a job with no declarations yields an empty collection
        /// instead of null when the response is built this way.
        /// </summary>
        public GetFrontierTypeDeclarationsAssociatedToJobResponse()
        {
            AssociatedDeclarations = new List<EntityIdentifierDto>();
        }

        [ProtoMember(10)]
        [DataMember]
        public IList<EntityIdentifierDto> AssociatedDeclarations { get; set; }
    }
}
