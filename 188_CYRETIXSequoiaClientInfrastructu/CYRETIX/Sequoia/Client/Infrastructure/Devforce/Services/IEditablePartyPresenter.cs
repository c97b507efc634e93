/*
 * Declares a presenter for an editable party control. It raises PartyChanged carrying an Account.
 * It exposes commands to clear details, look up by tin, name, country or account, add to CRM, and
 * view the account. It can be switched to read-only.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Devforce.Services
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using System;
    using Microsoft.Practices.Composite.Events;

    public interface IEditablePartyPresenter
    {
        event EventHandler<EventArgs<Account>> PartyChanged;
        ICommand ClearDetailsCommand { get; }
        ICommand LookupTinCommand { get; }
        ICommand LookupNameCommand { get; }
        ICommand LookupCountryCommand { get; }
        ICommand AddToCrmCommand { get; }
        ICommand LookupAccountCommand { get; }
        ICommand ViewAccountCommand { get; }
        IEditablePartyControl View { get; }
        /// <summary>
        /// These three properties are write-only, so the services can be supplied to the presenter
        /// but cannot be read back through this interface.
        /// </summary>
        IPersistenceController PersistenceController { set; }
        IMessageBoxService MessageBoxService { set; }
        ILookupDialogService LookupDialogService { set; }
        IEventAggregator EventAggregator { get; set; }

        void SetBindingSource(System.Windows.Forms.BindingSource bindingSource);
        void SetPartyTypeCaption(string caption);
        void HostClosed();
        void SetReadOnly(bool readOnly);
    }
}
