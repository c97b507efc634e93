/*
 * Presenter contract for the transit movement editor host. Open takes a trader reference, five
 * commands are exposed for binding, and HostClosing receives cancel by ref so the implementation
 * can write a value back.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public interface ICtcTransitMovementEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        ICtcTransitMovementEditorHostView View { get; }

        ICommand SaveCommand { get; }

        ICommand DeleteCommand { get; }

        ICommand TransportCountryLookupCommand { get; }

        ICommand SetStatusCommand { get; }

        /// <summary>
        /// Has the same name and type as the command on INctsFallbackProfileManager.
        /// </summary>
        ICommand CheckValidFallbackChangeCommand { get; }

        void Open(string traderReference);

        void HostClosing(ref bool cancel);

        void HostClosed();
    }
}
