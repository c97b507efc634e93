/*
 * Declares one other-charge line: charge code, entitlement code and a non-nullable decimal amount.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbOtherChargeItem : ISequoiaEntity, IUniqueIdentifier
    {
        string OtherChargeCode { get; set; }
        string EntitlementCode { get; set; }
        decimal ChargeAmount { get; set; }
    }
}
