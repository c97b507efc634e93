/*
 * Modal dialog presenter contract for creating a consolidated sales invoice: commands to show and
 * look up the invoicee and to accept changes, set up from an account lookup, plus a host-closed
 * hook.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.ConsolidatedSalesInvoiceCreation
{
    public interface IConsolidatedSalesInvoiceCreationPresenter : IModalDialogPresenter
    {
        ICommand ShowInvoiceeCommand { get; }
        ICommand LookupInvoiceeCommand { get; }
        ICommand AcceptChangesCommand { get; }

        void SetupPresenter(IAccountLookup accountLookup);
        void HostClosed();
    }
}
