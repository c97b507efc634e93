/*
 * Maps a Cds.CdsGoodsLocationQualifier lookup row of a code and a description, with a Guid key set
 * by the caller.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsGoodsLocationQualifier]")]
    [global::PetaPoco.PrimaryKey("CdsGoodsLocationQualifierID", AutoIncrement = false)]
    public class CdsGoodsLocationQualifierPoco
    {
        [global::PetaPoco.Column("CdsGoodsLocationQualifierID")]
        public Guid CdsGoodsLocationQualifierId { get; set; }
        [global::PetaPoco.Column("Code")]
        public string Code { get; set; }
        [global::PetaPoco.Column("Description")]
        public string Description { get; set; }
        /// <summary>
        /// IsActive is only a stored flag; any filtering on it happens in the queries that read
        /// this table.
        /// </summary>
        [global::PetaPoco.Column("IsActive")]
        public bool IsActive { get; set; }
    }
}
