/*
 * Presenter contract for the job costing page shown within an account, exposing a settable view
 * object to bind and an invoicee lookup command.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.CrmJobCostingEditor
{
    public interface ICrmJobCostingPresenter : IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
    {
        CrmJobCostingViewObject ViewObject { get; set; }

        ICommand LookupInvoicee { get; set; }
    }
}
