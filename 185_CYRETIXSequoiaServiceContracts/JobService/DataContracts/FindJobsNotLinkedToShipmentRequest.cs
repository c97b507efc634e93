using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    /// <summary>
    /// FindJobsNotLinkedToShipmentRequest
    /// </summary>
    [ProtoContract, DataContract]
    public class FindJobsNotLinkedToShipmentRequest
    {
        /// <summary>
        /// Gets or sets the sequoia query dto.
        /// </summary>
        /// <remarks>
        /// This is specific singlular data that's required by the back-end SP to do the search.
        /// eg what predicates to apply.  In data-binding terms, this is the "specified" request
        /// </remarks>
        [ProtoMember(10), DataMember]
        public SequoiaQueryDto SequoiaQuery { get; set; }

        /// <summary>
        /// Gets or sets the next page work scope to get.
        /// </summary>
        /// <remarks>
        /// This is the the page work scope the client wishes to get the next set of results for.
        /// A work scope is where we perpetually keep lists on going forwards (next, next, next) or 
        /// backwards (previous, previous, previous)
        /// </remarks>
        [ProtoMember(20), DataMember]
        public int NextPage { get; set; }
    }
}
