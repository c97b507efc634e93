/*
 * Declares a sales incentive as a decimal detail amount plus an indication string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbSalesIncentiveInformation : ISequoiaEntity, IUniqueIdentifier
    {
        decimal SalesIncentiveDetail { get; set; }
        string SalesIncentiveIndication { get; set; }
    }
}
