/*
 * Party management contract for C21 declarations, using an assignable persistence controller and
 * able to unbind its events.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement
{
  using BusinessObjectModel;
  using Infrastructure.DevForce.Services;

  /// <summary>
  /// Defines the sequoia IC21DeclarationPartyManager.
  /// </summary>
  public interface IC21DeclarationPartyManager
  {
    IPersistenceController PersistenceController { get; set; }

    void ManageDeclaration(C21Declaration declaration);

    void UnbindEvents();
  }
}
