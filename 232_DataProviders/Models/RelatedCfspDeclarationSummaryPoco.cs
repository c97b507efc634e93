/*
 * Holds a summary of a related CFSP declaration: its id, UCR, type as a string and an optional
 * SDI-required flag. It has no TableName or PrimaryKey attribute, so query columns are matched by
 * the names in the Column attributes.
 */
using global::PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    public class RelatedCfspDeclarationSummaryPoco
    {
        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }

        [Column("DeclarationType")] 
        public string DeclarationType { get; set; }

        [Column("IsSdiRequired")] 
        public bool? IsSdiRequired { get; set; }
    }
}
