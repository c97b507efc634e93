/*
 * Gives every ICdsDeclarationBuilder in the Unity container, sorted by ascending Priority. The
 * first call resolves them and stores them, and later calls sort that same stored set again.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Factories;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Factories
{
    public class CdsDeclarationBuilderFactory : ICdsDeclarationBuilderFactory
    {
        private readonly IUnityContainer m_UnityContainer;
        private IEnumerable<ICdsDeclarationBuilder> m_Builders;

        public CdsDeclarationBuilderFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IEnumerable<ICdsDeclarationBuilder> GetBuilders()
        {
            if (m_Builders == null)
            {
                m_Builders = m_UnityContainer.ResolveAll<ICdsDeclarationBuilder>();
            }

            // The lowest Priority comes first, and ties keep the container's order because OrderBy
            // is stable.
            return m_Builders.OrderBy(x => x.Priority);
        }
    }
}
