/*
 * Coordinates a list of party managers: sets them up, manages or unmanages a declaration, and
 * configures from an account.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement
{
  using System.Collections.Generic;
  using BusinessObjectModel;
  using global::CYRETIX.Common;
  using Infrastructure.DevForce.Services;

  public interface IDeclarationPartyBuildupManager
  {
    void SetupManagers();

    void ManageDeclaration(Declaration declaration);

    /// <summary>
    /// Its signature fits an event handler, so it can subscribe to any event carrying
    /// EventArgs&lt;Account&gt;.
    /// </summary>
    void OnPartyChanged(object sender, EventArgs<Account> e);

    IPersistenceController PersistenceController { get; set; }

    List<IDeclarationPartyManager> DeclarationPartyManagers { get; }

    void HostClosed();

    void UnmanageDeclaration();

    void ConfigureDeclarationFromAccount(Account account);
  }
}
