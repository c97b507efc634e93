/*
 * Declares how the About dialog's presenter and view talk: the view is handed its presenter and
 * system-information rows, and raises window-closing events.
 */
namespace CYRETIX.Sequoia.Client.Core.About
{
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Interface.Views;

  public interface IAboutPresenter : IModalDialogPresenter
  {
    /// <summary>
    /// Cancel arrives by value, so unlike the editors' ref parameter it cannot pass a changed value
    /// back to the caller.
    /// </summary>
    void OnHostClosing(bool cancel);
    void OnHostClosed();
    void ShowDialog();
  }

  public interface IAboutView :
    ISequoiaView,
    CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosing,
    CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosed,
    IViewInfoProvider
  {
    void SetPresenter(IAboutPresenter presenter);
    void RebuildSystemInformation(AboutData[] systemInformationData);
  }
}
