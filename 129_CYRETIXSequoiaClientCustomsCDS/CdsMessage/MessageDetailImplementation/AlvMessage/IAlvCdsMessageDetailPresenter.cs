/*
 * Alv message detail presenter contract that adds a command for viewing the message errors.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.AlvMessage
{
    public interface IAlvCdsMessageDetailPresenter : ICdsMessageDetailPresenter
    {
        ICommand ViewErrorsCommand { get; }
    }
}
