/*
 * Presenter contract: shows a dialog for one unloading remarks header, clears it again, and
 * exposes a print-errors command.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.UnloadingRemarksErrors
{
  public interface INctsUnloadingRemarksErrorsPresenter
  {
    ICommand PrintErrorsCommand { get; }
    void ShowDialog(NctsUnloadingRemarksHeader declaration);
    void ClearDialog();
  }
}
