using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for the presenters that can
    /// be hosted by the ErtsConsignmentEditorHostView.
    /// </summary>
    public interface IConsignmentEditorHostBasePresenter : IBaseAsynchronousDataViewPresenter
    {
        #region Public Properties

        /// <summary>
        /// Gets the send command.
        /// </summary>
        /// <value>The send command.</value>
        ICommand SendCommand { get; }

        /// <summary>
        /// Gets the delete command.
        /// </summary>
        /// <value>The delete command.</value>
        ICommand DeleteCommand { get; }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        /// <value>The save command.</value>
        ICommand SaveCommand { get; }

        /// <summary>
        /// Gets or sets the open collection note selector command.
        /// </summary>
        /// <value>The open collection note selector command.</value>
        ICommand OpenCollectionNoteSelectorCommand { get; set; }

        /// <summary>
        /// Gets or sets the open job costing command.
        /// </summary>
        /// <value>The open job costing command.</value>
        ICommand OpenJobCostingCommand { get; set; }

        /// <summary>
        /// Gets the new command.
        /// </summary>
        /// <value>The new command.</value>
        ICommand NewCommand { get; }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a reference to its host view.
        /// </summary>
        IConsignmentEditorHostView View { get; }

        /// <summary>
        /// Gets the erts consignment view mode.
        /// </summary>
        /// <value>The erts consignment view mode.</value>
        ErtsConsignmentViewMode ErtsConsignmentViewMode { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the new Entity.
        /// </summary>
        /// <param name="ertsInventoryType">Type of the erts inventory.</param>
        void CreateNewEntity(ErtsInventoryType ertsInventoryType);

        /// <summary>
        /// Informs the presenter that the host is closing.
        /// </summary>
        void HostClosing(ref bool cancel);

        /// <summary>
        /// Opens the entity.
        /// </summary>
        /// <param name="ertsInventory">The erts inventory.</param>
        void OpenEntity(ErtsInventory ertsInventory);

        /// <summary>
        /// Informs the presenter that the host is closed.
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Validates the check digit of master consolidation
        /// </summary>
        /// <param name="master">Master consolidation</param>
        /// <returns>Flag showing if check digit is valid</returns>
        bool ValidateMasterCheckDigit(string master);

        /// <summary>
        /// Saves the active record.
        /// </summary>
        /// <returns>True if the record is saved correctly</returns>
        bool SaveChanges();

        /// <summary>
        /// Sets the view mode.
        /// </summary>
        /// <param name="viewMode">The view mode.</param>
        void SetViewMode(ErtsConsignmentViewMode viewMode);

        #endregion
    }

    #endregion
}
