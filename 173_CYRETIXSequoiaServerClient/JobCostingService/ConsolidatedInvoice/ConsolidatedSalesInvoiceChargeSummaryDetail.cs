/*
 * Holds one job's block on a consolidated sales invoice: shipment details, net and VAT totals, and
 * the charge lines behind them. The totals are plain properties and are not computed from Charges
 * here.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice
{
    public class ConsolidatedSalesInvoiceChargeSummaryDetail
    {
        public Guid AssociatedJobCostingHeaderId { get; set; }

        public string OurReference { get; set; }
                
        public string Shipper { get; set; }
        
        public string Consignee { get; set; }
        
        public string Origin { get; set; }
        
        public string Destination { get; set; }
        
        public int Packages { get; set; }
        
        public decimal? ChargeableWeight { get; set; }
        
        public string Master { get; set; }

        public string House { get; set; }
        
        public string Transport { get; set; }
        
        public string Description { get; set; }
        
        public decimal TotalNetAmount { get; set; }
        
        public decimal TotalVatAmount { get; set; }
        
        /// <summary>
        /// Settable, so a caller can replace the list or set it to null; the mapper checks for null
        /// before reading it.
        /// </summary>
        public IList<ConsolidatedSalesInvoiceChargeSummaryChargeDetail> Charges { get; set; }

        public ConsolidatedSalesInvoiceChargeSummaryDetail()
        {
            Charges = new List<ConsolidatedSalesInvoiceChargeSummaryChargeDetail>();
        }
    }
}
