/*
 * Defines the 060 detail view, which is both a message detail view and an asynchronous data view.
 * It takes its I060 presenter, and its details call needs an ICtcResponse060 plus a separate
 * notification type description string.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message060
{
    using Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

    public interface I060CtcMessageDetailView : ICtcMessageDetailView, IBaseAsynchronousDataView
    {
        void SetPresenter(I060CtcMessageDetailPresenter presenter);

        void Set060NotificationDetails(ICtcResponse060 response060, string notificationTypeDescription);
    }
}
