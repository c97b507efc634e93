using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Interface.Job
{
    /// <summary>
    /// Provides means of gathering information about the transport legs belonging to a job
    /// </summary>
    public interface IJobInventoryLinkInformationProvider
    {
        /// <summary>
        /// Returns <c>false</c> when the job (defined by <paramref name="jobHeader"/>) is not simple (e.g. does not have multiple non-consolidated or non-house-bill shipment legs)
        /// </summary>
        /// <param name="jobHeader">Job to check.</param>
        bool JobContainsUnhandledInventory(JobHeader jobHeader);
    }
}
