/*
 * Declares a modal dialog presenter that adds an account to the CRM. It takes either editable
 * party details and returns a Guid, or a party view object and returns a view object.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services
{
    public interface IAddAccountToCrmPresenter : IModalDialogPresenter
    {
        Guid AddAccountToCrm(IEditablePartyDetails party);
        IPartyViewObject AddAccountToCrm(IPartyViewObject viewObject);
        ICommand LookupCountryCommand { get; }
        IAddAccountToCrmView AccountView { get; }
        /// <summary>
        /// Passed by ref so the presenter can change the caller's cancel flag while the host is
        /// closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
        ICommand AcceptChangesCommand { get; set; }
        ICommand CancelChangesCommand { get; set; }
    }
}
