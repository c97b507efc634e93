/*
 * Rej message detail presenter contract that adds a command for viewing errors.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.RejMessage
{
    using Composite.WinForms.Events;

    public interface IRejCdsMessageDetailPresenter : ICdsMessageDetailPresenter
    {
        ICommand ViewErrorsCommand { get; }
    }
}
