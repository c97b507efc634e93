/*
 * Maps [Cds].[CdsRepresentation] rows through PetaPoco to a Guid key, an integer code and a
 * description.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [TableName("[Cds].[CdsRepresentation]")]
    [PrimaryKey("RepresentationID", autoIncrement = false)]
    public class RepresentationPoco
    {
        [Column("RepresentationID")]
        public Guid RepresentationId { get; set; }

        /// <summary>
        /// This Code is an int, unlike the string Code in DanPrefixPoco and DeclarationTypePoco, so
        /// lookups compare numbers rather than text.
        /// </summary>
        [Column("Code")]
        public int Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }
    }
}
