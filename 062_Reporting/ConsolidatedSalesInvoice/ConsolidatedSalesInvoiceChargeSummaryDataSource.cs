/*
 * Holds one charge-summary row of a consolidated sales invoice report. Every value is already
 * turned into display text, so the report binds strings and does no number formatting of its own.
 */
using System;

namespace CYRETIX.Sequoia.Reporting.Reports.ConsolidatedSalesInvoice
{
    [Serializable]
    public class ConsolidatedSalesInvoiceChargeSummaryDataSource
    {
        public string OurReference { get; set; }
        public string Shipper { get; set; }
        public string Consignee { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string Packages { get; set; }
        public string ChargeableWeight { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string Transport { get; set; }
        public string Description {  get; set; }
        public string TotalNetAmount { get; set; }
        public string TotalVatAmount { get; set; }
        /// <summary>
        /// Newline-joined list of per-charge lines; FormattedNetAmount and FormattedVatAmount line
        /// up with it row by row.
        /// </summary>
        public string FormattedChargeSummary { get; set; }
        public string FormattedNetAmount { get; set; }
        public string FormattedVatAmount { get; set; }
    }
}
