/*
 * Job task view that exposes its collection note task presenter as a settable property.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask
{
    public interface ICollectionNoteActionViewTask : IJobTaskViewBase
    {
        ICollectionNoteTaskPresenter Presenter { get; set; }
    }
}
