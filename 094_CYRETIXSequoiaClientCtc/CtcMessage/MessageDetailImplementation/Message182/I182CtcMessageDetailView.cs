/*
 * Defines the 182 detail view, which joins the message detail and asynchronous data view
 * contracts. It takes its I182 presenter and shows details from a general ICtcResponse.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message182
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

    public interface I182CtcMessageDetailView : ICtcMessageDetailView, IBaseAsynchronousDataView
    {
        void SetPresenter(I182CtcMessageDetailPresenter presenter);

        void SetNotificationDetails(ICtcResponse ctcResponse);
    }
}
