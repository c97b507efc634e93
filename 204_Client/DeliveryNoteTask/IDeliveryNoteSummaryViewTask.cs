/*
 * A job task view summarizing delivery notes; it receives its data source and presenter through
 * setters.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask
{
    public interface IDeliveryNoteSummaryViewTask : IJobTaskViewBase
    {
        void SetDataSource(object dataSource);
        void SetPresenter(IDeliveryNoteTaskPresenter presenter);
    }
}
