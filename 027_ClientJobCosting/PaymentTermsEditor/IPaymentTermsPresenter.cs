/*
 * Presenter contract for the payment terms editor: new and save commands, plus hooks called as the
 * host window closes, where closing can be cancelled.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.PaymentTermsEditor
{
    public interface IPaymentTermsPresenter : IStaticDataEditorPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand NewCommand { get; }
        ICommand SaveCommand { get; }

        void HostClosing(ref bool cancel);

        void HostClosed();
    }
}
