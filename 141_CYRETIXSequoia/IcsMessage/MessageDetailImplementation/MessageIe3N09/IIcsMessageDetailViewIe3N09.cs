/*
 * Extends the message detail view with asynchronous data view members, a typed presenter setter
 * and a setter for IIcsResponseIE3N09 notification details.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N09
{
    public interface IIcsMessageDetailViewIe3N09 : IIcsMessageDetailView, IBaseAsynchronousDataView
    {
        void SetPresenter(IIcsMessageDetailPresenterIe3N09 presenter);

        void SetNotificationDetails(IIcsResponseIE3N09 response);
    }
}
