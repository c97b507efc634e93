/*
 * Holds the reference numbers, trader reference, package count and gross weight of one
 * declaration, keyed by CdsDeclarationId, in the shape named for a Ctc movement.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CdsDeclartionForCtcMovementDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsDeclarationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string TraderReference { get; set; }

        /// <summary>
        /// A non-nullable int, so a missing count becomes zero, while GrossWeight can be absent.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public int Packages { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public decimal? GrossWeight { get; set; }

    }
}
