/*
 * Defines the 009 detail view, which extends both the base message detail view and the
 * asynchronous data view. It takes its I009 presenter and shows details from an ICtcResponse009.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message009
{
    using Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

    public interface I009CtcMessageDetailView : ICtcMessageDetailView, IBaseAsynchronousDataView
    {
        void SetPresenter(I009CtcMessageDetailPresenter presenter);

        void Set009NotificationDetails(ICtcResponse009 response009);
    }
}
