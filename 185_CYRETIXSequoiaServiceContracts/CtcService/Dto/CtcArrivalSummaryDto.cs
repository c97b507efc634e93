using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// Ctc Arrival Summary
    /// </summary>
    [DataContract] 
    [ProtoContract]
 	public class CtcArrivalSummaryDto
    {
        /// <summary>
        /// Ctc Latest Status
        /// </summary>
        [DataMember] 
        [ProtoMember(5)]
 	    public string LatestStatus { get; set; }

        /// <summary>
        /// Latest Status Time Utc
        /// </summary>
        [DataMember] 
        [ProtoMember(10)]
 	    public DateTime? LatestStatusTimeUtc { get; set; }

        /// <summary>
        /// Arrival Type
        /// </summary>
        [DataMember] 
        [ProtoMember(20)]
 	    public string ArrivalType { get; set; }

        /// <summary>
        /// Movement Reference Number
        /// </summary>
        [DataMember] 
        [ProtoMember(30)]
 	    public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Arrival Id
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public Guid ArrivalId { get; set; }
    }
}
