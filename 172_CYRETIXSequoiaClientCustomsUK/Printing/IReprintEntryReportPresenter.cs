/*
 * Modal presenter for reprinting a declaration's entry report, with print, email, C88 and FSD
 * commands, opened with ShowDialog.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.Printing
{
  using BusinessObjectModel;
  using Composite.WinForms.Events;
  using Interface.Services;

  public interface IReprintEntryReportPresenter : IModalDialogPresenter
  {
    ICommand PrintCommand { get; }

    ICommand EmailCommand { get; }

    ICommand PrintC88Command { get; }

    ICommand PrintFsdCommand { get; }

    void HostClosed();

    void ShowDialog(Declaration declaration);
  }
}
