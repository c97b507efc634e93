/*
 * Acc message detail presenter contract that adds a command for viewing errors.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.AccMessage
{
    using Composite.WinForms.Events;

    public interface IAccCdsMessageDetailPresenter : ICdsMessageDetailPresenter
    {
        ICommand ViewErrorsCommand { get; }
    }
}
