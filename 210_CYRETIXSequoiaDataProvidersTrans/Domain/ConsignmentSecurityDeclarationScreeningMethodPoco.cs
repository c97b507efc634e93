/*
 * Holds one screening method entry for a consignment security declaration, joined to its parent by
 * ConsignmentSecurityDeclarationId and to a screening method by ScreeningMethodId, with a
 * free-text OtherScreeningMethod beside them.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[ConsignmentSecurityDeclarationScreeningMethod]"), PrimaryKey("ConsignmentSecurityDeclarationScreeningMethodId", autoIncrement = false)]
    public class ConsignmentSecurityDeclarationScreeningMethodPoco
    {
        [Column("ConsignmentSecurityDeclarationScreeningMethodID")]
        public Guid ConsignmentSecurityDeclarationScreeningMethodId { get; set; }

        [Column("ConsignmentSecurityDeclarationID")]
        public Guid ConsignmentSecurityDeclarationId { get; set; }

        [Column("ScreeningMethodID")]
        public Guid ScreeningMethodId { get; set; }

        [Column("OtherScreeningMethod")]
        public string OtherScreeningMethod { get; set; }

        /// <summary>
        /// DisplayOrder is a plain int, so any ordering depends on a query sorting by it.
        /// </summary>
        [Column("DisplayOrder")]
        public int DisplayOrder { get; set; }
    }
}
