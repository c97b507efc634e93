/*
 * Shapes a read result for a consolidation task status. Unlike the table classes, it has no
 * TableName attribute, and it carries the task type as a string rather than a Guid.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ConsolidationAssociation.PetaPoco.Domain
{
    public class ConsolidationTaskStatusViewPoco
    {
        [Column("ConsolidationTaskStatusID")]
        public Guid ConsolidationTaskStatusId { get; set; }

        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }

        [Column("Position")]
        public int Position { get; set; }

        [Column("TaskType")]
        public string TaskType { get; set; }

        /// <summary>
        /// Nullable, so a row whose IcsDeclarationID value is null maps to null here, and ToData
        /// passes that null on unchanged.
        /// </summary>
        [Column("IcsDeclarationID")]
        public Guid? IcsDeclarationId { get; set; }

        [Column("ShouldShowOnChildShipment")]
        public bool ShouldShowOnChildShipment { get; set; }
    }
}
