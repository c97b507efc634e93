/*
 * Declares the presenter of a modal account address editor, exposing its view, a country lookup
 * command, settable accept and cancel commands, and hooks named for the host's closing and closed
 * stages.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
    public interface IAccountAddressEditorPresenter : IModalDialogPresenter
    {
        #region Properties

        IAccountAddressEditorView AddressEditorView { get; }

        #endregion

        #region Methods

        void HostClosing(ref bool cancel);
        void HostClosed();
        /// <summary>
        /// Receives the address to edit together with the persistence controller that goes with it,
        /// both passed in a single call.
        /// </summary>
        void SetBindingSource(AccountAddress accountAddress, IPersistenceController persistenceController);

        #endregion

        #region Get Only Properties

        ICommand LookupCountryCommand { get; }
        ICommand AcceptChangesCommand { get; set; }
        ICommand CancelChangesCommand { get; set; }

        #endregion
    }
}
