/*
 * Contract for the EU customs office static data editor's presenter: lookup, save, new and delete
 * commands, plus host closing hooks where HostClosing may veto through its ref flag.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.EuCustomsOfficeStaticDataEditor
{
    public interface IEuCustomsOfficeStaticDataEditorPresenter : IStaticDataEditorPresenter, IBaseAsynchronousDataViewPresenter
    {
        ICommand LookupCountryCommand { get; }
        ICommand SaveCommand { get; }
        ICommand NewCommand { get; }
        ICommand DeleteCommand { get; }
        void HostClosing(ref bool cancel);
        void HostClosed();
    }
}
