/*
 * Per-party contract that manages a declaration, receives party account changes and unbinds its
 * events.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement
{
  using BusinessObjectModel;
  using Infrastructure.DevForce.Services;

  public interface IDeclarationPartyManager
  {
    IPersistenceController PersistenceController { get; set; }

    void ManageDeclaration(Declaration declaration);

    void PartyChanged(Account account);

    void UnbindEvents();
  }
}
