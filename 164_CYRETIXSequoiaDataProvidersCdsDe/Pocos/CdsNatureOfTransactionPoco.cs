/*
 * Maps a Cds.CdsNatureOfTransaction lookup row. Unlike the other lookups here, its Code is an int,
 * so a code cannot keep leading zeros.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsNatureOfTransaction]")]
    [global::PetaPoco.PrimaryKey("NatureOfTransactionID", AutoIncrement = false)]
    public class CdsNatureOfTransactionPoco
    {
        [global::PetaPoco.Column("NatureOfTransactionID")]
        public Guid NatureOfTransactionId { get; set; }
        [global::PetaPoco.Column("Code")]
        public int Code { get; set; }
        [global::PetaPoco.Column("Description")]
        public string Description { get; set; }
    }
}
