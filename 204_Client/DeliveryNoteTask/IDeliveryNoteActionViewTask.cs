/*
 * A job task view that holds a delivery note task presenter, settable after creation.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask
{
    public interface IDeliveryNoteActionViewTask : IJobTaskViewBase
    {
        IDeliveryNoteTaskPresenter Presenter { get; set; }
    }
}
