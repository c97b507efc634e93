/*
 * Describes one accounting system the job costing setup can point to, by id, code and description.
 */
using System;

namespace CYRETIX.Sequoia.Configuration.DataProviders.Domain
{
    public interface IJobCostingAccountingSystemsData
    {
        Guid AccountingSystemId { get; set; }

        string Code { get; set; }

        string Description { get; set; }
    }
}
