/*
 * Declaration view contract: presenter slot, validation notification manager, list builder,
 * binding source, validation and a badge list converter.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OleEditor
{
  using System.Windows.Forms;
  using Controls.WinForms.Notification;
  using Infrastructure.DevForce.Services;
  using Interface.Views;

  public interface IOleDeclarationView : ISequoiaView
  {
    IOleDeclarationPresenter Presenter { get; set; }

    INotificationManager ValidationNotification { get; }

    void ApplyListBuilder(IListBuilder listBuilder);

    void SetBindingSource(BindingSource bindingSource);

    /// <summary>
    /// Returns a bool so callers can act on the outcome.
    /// </summary>
    bool Validate();

    void ApplyBadgeListConverter(FensaFen.UI.ListConverter listConverter);
  }
}
