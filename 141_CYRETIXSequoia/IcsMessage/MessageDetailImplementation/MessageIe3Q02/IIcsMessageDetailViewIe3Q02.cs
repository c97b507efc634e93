/*
 * Extends the message detail view with a typed presenter setter and a teardown method.
 */
namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3Q02
{
    public interface IIcsMessageDetailViewIe3Q02 : IIcsMessageDetailView
    {
        void SetPresenter(IIcsMessageDetailPresenterIe3Q02 presenter);

        void TearDown();
    }
}
