/*
 * Describes a transit movement referenced by a declaration, holding countries, transport details,
 * status text, reference numbers, audit fields and key dates. It is serializable through both data
 * contract and protobuf-net attributes. Its consignor and consignee are account lookups, unlike
 * the party DTOs used on the declaration and its items.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
	[ProtoContract]
	public class NctsMovementDto
	{
        [DataMember]
        [ProtoMember(10)]
        public Guid NctsMovementId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public CountryLookupDto DispatchCountry { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public CountryLookupDto DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public AccountLookupDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public AccountLookupDto Consignee { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public TransportModeLookupDto TransportMode { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public CountryLookupDto TransportCountry { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string NctsStatus { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string MovementReference { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string TransportIdentity { get; set; }

        /// <summary>
        /// Each of these dates can be left null when not set. Only CreatedOn is non-nullable, and
        /// it defaults to DateTime.MinValue when unset.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public DateTime? StatusDateTime { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public bool IsDeleted { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public Guid CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public Guid? ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public DateTime? WriteOffDate { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public DateTime? IntoTransitDate { get; set; }

        /// <summary>
        /// protobuf-net writes the enum as its underlying integer, so reordering or renumbering
        /// NctsMovementType members changes how stored or in-flight values decode.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public NctsMovementType MovementType { get; set; }
	}
}
