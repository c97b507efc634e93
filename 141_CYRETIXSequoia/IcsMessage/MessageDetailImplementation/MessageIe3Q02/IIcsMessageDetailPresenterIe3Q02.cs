/*
 * Extends the message detail presenter with a get-only command for showing a response.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3Q02
{
    public interface IIcsMessageDetailPresenterIe3Q02 : IIcsMessageDetailPresenter
    {
        ICommand ShowResponseCommand { get; }
    }
}
