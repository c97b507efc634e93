/*
 * Declares a disposable errors view. Its presenter is set through a write-only property, and it
 * lists NctsDeclarationError values and can show itself with or without an owner window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationErrors
{
    public interface INctsDeclarationErrorsView : IDisposable
    {
        INctsDeclarationErrorsPresenter Presenter { set; }
        bool IsDisposed { get; }
        void ShowErrors(IEnumerable<NctsDeclarationError> errors);
        void Show();
        void Show(IWin32Window owner);
    }
}
