/*
 * Holds a subset of declaration columns. It has no TableName or PrimaryKey attribute, so PetaPoco
 * fills it from query results by column name, and DeclarationID lands in CdsDeclarationId.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    public class CdsDeclarationsForCtcMovementPoco
    {
        [global::PetaPoco.Column("DeclarationID")]
        public Guid CdsDeclarationId { get; set; }
        [global::PetaPoco.Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }
        [global::PetaPoco.Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        [global::PetaPoco.Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }
        [global::PetaPoco.Column("TraderReference")]
        public string TraderReference { get; set; }
        [global::PetaPoco.Column("HeaderData")]
        public string HeaderData { get; set; }
    }
}
