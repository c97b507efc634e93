/*
 * Job task view contract that receives an untyped data source to display and its task presenter.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingTask
{
    public interface IJobCostingSummaryViewTask : IJobTaskViewBase
    {
        void SetDataSource(object dataSource);
        void SetPresenter(IJobCostingTaskPresenter presenter);
    }
}
