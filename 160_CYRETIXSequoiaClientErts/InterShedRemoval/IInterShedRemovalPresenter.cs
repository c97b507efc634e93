using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.InterShedRemoval
{
    #region Public Interface
    /// <summary>
    /// Defines the public interface for the InterShedRemoval Presenter
    /// </summary>
    public interface IInterShedRemovalPresenter
    {
        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        IInterShedRemovalView View { get; }

        /// <summary>
        /// Gets the send command.
        /// </summary>
        /// <value>The send command.</value>
        ICommand SendCommand { get; }

        /// <summary>
        /// Gets the lookup command.
        /// </summary>
        /// <value>The lookup command.</value>
        ICommand LookupShedCommand { get; }

        /// <summary>
        /// Sends and removes the detail record based on datarow identifier.
        /// </summary>
        /// <param name="recordToRemove">ErtsInventory identfier</param>
        void Remove(ErtsInventory recordToRemove);

        /// <summary>
        /// Informs the presenter that the host is closing.
        /// </summary>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Informs the presenter that the host is closed.
        /// </summary>
        void HostClosed();
    }
    #endregion
}
