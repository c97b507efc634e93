/*
 * Maps [Cds].[CdsValuationMethod] rows through PetaPoco to a Guid key, a code and a description.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [TableName("[Cds].[CdsValuationMethod]")]
    [PrimaryKey("ValuationMethodID", autoIncrement = false)]
    public class ValuationMethodPoco
    {
        /// <summary>
        /// The caller supplies the key on insert, because autoIncrement is false.
        /// </summary>
        [Column("ValuationMethodID")]
        public Guid ValuationMethodId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Description")]
        public string Description { get; set; }
    }
}
