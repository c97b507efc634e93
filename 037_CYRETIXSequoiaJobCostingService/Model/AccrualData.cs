/*
 * Holds one accrual as flat data for the data provider. Related records are kept only as Guid ids,
 * money as non-nullable decimals, and an actual cost as an optional nested object, and
 * AccrualExtensions both fills and reads it.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    public class AccrualData : IAccrualData
    {
        public Guid AccrualId { get; set; }
        public Guid AccrualStatusId { get; set; }
        public Guid ChargeLineId { get; set; }
        public Guid SupplierId { get; set; }
        public Guid CurrencyId { get; set; }
        public decimal Amount { get; set; }
        public decimal ExchangeRate { get; set; }
        public decimal AccrualInGbp { get; set; }
        public Guid VatCodeId { get; set; }
        public IActualCostData ActualCostData { get; set; }

        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// Stored as the integer value of the domain enum; GetProfitAndLossImpl treats 0 as not
        /// apportioned.
        /// </summary>
        public int ApportionmentMode { get; set; }
        public bool IsDeleted { get; set; }
    }
}
