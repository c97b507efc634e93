/*
 * Maps rows of the ConsolidationTaskStatus table: each row places one task, whose type is given by
 * a Guid, at a Position within a consolidation.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ConsolidationAssociation.PetaPoco.Domain
{
    [TableName("[Consolidation].[ConsolidationTaskStatus]")]
    public class ConsolidationTaskStatusPoco
    {
        [Column("ConsolidationTaskStatusID")]
        public Guid ConsolidationTaskStatusId { get; set; }

        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }

        [Column("Position")]
        public int Position { get; set; }

        [Column("TaskTypeID")]
        public Guid TaskTypeId { get; set; }

        /// <summary>
        /// The view row carries this flag under the same column name, and ToData renames it to
        /// ShouldShowOnShipment.
        /// </summary>
        [Column("ShouldShowOnChildShipment")]
        public bool ShouldShowOnChildShipment { get; set; }
    }
}
