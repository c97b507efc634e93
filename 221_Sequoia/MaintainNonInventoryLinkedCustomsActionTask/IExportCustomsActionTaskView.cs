/*
 * Defines the export customs action task view, with its presenter, a name and a title.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;

namespace CYRETIX.Sequoia.Client.Job.MaintainNonInventoryLinkedCustomsActionTask
{
    public interface IExportCustomsActionTaskView
    {
        IExportCustomsActionPresenter Presenter { get; set; }

        string Name { get; set; }

        string Title { get; set; }
    }
}
