/*
 * Extends ICtcMessageDetailPresenter with ShowErrorsCommand, the single member it adds for 057.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message057
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface I057CtcMessageDetailPresenter : ICtcMessageDetailPresenter
    {
        ICommand ShowErrorsCommand { get; }
    }
}
