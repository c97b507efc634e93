using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// Ctc Declaration Summary
    /// </summary>
    [DataContract] 
    [ProtoContract]
 	public class CtcDeclarationSummaryDto
    {
        /// <summary>
        /// Declaration Id (Primary Key of Ctc Declaration)
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public Guid DeclarationId { get; set; }

        /// <summary>
        /// Declaration local reference number
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
 	    public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Declaration status
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string LatestStatus { get; set; }

        /// <summary>
        /// Declaration most recent status type (code)
        /// </summary>
        [DataMember]
        [ProtoMember(25)]
        public int StatusCode { get; set; }

        /// <summary>
        /// Date and time of latest change in status
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public DateTime? LatestStatusTimeUtc { get; set; }

        /// <summary>
        /// Guarantee Reference
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string GuaranteeReference { get; set; }

        /// <summary>
        /// Reference Amount
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public decimal? ReferenceAmount { get; set; }

        /// <summary>
        /// Is Simplified DS
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public bool IsSimplified { get; set; }

        /// <summary>
        /// Controlling movement reference number
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string MovementReferenceNumber { get; set; }
    }
}
