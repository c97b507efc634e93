/*
 * Maps rows of Cds.CdsGoodsLocationView, keyed by CdsGoodsLocationID. The rows carry the same
 * location fields as CdsGoodsLocationUserPoco, plus an IsDefault flag that the other class lacks.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsGoodsLocationView]")]
    [global::PetaPoco.PrimaryKey("CdsGoodsLocationID", AutoIncrement = false)]
    public class CdsGoodsLocationViewPoco
    {
        [global::PetaPoco.Column("CdsGoodsLocationID")]
        public Guid CdsGoodsLocationId { get; set; }
        [global::PetaPoco.Column("IsDefault")]
        public bool IsDefault { get; set; }
        [global::PetaPoco.Column("Description")]
        public string Description { get; set; }
        [global::PetaPoco.Column("GoodsLocationCountryID")]
        public Guid GoodsLocationCountryId { get; set; }
        [global::PetaPoco.Column("GoodsLocationType")]
        public string GoodsLocationType { get; set; }
        [global::PetaPoco.Column("GoodsLocationQualifier")]
        public string GoodsLocationQualifier { get; set; }
        [global::PetaPoco.Column("GoodsLocation")]
        public string GoodsLocation { get; set; }
        /// <summary>
        /// DefaultShedID may be NULL in a row and reads back as null.
        /// </summary>
        [global::PetaPoco.Column("DefaultShedID")]
        public Guid? DefaultShedId { get; set; }
        [global::PetaPoco.Column("GoodsLocationIdentifier")]
        public string GoodsLocationIdentifier { get; set; }
    }
}
