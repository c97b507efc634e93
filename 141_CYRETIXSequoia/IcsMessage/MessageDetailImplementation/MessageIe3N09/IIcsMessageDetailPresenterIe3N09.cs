// Written for the build: the presenter of the IE3N09 message detail view, as IIcsMessageDetailViewIe3N09.SetPresenter takes it
// (the other message presenters' interfaces stand beside it in MessageDetailImplementation).
namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N09
{
    public interface IIcsMessageDetailPresenterIe3N09 : IIcsMessageDetailPresenter
    {
    }
}
