/*
 * Holds a job costing control configuration record and its current invoicing period.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IJobCostingControlConfigurationData
    {
        Guid ControlConfigurationId { get; set; }
        DateTime CurrentInvoicingPeriod { get; set; }
    }
}
