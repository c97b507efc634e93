/*
 * Describes one stock removal as a flat contract: identity and reference, customer, destination,
 * state, quantity, value and mass, declaration links and audit stamps. Every property carries both
 * DataMember and a ProtoMember tag, so the same instance can travel over DataContractSerializer or
 * protobuf-net. Nested DTOs for the party, country, state and currency come from other contract
 * namespaces and serialize as sub-messages.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public class StockRemovalDto
    {
        /// <summary>
        /// Reads Guid.Empty when unset; by default protobuf-net leaves such default values off the
        /// wire.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid StockRemovalId { get; set; }
        
        [DataMember]
        [ProtoMember(20)]
        public string StockRemovalReference { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public StockPartyDto Customer { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public CountryLookupDto Destination { get; set; }

        /// <summary>
        /// Tags 53 and 56 sit between 50 and 60. A new member must take a number not used in this
        /// class, or existing payloads would be misread.
        /// </summary>
        [DataMember]
        [ProtoMember(53)]
        public StockRemovalStateLookupDto State { get; set; }

        [DataMember]
        [ProtoMember(56)]
        public string ExceptionDetail { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public decimal Quantity { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string CpcCode { get; set; }

        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue. By contrast, FinalisationTime
        /// and ModifiedOn below are nullable and use null for no value.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public DateTime DateOfRemoval { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string CustomerRemovalReference { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public bool DutyPaid { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public DateTime? FinalisationTime { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public Guid CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public Guid? ModifiedBy { get; set; }


        /// <summary>
        /// The nullable masses let a missing mass be told apart from zero, while the non-nullable
        /// Value below defaults to 0.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public decimal? NetMass { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public decimal Value { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string Epu { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string EntryNumber { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public DateTime? EntryDate { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public EntityIdentifierDto DeclarationItemIdentifier { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public int? DeclarationItemNumber { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public CurrencyLookupDto WarehouseValueCurrency { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public decimal? WarehouseValue { get; set; }
        
        /// <summary>
        /// These two identifiers are independent of DeclarationIdentifier and
        /// DeclarationItemIdentifier; nothing in this class links one pair to the other.
        /// </summary>
        [DataMember]
        [ProtoMember(280)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public EntityIdentifierDto CdsDeclarationItemIdentifier { get; set; }
    }
}
