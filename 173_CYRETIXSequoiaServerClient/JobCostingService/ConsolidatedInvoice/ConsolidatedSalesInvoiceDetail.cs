/*
 * Top-level client view of a consolidated sales invoice: invoicee and account details, tax date
 * and period, amounts and currency, plus one charge summary per job. InvoiceTotal, TotalNetAmount
 * and TotalVatAmount are independent settable values, and nothing here ties them together.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace CYRETIX.Sequoia.Server.Client.JobCostingService.ConsolidatedInvoice
{
    public class ConsolidatedSalesInvoiceDetail
    {
        public string Invoicee { get; set; }
        
        public string InvoiceeVatNumber { get; set; }
        
        public string InvoiceNumber { get; set; }
        
        public DateTime TaxDate { get; set; }
        
        public string AccountNumber { get; set; }
        
        public string PaymentTerms { get; set; }
        
        public string YourReference { get; set; }
        
        public decimal TotalNetAmount { get; set; }
        
        public decimal TotalVatAmount { get; set; }
        
        public decimal InvoiceTotal { get; set; }

        public string OtherReference { get; set; }

        public string Currency { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }
        
        /// <summary>
        /// Settable, so it may be replaced or set to null; the mapper guards against null.
        /// </summary>
        public IList<ConsolidatedSalesInvoiceChargeSummaryDetail> ChargeSummaries { get; set; }

        public ConsolidatedSalesInvoiceDetail()
        {
            ChargeSummaries = new List<ConsolidatedSalesInvoiceChargeSummaryDetail>();
        }
    }
}
