/*
 * Maps rows of [Cds].[CdsDeclarationType] through PetaPoco to a Guid key, a code and a
 * description.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [TableName("[Cds].[CdsDeclarationType]")]
    [PrimaryKey("DeclarationTypeID", autoIncrement = false)]
    public class DeclarationTypePoco
    {
        /// <summary>
        /// The caller sets the key, because autoIncrement is false and PetaPoco does not expect a
        /// generated value.
        /// </summary>
        [Column("DeclarationTypeID")]
        public Guid DeclarationTypeId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }
    }
}
