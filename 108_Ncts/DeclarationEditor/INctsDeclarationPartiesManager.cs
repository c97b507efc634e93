/*
 * Declares a disposable manager of declaration parties. Setup gives it the editor view, the
 * persistence controller and the header and item binding sources, and HostClosed tells it the host
 * has closed.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    public interface INctsDeclarationPartiesManager : IDisposable
    {
        void Setup(INctsDeclarationEditorView view, IPersistenceController persistenceController,
                   BindingSource headerBindingSource, BindingSource itemsBindingSource);

        void HostClosed();
    }
}
