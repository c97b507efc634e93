/*
 * Presenter contract for a removal list, which can be set up to show removals tied either to a
 * declaration or to a Cds declaration, each chosen by entity identifier.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Domain.Events;


namespace CYRETIX.Sequoia.Client.CustomsWarehousing.RemovalList
{
    public interface IRemovalListPresenter : IBaseAsynchronousDataViewPresenter
    {
        IRemovalListView View { get; }
        void SetupToShowRemovalsAssociatedToDeclaration(IEntityIdentifier declarationId);
        void SetupToShowRemovalsAssociatedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier);
        void HostClosed();
        /// <summary>
        /// The flag is passed by reference so the presenter can keep the host open.
        /// </summary>
        void HostClosing(ref bool cancel);
    }
}
