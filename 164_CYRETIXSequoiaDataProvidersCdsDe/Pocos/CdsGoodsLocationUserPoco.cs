/*
 * Maps a Cds.CdsGoodsLocationUser row: a goods location described by country, type, qualifier,
 * location text and identifier. Type and qualifier are held as strings, not as keys into the
 * CdsGoodsLocationType or CdsGoodsLocationQualifier tables.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsGoodsLocationUser]")]
    [global::PetaPoco.PrimaryKey("CdsGoodsLocationUserID", AutoIncrement = false)]
    public class CdsGoodsLocationUserPoco
    {
        [global::PetaPoco.Column("CdsGoodsLocationUserID")]
        public Guid CdsGoodsLocationUserId { get; set; }
        [global::PetaPoco.Column("GoodsLocationCountryID")]
        public Guid GoodsLocationCountryId { get; set; }
        /// <summary>
        /// Nullable, so a location may have no default shed.
        /// </summary>
        [global::PetaPoco.Column("DefaultShedID")]
        public Guid? DefaultShedId { get; set; }
        [global::PetaPoco.Column("Description")]
        public string Description { get; set; }
        [global::PetaPoco.Column("GoodsLocationType")]
        public string GoodsLocationType { get; set; }
        [global::PetaPoco.Column("GoodsLocationQualifier")]
        public string GoodsLocationQualifier { get; set; }
        [global::PetaPoco.Column("GoodsLocation")]
        public string GoodsLocation { get; set; }
        [global::PetaPoco.Column("GoodsLocationIdentifier")]
        public string GoodsLocationIdentifier { get; set; }
    }
}
