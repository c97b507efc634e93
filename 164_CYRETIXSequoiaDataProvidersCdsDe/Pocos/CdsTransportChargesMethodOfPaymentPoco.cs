/*
 * Maps a Cds.CdsTransportChargesMethodOfPayment lookup row with a string Code and a Description.
 * As with the other lookups here, the Guid key is not auto-incremented and must be assigned before
 * an insert.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsTransportChargesMethodOfPayment]")]
    [global::PetaPoco.PrimaryKey("CdsTransportChargesMethodOfPaymentID", AutoIncrement = false)]
    public class CdsTransportChargesMethodOfPaymentPoco
    {
        [global::PetaPoco.Column("CdsTransportChargesMethodOfPaymentID")]
        public Guid CdsTransportChargesMethodOfPaymentId { get; set; }
        [global::PetaPoco.Column("Code")]
        public string Code { get; set; }
        [global::PetaPoco.Column("Description")]
        public string Description { get; set; }
    }
}
