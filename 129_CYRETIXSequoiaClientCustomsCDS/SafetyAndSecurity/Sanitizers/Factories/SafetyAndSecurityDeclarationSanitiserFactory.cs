/*
 * Collects every safety and security declaration sanitiser registered in the Unity container into
 * a new list on each call.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers.Factories
{
    public class SafetyAndSecurityDeclarationSanitiserFactory : ISafetyAndSecurityDeclarationSanitiserFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public SafetyAndSecurityDeclarationSanitiserFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Gets the declaration sanitisers.
        /// </summary>
        /// <returns></returns>
        public IList<ISafetyAndSecurityDeclarationSanitiser> GetDeclarationSanitisers()
        {
            // ResolveAll returns named registrations in container order, not sorted by Priority.
            // Any ordering must be applied by the caller, and ToList gives each caller its own
            // list.
            return m_UnityContainer.ResolveAll<ISafetyAndSecurityDeclarationSanitiser>().ToList();
        }
    }
}
