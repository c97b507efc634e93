/*
 * Attaches an inventory to a job costing header when the parent entity identifies one. The
 * inventory is fetched through the service client using the parent identifier and set on the
 * header. Other parent types are ignored, and a missing inventory is logged as an error and leaves
 * the header unchanged.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.QuanebexService;

namespace CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Defaulters
{
    public class JobCostingHeaderQuanebexInventoryDefaulter : IJobCostingHeaderDefaulter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;

        public JobCostingHeaderQuanebexInventoryDefaulter(IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
        }

        public void PopulateJobCostingHeader(IJobCostingHeader jobCostingHeader, IEntityIdentifier parent)
        {
            if (parent.EntityType != typeof(CYRETIX.Sequoia.Common.Domain.Entities.Quanebex.IQuanebexInventory).Name)
            {
                return;
            }
            // The whole identifier is passed rather than only its Id, and a client is requested
            // from the factory on every call.
            var quanebexInventory = m_ServiceClientFactory.GetServiceClient<IQuanebexServiceClient>().GetQuanebexInventory(parent);
            if (quanebexInventory == null)
            {
                // A missing inventory is logged, not thrown, so the header simply carries no
                // inventory.
                Logger.Error(x => x.Message(string.Format("Unable to populate JobCostingHeader with QUANEBEX Inventory. An QUANEBEX Inventory was not found with ID: [{0}]", parent.Id)));
                return;
            }

            jobCostingHeader.QuanebexInventory = quanebexInventory;
        }
    }
}
