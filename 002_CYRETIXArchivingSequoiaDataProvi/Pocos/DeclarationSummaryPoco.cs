/*
 * Receives one row of GetHierarchyForDeclarationsQuery. Each row holds the declaration key and
 * type code, UCR parts, entry and acceptance details, header-level party names and creation time.
 * The TableName attribute names [Declaration].[Declaration], but most of these columns come from
 * joined tables through the query's aliases. The removal query's five aliases also match
 * properties here.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[Declaration].[Declaration]")]
    [PrimaryKey("DeclarationID", autoIncrement = false)]
    public class DeclarationSummaryPoco
    {
        [Column(@"DeclarationID")]
        public Guid DeclarationId { get; set; }
        [Column(@"DeclarationType")]
        public string DeclarationType { get; set; }
        [Column(@"DeclarationUcr")]
        public string DeclarationUcr { get; set; }
        [Column(@"DeclarationUcrPartNumber")]
        public string DeclarationUcrPartNumber { get; set; }
        [Column(@"MasterUcr")]
        public string MasterUcr { get; set; }
        [Column(@"TraderReference")]
        public string TraderReference { get; set; }
        /// <summary>
        /// AcceptanceDate and EntryDate are nullable because the query's CASE fallbacks yield null
        /// when neither the acceptance summary nor the offline import row has a value.
        /// </summary>
        [Column(@"AcceptanceDate")]
        public DateTime? AcceptanceDate { get; set; }
        [Column(@"EPU")]
        public string Epu { get; set; }
        [Column(@"EntryNumber")]
        public string EntryNumber { get; set; }
        [Column(@"EntryDate")]
        public DateTime? EntryDate { get; set; }
        [Column(@"MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        /// <summary>
        /// These are header-level parties; the item-level parties from the same query row are read
        /// by DeclarationItemSummaryPoco.
        /// </summary>
        [Column(@"ConsignorName")]
        public string ConsignorName { get; set; }
        [Column(@"ConsignorShortCode")]
        public string ConsignorShortCode { get; set; }
        [Column(@"ConsigneeName")]
        public string ConsigneeName { get; set; }
        [Column(@"ConsigneeShortCode")]
        public string ConsigneeShortCode { get; set; }
        [Column(@"CreatedOn")]
        public DateTime CreatedOn { get; set; }
    }
}
