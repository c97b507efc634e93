/*
 * Maps rows carrying a declaration type's ID, code, description, bold flag and display order,
 * matched to columns by the Column names. Unlike the table Pocos here, it declares no table or
 * primary key.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    public class AllowedDeclarationTypePoco
    {
        [global::PetaPoco.Column("DeclarationTypeID")]
        public Guid DeclarationTypeId { get; set; }
        [global::PetaPoco.Column("Code")]
        public string Code { get; set; }
        [global::PetaPoco.Column("Description")]
        public string Description { get; set; }
        [global::PetaPoco.Column("IsBold")]
        public bool IsBold { get; set; }
        [global::PetaPoco.Column("DisplayOrder")]
        public int DisplayOrder { get; set; }
    }
}
