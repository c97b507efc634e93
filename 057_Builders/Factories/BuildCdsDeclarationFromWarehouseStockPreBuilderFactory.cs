/*
 * Gives the warehouse-stock pre-builders registered in the Unity container, sorted by ascending
 * Priority. The resolved set is stored on the first call, so later calls reuse the same instances,
 * while the sort runs again on each call.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Factories;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Factories
{
    public class BuildCdsDeclarationFromWarehouseStockPreBuilderFactory : IBuildCdsDeclarationFromWarehouseStockPreBuilderFactory
    {
        private readonly IUnityContainer m_UnityContainer;
        private IEnumerable<IBuildCdsDeclarationFromWarehouseStockPreBuilder> m_Builders;

        public BuildCdsDeclarationFromWarehouseStockPreBuilderFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IEnumerable<IBuildCdsDeclarationFromWarehouseStockPreBuilder> GetBuilders()
        {
            if (m_Builders == null)
            {
                // Unity's ResolveAll returns only named registrations, so an unnamed default
                // registration is left out.
                m_Builders = m_UnityContainer.ResolveAll<IBuildCdsDeclarationFromWarehouseStockPreBuilder>();
            }

            // OrderBy is stable, so builders with equal Priority keep the order the container gave
            // them.
            return m_Builders.OrderBy(x => x.Priority);
        }
    }
}
