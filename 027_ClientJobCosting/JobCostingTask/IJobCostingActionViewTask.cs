/*
 * Job task view contract holding its task presenter and able to disable record creation.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingTask
{
    public interface IJobCostingActionViewTask : IJobTaskViewBase
    {
        IJobCostingTaskPresenter Presenter { get; set; }
        void DisableCreation();
    }
}
