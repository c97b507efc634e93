namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementCreation
{
    using CYRETIX.Sequoia.Client.Interface.Services;
    using Composite.WinForms.Events;

    /// <summary>
    /// Defines the interface for the presenter which manages the view that is used by the user to create a new CTC
    /// transit movement.
    /// </summary>
    public interface ITransitMovementCreationPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Gets the create new transit movement command.
        /// </summary>
        /// <value>The create new transit command.</value>
        ICommand CreateNewTransitMovementCommand { get; }

        MessageDialogResult ShowDialog();

        void HostClosed();
    }
}
