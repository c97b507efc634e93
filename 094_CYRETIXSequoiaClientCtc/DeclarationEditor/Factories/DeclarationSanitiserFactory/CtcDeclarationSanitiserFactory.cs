/*
 * Gives the declaration editor every ICtcDeclarationSanitiser registered in the injected Unity
 * container, as a new list on each call, in the container's order and not sorted by Priority.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory
{
    public class CtcDeclarationSanitiserFactory : ICtcDeclarationSanitiserFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public CtcDeclarationSanitiserFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public IList<ICtcDeclarationSanitiser> GetDeclarationSanitisers()
        {
            // Unity's ResolveAll returns only named registrations, so a sanitiser registered
            // without a name is left out.
            return m_UnityContainer.ResolveAll<ICtcDeclarationSanitiser>().ToList();
        }
    }
}
