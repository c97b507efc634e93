/*
 * Maps a Cds.CdsDeclarationRegime lookup row holding a code, a description and an integer Order
 * value. The Guid key comes from the caller, not from the database.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsDeclarationRegime]")]
    [global::PetaPoco.PrimaryKey("DeclarationRegimeID", AutoIncrement = false)]
    public class CdsDeclarationRegimePoco
    {
        [global::PetaPoco.Column("DeclarationRegimeId")]
        public Guid DeclarationRegimeId { get; set; }
        [global::PetaPoco.Column("Code")]
        public string Code { get; set; }
        [global::PetaPoco.Column("Description")]
        public string Description { get; set; }
        [global::PetaPoco.Column("Order")]
        public int Order { get; set; }
    }
}
