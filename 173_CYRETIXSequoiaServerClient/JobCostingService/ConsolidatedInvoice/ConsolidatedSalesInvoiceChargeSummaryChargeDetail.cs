/*
 * Holds one charge line of a consolidated invoice summary: a description with its net and VAT
 * amounts kept as separate decimals.
 */
namespace CYRETIX.Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice
{
    public class ConsolidatedSalesInvoiceChargeSummaryChargeDetail
    {
        public string ChargeSummary { get; set; }
        
        public decimal NetAmount { get; set; }
        
        public decimal VatAmount { get; set; }
    }
}
