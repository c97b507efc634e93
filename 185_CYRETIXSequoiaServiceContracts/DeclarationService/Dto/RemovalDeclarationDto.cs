/*
 * Holds the removal details of one declaration: onward carrier and air waybill, destination and
 * transhipment data, entry number and status, and audit fields for creation and later change.
 * Locations, carrier, country, currency, shed and declaration type travel as lookup DTOs, while
 * free-text codes stay strings. Both WCF and protobuf-net serialise it through the fixed member
 * tags.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract,
     ProtoContract]
    public class RemovalDeclarationDto
    {
        [DataMember, ProtoMember(10)]
        public Guid RemovalId { get; set; }

        [DataMember, ProtoMember(20)]
        public CurrencyLookupDto TranshipmentValueCurrency { get; set; }

        [DataMember, ProtoMember(30)]
        public ShedLookupDto InterAirportDestinationShed { get; set; }

        /// <summary>
        /// Links the removal to its parent declaration; the Guid is not nullable, so the member
        /// always carries some value.
        /// </summary>
        [DataMember, ProtoMember(40)]
        public Guid DeclarationId { get; set; }

        [DataMember, ProtoMember(50)]
        public AirCarrierLookupDto OnwardCarrier { get; set; }

        [DataMember, ProtoMember(60)]
        public UnLocationLookupDto DestinationLocation { get; set; }

        [DataMember, ProtoMember(70)]
        public UnLocationLookupDto TranshipmentShipmentPort { get; set; }

        [DataMember, ProtoMember(80)]
        public CountryLookupDto TranshipmentDestinationCountry { get; set; }

        [DataMember, ProtoMember(90)]
        public string OnwardAirWaybillPrefix { get; set; }

        [DataMember, ProtoMember(100)]
        public string OnwardAirWaybillMaster { get; set; }

        [DataMember, ProtoMember(110)]
        public string AgentsReference { get; set; }

        [DataMember, ProtoMember(120)]
        public bool? LicenceRestriction { get; set; }

        /// <summary>
        /// This plain code is kept alongside the TranshipmentShipmentPort lookup at tag 70; nothing
        /// here connects the two, so setting one leaves the other unchanged.
        /// </summary>
        [DataMember, ProtoMember(130)]
        public string TranshipmentShipmentPortCode { get; set; }

        [DataMember, ProtoMember(140)]
        public decimal? TranshipmentValue { get; set; }

        /// <summary>
        /// CreatedOn and CreatedBy are required value types, while ModifiedOn and ModifiedBy below
        /// are nullable, which leaves room for a record with no change recorded yet.
        /// </summary>
        [DataMember, ProtoMember(150)]
        public DateTime CreatedOn { get; set; }

        [DataMember, ProtoMember(160)]
        public Guid CreatedBy { get; set; }

        [DataMember, ProtoMember(170)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember, ProtoMember(180)]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Tag 185 is inserted between 180 and 190, so the tags around it keep their numbers.
        /// </summary>
        [DataMember, ProtoMember(185)]
        public DeclarationTypeLookupDto DeclarationType { get; set; }

        [DataMember, ProtoMember(190)]
        public string EntryNumber { get; set; }

        [DataMember, ProtoMember(200)]
        public string CustomsStatusText { get; set; }

        [DataMember, ProtoMember(210)]
        public DateTime? DateOfEntry { get; set; }
    }
}
