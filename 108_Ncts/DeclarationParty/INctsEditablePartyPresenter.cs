/*
 * Declares the presenter behind an editable party control, bound through a BindingSource. It
 * offers commands to clear details, look up by Tin, name, country or account, add to Crm and view
 * the account. It raises PartyChanged with an Account wrapped in EventArgs. The persistence
 * controller, message box service and lookup dialog service are write-only setters, while the
 * event aggregator can be both read and set.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Windows.Forms;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationParty
{
    public interface INctsEditablePartyPresenter
    {
        ICommand ClearDetailsCommand { get; }

        ICommand LookupTinCommand { get; }

        ICommand LookupNameCommand { get; }

        ICommand LookupCountryCommand { get; }

        ICommand AddToCrmCommand { get; }

        ICommand LookupAccountCommand { get; }

        ICommand ViewAccountCommand { get; }

        INctsEditablePartyControl View { get; }

        IPersistenceController PersistenceController { set; }

        IMessageBoxService MessageBoxService { set; }

        ILookupDialogService LookupDialogService { set; }

        IEventAggregator EventAggregator { get; set; }

        void SetBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Handlers receive the Account inside CYRETIX.Common.EventArgs, not a plain EventArgs.
        /// </summary>
        event System.EventHandler<CYRETIX.Common.EventArgs<CYRETIX.Sequoia.BusinessObjectModel.Account>> PartyChanged;

        void SetPartyTypeCaption(string caption);

        void HostClosed();

        void SetReadOnly(bool readOnly);
    }
}
