/*
 * Main page presenter contract: a split view typed back to this presenter, initialised from a
 * navigation folder node.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage
{
  using Controls.WinForms;
  using Interface.Services;

  public interface IOfflineEntryMainPagePresenter
  {
    void Initialise(INavigationFolderNode targetNode);

    ISplitViewControl<IOfflineEntryMainPagePresenter> View { get; }
  }
}
