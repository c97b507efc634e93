namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts
{
    using Interface.Views;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Presenter's interface for editing arrival.
    /// </summary>
    public interface ICtcArrivalEditorHostPresenter : IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Creates new arrival instance based on existing movement
        /// and selected (by name) template.
        /// </summary>
        /// <param name="ctcMovement">
        /// Existing movement.
        /// </param>
        /// <param name="templateName">
        /// New arrival template.
        /// </param>
        void Create(ICtcMovement ctcMovement, string templateName);

        /// <summary>
        /// Opens existing arrival.
        /// </summary>
        /// <param name="traderReference">Reference to trader</param>
        /// <param name="movementReferenceNumber">
        /// Arrival's identifier.
        /// </param>
        void Open(string traderReference, string movementReferenceNumber);

        /// <summary>
        /// Gets host's view.
        /// </summary>
        ICtcArrivalEditorHostView View { get; }

        /// <summary>
        /// Gets command for saving entities.
        /// </summary>
        ICommand SaveCommand { get; }

        /// <summary>
        /// Gets command for sending declaration.
        /// </summary>
        ICommand SendCommand { get; }

        /// <summary>
        /// Gets command for deletion declaration.
        /// </summary>
        ICommand DeleteCommand { get; }

        /// <summary>
        /// Gets command for viewing messages.
        /// </summary>
        ICommand ViewMessagesCommand { get; }

        /// <summary>
        /// Gets command for showing validation errors.
        /// </summary>
        ICommand ShowErrorsCommand { get; }
        
        /// <summary>
        /// Gets command for validate arrival.
        /// </summary>
        ICommand ValidateArrivalCommand { get; }

        /// <summary>
        /// This method is called when process of closing of view has started.
        /// </summary>
        /// <param name="cancel">
        /// If set on true this operation should abort.
        /// </param>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Performs any necessary operations after view is closed.
        /// </summary>
        void HostClosed();
    }
}
