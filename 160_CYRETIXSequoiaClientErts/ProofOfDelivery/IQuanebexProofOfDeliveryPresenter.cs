using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ProofOfDelivery
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for the proof of delivery presenter.
    /// </summary>
    public interface IQuanebexProofOfDeliveryPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IQuanebexProofOfDeliveryView View { get; }

        /// <summary>
        /// Gets the close command.
        /// </summary>
        /// <value>The close command.</value>
        ICommand CloseCommand { get; }

        /// <summary>
        /// Shows the delivery.
        /// </summary>
        /// <param name="ertsDeliveryToShow">The erts delivery to show.</param>
        void ShowDelivery(ErtsDelivery ertsDeliveryToShow);

        /// <summary>
        /// Informs the presenter that the host is closed.
        /// </summary>
        void HostClosed();
    }

    #endregion
}
