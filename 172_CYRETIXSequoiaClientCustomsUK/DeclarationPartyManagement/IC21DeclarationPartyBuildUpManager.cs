namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement
{
  using System.Collections.Generic;
  using BusinessObjectModel;
  using Infrastructure.DevForce.Services;

  public interface IC21DeclarationPartyBuildUpManager
  {
    List<IC21DeclarationPartyManager> DeclarationPartyManagers { get; }

    IPersistenceController PersistenceController { get; set; }

    void SetupManagers();

    /// <summary>
    /// Tell the manager that we want to work with a new declaration.
    /// </summary>
    /// <param name="declaration">
    /// The declaration.
    /// </param>
    void ManageDeclaration(C21Declaration declaration);

    void HostClosed();
  }
}
