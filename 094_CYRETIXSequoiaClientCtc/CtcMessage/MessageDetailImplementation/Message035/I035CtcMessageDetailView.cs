/*
 * Defines the 035 detail view, which is both a message detail view and an asynchronous data view.
 * It takes its I035 presenter and receives details as a general ICtcResponse.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message035
{
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

    public interface I035CtcMessageDetailView : ICtcMessageDetailView, IBaseAsynchronousDataView
    {
        void SetPresenter(I035CtcMessageDetailPresenter presenter);

        void SetNotificationDetails(ICtcResponse ctcResponse);
    }
}
