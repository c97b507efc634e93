/*
 * Maps [JobCosting].[CrmJobCostingDefault], one row of job costing settings for an account, keyed
 * by a caller-assigned Guid, with optional invoicee, payment terms and VAT code references.
 */
using System;
using System.Collections.Generic;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    [TableName("[JobCosting].[CrmJobCostingDefault]")]
    [PrimaryKey("CrmJobCostingDefaultId", autoIncrement=false)]
    public class CrmJobCostingDefaultPoco
    {
        [Column("CrmJobCostingDefaultID")]
        public Guid CrmJobCostingDefaultId { get; set; }
        [Column("AccountID")]
        public Guid AccountId { get; set; }
        /// <summary>
        /// InvoiceeId and the other Guid? references may be NULL, while AccountId, as a plain Guid,
        /// always holds a value.
        /// </summary>
        [Column("InvoiceeID")]
        public Guid? InvoiceeId { get; set; }
        [Column("TermsOfPaymentGeneralTermsID")]
        public Guid? TermsOfPaymentGeneralTermsId { get; set; }
        [Column("TermsOfPaymentDutyVatID")]
        public Guid? TermsOfPaymentDutyVatId { get; set; }
        [Column("VatCodeID")]
        public Guid? VatCodeId { get; set; }
        [Column("AccountCode")]
        public string AccountCode { get; set; }
        [Column("ChargeVatAdvancementFee")]
        public bool ChargeVatAdvancementFee { get; set; }
        [Column("RatePercentage")]
        public decimal? RatePercentage { get; set; }
        [Column("MinimumCharge")]
        public decimal? MinimumCharge { get; set; }
        [Column("InvoicesViaCASS")]
        public bool InvoicesViaCASS { get; set; }

        /// <summary>
        /// Ignored by PetaPoco, so this record's currency rows are neither fetched nor saved with
        /// it; the list stays null until code fills it.
        /// </summary>
        [Ignore]
        public List<CrmJobCostingDefaultCurrencyPoco> CrmJobCostingDefaultCurrencies { get; set; }
    }
}
