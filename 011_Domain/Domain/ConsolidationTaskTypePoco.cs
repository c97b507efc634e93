/*
 * Maps the ConsolidationTaskType table, pairing each task type Guid with its string key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ConsolidationAssociation.PetaPoco.Domain
{
    [TableName("[Consolidation].[ConsolidationTaskType]")]
    public class ConsolidationTaskTypePoco
    {
        [Column("TaskTypeID")]
        public Guid TaskTypeId { get; set; }

        /// <summary>
        /// The database column is Uri, so SQL filters must name Uri, not TaskTypeKey.
        /// </summary>
        [Column("Uri")]
        public string TaskTypeKey { get; set; }
    }
}
