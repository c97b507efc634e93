/*
 * Holds identifier strings for job costing actual-cost states: apportionment, purchase invoice
 * allocation, reconciliation and transfer to the accounting system. TransferredToAccountingSystem
 * here differs from the sale value of that name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class JobCostingActualStatus
    {
        public const string AwaitingPurchaseInvoiceReconciliationAuthorisation = "2E4E8E81-E3CA-4936-ABFE-169784E5630D";
        public const string PurchaseInvoiceReconciled = "2BAB93CA-618E-4AF4-89E8-B328A0E188B5";
        public const string TransferredToAccountingSystem = "6071A18D-50A7-4AE9-9DDF-D2B7B65557FA";
        public const string AllocatedPurchaseInvoice = "A7847A05-BE08-433F-8F1E-D716CE96BE6F";
        public const string ApportionedCost = "EF816794-DDD3-4733-8520-6E81FE631EF5";
    }
}
