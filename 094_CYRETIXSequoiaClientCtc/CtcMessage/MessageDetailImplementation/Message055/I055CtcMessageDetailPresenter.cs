/*
 * Extends ICtcMessageDetailPresenter with ShowErrorsCommand, the only member added for 055.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message055
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface I055CtcMessageDetailPresenter : ICtcMessageDetailPresenter
    {
        ICommand ShowErrorsCommand { get; }
    }
}
