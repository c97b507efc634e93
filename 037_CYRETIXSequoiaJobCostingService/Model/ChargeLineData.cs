/*
 * Plain data holder for one charge line under a job costing header. It carries its charge code, an
 * optional parent line id, its display order, nested accrual and sale data, audit fields, a
 * deleted flag and reference strings.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    public class ChargeLineData:IChargeLineData
    {
        public Guid ChargeLineId
        {
            get;
            set;
        }

        public Guid JobCostingHeaderId { get; set; }
        public Guid ChargeCodeId { get; set; }
        /// <summary>
        /// Nullable, unlike the other ids, so a line can have no parent line id.
        /// </summary>
        public Guid? ParentChargeLineId { get; set; }
        public int DisplayOrder { get; set; }
        public IAccrualData AccrualData { get; set; }
        public ISaleData SaleData { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsGeneratedByServer { get; set; }
        public string JobReference { get; set; }
        public string OtherReference { get; set; }
    }
}
