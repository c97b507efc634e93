/*
 * Holds one charge row's display text for a sales invoice report: summary, net amount, VAT rate
 * and VAT amount.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.SalesInvoice
{
    using System;

    [Serializable]
    public class SalesInvoiceChargeDataSource
    {
        public string ChargeSummary { get; set; }

        public string NetAmount { get; set; }

        public string VatRate { get; set; }

        public string VatAmount { get; set; }
    }
}
