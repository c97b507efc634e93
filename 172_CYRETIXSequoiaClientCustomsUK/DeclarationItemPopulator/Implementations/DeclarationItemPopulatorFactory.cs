/*
 * Picks the populators that apply to one declaration type. It asks the Unity container for every
 * registered IDeclarationItemPopulator and keeps those whose DeclarationTypesOfInterest include a
 * type with the same code, compared case-insensitively.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Contracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Implementations
{
  public class DeclarationItemPopulatorFactory : IDeclarationItemPopulatorFactory
  {
    private readonly IUnityContainer m_UnityContainer;

    public DeclarationItemPopulatorFactory(IUnityContainer unityContainer)
    {
      m_UnityContainer = unityContainer;
    }

    public IList<IDeclarationItemPopulator> GetPopulators(DeclarationType declarationType)
    {
      return m_UnityContainer.ResolveAll<IDeclarationItemPopulator>()
        .ToList()
        .Where(declarationItemPopulator => declarationItemPopulator.DeclarationTypesOfInterest
          .Any(x => x.Code.Equals(declarationType.Code, System.StringComparison.InvariantCultureIgnoreCase)))
        .ToList();
    }
  }
}
