/*
 * Declares the unloading remarks editor presenter for an NctsUnloadingRemarksHeader. It is created
 * from a movement's BusinessObjectSummary and has save, send and errors commands and cancellable
 * closing.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.UnloadingRemarks
{
    public interface IUnloadingRemarksEditorPresenter : INctsEditorPresenter<NctsUnloadingRemarksHeader>
    {
        ICommand SaveCommand { get; }
        ICommand SendCommand { get; }
        IUnloadingRemarksEditorView UnloadingRemarksEditorView { get; }
        ICommand ErrorsCommand { get; }
        void Create(BusinessObjectSummary nctsMovementSummary);
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
