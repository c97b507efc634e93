/*
 * Presenter contract for the exchange rate editor: new, save and currency code lookup commands,
 * host closing and closed hooks, and the object the view binds to.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.ExchangeRateEditor
{
    public interface IExchangeRatePresenter : IStaticDataEditorPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand NewCommand { get; }
        ICommand SaveCommand { get; }
        ICommand LookupCurrencyCode { get; }
        void HostClosing(ref bool cancel);

        void HostClosed();

        object ViewObject { get; }
    }
}
