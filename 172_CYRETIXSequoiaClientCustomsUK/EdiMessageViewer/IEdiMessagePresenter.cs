/*
 * Presenter contract that displays message content with its declaration UCR and part number, plus
 * a close command.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.EdiMessageViewer
{
  using Composite.WinForms.Events;

  public interface IEdiMessagePresenter
  {
    IEdiMessageView View { get; }

    ICommand CloseCommand { get; }

    void DisplayMessage(string messageContent, string declarationUcr, string declarationUcrPartNumber);
  }
}
