using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for the presenters that can be
    /// hosted by a <see cref="ISendFrxView">SendFrx View</see>.
    /// </summary>
    public interface ISendFrxPresenter : IModalDialogPresenter
    {
        /// <summary>
        /// Returns a reference to the <see cref="ISendFrxView">SendFrx View </see> 
        /// assoicated with the presenter.
        /// </summary>
        ISendFrxView SendFrxView { get; }

        /// <summary>
        /// Get or sets a command that will return the message for sending
        /// Frx message by the airline to the CCS.
        /// </summary>
        ICommand SendMessageCommand { get; set; }

        /// <summary>
        /// Informs the presenter that the host has been closed.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Populates the controls on the SendFrx View
        /// </summary>
        void SetupPresenter();
    }

    #endregion
}
