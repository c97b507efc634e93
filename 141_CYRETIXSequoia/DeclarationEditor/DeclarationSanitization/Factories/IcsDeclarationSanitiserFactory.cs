/*
 * Resolves the sanitisers registered in the injected Unity container through ResolveAll and
 * returns them as a new list. The list is not sorted by Priority and not filtered by the
 * validation flag here.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization.Factories
{
	public class IcsDeclarationSanitiserFactory : IIcsDeclarationSanitiserFactory
	{
		private readonly IUnityContainer m_UnityContainer;

		public IcsDeclarationSanitiserFactory(IUnityContainer unityContainer)
		{
			m_UnityContainer = unityContainer;
		}

		public IList<IIcsDeclarationSanitiser> GetDeclarationSanitisers()
		{
			return m_UnityContainer.ResolveAll<IIcsDeclarationSanitiser>().ToList();
		}
	}
}
