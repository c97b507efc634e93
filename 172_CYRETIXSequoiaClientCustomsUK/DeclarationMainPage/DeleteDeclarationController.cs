using CYRETIX.Sequoia.Client.Customs.UK.DeclarationDeletor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
  public class DeleteDeclarationController : IDeleteDeclarationController
  {
    public IPersistenceController PersistenceController { get; set; }
    protected IUnityContainer UnityContainer { get; private set; }
    public bool ImportEntities { get; set; }

    public DeleteDeclarationController(IUnityContainer unityContainer)
    {
      UnityContainer = unityContainer;
    }

    /// <summary>
    /// Delete the specified declaration.
    /// </summary>
    /// <param name="declaration">Entity to delete, must be an instance of one or more legacy Sequoia entities or a SadHeader composite</param>
    /// <returns>True if sucessfully deleted.</returns>
    public bool DeleteDeclaration(object declaration)
    {
      var declarationDeletor = UnityContainer.Resolve<IDeclarationDeleteFactory>().GetDeclarationDeletor(declaration);
      declarationDeletor.ImportEntities = ImportEntities;
      return declarationDeletor.Delete(declaration, PersistenceController);
    }
  }
}
