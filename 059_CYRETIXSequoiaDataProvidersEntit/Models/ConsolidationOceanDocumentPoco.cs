/*
 * PetaPoco row for [System].[ConsolidationOceanDocument] that links a consolidation id to an ocean
 * document id under its own key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[ConsolidationOceanDocument]")]
    [PrimaryKey("ConsolidationOceanDocumentID", autoIncrement = false)]
    public class ConsolidationOceanDocumentPoco
    {
        /// <summary>
        /// The caller assigns this link key, and PetaPoco uses it to target updates and deletes.
        /// </summary>
        [Column("ConsolidationOceanDocumentID")]
        public Guid ConsolidationOceanDocumentId { get; set; }

        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }

        [Column("OceanDocumentID")]
        public Guid OceanDocumentId { get; set; }
    }
}
