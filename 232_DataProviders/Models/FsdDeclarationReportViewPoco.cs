/*
 * Maps rows of [Declaration].[FsdDeclarationReportView] to a flat PetaPoco model, one property per
 * column. Unlike the table models beside it, it declares no PrimaryKey attribute.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[FsdDeclarationReportView]")]    
    public class FsdDeclarationReportViewPoco
    {
        /// <summary>
        /// Each Column attribute names the database column exactly, so a property can be renamed
        /// freely as long as the attribute string keeps matching the view.
        /// </summary>
        [Column("SupplementaryDeclarationID")]
        public Guid SupplementaryDeclarationId { get; set; }

        [Column("DeclarationType")]
        public string DeclarationType { get; set; }

        /// <summary>
        /// Nullable, so a report row whose column is NULL comes back as null here; check HasValue
        /// before using it.
        /// </summary>
        [Column("FsdDeclarationID")]
        public Nullable<Guid> FsdDeclarationId { get; set; }

        [Column("TaxPoint")]
        public Nullable<DateTime> TaxPoint { get; set; }

        [Column("EntryTime")]
        public Nullable<DateTime> EntryTime { get; set; }

        [Column("AcceptanceTime")]
        public Nullable<DateTime> AcceptanceTime { get; set; }

        [Column("EpuNumber")]
        public string EpuNumber { get; set; }

        [Column("EntryNumber")]
        public string EntryNumber { get; set; }

        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }

        [Column("DeclarationUcrPart")]
        public string DeclarationUcrPart { get; set; }

        [Column("JobReference")]
        public string JobReference { get; set; }

        [Column("ConsigneeName")]
        public string ConsigneeName { get; set; }

        [Column("ConsigneeEORI")]
        public string ConsigneeEori { get; set; }
    }  
}
