/*
 * Defines the inventory link task view, which combines the job task view base and TearDown with a
 * settable presenter.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    public interface IMaintainInventoryLinkTask : IJobTaskViewBase, IMaintainInventoryViewBase
    {
        IMaintainInventoryPresenter Presenter { get; set; }
    }
}
