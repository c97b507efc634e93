/*
 * Adds a typed presenter setter and a teardown method to the base message detail view.
 */
namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N99
{
    public interface IIcsMessageDetailViewIe3N99 : IIcsMessageDetailView
    {
        void SetPresenter(IIcsMessageDetailPresenterIe3N99 presenter);

        void TearDown();
    }
}
