/*
 * Chooses a header defaulter for a parent entity by asking the injected Unity container for the
 * IJobCostingHeaderDefaulter registered under that parent's entity type.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter
{
    public class JobCostingHeaderDefaulterFactory : IJobCostingHeaderDefaulterFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public JobCostingHeaderDefaulterFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IJobCostingHeaderDefaulter GetDefaulter(IEntityIdentifier parent)
        {
            // Unity throws if no registration exists under that entity-type name.
            return m_UnityContainer.Resolve<IJobCostingHeaderDefaulter>(parent.EntityType);
        }
    }
}
