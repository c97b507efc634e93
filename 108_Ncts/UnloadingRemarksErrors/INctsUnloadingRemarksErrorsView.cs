/*
 * View contract paired with the presenter: the presenter is handed in through a write-only
 * property, then the view lists errors and shows itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Ncts.UnloadingRemarksErrors
{
  public interface INctsUnloadingRemarksErrorsView : IDisposable
  {
    INctsUnloadingRemarksErrorsPresenter Presenter { set; }
    /// <summary>
    /// Lets callers check whether this disposable view can still be shown.
    /// </summary>
    bool IsDisposed { get; }
    void ShowErrors(IEnumerable<NctsUnloadingRemarksError> errors);
    void Show();
    void Show(IWin32Window owner);
  }
}
