/*
 * View whose presenter is read-only and set through SetPresenter; view data takes UCR and content.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.EdiMessageViewer
{
  using Interface.Views;

  public interface IEdiMessageView : ISequoiaView
  {
    IEdiMessagePresenter Presenter { get;  }

    void SetPresenter(IEdiMessagePresenter presenter);

    void SetViewData(string declarationUcr, string messageContent);
  }
}
