/*
 * Presenter contract for the offline import declaration screen. Unlike the export screen, it opens
 * by entity identifier, and it adds save, delete, authorised trader lookup and warehouse lookup
 * commands.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration.Contracts
{
    public interface ICdsOfflineImportDeclarationPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICdsOfflineImportDeclarationView View { get; }

        void Create(IEntityIdentifier associatedJobHeader);
        void Open(IEntityIdentifier cdsOfflineImportDeclarationIdentifier);

        ICommand SaveCommand { get; }
        ICommand DeleteCommand { get; }
        ICommand LookupAuthorisedTraderCommand { get; }
        ICommand WarehouseLookupCommand { get; }

        /// <summary>
        /// As with the export presenter, cancel is passed by reference, so the presenter can change
        /// it during closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
