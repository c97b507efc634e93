/*
 * Gives the pre-process declaration builders from the Unity container, lowest Priority first.
 * Resolution happens once and its result is stored, so every later call returns the same builder
 * instances in a new sort.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Factories;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Factories.PreProcess
{
    public class PreProcessCdsDeclarationBuilderFactory : IPreProcessCdsDeclarationBuilderFactory
    {
        private readonly IUnityContainer m_UnityContainer;
        private IEnumerable<IPreProcessCdsDeclarationBuilder> m_PreProcessBuilders;

        public PreProcessCdsDeclarationBuilderFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }
       
        public IEnumerable<IPreProcessCdsDeclarationBuilder> GetBuilders()
        {
            if (m_PreProcessBuilders == null)
            {
                // Only named registrations are returned by Unity's ResolveAll, so the field stays
                // an empty set, not null, when none exist.
                m_PreProcessBuilders = m_UnityContainer.ResolveAll<IPreProcessCdsDeclarationBuilder>();
            }

            // Because OrderBy is stable, builders that share a Priority run in the container's
            // order.
            return m_PreProcessBuilders.OrderBy(x => x.Priority);
        }
    }
}
