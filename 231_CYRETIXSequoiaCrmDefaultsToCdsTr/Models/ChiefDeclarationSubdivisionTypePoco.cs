/*
 * Maps a row of [Declaration].[SubDivision] through PetaPoco: a subdivision code with its
 * description, keyed by a caller-assigned Guid.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models
{
    [TableName("[Declaration].[SubDivision]")]
    [PrimaryKey("SubDivisionID", autoIncrement = false)]
    public class ChiefDeclarationSubdivisionTypePoco
    {
        [Column("SubDivisionID")]
        public Guid SubDivisionId { get; set; }

        [Column("SubDivision")]
        public string SubDivision { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        /// <summary>
        /// ModifiedOn is nullable, so a NULL in that column reads back as null.
        /// </summary>
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
