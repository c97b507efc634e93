/*
 * Main page presenter contract: a split view typed back to this presenter, initialised from a
 * navigation folder node.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
  using Controls.WinForms;
  using Interface.Services;

  public interface IDeclarationMainPagePresenter
  {
    ISplitViewControl<IDeclarationMainPagePresenter> View { get; }

    void Initialise(INavigationFolderNode targetNode);
  }
}
