/*
 * Declares a disposable manager for the declaration editor's lists. Setup receives the editor
 * view, the persistence controller and the header and item binding sources, and the manager has
 * hooks for before saving and for host closing.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
    public interface INctsDeclarationListsManager : IDisposable
    {
        void Setup(INctsDeclarationEditorView declarationEditorView, IPersistenceController persistenceController,
            BindingSource headerBindingSource, BindingSource itemsBindingSource);

        void BeforeSave();

        void HostClosed();
    }
}
