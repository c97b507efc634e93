using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Dto
{
    /// <summary>
    /// this is a job service dto.
    /// </summary>
    [ProtoContract, DataContract]
    public class JobExternalReferenceDto
    {
        #region Properties

        /// <summary>
        /// The job reference id.
        /// </summary>
        [ProtoMember(10), DataMember]
        public Guid JobReferenceId { get; set; }

        /// <summary>
        /// The job reference type id.
        /// </summary>
        [ProtoMember(20), DataMember]
        public Guid JobReferenceTypeId { get; set; }

        /// <summary>
        /// The job header id.
        /// </summary>
        [ProtoMember(30), DataMember]
        public Guid JobHeaderId { get; set; }

        /// <summary>
        /// The code.
        /// </summary>
        [ProtoMember(40), DataMember]
        public string Code { get; set; }

        /// <summary>
        /// The reference number.
        /// </summary>
        [ProtoMember(50), DataMember]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// Whether the reference is deleted.
        /// </summary>
        [ProtoMember(60), DataMember]
        public bool IsDeleted { get; set; }
        #endregion
    }
}
