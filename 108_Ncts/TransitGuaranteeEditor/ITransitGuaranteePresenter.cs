/*
 * Declares the asynchronous transit guarantee static data editor presenter. It has new and save
 * commands, an untyped view object and cancellable closing.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.TransitGuaranteeEditor
{
    public interface ITransitGuaranteePresenter : IStaticDataEditorPresenter, IBaseAsynchronousDataViewPresenter
    {
        object ViewObject { get; }
        ICommand NewCommand { get; }
        ICommand SaveCommand { get; }
        void HostClosed();
        void HostClosing(ref bool cancel);
    }
}
