/*
 * Main page presenter contract: a split view typed back to this presenter, initialised from a
 * navigation folder node.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportMainPage
{
  using Controls.WinForms;
  using Interface.Services;

  public interface IOfflineImportMainPagePresenter
  {
    void Initialise(INavigationFolderNode targetNode);

    ISplitViewControl<IOfflineImportMainPagePresenter> View { get; }
  }
}
