/*
 * Defines the 025 detail view, which is both a message detail view and an asynchronous data view.
 * It takes its I025 presenter and shows a general ICtcResponse.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message025
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

    public interface I025CtcMessageDetailView : ICtcMessageDetailView, IBaseAsynchronousDataView
    {
        void SetPresenter(I025CtcMessageDetailPresenter presenter);

        void SetNotificationDetails(ICtcResponse response);
    }
}
