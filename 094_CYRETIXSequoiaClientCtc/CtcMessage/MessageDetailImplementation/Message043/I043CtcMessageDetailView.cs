/*
 * Defines the 043 detail view, which combines the message detail and asynchronous data view
 * contracts. It takes its I043 presenter and a general ICtcResponse.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message043
{
    using Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

    public interface I043CtcMessageDetailView : ICtcMessageDetailView, IBaseAsynchronousDataView
    {
        void SetPresenter(I043CtcMessageDetailPresenter presenter);

        void SetNotificationDetails(ICtcResponse response);
    }
}
