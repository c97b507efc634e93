/*
 * Maps a Cds.CdsGoodsLocationType lookup row of a Code and a Description. The Guid key is assigned
 * by the caller, since PetaPoco is told it is not auto-incremented.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsGoodsLocationType]")]
    [global::PetaPoco.PrimaryKey("CdsGoodsLocationTypeID", AutoIncrement = false)]
    public class CdsGoodsLocationTypePoco
    {
        [global::PetaPoco.Column("CdsGoodsLocationTypeID")]
        public Guid CdsGoodsLocationTypeId { get; set; }
        [global::PetaPoco.Column("Code")]
        public string Code { get; set; }
        [global::PetaPoco.Column("Description")]
        public string Description { get; set; }
    }
}
