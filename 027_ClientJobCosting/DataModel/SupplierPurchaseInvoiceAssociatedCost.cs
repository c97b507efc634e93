/*
 * Holds two entity identifiers, one for an actual cost and one for its associated accrual.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.DataModel
{
    public class SupplierPurchaseInvoiceAssociatedCost
    {
        public IEntityIdentifier ActualCostIdentifier { get; set; }
        public IEntityIdentifier AssociatedAccrualIdentifier { get; set; }
    }
}
