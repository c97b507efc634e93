/*
 * Carries a summary of one unloading remarks record: its Guid key, movement reference, latest
 * status and its time, unloading date and a completion flag, serialisable by WCF and protobuf-net
 * alike.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.UnloadingRemarks
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CtcUnloadingRemarksSummaryDto
    {
        [DataMember]
        [ProtoMember(100)]
        public Guid UnloadingRemarksId { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string LatestStatus { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public DateTime? LatestStatusTimeUtc { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public DateTime? UnloadingDate { get; set; }

        /// <summary>
        /// protobuf-net writes no field for false, so false and an absent value read back the same.
        /// </summary>
        [DataMember]
        [ProtoMember(600)]
        public bool UnloadingComplete { get; set; }
    }
}
