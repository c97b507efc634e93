/*
 * Holds a job's costing header: its status, chargeable weight, audit fields, finalised flag and
 * the charge lines beneath it.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the job costing header data.
    /// </summary>
    public interface IJobCostingHeaderData
    {
        Guid JobCostingHeaderId { get; set; }
        Guid JobCostingStatusId { get; set; }
        decimal? ChargeableWeight { get; set; }
        Guid CreatedBy { get; set; }
        DateTime CreatedOn { get; set; }
        /// <summary>
        /// The modified fields are nullable, unlike the created ones, so a header that was never
        /// edited can leave both unset.
        /// </summary>
        Nullable<Guid> ModifiedBy { get; set; }
        Nullable<DateTime> ModifiedOn { get; set; }
        bool IsFinalised { get; set; }
        IList<IChargeLineData> ChargeLines { get; set; }
    }
}
