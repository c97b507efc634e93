using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// Ctc movement associated entity.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CtcMovementAssociatedEntityDto
    {
        /// <summary>
        /// Identifier of Ctc Movement.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid CtcMovementAssociatedEntityId { get; set; }

        // Movement Identifiers

        /// <summary>
        /// Movement identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto CtcMovementIdentifier { get; set; }

        // Declaration Identifiers

        /// <summary>
        /// Declaration identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }

        /// <summary>
        /// OLE Declaration identifier
        /// </summary>
        [DataMember]
        [ProtoMember(35)]
        public EntityIdentifierDto CdsOleDeclarationIdentifier { get; set; }

        // Job Shipment

        /// <summary>
        /// Job identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public EntityIdentifierDto JobIdentifier { get; set; }

        // Shipment Identifiers

        /// <summary>
        /// Shipment identifier.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public EntityIdentifierDto ShipmentIdentifier { get; set; }

        /// <summary>
        /// Consolidation identifier. An entity can be a Consolidation or a Unit of Consolidation..
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public EntityIdentifierDto ConsolidationIdentifier { get; set; }

        /// <summary>
        /// Identifier of Agent Inventory
        /// </summary>
        [DataMember]
        [ProtoMember(65)]
        public EntityIdentifierDto AgentInventoryIdentifier { get; set; }

        /// <summary>
        /// File type of associated file.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string Type { get; set; }

        // Summary

        /// <summary>
        /// Associated movement reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Associated declaration UCR.
        /// </summary>
        [DataMember]
        [ProtoMember(85)]
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// Associated job reference.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public string JobReference { get; set; }

        /// <summary>
        /// Associated shipment reference.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string ShipmentReference { get; set; }

        /// <summary>
        /// Associated consolidation reference.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public string ConsolidationReference { get; set; }

        // Goods Summary

        /// <summary>
        /// Total packages.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public int? Packages { get; set; }

        /// <summary>
        /// Total weight in kg to 6 decimal places,
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public decimal? GrossWeight { get; set; }

        /// <summary>
        /// Local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public string LocalReferenceNumber { get; set; }
    }
}
