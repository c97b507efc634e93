/*
 * Describes configuration holding a single, non-nullable JobCostingControlDate.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.JobCosting
{
    public interface IJobCostingControlConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        DateTime JobCostingControlDate { get; set; }
    }
}
