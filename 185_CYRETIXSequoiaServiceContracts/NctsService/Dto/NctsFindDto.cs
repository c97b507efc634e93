/*
 * Flattens one NCTS movement into a single search-result row. The movement, arrival and
 * declaration are carried as identifiers, and statuses, countries, transport details and party
 * names with their EORI numbers are plain strings. Guarantee amounts, mass, dates and audit fields
 * sit alongside them. It uses the same matched DataMember order and ProtoMember tag scheme as the
 * other NCTS contracts.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsFindDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsFindId { get; set; }

        /// <summary>
        /// The three identifiers use EntityIdentifierDto from the Events contracts, unlike the
        /// Guid-only references elsewhere in these DTOs.
        /// </summary>
        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public EntityIdentifierDto MovementIdentifier { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public EntityIdentifierDto ArrivalIdentifier { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public string MovementType { get; set; }

        [DataMember(Order = 60)]
        [ProtoMember(60)]
        public string DeclarationType { get; set; }

        [DataMember(Order = 70)]
        [ProtoMember(70)]
        public string LocalReferenceNumber { get; set; }

        [DataMember(Order = 80)]
        [ProtoMember(80)]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// The numbering jumps from 80 to 100; no member here uses order or tag 90.
        /// </summary>
        [DataMember(Order = 100)]
        [ProtoMember(100)]
        public string MovementStatus { get; set; }

        [DataMember(Order = 110)]
        [ProtoMember(110)]
        public string MovementStatusDetail { get; set; }

        /// <summary>
        /// MovementStatusDate is non-nullable, so a row always carries a status date
        /// (DateTime.MinValue if never set). IntoTransitDate and WriteOffDate below are nullable
        /// and may be absent.
        /// </summary>
        [DataMember(Order = 120)]
        [ProtoMember(120)]
        public DateTime MovementStatusDate { get; set; }

        [DataMember(Order = 130)]
        [ProtoMember(130)]
        public string DeclarationStatus { get; set; }

        [DataMember(Order = 140)]
        [ProtoMember(140)]
        public DateTime? IntoTransitDate { get; set; }

        [DataMember(Order = 150)]
        [ProtoMember(150)]
        public DateTime? WriteOffDate { get; set; }

        [DataMember(Order = 160)]
        [ProtoMember(160)]
        public string Procedure { get; set; }

        /// <summary>
        /// Consignee, consignor and principal each come as a name and EORI string pair rather than
        /// a nested party object, so a row needs no further lookups to display.
        /// </summary>
        [DataMember(Order = 170)]
        [ProtoMember(170)]
        public string ConsigneeName { get; set; }

        [DataMember(Order = 180)]
        [ProtoMember(180)]
        public string ConsigneeEori { get; set; }

        [DataMember(Order = 190)]
        [ProtoMember(190)]
        public string ConsignorName { get; set; }

        [DataMember(Order = 200)]
        [ProtoMember(200)]
        public string ConsignorEori { get; set; }

        [DataMember(Order = 210)]
        [ProtoMember(210)]
        public string PrincipalName { get; set; }

        [DataMember(Order = 220)]
        [ProtoMember(220)]
        public string PrincipalEori { get; set; }

        /// <summary>
        /// GuaranteeAmount is nullable, so a missing amount is distinguishable from an amount of 0.
        /// </summary>
        [DataMember(Order = 230)]
        [ProtoMember(230)]
        public decimal? GuaranteeAmount { get; set; }

        [DataMember(Order = 240)]
        [ProtoMember(240)]
        public string GuaranteeReference { get; set; }

        /// <summary>
        /// Countries and transport mode here are plain strings, not the lookup DTOs used in the
        /// arrival and event contracts.
        /// </summary>
        [DataMember(Order = 250)]
        [ProtoMember(250)]
        public string DestinationCountry { get; set; }

        [DataMember(Order = 260)]
        [ProtoMember(260)]
        public string DispatchCountry { get; set; }

        [DataMember(Order = 270)]
        [ProtoMember(270)]
        public string TransportIdentity { get; set; }

        [DataMember(Order = 280)]
        [ProtoMember(280)]
        public string TransportCountry { get; set; }

        [DataMember(Order = 290)]
        [ProtoMember(290)]
        public string TransportMode { get; set; }

        [DataMember(Order = 300)]
        [ProtoMember(300)]
        public decimal? TotalGrossMass { get; set; }

        [DataMember(Order = 310)]
        [ProtoMember(310)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn is required while ModifiedOn is nullable, so an unmodified row sends no
        /// ModifiedOn field.
        /// </summary>
        [DataMember(Order = 320)]
        [ProtoMember(320)]
        public DateTime CreatedOn { get; set; }

        [DataMember(Order = 330)]
        [ProtoMember(330)]
        public string ModifiedBy { get; set; }

        [DataMember(Order = 340)]
        [ProtoMember(340)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// PotentialGuaranteeAmount holds the highest tag, 350; a new member needs a tag that no
        /// other member uses.
        /// </summary>
        [DataMember(Order = 350)]
        [ProtoMember(350)]
        public decimal? PotentialGuaranteeAmount { get; set; }
    }
}
