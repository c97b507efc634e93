#region Imports

using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class stores the Charge Code data.
    /// </summary>
    internal class JobCostingChargeCodeData : IJobCostingChargeCodeData
    {
        /// <summary>
        /// Gets or Sets the Charge Code Id.
        /// </summary>
        public Guid ChargeCodeId { get; set; }

        /// <summary>
        /// Gets or Sets the Vat Code Id.
        /// </summary>
        public Guid? VatCodeId { get; set; }

        /// <summary>
        /// Gets or Sets the Charge Code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or Sets the Charge Code Description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets the CostNominalCode for AccountingInterface.
        /// </summary>
        public string CostNominalCode { get; set; }

        /// <summary>
        /// Gets or Sets the SaleNominalCode for Accounting Interface.
        /// </summary>
        public string SaleNominalCode { get; set; }

        /// <summary>
        /// Gets or Sets the invoice description.
        /// </summary>
        public string InvoiceDescription { get; set; }

        /// <summary>
        /// Gets or Sets a value indicating whether the item is to be excluded from profit and loss.
        /// </summary>
        public bool IsExcludedFromProfitLoss { get; set; }

        /// <summary>
        /// Gets or Sets a value indicating whether the charge is excluded from consolidated invoices.
        /// </summary>
        public bool IsExcludedFromConsolidatedInvoice { get; set; }

        /// <summary>
        /// Gets or Sets the Valid From Date.
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or Sets the Valid To Date.  Null is permitted.
        /// </summary>
        public DateTime? ValidTo { get; set; }

    }
}
