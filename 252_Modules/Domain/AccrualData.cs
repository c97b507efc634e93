#region Imports

using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class stores Accrual data.
    /// </summary>
    internal class AccrualData : IAccrualData
    {
        /// <summary>
        /// Gets or Sets the Id of the Accrual.
        /// </summary>
        public Guid AccrualId { get; set; }

        /// <summary>
        /// Gets or Sets the status of the Accrual.
        /// </summary>
        public Guid AccrualStatusId { get; set; }

        /// <summary>
        /// Gets or Sets the Id of the ChargeLine.
        /// </summary>
        public Guid ChargeLineId { get; set; }

        /// <summary>
        /// Gets or Sets the Id of the Supplier.
        /// </summary>
        public Guid SupplierId { get; set; }

        /// <summary>
        /// Gets or Sets the Currency Id.
        /// </summary>
        public Guid CurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets the amount to accrue in the given currency.
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets the exchange rate between GBP & Accrual currency.
        /// </summary>
        public decimal ExchangeRate { get; set; }

        /// <summary>
        /// Gets and Sets the accrual amount in GBP.
        /// </summary>
        public decimal AccrualInGbp { get; set; }

        /// <summary>
        /// Gets and Sets the Actual Cost data.
        /// </summary>
        public IActualCostData ActualCostData { get; set; }

        /// <summary>
        /// Gets or Sets the Vat Code Id.
        /// </summary>
        public Guid VatCodeId { get; set; }

        /// <summary>
        /// Gets or Sets the User who Created the item.
        /// </summary>
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or Sets Created On.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or Sets the User who last modified the item.
        /// </summary>
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or Sets last Modified On.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets and Sets the apportionment mode used to calculate the accrued costs.
        /// </summary>
        public int ApportionmentMode { get; set; }

        /// <summary>
        /// Gets and Sets the flag indicating whether the item is deleted.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
