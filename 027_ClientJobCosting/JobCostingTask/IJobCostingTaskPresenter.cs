/*
 * Task presenter contract offering commands to create or open a job costing record and to remove
 * the task.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingTask
{
    public interface IJobCostingTaskPresenter
    {
        ICommand CreateJobCostingRecord { get; }

        ICommand OpenJobCostingRecord { get; }

        ICommand RemoveTaskCommand { get; }
    }
}
