/*
 * Adds to the partial Row class a flat set of auto-properties: up to three previous-document
 * entries, commodity, serial, order and invoice references, two customer-defined texts, and tax
 * and VAT overrides. The setters here only store the value and run no other logic.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    public partial class Row : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged, ILookupUnboundEntity
    {
        public string PreviousDocument1Type { get; set; }

        public string PreviousDocument1Reference { get; set; }

        public string PreviousDocument2Class { get; set; }

        public string PreviousDocument2Type { get; set; }

        public string PreviousDocument2Reference { get; set; }

        public string PreviousDocument3Class { get; set; }

        public string PreviousDocument3Type { get; set; }

        public string PreviousDocument3Reference { get; set; }

        public string CommodityAdditionalCode { get; set; }

        public string SerialNumber { get; set; }

        public string PurchaseOrder { get; set; }

        public string InvoiceNumber { get; set; }

        public string CustomerDefined1 { get; set; }

        public string CustomerDefined2 { get; set; }

        public string TaxRateOverrideCode { get; set; }

        /// <summary>
        /// Nullable, so an absent tax amount stays distinct from an amount of zero.
        /// </summary>
        public decimal? TaxAmount { get; set; }

        public string VatRateOverrideCode { get; set; }

        /// <summary>
        /// Nullable like TaxAmount, so a missing VAT amount is null rather than zero.
        /// </summary>
        public decimal? VatAmount { get; set; }

        public string VatMethodOfPayment { get; set; }
    }
}
