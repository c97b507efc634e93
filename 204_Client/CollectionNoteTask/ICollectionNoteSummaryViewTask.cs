/*
 * Summary job task view that takes a data source typed as object and its collection note task
 * presenter.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionNoteTask
{
    public interface ICollectionNoteSummaryViewTask : IJobTaskViewBase
    {
        void SetDataSource(object dataSource);

        void SetPresenter(ICollectionNoteTaskPresenter presenter);
    }
}
