/*
 * Holds identifier strings for job costing accrual states, from creation and modification through
 * apportionment, allocation and reconciliation against a purchase invoice. The reconciliation
 * values differ from the same-named ones in JobCostingActualStatus.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class JobCostingAccrualStatus
    {
        public const string Modified = "43A7B05B-25FF-4828-8A78-0A697380249A";
        public const string ApportionedAccrual = "4B1F265E-A1F1-4594-A8AC-A7B94E2E540D";
        public const string AwaitingPurchaseInvoiceReconciliationAuthorisation = "C7F411D0-CC2A-4B15-AF3F-CE3CEED357E1";
        public const string PurchaseInvoiceReconciled = "6A2ED2E7-93C3-4DEA-8473-D843733009BC";
        public const string AllocatedToPurchaseInvoice = "D19194FC-FBDC-45BE-BA06-DC4BD3DC538A";
        public const string Created = "816D0C04-DC89-4BA8-9116-FC44201050CA";
    }
}
