/*
 * Rcv message detail presenter contract that adds a command for viewing errors.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.RcvMessage
{
    using Composite.WinForms.Events;

    public interface IRcvCdsMessageDetailPresenter : ICdsMessageDetailPresenter
    {
        ICommand ViewErrorsCommand { get; }
    }
}
