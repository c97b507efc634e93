/*
 * Pairs a purchase invoice reconciliation row with a piece of changed text.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceEditor
{
    public class GridRowData
    {
        public PurchaseInvoiceReconciliationViewObject GridRow { get; set; }
        
        public string ChangedText { get; set; }
    }
}
