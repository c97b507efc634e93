/*
 * Maps one dated amount of a transit guarantee from [Ncts].[TransitGuaranteeAmount] for PetaPoco,
 * linked to its guarantee by TransitGuaranteeId. ValidTo is nullable, so a row may carry no end
 * date.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [global::PetaPoco.TableName("[Ncts].[TransitGuaranteeAmount]")]
    [global::PetaPoco.PrimaryKey("TransitGuaranteeAmountID", autoIncrement = false)]
    public class TransitGuaranteeAmountPoco
    {
        [global::PetaPoco.Column("TransitGuaranteeAmountID")]
        public Guid TransitGuaranteeAmountId { get; set; }

        [global::PetaPoco.Column("TransitGuaranteeID")]
        public Guid TransitGuaranteeId { get; set; }

        [global::PetaPoco.Column("Amount")]
        public decimal Amount { get; set; }

        [global::PetaPoco.Column("ValidFrom")]
        public DateTime ValidFrom { get; set; }

        [global::PetaPoco.Column("ValidTo")]
        public DateTime? ValidTo { get; set; }
    }
}
