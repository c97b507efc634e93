/*
 * Maps a row of [Cds].[CdsDeclaration] for PetaPoco, with the DeclarationID key supplied by the
 * caller rather than generated. Each row carries reference numbers, the parties as plain strings,
 * status, audit columns and a row version.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[Cds].[CdsDeclaration]")]
    [PrimaryKey("DeclarationID", autoIncrement = false)]
    public class CdsDeclarationPoco
    {
        [Column(@"DeclarationID")]
        public Guid DeclarationId { get; set; }
        /// <summary>
        /// Holds the same InternalDeclarationTypeID value that keys CdsInternalDeclarationTypePoco,
        /// which gives this declaration its type code and import or export flags.
        /// </summary>
        [Column(@"InternalDeclarationTypeID")]
        public Guid InternalDeclarationTypeId { get; set; }
        [Column(@"LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }
        [Column(@"TraderReference")]
        public string TraderReference { get; set; }
        [Column(@"MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        [Column(@"DeclarationUcr")]
        public string DeclarationUcr { get; set; }
        [Column(@"DeclarationUcrPartNumber")]
        public string DeclarationUcrPartNumber { get; set; }
        [Column(@"HeaderData")]
        public string HeaderData { get; set; }
        [Column(@"CreatedBy")]
        public Guid CreatedBy { get; set; }
        [Column(@"CreatedOn")]
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// ModifiedBy and ModifiedOn are nullable, so a row that was never modified reads back with
        /// null here, while CreatedBy and CreatedOn are value types with no null state.
        /// </summary>
        [Column(@"ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
        [Column(@"ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
        [Column(@"RowVersion")]
        public int RowVersion { get; set; }
        [Column(@"DeclarationStatusID")]
        public Guid DeclarationStatusId { get; set; }
        /// <summary>
        /// The property name differs from its column: the AcceptanceDate column lands in
        /// CdsAcceptanceDate, and it is null when the row has no acceptance value.
        /// </summary>
        [Column(@"AcceptanceDate")]
        public DateTime? CdsAcceptanceDate { get; set; }
        [Column(@"StatusDateTime")]
        public DateTime StatusDateTime { get; set; }
        [Column(@"Exporter")]
        public string Exporter { get; set; }
        [Column(@"Importer")]
        public string Importer { get; set; }
        [Column(@"Consignee")]
        public string Consignee { get; set; }
        [Column(@"MasterUcr")]
        public string MasterUcr { get; set; }
        [Column(@"Badge")]
        public string Badge { get; set; }
        [Column(@"IsTraderDressRehearsal")]
        public bool IsTraderDressRehearsal { get; set; }
    }
}
