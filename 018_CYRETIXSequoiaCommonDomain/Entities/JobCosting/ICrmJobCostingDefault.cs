/*
 * Describes per-account job costing defaults: invoicee, account code, payment terms for sales and
 * for VAT, VAT code, a list of currencies, and advancement fee settings.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface ICrmJobCostingDefault : ISequoiaEntity, IUniqueIdentifier
    {
        IAccountLookup Invoicee{ get; set; }
        string AccountCode { get; set; }
        ITermsOfPayment GeneralSalesTerms { get; set; }
        ITermsOfPayment VatPaymentTerms { get; set; }
        bool ChargeVatAdvancementFee { get; set; }
        /// <summary>
        /// RatePercentage and MinimumCharge are nullable, so either one can be left unset.
        /// </summary>
        decimal? RatePercentage { get; set; }
        decimal? MinimumCharge { get; set; }
        bool InvoicesViaCASS { get; set; }
        IJobCostingVatCodeLookup VatCode { get; set; }
        IList<ICurrencyLookup> CurrencyList { get; set; }
    }
}
