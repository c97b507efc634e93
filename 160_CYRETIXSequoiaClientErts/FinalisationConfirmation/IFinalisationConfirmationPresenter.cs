using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.FinalisationConfirmation
{
    #region Public Interface
    /// <summary>
    /// Defines the public interface for a presenter that is primarily responsible 
    /// for handling the interaction with the service layer to finalise an ERTS record
    /// for the ErtsFinalisationConfirmationView.
    /// </summary>
    public interface IFinalisationConfirmationPresenter: IModalDialogPresenter
    {
        /// <summary>
        /// Gets the return value selected command.
        /// </summary>
        /// <value>The return value selected command.</value>
        ICommand ReturnValueSelectedCommand { get; }

        /// <summary>
        /// Gets the view object.
        /// </summary>
        /// <value>The view object.</value>
        object ViewObject { get; }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        string ShowDialog(FinalisationConfirmationType finalisationConfirmationType);

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        void HostClosed();
    }
    #endregion
}
