/*
 * Maps rows of the [Cds].[UnassignedCdsDeclarationView] view through PetaPoco. Each row holds one
 * declaration with its type, direction flags, badge, parties, references, creation date, status
 * and an optional agent inventory link.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [TableName("[Cds].[UnassignedCdsDeclarationView]")]
    [PrimaryKey("PrimaryKey", autoIncrement = false)]
    public class UnassignedCdsDeclarationViewPoco
    {
        [Column("CdsDeclarationID")]
        public Guid CdsDeclarationId { get; set; }

        [Column("DeclarationType")]
        public string DeclarationType { get; set; }

        /// <summary>
        /// Is this Declaration for import?
        /// </summary>
        [Column("IsImport")]
        public bool IsImport { get; set; }

        /// <summary>
        /// IsImport and IsExport are separate columns, and nothing here keeps them mutually
        /// exclusive.
        /// </summary>
        [Column("IsExport")]
        public bool IsExport { get; set; }

        [Column("Badge")]
        public string Badge { get; set; }

        [Column("Exporter")]
        public string Exporter { get; set; }

        [Column("Importer")]
        public string Importer { get; set; }

        [Column("Consignee")]
        public string Consignee { get; set; }

        [Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// The UCR and its part number are kept as separate strings.
        /// </summary>
        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }

        [Column("DeclarationUcrPartNumber")]
        public string DeclarationUcrPartNumber { get; set; }

        [Column("MasterUcr")]
        public string MasterUcr { get; set; }

        [Column("TraderReference")]
        public string TraderReference { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so a value that is never set reads as DateTime.MinValue.
        /// </summary>
        [Column("CreationDate")]
        public DateTime CreationDate { get; set; }

        [Column("Status")]
        public string Status { get; set; }

        /// <summary>
        /// Nullable Guid, so a NULL AgentInventoryID is held as null rather than as Guid.Empty.
        /// </summary>
        [Column("AgentInventoryID")]
        public Guid? AgentInventoryId { get; set; }
    }
}
