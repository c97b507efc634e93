/*
 * Defines the inventory task presenter. It is a task presenter that exposes its JobHeader and
 * settable commands to link inventory, delete the task and open the inventory record.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    public interface IMaintainInventoryPresenter : ITaskPresenter
    {
        ICommand LinkToInventoryCommand { get; set; }
        ICommand DeleteTaskCommand { get; set; }

        JobHeader JobHeader { get; }

        ICommand OpenInventoryRecord { get; set; }
    }
}
