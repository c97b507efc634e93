/*
 * Holds one accrual row tied to a supplier and, optionally, to a purchase invoice and an actual
 * cost, as plain settable properties behind IPurchaseInvoiceAccrualData.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.PurchaseInvoiceImplementation
{
    public class PurchaseInvoiceAccrualData:IPurchaseInvoiceAccrualData
    {
        /// <summary>
        /// Nullable, so an accrual can carry no purchase invoice id.
        /// </summary>
        public Guid? PurchaseInvoiceId { get; set; }
        public Guid SupplierId { get; set; }
        public string Reference { get; set; }
        public string ChargeCode { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string Split { get; set; }
        public string AccrualCurrencyCode { get; set; }
        public decimal AccrualAmount { get; set; }
        public string AccrualVat { get; set; }
        /// <summary>
        /// The actual-cost values are nullable and stay null until assigned, while SupplierId,
        /// AccrualAmount and AccrualId always hold a value.
        /// </summary>
        public Guid? ActualCostId { get; set; }
        public Guid? ActualCostStatusId { get; set; }
        public decimal? ActualAmount { get; set; }
        public Guid? ActualCurrency { get; set; }
        public decimal? ActualGbpAmount { get; set; }
        public decimal? ActualVatAmount { get; set; }
        public Guid? ActualVatCodeId { get; set; }
        public Guid AccrualId { get; set; }
        public int ApportionmentMode { get; set; }
    }
}
