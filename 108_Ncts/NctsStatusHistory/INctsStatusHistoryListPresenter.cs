/*
 * Declares the asynchronous presenter of the Ncts status history list. It has a New command, opens
 * an entity by IEntityIdentifier, and has closing hooks where HostClosing may cancel.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory
{
    public interface INctsStatusHistoryListPresenter : IBaseAsynchronousDataViewPresenter
    {
        INctsStatusHistoryListView View { get; }
        ICommand New { get; }
        void OpenEntity(IEntityIdentifier entityIdentifier);
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
