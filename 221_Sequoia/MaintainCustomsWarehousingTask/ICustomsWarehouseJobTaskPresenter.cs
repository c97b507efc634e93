/*
 * Defines the customs warehouse task presenter, which exposes a command to open the stock header
 * record.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask
{
    public interface ICustomsWarehouseJobTaskPresenter
    {
        ICommand OpenStockHeaderRecordCommand { get; }
    }
}
