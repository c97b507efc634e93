/*
 * Extends the message detail presenter with a get-only command for showing errors.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N01
{
    public interface IIcsMessageDetailPresenterIe3N01 : IIcsMessageDetailPresenter
    {
        ICommand ShowErrorsCommand { get; }
    }
}
