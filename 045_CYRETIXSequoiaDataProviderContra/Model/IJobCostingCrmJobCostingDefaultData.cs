/*
 * Holds per-account job costing defaults: the invoicee, payment terms for general and duty/VAT
 * charges, VAT code, rate and minimum charge, and accepted currencies.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IJobCostingCrmJobCostingDefaultData
    {
        Guid CrmJobCostingDefaultId { get; set; }
        Guid AccountId { get; set; }
        Guid? InvoiceeId { get; set; }
        Guid? TermsOfPaymentGeneralTermsId { get; set; }
        Guid? TermsOfPaymentDutyVatId { get; set; }
        Guid? VatCodeId { get; set; }
        string AccountCode { get; set; }
        bool ChargeVatAdvancementFee { get; set; }
        decimal? RatePercentage { get; set; }
        decimal? MinimumCharge { get; set; }
        bool InvoicesViaCASS { get; set; }
        /// <summary>
        /// Accepted currencies are given as bare Guid identifiers.
        /// </summary>
        System.Collections.Generic.IList<Guid> CurrencyList { get; set; }
    }
}
