/*
 * Maps the reference columns of [Cds].[CdsDeclaration]: local reference, trader reference,
 * movement reference, and the declaration Ucr with its part number. It shares that table with the
 * information and summary Pocos, each of which maps a different set of its columns, and has no
 * property for the DeclarationID key.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsDeclaration]")]
    [global::PetaPoco.PrimaryKey("DeclarationID", autoIncrement = false)]
    public class CdsDeclarationIdentifierPoco
    {
        [global::PetaPoco.Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }
        [global::PetaPoco.Column("TraderReference")]
        public string TraderReference { get; set; }
        [global::PetaPoco.Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        [global::PetaPoco.Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }
        [global::PetaPoco.Column("DeclarationUcrPartNumber")]
        public string DeclarationUcrPartNumber { get; set; }
    }
}
