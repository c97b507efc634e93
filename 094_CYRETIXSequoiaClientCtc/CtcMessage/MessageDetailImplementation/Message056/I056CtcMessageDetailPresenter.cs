/*
 * Extends ICtcMessageDetailPresenter with ShowErrorsCommand, the sole member it adds for 056.
 */
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message056
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface I056CtcMessageDetailPresenter : ICtcMessageDetailPresenter
    {
        ICommand ShowErrorsCommand { get; }
    }
}
