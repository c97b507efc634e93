/*
 * Extends the message detail view with a typed presenter setter and its own teardown.
 */
namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N01
{
    public interface IIcsMessageDetailViewIe3N01 : IIcsMessageDetailView
    {
        void SetPresenter(IIcsMessageDetailPresenterIe3N01 presenter);

        void TearDown();
    }
}
