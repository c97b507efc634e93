/*
 * Supervising office editor view with a presenter slot, binding to one view object and extra
 * bindings that need the persistence controller.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
  using Infrastructure.DevForce.Services;
  using Interface.Views;

  public interface IQuasalixSupervisingOfficeEditorView : IViewInfoProvider
  {
    IQuasalixSupervisingOfficeEditorPresenter EditorPresenter { get; set; }

    void SetBinding(QuasalixSupervisingOfficeViewObject viewObject);
    
    void SetCustomBindings(IPersistenceController persistenceController);
  }
}
