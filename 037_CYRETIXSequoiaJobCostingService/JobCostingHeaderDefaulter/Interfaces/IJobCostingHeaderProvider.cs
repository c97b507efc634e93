#region using directives

using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;

#endregion

namespace CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces
{
    /// <summary>
    /// Job Costing header provider interface.  This provides job costing heades for the required child objects by parent
    /// </summary>
    public interface IJobCostingHeaderProvider
    {
        IJobCostingHeader GetJobCostingHeader(IEntityIdentifier parent);
    }
}
