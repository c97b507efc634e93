/*
 * Editor view for offline import declarations: close notifications, validation, CPC code
 * predictive text, and switches enabling warehouse and site input.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
  using Composite.WinForms.Views;
  using Infrastructure.PredictiveText;
  using Interface.Views;

  public interface IOliDeclarationEditorView : INotifyWindowClosing, INotifyWindowClosed, ISequoiaView
  {
    void SetPresenter(IOliDeclarationPresenter presenter);

    bool Validate();

    void ApplyPredictiveTextToCpcCode(ISequoiaEntityPredictiveTextProvider cpcCodePredictiveTextProvider);

    void EnableWarehouse(bool enable);

    void EnableSite(bool enable);
  }
}
