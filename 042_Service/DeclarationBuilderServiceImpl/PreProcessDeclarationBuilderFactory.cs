/*
 * Resolves every registered IPreProcessDeclarationBuilder from the Unity container and returns
 * them ordered by Priority, lowest first.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl
{
    public class PreProcessDeclarationBuilderFactory : IPreProcessDeclarationBuilderFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public PreProcessDeclarationBuilderFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IEnumerable<IPreProcessDeclarationBuilder> GetBuilders()
        {
            // Builders with equal Priority keep the order returned by ResolveAll, since OrderBy is
            // a stable sort.
            return m_UnityContainer.ResolveAll<IPreProcessDeclarationBuilder>().OrderBy(x => x.Priority);
        }
    }
}
