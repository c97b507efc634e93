/*
 * Maps a fuller view of a [Cds].[CdsDeclaration] row, with status, type, references, acceptance
 * date and header data, plus one unmapped slot for final supplementary details.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsDeclaration]")]
    [global::PetaPoco.PrimaryKey("DeclarationID", autoIncrement = false)]
    public class CdsDeclarationInformationPoco
    {
        /// <summary>
        /// The property name differs from the column; the Column attribute maps DeclarationID onto
        /// CdsDeclarationId.
        /// </summary>
        [global::PetaPoco.Column("DeclarationID")]
        public Guid CdsDeclarationId { get; set; }
        [global::PetaPoco.Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }
        [global::PetaPoco.Column("DeclarationUcrPartNumber")]
        public string DeclarationUcrPartNumber { get; set; }
        [global::PetaPoco.Column("InternalDeclarationTypeID")]
        public Guid InternalDeclarationTypeId { get; set; }
        [global::PetaPoco.Column("DeclarationStatusID")]
        public Guid DeclarationStatusId { get; set; }
        [global::PetaPoco.Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        [global::PetaPoco.Column("IsTraderDressRehearsal")]
        public bool IsTraderDressRehearsal { get; set; }
        [global::PetaPoco.Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }
        /// <summary>
        /// Nullable, so rows without an acceptance date map to null.
        /// </summary>
        [global::PetaPoco.Column("AcceptanceDate")]
        public DateTime? AcceptanceDate { get; set; }
        [global::PetaPoco.Column("MasterUcr")]
        public string MasterUcr { get; set; }
        [global::PetaPoco.Column("HeaderData")]
        public string HeaderData { get; set; }
        [global::PetaPoco.Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Ignore keeps PetaPoco from reading or writing this property, so it stays null after a
        /// fetch until other code sets it.
        /// </summary>
        [global::PetaPoco.Ignore]
        public CdsFinalSupplementaryDeclarationDetailsPoco FsdDetails { get; set; }
    }
}
