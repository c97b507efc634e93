/*
 * Adds a get-only show-errors command on top of the base message detail presenter.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N99
{
    public interface IIcsMessageDetailPresenterIe3N99 : IIcsMessageDetailPresenter
    {
        ICommand ShowErrorsCommand { get; }
    }
}
