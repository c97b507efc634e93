using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// Ctc movement information.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CtcMovementInformationDto
    {
        /// <summary>
        /// Ctc movement identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid CtcMovementId { get; set; }

        /// <summary>
        /// Ctc movement trader reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string TraderReferenceNumber { get; set; }

        /// <summary>
        /// Ctc movement local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Flag indicating whether this Ctc movement is a fallback procedure job.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public bool IsFallbackProcedure { get; set; }
    }
}
