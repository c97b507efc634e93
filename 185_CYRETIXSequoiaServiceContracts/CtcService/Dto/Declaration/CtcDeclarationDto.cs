/*
 * Defines the full transit declaration exchanged by the service, and a named template that wraps
 * one. CtcDeclarationTemplateDto holds a complete CtcDeclarationDto in DeclarationTemplate, so a
 * template carries the same nested tree. That tree holds header values, offices, authorisations,
 * guarantees, the consignment and its house consignments, message summaries and audit stamps. Both
 * classes serialise through WCF data contracts and protobuf-net. Each property's ProtoMember
 * number must stay fixed once data is stored or exchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration
{
    [DataContract]
    [ProtoContract]
    public class CtcDeclarationTemplateDto
    {
        /// <summary>
        /// A non-nullable Guid, so the id always has a value on the wire. Tags 5 and 10 fall below
        /// the run spaced by hundreds that the other members use.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public Guid CtcDeclarationTemplateId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string Description { get; set; }

        /// <summary>
        /// The template reuses the whole declaration type rather than a subset, so any member added
        /// to CtcDeclarationDto also appears in templates.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public CtcDeclarationDto DeclarationTemplate { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class CtcDeclarationDto
    {
        [DataMember]
        [ProtoMember(5)]
        public Guid CtcDeclarationId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string TraderReference { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string DeclarantEori { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string DeclarationTypeAdditional { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string CarnetNumber { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public DateTime? PresentationOfGoodsUtc { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public int? SecurityIndicator { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public int? ReducedDatasetIndicator { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public string SpecificCircumstances { get; set; }

        [DataMember]
        [ProtoMember(1000)]
        public string DepartureLanguage { get; set; }

        [DataMember]
        [ProtoMember(1100)]
        public int? BindingItinerary { get; set; }

        [DataMember]
        [ProtoMember(1200)]
        public DateTime? LimitDateUtc { get; set; }

        /// <summary>
        /// LimitDays uses tag 1250, beside LimitDateUtc. Both are nullable, so either may be absent
        /// on its own.
        /// </summary>
        [DataMember]
        [ProtoMember(1250)]
        public int? LimitDays { get; set; }

        [DataMember]
        [ProtoMember(1300)]
        public string DepartureCustomsOffice { get; set; }

        [DataMember]
        [ProtoMember(1400)]
        public string DestinationCustomsOffice { get; set; }

        /// <summary>
        /// Lists start empty for new instances. DataContractSerializer skips initializers, so a
        /// list absent from an incoming message can deserialise as null.
        /// </summary>
        [DataMember]
        [ProtoMember(1500)]
        public List<CtcAuthorisationDto> Authorisations { get; set; } = new List<CtcAuthorisationDto>();

        [DataMember]
        [ProtoMember(1600)]
        public List<CtcDeclaredTransitOfficeDto> DeclaredTransitOffices { get; set; } = new List<CtcDeclaredTransitOfficeDto>();

        [DataMember]
        [ProtoMember(1700)]
        public List<CtcDeclaredExitTransitOfficeDto> DeclaredExitTransitOffices { get; set; } = new List<CtcDeclaredExitTransitOfficeDto>();

        [DataMember]
        [ProtoMember(1800)]
        public CtcTirHolderDto TirHolder { get; set; }

        [DataMember]
        [ProtoMember(1900)]
        public CtcRepresentativeDto Representative { get; set; }

        [DataMember]
        [ProtoMember(2000)]
        public List<CtcGuaranteesDto> Guarantees { get; set; } = new List<CtcGuaranteesDto>();

        [DataMember]
        [ProtoMember(2100)]
        public CtcConsignmentDto Consignment { get; set; }

        [DataMember]
        [ProtoMember(2200)]
        public List<CtcHouseConsignmentDto> HouseConsignments { get; set; } = new List<CtcHouseConsignmentDto>();

        [DataMember]
        [ProtoMember(2210)]
        public List<CtcMessageSummaryDto> MessagesSummary { get; set; } = new List<CtcMessageSummaryDto>();

        [DataMember]
        [ProtoMember(2300)]
        public string LatestStatusDescription { get; set; }

        /// <summary>
        /// A nullable int next to its text description and timestamp. Null means no status was
        /// supplied, which stays distinct from a status of 0.
        /// </summary>
        [DataMember]
        [ProtoMember(2350)]
        public int? LatestStatus { get; set; }

        [DataMember]
        [ProtoMember(2400)]
        public DateTime? LatestStatusTimeUtc { get; set; }

        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable, so an unset value is DateTime.MinValue rather
        /// than null.
        /// </summary>
        [DataMember]
        [ProtoMember(2500)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(2600)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(2700)]
        public DateTime ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(2800)]
        public string ModifiedBy { get; set; }
    }
}
