/*
 * Defines the air import job detail presenter: the job detail presenter plus lookup commands for
 * currency, origin and destination, and view commands for consignee, consignor and customer.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    public interface IImportAirJobDetailPresenter : IJobDetailPresenter
    {
        ICommand LookupCurrencyCommand { get; }
        ICommand LookupOriginCommand { get; }
        ICommand LookupDestinationCommand { get; }

        ICommand ViewConsigneeCommand { get; }
        ICommand ViewConsignorCommand { get; }

        ICommand ViewCustomerCommand { get; }
    }
}
