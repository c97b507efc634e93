/*
 * Holds identifier strings for purchase invoice states: created, awaiting reconciliation
 * authorisation, and reconciled.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class PurchaseInvoiceStatus
    {
        public const string Created = "4CFFA82C-90D3-4134-BCEA-394C718594FA";
        public const string InvoiceReconciled = "660716F5-1BE6-4286-BBA7-5D97D7EFCD5F";
        public const string AwaitingReconciliationAuthorisation = "43D1E923-4207-4F97-AD5B-E58FDB405AF5";
    }
}
