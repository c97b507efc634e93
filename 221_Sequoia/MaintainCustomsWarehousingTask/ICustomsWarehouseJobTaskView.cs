/*
 * Defines the customs warehouse task view, which extends the job task view base and is given a
 * data source and its presenter.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsWarehousingTask
{
    public interface ICustomsWarehouseJobTaskView : IJobTaskViewBase
    {
        void SetDataSource(object dataSource);

        void SetPresenter(ICustomsWarehouseJobTaskPresenter presenter);
    }
}
