/*
 * Extends ICtcMessageDetailPresenter with ShowErrorsCommand, the only member it adds for 051.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message051
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface I051CtcMessageDetailPresenter : ICtcMessageDetailPresenter
    {
        ICommand ShowErrorsCommand { get; }
    }
}
