/*
 * PetaPoco mapping of [System].[CtcMovementLinkedEntities], in the System schema rather than Ctc;
 * each row ties one movement to optional linked ids of several kinds.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model
{
    /// <summary>
    /// autoIncrement=false: the row key comes from CtcMovementLinkedEntitiesId as assigned in code.
    /// </summary>
    [TableName("[System].[CtcMovementLinkedEntities]")]
    [PrimaryKey("CtcMovementLinkedEntitiesID", autoIncrement=false)]
    public class CtcMovementLinkedEntitiesPoco
    {
        [Column("CtcMovementLinkedEntitiesID")]
        public Guid CtcMovementLinkedEntitiesId { get; set; }

        /// <summary>
        /// Not nullable, so every row belongs to one movement, while each linked id below may be
        /// null.
        /// </summary>
        [Column("CtcMovementID")]
        public Guid CtcMovementId { get; set; }

        [Column("CdsDeclarationID")]
        public Guid? CdsDeclarationId { get; set; }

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

        [Column("CdsOleDeclarationID")]
        public Guid? CdsOleDeclarationId { get; set; }
    }
}
