/*
 * PetaPoco mapping of the [System].[CtcMovementLinkedEntitiesView] view. It carries the same ids
 * as CtcMovementLinkedEntitiesPoco, plus a Type string, reference strings for the declaration,
 * job, shipment and consolidation, a HeaderData string, and agent inventory weight and piece
 * figures.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    /// <summary>
    /// Names CtcMovementLinkedEntitiesID as the key, so rows can be looked up by it as with the
    /// table poco.
    /// </summary>
    [TableName("[System].[CtcMovementLinkedEntitiesView]")]
    [PrimaryKey("CtcMovementLinkedEntitiesID", autoIncrement=false)]
    public class CtcMovementLinkedEntitiesViewPoco
    {
        [Column("CtcMovementLinkedEntitiesID")]
        public Guid CtcMovementLinkedEntitiesId { get; set; }

        [Column("CtcMovementID")]
        public Guid CtcMovementId { get; set; }

        [Column("CdsDeclarationID")]
        public Guid? CdsDeclarationId { get; set; }

        [Column("CdsOleDeclarationID")]
        public Guid? CdsOleDeclarationId { get; set; }

        [Column("JobHeaderID")]
        public Guid? JobHeaderId { get; set; }

        [Column("ShipmentID")]
        public Guid? ShipmentId { get; set; }

        [Column("ConsolidationID")]
        public Guid? ConsolidationId { get; set; }

        [Column("AgentInventoryID")]
        public Guid? AgentInventoryId { get; set; }

        [Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Stored as a free string; nothing here limits its values.
        /// </summary>
        [Column("Type")]
        public string Type { get; set; }

        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }

        [Column("ShipmentReference")]
        public string ShipmentReference { get; set; }

        [Column("ConsolidationReference")]
        public string ConsolidationReference { get; set; }

        /// <summary>
        /// Raw string; this class does not parse it.
        /// </summary>
        [Column("HeaderData")]
        public string HeaderData { get; set; }

        /// <summary>
        /// Both agent inventory figures are nullable, so a row can load with either left empty.
        /// </summary>
        [Column("AgentInventoryGrossWeight")]
        public decimal? AgentInventoryGrossWeight { get; set; }

        [Column("AgentInventoryPiecesExpected")]
        public int? AgentInventoryPiecesExpected { get; set; }
    }
}
