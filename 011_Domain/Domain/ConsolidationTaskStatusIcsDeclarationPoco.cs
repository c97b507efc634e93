/*
 * Maps rows of the ConsolidationTaskStatusIcsDeclaration table, each linking one consolidation
 * task status to one ICS declaration by their Guid keys.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ConsolidationAssociation.PetaPoco.Domain
{
    [TableName("[Consolidation].[ConsolidationTaskStatusIcsDeclaration]")]
    public class ConsolidationTaskStatusIcsDeclarationPoco
    {
        /// <summary>
        /// The Column attributes map these Id properties to the table's ID-suffixed column names.
        /// </summary>
        [Column("ConsolidationTaskStatusIcsDeclarationID")]
        public Guid ConsolidationTaskStatusIcsDeclarationId { get; set; }

        [Column("ConsolidationTaskStatusID")]
        public Guid ConsolidationTaskStatusId { get; set; }

        [Column("IcsDeclarationID")]
        public Guid IcsDeclarationId { get; set; }
    }
}
