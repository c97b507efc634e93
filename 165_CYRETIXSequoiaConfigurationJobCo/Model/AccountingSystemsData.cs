/*
 * Plain data holder for one accounting system row, carrying its id, code and description through
 * IJobCostingAccountingSystemsData.
 */
using System;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.JobCosting.Model
{
    public class AccountingSystemsData : IJobCostingAccountingSystemsData
    {
        public Guid AccountingSystemId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }
    }
}
