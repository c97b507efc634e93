using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    /// <summary>
    /// Represents a data transfer object for JobCostingCacheAllocation.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class JobCostingCacheAllocationDto
    {
        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        /// <value>
        /// The Id.
        /// </value>
        [DataMember]
        [ProtoMember(10)]
        public Guid JobCostingCacheAllocationId { get; set; }

        /// <summary>
        /// Gets or sets the locking user.
        /// </summary>
        /// <value>
        /// The locking user.
        /// </value>
        [DataMember]
        [ProtoMember(20)]
        public Guid? LockingUser { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is locked.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is locked; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        [ProtoMember(30)]
        public bool IsLocked { get; set; }
    }
}
