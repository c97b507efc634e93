/*
 * A plain property bag that implements the control configuration data contract.
 * ControlConfigurationImpl fills it from the database row with InjectFrom, which matches these
 * property names.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using ControlConfigurationData = CYRETIX.Sequoia.DataProvider.Contracts.Model.IJobCostingControlConfigurationData;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.ControlConfigurationImplementation
{
    public class JobCostingControlConfigurationData : ControlConfigurationData
    {
        public Guid ControlConfigurationId { get; set; }
        public DateTime CurrentInvoicingPeriod { get; set; }
    }
}
