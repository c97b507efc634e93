/*
 * Defines the inventory summary task view, which has the same bases and presenter as the link view
 * and also takes a BindingSource.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    public interface IMaintainInventorySummaryTask : IJobTaskViewBase, IMaintainInventoryViewBase
    {
        IMaintainInventoryPresenter Presenter { get; set; }

        void SetBindingSource(BindingSource bindingSource);
    }
}
