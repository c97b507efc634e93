/*
 * Resolves the warehouse update steps from the injected Unity container on each call.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters.Factory
{
    public class RebuildDataWarehouseFactory : IRebuildDataWarehouseFactory
    {
        readonly IUnityContainer m_UnityContainer;

        public RebuildDataWarehouseFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IEnumerable<IConditionallyRebuildDataWarehouse> ResolveAll()
        {
           // Unity's ResolveAll returns only named registrations, so a step registered without a
           // name is left out.
           return m_UnityContainer.ResolveAll<IConditionallyRebuildDataWarehouse>();
        }
    }
}
