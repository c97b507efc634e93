/*
 * Declares the presenter for an account's CFSP warehouse defaults page. It combines account-page
 * and asynchronous-data behaviour with lookups for the removal customer and the warehouse
 * authorisation.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault
{
    public interface ICfspDefaultsPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand LookupRemovalCustomerCommand { get; }
        ICommand LookupWarehouseAuthorisationCommand { get; }
    }
}
