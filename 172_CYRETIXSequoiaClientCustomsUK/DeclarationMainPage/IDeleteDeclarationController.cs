/*
 * Deletes a declaration passed as a plain object, reporting success as a bool, through an
 * assignable persistence controller.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
  using Infrastructure.DevForce.Services;

  public interface IDeleteDeclarationController
  {
    bool DeleteDeclaration(object declaration);

    IPersistenceController PersistenceController { get; set; }

    bool ImportEntities { get; set; }
  }
}
