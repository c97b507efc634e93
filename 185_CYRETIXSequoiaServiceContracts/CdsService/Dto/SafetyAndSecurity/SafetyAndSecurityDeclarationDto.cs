/*
 * Describes a whole safety and security declaration as one serializable graph: header references
 * and status, transport and mass totals, parties, routing countries, seals, message history and
 * audit stamps, with goods lines in Items. Each property carries both a DataMember and a
 * protobuf-net ProtoMember tag, so the same object can travel over either serializer. Parties,
 * items, seals and routing entries are the other DTOs of this namespace, so changing them changes
 * this shape too. Protobuf tags, not declaration order, fix the binary layout, while
 * DataContractSerializer, with no Order set, orders members alphabetically by name.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Events.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class SafetyAndSecurityDeclarationDto
    {
        /// <summary>
        /// Links the declaration to an owning entity through an identifier type from the Events
        /// contracts; it may be null, since nothing in this class sets it.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public EntityIdentifierDto Parent { get; set; }

        /// <summary>
        /// Non-nullable, so an unset id serializes and reads back as Guid.Empty rather than null.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public Guid SafetyAndSecurityDeclarationId { get; set; }

        /// <summary>
        /// Nullable, so null means no status is held; protobuf-net writes nothing for a null value.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public int? StatusCode { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public DateTime? StatusDateTime { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string TraderReference { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public int? BorderTransportMode { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string TransportIdentityAtBorder { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string TransportCountryAtBorder { get; set; }

        [DataMember]
        [ProtoMember(1000)]
        public decimal? TotalGrossMass { get; set; }

        [DataMember]
        [ProtoMember(1100)]
        public int? TotalPackages { get; set; }

        [DataMember]
        [ProtoMember(1300)]
        public string SpecificCircumstanceIndicator { get; set; }

        [DataMember]
        [ProtoMember(1400)]
        public string TransportChargesMethodOfPayment { get; set; }

        [DataMember]
        [ProtoMember(1500)]
        public string CommercialReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(1600)]
        public string ConveyanceReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(1700)]
        public string PlaceOfLoading { get; set; }

        [DataMember]
        [ProtoMember(1800)]
        public string PlaceOfUnloading { get; set; }

        [DataMember]
        [ProtoMember(1900)]
        public string DeclarantEori { get; set; }

        /// <summary>
        /// Declared before the party fields but tagged 2400, so reordering declarations changes
        /// nothing on the protobuf wire, while changing a tag stops data written with the old tag
        /// from being read into this member. protobuf-net runs the initializer before reading and
        /// adds entries to it, so an empty or null list comes back empty; DataContractSerializer
        /// skips initializers, so a payload without this element can leave null.
        /// </summary>
        [DataMember]
        [ProtoMember(2400)]
        public List<SafetyAndSecurityDeclarationItemDto> Items { get; set; } = new List<SafetyAndSecurityDeclarationItemDto>();

        [DataMember]
        [ProtoMember(2100)]
        public SafetyAndSecurityPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(2200)]
        public SafetyAndSecurityPartyDto Consignee { get; set; }

        [DataMember]
        [ProtoMember(2300)]
        public SafetyAndSecurityPartyDto NotifyParty { get; set; }

        [DataMember]
        [ProtoMember(2500)]
        public List<SafetyAndSecurityRoutingCountryDto> Itineraries { get; set; } = new List<SafetyAndSecurityRoutingCountryDto>();

        [DataMember]
        [ProtoMember(2700)]
        public List<SafetyAndSecuritySealDto> Seals { get; set; } = new List<SafetyAndSecuritySealDto>();

        [DataMember]
        [ProtoMember(2600)]
        public SafetyAndSecurityPartyDto LodgingSummaryDeclarationPerson { get; set; }

        /// <summary>
        /// A new member needs a tag that no other member of this class uses, whatever its place in
        /// the class.
        /// </summary>
        [DataMember]
        [ProtoMember(3100)]
        public List<SafetyAndSecurityMessageSummaryDto> MessageSummary { get; set; } = new List<SafetyAndSecurityMessageSummaryDto>();

        [DataMember]
        [ProtoMember(2800)]
        public SafetyAndSecurityCustomsOfficeDto CustomsOfficeFirstEntry { get; set; }

        [DataMember]
        [ProtoMember(3000)]
        public SafetyAndSecurityPartyDto EntryCarrierTrader { get; set; }

        [DataMember]
        [ProtoMember(3300)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(3400)]
        public DateTime? CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(3500)]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(3600)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Null when no acceptance date is held.
        /// </summary>
        [DataMember]
        [ProtoMember(3700)]
        public DateTime? AcceptanceDate { get; set; }
    }
}
