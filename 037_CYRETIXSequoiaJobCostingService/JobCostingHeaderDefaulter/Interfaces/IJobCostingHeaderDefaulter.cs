using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces
{
    public interface IJobCostingHeaderDefaulter
    {
        /// <summary>
        /// Populates a JobCosting header with required default data
        /// </summary>
        /// <param name="jobCostingHeader">The Job costing header object to populate with default values</param>
        void PopulateJobCostingHeader(IJobCostingHeader jobCostingHeader, IEntityIdentifier parent);
    }
}
