/*
 * Defines the import customs action task view, with its presenter, a name, a title and a removal
 * button toggle.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask
{
    public interface IImportCustomsActionTaskView
    {
        IImportCustomsActionPresenter Presenter { get; set; }

        string Name { get; set; }

        string Title { get; set; }

        void ShowRemovalButton(bool show);
    }
}
