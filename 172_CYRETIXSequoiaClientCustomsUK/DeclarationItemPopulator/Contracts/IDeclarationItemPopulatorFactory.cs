/*
 * Factory contract returning the list of item populators to use for a declaration type.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Contracts
{
  using System.Collections.Generic;
  using BusinessObjectModel;

  public interface IDeclarationItemPopulatorFactory
  {
    IList<IDeclarationItemPopulator> GetPopulators(DeclarationType declarationType);
  }
}
