/*
 * Carries one receipt event: who received goods under which badge, when, a reference, free-text
 * notes and a soft-delete flag, each tagged for DataMember and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto
{
    public class QuanebexReceiptDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ErtsReceiptId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid BadgeId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public Guid ReceivedBy { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Reference { get; set; }

        /// <summary>
        /// ReceiveTime is non-nullable, so an unset time serializes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public DateTime ReceiveTime { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Notes { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public bool IsDeleted { get; set; }
    }
}
