namespace CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces
{
    using CYRETIX.Sequoia.Common.Domain.Events;

    public interface IJobCostingHeaderDefaulterFactory
    {
        /// <summary>
        /// Gets a Header defaulter, given the parent of the object we want to default
        /// </summary>
        /// <param name="parent">The parent of the child entity we want to default it's header for</param>
        IJobCostingHeaderDefaulter GetDefaulter(IEntityIdentifier parent);
    }
}
