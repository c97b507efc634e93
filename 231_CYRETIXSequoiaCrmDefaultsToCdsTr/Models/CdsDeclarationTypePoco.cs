/*
 * Maps a row of [Cds].[CdsDeclarationType] through PetaPoco as a Guid key with a code and
 * description; the database does not generate the key.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models
{

    [TableName("[Cds].[CdsDeclarationType]")]
    [PrimaryKey("DeclarationTypeID", autoIncrement = false)]
    public class CdsDeclarationTypePoco
    {
        [Column("DeclarationTypeID")]
        public Guid DeclarationTypeId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }
    }

}
